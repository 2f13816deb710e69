/*
 * Lets the user choose between ISO 9660/Joliet and UDF, and a UDF version, for a
 * GenericDataBurner, lists the restrictions that follow from the choice, and applies it on OK.
 * DataImage must be set before the form loads, because OnLoad reads the burner's type and version
 * to preselect both combo boxes. Setting those indexes fires the change handlers, which enable or
 * disable the version box and rebuild the restriction list. On OK the type change runs through
 * SwitchFileSystemWithUi, and the UDF version is written only if that succeeds.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RocketDivision.StarBurnX;
using CDBurnerXP.Burning;
#endregion

namespace CDBurnerXP.Forms
{
	public partial class FileSystemDialog : BaseForm
	{
		#region Fields
		/// <summary>
		/// The image being edited, read by OnLoad and bOK_Click; if it is null, OnLoad throws a
		/// NullReferenceException.
		/// </summary>
		private GenericDataBurner dataImage;
		#endregion

		#region Properties
		protected override bool AutoTranslate
		{
			get { return true; }
		}

		public GenericDataBurner DataImage
		{
	    	get { return dataImage; }
	    	set { dataImage = value; }
		}
		#endregion

		public FileSystemDialog()
		{
			InitializeComponent();

			// Enter triggers bOK_Click and Esc closes the dialog through bCancel.
			AcceptButton = bOK;
			CancelButton = bCancel;
		}

		#region Event handlers
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			colSolution.Text = RM.GetString("Solution");
			colLimitation.Text = RM.GetString("Limitation");
			olvRestrictions.EmptyListMsg = RM.GetString("No notable restrictions");

			// Any type other than IsoJoliet selects index 1 (UDF). Changing the index from the
			// initial -1 fires cboFileSystem_SelectedIndexChanged.
			switch (dataImage.FileSystemType)
			{
				case GenericDataBurner.FileSystem.IsoJoliet:
					cboFileSystem.SelectedIndex = 0;
					break;
				case GenericDataBurner.FileSystem.Udf:
				default:
					cboFileSystem.SelectedIndex = 1;
					break;
			}
			cboFileSystem.Enabled = true;

			// Each case index matches the designer item order 1.02 to 2.60. An unknown version
			// clears the selection and disables the box, even after the handler above has set it
			// to 1.02.
			switch (dataImage.FileSystemVersion)
			{
				case STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_1_02:
					cboUdfVersion.SelectedIndex = 0;
					break;
				case STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_1_50:
					cboUdfVersion.SelectedIndex = 1;
					break;
				case STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_00:
					cboUdfVersion.SelectedIndex = 2;
					break;
				case STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_01:
					cboUdfVersion.SelectedIndex = 3;
					break;
				case STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_50:
					cboUdfVersion.SelectedIndex = 4;
					break;
				case STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_60:
					cboUdfVersion.SelectedIndex = 5;
					break;
				default:
					cboUdfVersion.SelectedIndex = -1;
					cboUdfVersion.Enabled = false;
					break;
			}

			// This runs after both switches, so it overrides any enabling done by the handlers
			// that the index changes fired.
			if (dataImage.IsImported)
			{
				cboFileSystem.Enabled = false;
				lblUdfVersion.Enabled = false;
				lblFileSystem.Enabled = false;
				cboUdfVersion.Enabled = false;
				linkFileSystems.Text = RM.GetString("Why can't I change the file system?");
			}
		}
		
		private void cboFileSystem_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Picking UDF with no version selected defaults the version to 1.02 (index 0). That
			// change fires cboUdfVersion_SelectedIndexChanged, so the list is refreshed once there
			// and again at the end of this method.
			switch (cboFileSystem.SelectedIndex)
			{
				case 0:
				default:
					cboUdfVersion.Enabled = false;
					lblUdfVersion.Enabled = false;
					break;
				case 1:
					cboUdfVersion.Enabled = true;
					lblUdfVersion.Enabled = true;
					if (cboUdfVersion.SelectedIndex == -1)
						cboUdfVersion.SelectedIndex = 0;
					break;
			}

			RefreshLimitations();
		}

		private void cboUdfVersion_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshLimitations();
		}

		/// <summary>
		/// Rebuilds the entire list from the current selections on every call. For example, UDF
		/// 2.60 (index 5) yields the Vista entry plus the 127-character name entry, and ISO/Joliet
		/// yields the 4GiB entry and the 107-character entry.
		/// </summary>
		void RefreshLimitations()
		{
			var limitations = new List<LimitationInfo>();

			// Indexes 2 to 4 are UDF 2.00, 2.01 and 2.50 in the designer item order; index 5
			// (2.60) falls to the next check. Reordering cboUdfVersion items breaks these ranges and
			// the switches in OnLoad and bOK_Click.
			if ((cboFileSystem.SelectedIndex == 1) && ((cboUdfVersion.SelectedIndex > 1) && (cboUdfVersion.SelectedIndex <= 4)))
				limitations.Add(new LimitationInfo(
									   RM.GetString("Only readable by recent OSes (WinXP and later)"),
									   RM.GetString("Use UDF 1.50 or ISO/Joliet")
									   ));

			// The highest index is 5, so this check matches only UDF 2.60.
			if ((cboFileSystem.SelectedIndex == 1) && (cboUdfVersion.SelectedIndex > 4))
				limitations.Add(new LimitationInfo(
									   RM.GetString("Only readable by recent OSes (Windows Vista and later)"),
									   RM.GetString("Use UDF 2.00 or ISO/Joliet")
									   ));

			if (cboFileSystem.SelectedIndex == 0)
			{
				limitations.Add(new LimitationInfo(
									   RM.GetString("No files larger than 4GiB (4294967296 bytes)"),
									   RM.GetString("Use UDF")
									   ));
				limitations.Add(new LimitationInfo(
									   FormatTranslation("File or directory names can not be longer than {0} characters.", 107),
									   RM.GetString("Use UDF")
									   ));
			} else {
				// This is the UDF branch, so there is no alternative file system to suggest and
				// the solution is left empty.
				limitations.Add(new LimitationInfo(
									   FormatTranslation("File or directory names can not be longer than {0} characters.", 127),
									   String.Empty
									   ));
			}

			olvRestrictions.SetObjects(limitations);
		}
		
		/// <summary>
		/// bOK's designer DialogResult is OK, so resetting it to None keeps the dialog open when
		/// the switch fails. A version index of -1 matches no case and leaves the version
		/// unchanged.
		/// </summary>
		void bOK_Click(object sender, EventArgs e)
		{
			var type = (cboFileSystem.SelectedIndex == 1) ? GenericDataBurner.FileSystem.Udf : GenericDataBurner.FileSystem.IsoJoliet;
			if (!SwitchFileSystemWithUi(this, dataImage, type)) {
				DialogResult = DialogResult.None;
				return;
			}

			switch (cboUdfVersion.SelectedIndex)
			{
				case 0:
					dataImage.FileSystemVersion = STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_1_02;
					break;
				case 1:
					dataImage.FileSystemVersion = STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_1_50;
					break;
				case 2:
					dataImage.FileSystemVersion = STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_00;
					break;
				case 3:
					dataImage.FileSystemVersion = STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_01;
					break;
				case 4:
					dataImage.FileSystemVersion = STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_50;
					break;
				case 5:
					dataImage.FileSystemVersion = STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_60;
					break;
			}
		}
		#endregion

		#region Static methods

		/// <summary>
		/// Runs SetFileSystemType inside a modal ProgressDialog, then checks Error once the dialog
		/// closes. HandleStarBurnError is given the error cast as COMException, which is null for
		/// other exception types. If it does not handle the error, a message box names the
		/// offending file from Error.Data["File"], or shows the message text when no file is given.
		/// Returns false on any error and true otherwise.
		/// </summary>
		public static bool SwitchFileSystemWithUi(IWin32Window owner,
		                                          GenericDataBurner dataImage, GenericDataBurner.FileSystem newFileSystem)
		{
			using (var formRebuild = new ProgressDialog("Rebuilding disc structure", "Disc structure is being rebuilt, please wait...")) {
				formRebuild.OnDoWork = () => {
					dataImage.SetFileSystemType(newFileSystem);

					return true;
				};
				
				formRebuild.ShowDialog(owner);
				if (formRebuild.Error != null) {
					if (!HandleStarBurnError(owner,
											 formRebuild.Error as System.Runtime.InteropServices.COMException, ""))
					{
						if (formRebuild.Error.Data.Contains("File"))
						{
							MessageBox.Show(owner,
										    FormatTranslation("The file system type cannot be changed, because the following file does not adhere to the limitations of the selected file system: {0}", formRebuild.Error.Data["File"]),
										    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							MessageBox.Show(owner,
							                FormatTranslation("The file system type cannot be changed, because of the following error: {0}", formRebuild.Error.Message),
							                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					return false;
				}
			}
			return true;
		}
		
		#endregion

		#region Nested types
		/// <summary>
		/// A row for olvRestrictions. The designer columns bind these fields by the AspectName
		/// strings "Limitation" and "Solution", so renaming a field empties its column.
		/// </summary>
		private class LimitationInfo
		{
			public string Limitation;
			public string Solution;

			public LimitationInfo(string limitation, string solution)
			{
				Limitation = limitation;
				Solution = solution;
			}
		}
		#endregion
	}
}
