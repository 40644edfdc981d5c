using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// Runs an action on the UI thread while a timer answers the modal windows it opens: each message
    /// box is closed and its text kept; any other new window is handed to <c>handle</c>.
    /// </summary>
    public static class ModalDialogs
    {
        public static List<string> Run(Action action, Action<Form> handle = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> handled = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (before.Contains(f) || !f.Visible) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                            f.Close();
                        }
                        else if (handle != null && handled.Add(f))
                        {
                            // Outside the tick: Mono does not tick a timer again while its handler runs,
                            // and the handler's own message boxes must still be answered.
                            Form form = f;
                            form.BeginInvoke(new Action(() => handle(form)));
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Pumps the UI until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Calls a form's private event handler, as a click on its control would.</summary>
        public static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>A form's private field (its designer controls).</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
