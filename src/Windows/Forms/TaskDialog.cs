using System;
using System.Drawing;
using System.Windows.Forms;
using CDBurnerXP.Forms;

namespace CDBurnerXP.Windows.Forms
{
    public enum eTaskDialogButtons
    {
        OK,
        Close
    }

    public enum eSysIcons
    {
        Information,
        Error
    }

    public class TaskDialogResult
    {
        public DialogResult Result { get; internal set; }

        /// <summary>
        /// Whether the check box under the text was ticked.
        /// </summary>
        public bool VerificationChecked { get; internal set; }
    }

    /// <summary>
    /// A message box with a main instruction, further text, details, a footer and an optional check
    /// box, in the manner of the Windows task dialog.
    /// </summary>
    public class TaskDialog : Form
    {
        private readonly CheckBox chkVerification = new CheckBox();

        private TaskDialog(string title, string mainInstruction, string content, string expandedInfo, string footer,
            string verificationText, eTaskDialogButtons buttons, eSysIcons mainIcon)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
            layout.Controls.Add(new PictureBox { Image = (mainIcon == eSysIcons.Error ? SystemIcons.Error : SystemIcons.Information).ToBitmap(), Size = new Size(32, 32) }, 0, 0);
            var text = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
            AddLabel(text, mainInstruction, new Font(Font.FontFamily, Font.Size * 1.2f, FontStyle.Bold));
            AddLabel(text, content, Font);
            if (!string.IsNullOrEmpty(expandedInfo))
                text.Controls.Add(new TextBox { Text = expandedInfo, ReadOnly = true, Multiline = true, ScrollBars = ScrollBars.Vertical, Size = new Size(400, 80) });
            AddLabel(text, footer, Font);
            if (!string.IsNullOrEmpty(verificationText))
            {
                chkVerification.Text = verificationText;
                chkVerification.AutoSize = true;
                text.Controls.Add(chkVerification);
            }
            layout.Controls.Add(text, 1, 0);

            var button = new Button { Text = BaseForm.RM.GetString(buttons == eTaskDialogButtons.OK ? "OK" : "Close"), DialogResult = buttons == eTaskDialogButtons.OK ? DialogResult.OK : DialogResult.Cancel, Anchor = AnchorStyles.Right };
            layout.Controls.Add(button, 1, 1);
            AcceptButton = CancelButton = button;
            Controls.Add(layout);
        }

        private static void AddLabel(Control parent, string text, Font font)
        {
            if (!string.IsNullOrEmpty(text))
                parent.Controls.Add(new Label { Text = text, Font = font, AutoSize = true, MaximumSize = new Size(400, 0), Margin = new Padding(3, 3, 3, 8) });
        }

        public static TaskDialogResult ShowTaskDialogBox(IWin32Window owner, string title, string mainInstruction, string content,
            string expandedInfo, string footer, string verificationText, eTaskDialogButtons buttons, eSysIcons mainIcon, eSysIcons footerIcon)
        {
            using (var dialog = new TaskDialog(title, mainInstruction, content, expandedInfo, footer, verificationText, buttons, mainIcon))
            {
                DialogResult result = dialog.ShowDialog(owner);
                return new TaskDialogResult { Result = result, VerificationChecked = dialog.chkVerification.Checked };
            }
        }

        /// <summary>
        /// Shows a message that the user can turn off with "Do not show this message again"; the
        /// choice is kept under the message's name, and a message turned off returns OK at once.
        /// </summary>
        public static DialogResult ShowOptionalMessageBox(IWin32Window owner, string name, string title, string mainInstruction,
            string content, eTaskDialogButtons buttons, eSysIcons icon)
        {
            using (var dialog = new TaskDialog(title, mainInstruction, content, string.Empty, string.Empty,
                BaseForm.RM.GetString("Do not show this message again"), buttons, icon))
            {
                if (Conversion.ToBoolean(Settings.GetValue(dialog, name, false)))
                    return DialogResult.OK;

                DialogResult result = dialog.ShowDialog(owner);
                if (dialog.chkVerification.Checked)
                    Settings.SetValue(dialog, name, true);
                return result;
            }
        }
    }
}
