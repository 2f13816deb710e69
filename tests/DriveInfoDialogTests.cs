/*
 * Opens DriveInfoDialog on test drive E: and checks that its text boxes and capability check boxes
 * match that drive. It then changes the selection in the dialog's own device list to F: and checks
 * that the same fields are filled again for the other drive, without reopening the dialog.
 */
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Controls;
using CDBurnerXP.Forms;
using Xunit;

namespace CsLib.Tests
{
    public class DriveInfoDialogTests
    {
        [Fact]
        public void ShowsTheChosenDriveAndFollowsTheDeviceList()
        {
            Assert.NotNull(TestDrives.Folder);
            var dialog = new DriveInfoDialog(BurningEngine.GetStarBurnDriveByLetter("E:"));
            FormTester.ShowUntil(dialog, () => true, () =>
            {
                Assert.Equal("PIONEER", FormTester.Field<TextBox>(dialog, "txtVendorInfo").Text);
                Assert.Equal("DVD-RW DVR-112", FormTester.Field<TextBox>(dialog, "txtModelInfo").Text);
                Assert.Equal("1.21", FormTester.Field<TextBox>(dialog, "txtFirmwareInfo").Text);
                // The expected text is built with the same "{0:0,0}" pattern, so the thousands
                // separator follows the current culture on either side.
                Assert.Equal(string.Format("{0:0,0} KB/s", 16620), FormTester.Field<TextBox>(dialog, "txtReadSpeedInfo").Text);
                Assert.True(FormTester.Field<CheckBox>(dialog, "chkWriteDVDR").Checked);
                Assert.True(FormTester.Field<CheckBox>(dialog, "chkDAOPW").Checked);

                DeviceSelect devices = FormTester.Field<DeviceSelect>(dialog, "cboDevice");
                // Three entries are expected, one per test drive known to the engine.
                Assert.Equal(3, devices.Items.Count);
                // Setting the letter on the combo box alone must refill the fields. No other call
                // is made before the next checks.
                devices.SelectedDeviceLetter = "F:";
                Assert.Equal("CD-ROM", FormTester.Field<TextBox>(dialog, "txtModelInfo").Text);
                Assert.True(FormTester.Field<CheckBox>(dialog, "chkCDR").Checked);
                Assert.False(FormTester.Field<CheckBox>(dialog, "chkDVDROM").Checked);
                Assert.False(FormTester.Field<CheckBox>(dialog, "chkWriteCDR").Checked);
                Assert.False(FormTester.Field<CheckBox>(dialog, "chkTestWrite").Checked);
                Assert.False(FormTester.Field<CheckBox>(dialog, "chkTAO").Checked);
            });
        }
    }
}
