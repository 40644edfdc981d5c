using System;
using System.IO;

namespace BELTEDEX.Common
{
    /// <summary>
    /// 功能：把异常和运行信息按日期写入日志文件
    /// </summary>
    public static class WriteLog
    {
        private static readonly object lockObj = new object();

        /// <summary>
        /// 写入异常信息
        /// </summary>
        /// <param name="dir">日志所在的目录</param>
        /// <param name="ex">异常</param>
        public static void Write(string dir, Exception ex)
        {
            Write(dir, string.Format("{0}：{1}\r\n{2}", ex.GetType().Name, ex.Message, ex.StackTrace));
        }

        /// <summary>
        /// 写入文本信息，文件为 dir\Log\yyyyMMdd.log
        /// </summary>
        /// <param name="dir">日志所在的目录</param>
        /// <param name="msg">信息</param>
        public static void Write(string dir, string msg)
        {
            // The lock keeps appends from threads in this process from overlapping in one file.
            // Other processes writing the same log are not covered.
            lock (lockObj)
            {
                string logDir = Path.Combine(dir, "Log");
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(logDir);
                File.AppendAllText(Path.Combine(logDir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n" + msg + "\r\n");
            }
        }
    }
}
