using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Net;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Forms
{
    /// <summary>
    /// Base of the program's forms: translation of texts, titles, sizes and the burning engine's
    /// error messages.
    /// </summary>
    public class BaseForm : Form
    {
        /// <summary>
        /// Looks up translations. No language files exist, so a key gives its English text: the key
        /// less a "|context" suffix.
        /// </summary>
        public class TranslationManager
        {
            public string GetString(string key)
            {
                return GetString(key, Culture);
            }

            public string GetString(string key, CultureInfo culture)
            {
                if (key == null)
                    return null;
                int context = key.IndexOf('|');
                return context < 0 ? key : key.Substring(0, context);
            }
        }

        private static readonly TranslationManager m_RM = new TranslationManager();

        /// <summary>
        /// Whether inserted media may be imported automatically; dialogs that burn turn it off.
        /// </summary>
        protected static bool m_AutoImportEnabled = true;

        /// <summary>
        /// The texts that the library classes are given before use.
        /// </summary>
        static BaseForm()
        {
            BurnErrorReport.Translation[BurnErrorReport.UIText.Title] = RM.GetString("An error occurred while burning");
            BurnErrorReport.Translation[BurnErrorReport.UIText.Description] = RM.GetString("The burning process could not be completed.");
            BurnErrorReport.Translation[BurnErrorReport.UIText.SendReport] = RM.GetString("Send an error report");
            FileTooBigException.MessageText = RM.GetString("The file is too big for the file system.");
            FileNameTooLongException.MessageText = RM.GetString("The name is longer than the file system allows ({0} characters).");
            RemainingCalculator.MinutesString = RM.GetString("{0:0} minutes");
            RemainingCalculator.MinuteString = RM.GetString("{0:0} minute");
        }

        public static TranslationManager RM
        {
            get { return m_RM; }
        }

        public static CultureInfo Culture
        {
            get { return CultureInfo.CurrentUICulture; }
        }

        public static bool IsRightToLeftCulture
        {
            get { return Culture.TextInfo.IsRightToLeft; }
        }

        /// <summary>
        /// When true, the texts of the form and its controls are translated on load.
        /// </summary>
        protected virtual bool AutoTranslate
        {
            get { return false; }
        }

        public static string FormatTranslation(string format, params object[] args)
        {
            return string.Format(Culture, RM.GetString(format), args);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (AutoTranslate)
            {
                Translate(this);
            }
            if (IsRightToLeftCulture)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
            base.OnLoad(e);
        }

        private static void Translate(Control control)
        {
            // Text boxes and lists hold data, not captions.
            if (!(control is TextBoxBase) && !(control is ListControl))
            {
                control.Text = RM.GetString(control.Text);
            }
            foreach (Control child in control.Controls)
            {
                Translate(child);
            }
        }

        protected void SetTitle(string title)
        {
            Text = title;
        }

        /// <summary>
        /// Widens a control so that its (translated) text fits.
        /// </summary>
        protected void OptimizeSize(Control control)
        {
            int width = TextRenderer.MeasureText(control.Text, control.Font).Width + 20;
            if (width > control.Width)
            {
                control.Width = width;
            }
        }

        /// <summary>
        /// Called when the medium in a drive has changed.
        /// </summary>
        protected virtual void OnMediaChanged(string VolumeLabel)
        {
        }

        internal void NotifyMediaChanged(string volumeLabel)
        {
            OnMediaChanged(volumeLabel);
        }

        public static bool HandleStarBurnError(IWin32Window owner, COMException ex, Drive drive)
        {
            return HandleStarBurnError(owner, ex, drive == null ? string.Empty : drive.DriveLetter);
        }

        /// <summary>
        /// Shows the message of a known burning engine error and returns true; returns false for
        /// any other error, which the caller then reports itself.
        /// </summary>
        public static bool HandleStarBurnError(IWin32Window owner, COMException ex, string driveLetter)
        {
            string message;
            if (ex.IsError(STARBURN_RESULT_CODES.SB_E_NO_DISC))
                message = FormatTranslation("There is no disc in drive {0}. Please insert a disc and try again.", driveLetter);
            else if (ex.IsError(STARBURN_RESULT_CODES.SB_E_DISC_NOT_WRITABLE))
                message = FormatTranslation("The disc in drive {0} cannot be written. Please insert a writable disc and try again.", driveLetter);
            else
                return false;

            MessageBox.Show(owner, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }

        /// <summary>
        /// Tells that the chosen write speed cannot be used; true when the user goes on at the
        /// maximum speed.
        /// </summary>
        public static bool HandleStarBurnSpeedError(IWin32Window owner, COMException ex, string writeSpeed)
        {
            return MessageBox.Show(owner, FormatTranslation("The write speed {0} cannot be used ({1}). Do you want to burn at the maximum speed?", writeSpeed, ex.Message),
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }
    }
}
