using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BELTEDEX.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens on this thread, from a Windows
    /// Forms timer that ticks inside their modal loop: a file dialog gets the given path typed into
    /// its file-name box and is confirmed; any other dialog (a message box) is closed and counted.
    /// Each dialog is answered once; dialogs of other threads (tests running alongside) are left.
    /// </summary>
    internal sealed class DialogDriver : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly string path;
        private readonly HashSet<Form> answered = new HashSet<Form>();
        public int FileDialogs;
        public int MessageBoxes;

        public DialogDriver(string path)
        {
            this.path = path;
            timer.Tick += OnTick;
            timer.Start();
        }

        private void OnTick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !f.InvokeRequired && !answered.Contains(f));
            if (form == null) return;
            answered.Add(form);
            ComboBox fileName = form.Controls.OfType<ComboBox>()
                .FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            if (fileName != null)
            {
                FileDialogs++;
                fileName.Text = path;
                ((Button)form.AcceptButton).PerformClick();
            }
            else
            {
                MessageBoxes++;
                form.Close();
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
