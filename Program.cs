/*
 * Starts the Windows Forms application as a single instance. A named mutex decides whether this
 * process may run; if it may, the database path is set, exception handlers are attached, and the
 * main form runs until it is closed. A second instance shows a notice and exits with code 1.
 * Exceptions on the UI thread are logged and shown to the user, while those from other threads are
 * only logged.
 */
using System;
using System.Windows.Forms;
using BELTEDEX.Model;
using BELTEDEX.Common;
using System.Threading;

namespace BELTEDEX
{
    static class Program
    {
        [STAThread()]
        static void Main()
        {
            try
            {
                bool createdNew;
                // The mutex is named after the product name and owned on creation; createdNew is
                // false when another process already holds it, which is how a second instance is
                // detected.
                using (System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out createdNew))
                {
                    if (createdNew)
                    {
                        // The database path is set before any form is created.
                        AppConfig.Instance.UpdateSqliteDbDataSource(Application.StartupPath + "\\DataBase\\BELTEDEX.db");//更新数据库

                        //线程异常处理     
                        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                        Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                        //显示界面
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        // Blocks until the main form closes; the mutex is held for that whole time
                        // and released when the using block ends.
                        Application.Run(new FmMain());
                    }
                    else
                    {
                        MsgBox.Information("应用程序已经在运行中...");
                        Thread.Sleep(1000);
                        // Ends the process without returning to Main, after a one-second pause
                        // that follows the notice.
                        Environment.Exit(1); //强制当前进程立即退出
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures during startup itself, such as in the mutex or configuration
                // calls.
                MsgBox.Error(ex.Message + ex.Source);
            }
        }

        /// <summary>
        /// Receives UI-thread exceptions because of CatchException mode; after logging and the
        /// dialog, the application keeps running.
        /// </summary>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string error = "";
            Exception ex = e.Exception;
            if (ex != null)
            {
                error = string.Format("出现应用程序未处理的异常\n异常类型：{0}\n异常消息：{1}\n异常位置：{2}\n",
                    ex.GetType().Name, ex.Message, ex.StackTrace);
                WriteLog.Write(Application.StartupPath, ex);
                MsgBox.Error(error);
            }
            else
            {
                error = string.Format("应用程序线程错误:{0}", e);
            }
        }

        /// <summary>
        /// Receives exceptions from other threads and only writes the log; the runtime can still
        /// end the process afterwards. ExceptionObject need not be an Exception, so that case logs
        /// the event arguments as text.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string error = "";
            Exception ex = e.ExceptionObject as Exception;
            if (ex != null)
            {
                error = string.Format("Application UnhandledException:{0};\n堆栈信息:{1}", ex.Message, ex.StackTrace);
                WriteLog.Write(Application.StartupPath, ex);
            }
            else
            {
                error = string.Format("Application UnhandledError:{0}", e);
                WriteLog.Write(Application.StartupPath, error);
            }
        }
    }
}
