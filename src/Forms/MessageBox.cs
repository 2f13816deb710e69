using System.Windows.Forms;

namespace CDBurnerXP.Forms
{
    /// <summary>
    /// Custom MessageBox class to respect Arabic's language (Right To Left and Reading)
    /// </summary>
    public class MessageBox
    {
        /// <summary>
        /// Diplay a message
        /// </summary>
        /// <param name="parent">Parent window</param>
        /// <param name="message">Message to display</param>
        /// <param name="subject">Subject of the window</param>
        /// <param name="buttons">Behavior of the window's buttons</param>
        /// <param name="icon">Behavior of the window's icon</param>
        /// <param name="defaultButton">Default button</param>
        /// <returns>Information on how the window was closed</returns>
        public static DialogResult Show(IWin32Window parent, string message, string subject, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // For right-to-left cultures the text is right aligned and uses right-to-left reading
            // order. Other cultures get the standard box.
            if (BaseForm.IsRightToLeftCulture)
            {
                return System.Windows.Forms.MessageBox.Show(parent, message, subject, buttons, icon, defaultButton, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(parent, message, subject, buttons, icon, defaultButton);
            }
        }

        /// <summary>
        /// Diplay a message
        /// </summary>
        /// <param name="parent">Parent window</param>
        /// <param name="message">Message to display</param>
        /// <param name="subject">Subject of the window</param>
        /// <param name="buttons">Behavior of the window's buttons</param>
        /// <param name="icon">Behavior of the window's icon</param>
        /// <returns>Information on how the window was closed</returns>
        public static DialogResult Show(IWin32Window parent, string message, string subject, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Button1 is passed because the options overload also needs a default button. It is
            // the same default the plain call uses.
            if (BaseForm.IsRightToLeftCulture)
            {
                return System.Windows.Forms.MessageBox.Show(parent, message, subject, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(parent, message, subject, buttons, icon);
            }
        }

        /// <summary>
        /// Diplay a message
        /// </summary>
        /// <param name="message">Message to display</param>
        /// <param name="subject">Subject of the window</param>
        /// <param name="buttons">Behavior of the window's buttons</param>
        /// <param name="icon">Behavior of the window's icon</param>
        /// <returns>Information on how the window was closed</returns>
        public static DialogResult Show(string message, string subject, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // Same as above but with no owner window, so the box is not tied to a parent form.
            if (BaseForm.IsRightToLeftCulture)
            {
                return System.Windows.Forms.MessageBox.Show(message, subject, buttons, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(message, subject, buttons, icon);
            }
        }
    }
}
