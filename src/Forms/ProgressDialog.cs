using System;
using System.Threading;
using System.Windows.Forms;
using CDBurnerXP.Controls;

namespace CDBurnerXP.Forms
{
    /// <summary>
    /// A modal dialog that shows a text and a running bar while OnDoWork runs on a worker thread,
    /// and closes itself when it is done. An exception of the work is kept in Error.
    /// </summary>
    public class ProgressDialog : BaseForm
    {
        public ProgressDialog(string title, string text)
        {
            Text = RM.GetString(title);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 80);
            Controls.Add(new Label { Text = RM.GetString(text), Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(336, 20) });
            Controls.Add(new MarqueeProgressBar { ShowMarquee = true, Location = new System.Drawing.Point(12, 40), Size = new System.Drawing.Size(336, 20) });
        }

        /// <summary>
        /// The work; its result becomes the dialog result (true: OK, false: Cancel).
        /// </summary>
        public Func<bool> OnDoWork { get; set; }

        public Exception Error { get; private set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            new Thread(() =>
            {
                bool result = false;
                try
                {
                    result = OnDoWork();
                }
                catch (Exception ex)
                {
                    Error = ex;
                }
                BeginInvoke(new MethodInvoker(() => DialogResult = result ? DialogResult.OK : DialogResult.Cancel));
            }).Start();
        }
    }
}
