using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Resources;
using CDBurnerXP.IO;
using CDBurnerXP.Windows.Forms;

namespace CDBurnerXP.Net
{
	/// <summary>
	/// Shows a burn error and offers to submit an error report
	/// </summary>
	public class BurnErrorReport : ErrorReport
	{
		public enum UIText
		{
			Title,
			Description,
			SendReport
		}

		private static Dictionary<UIText, string> m_Translations = new Dictionary<UIText, string>();
		public static Dictionary<UIText, string> Translation
		{
			get { return BurnErrorReport.m_Translations; }
		}

		public string Message
		{
			get { return m_Exception.Message; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="error"></param>
		public BurnErrorReport(COMException error)
			: base(null)
		{
			// The base is given null, so the exception is stored here, and Message reads it.
			m_Exception = error;
		}

		/// <summary>
		/// Show the error box
		/// </summary>
		/// <param name="owner">Parent form window</param>
		/// <param name="loggingEnabled">If the reporting is enabled or not</param>
		public void ShowErrorAndAskForReport(IWin32Window owner, bool loggingEnabled)
		{
			// The verification checkbox only carries a label when logging is enabled, and the
			// report is sent only if the user ticks it. Every UIText key must be in Translation
			// before this call or the lookup throws.
			TaskDialogResult result = TaskDialog.ShowTaskDialogBox(owner, Application.ProductName, Translation[UIText.Title], Translation[UIText.Description], Message,
				"", loggingEnabled ? Translation[UIText.SendReport] : "", eTaskDialogButtons.Close,
				eSysIcons.Error, eSysIcons.Error);
			if (result.VerificationChecked)
				BeginSubmit();
		}	

	}
}
