/*
 * Tests DiskSpaceRequiredDialog.Show against the real free space of the temp folder's volume.
 * FormTester.WhileAnswering runs the calls and passes every form they show to a callback, which
 * records its text in shown and returns an answer. The reserve rule, a tenth of the request but at
 * least 50 MB, is checked through the dialog's private properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CDBurnerXP.Forms;
using CDBurnerXP.IO;
using Microsoft.Win32;
using Xunit;

namespace CsLib.Tests
{
    public class DiskSpaceRequiredDialogTests
    {
        private readonly List<string> shown = new List<string>();
        private readonly string folder = Path.GetTempPath();

        /// <summary>
        /// Takes the first out value of GetDiskFreeSpaceEx, the bytes available to the caller, on
        /// the volume that holds the folder.
        /// </summary>
        private long FreeBytes()
        {
            long free = 0, total = 0, totalFree = 0;
            Kernel32.GetDiskFreeSpaceEx(Kernel32.GetVolumePathName(folder), ref free, ref total, ref totalFree);
            return free;
        }

        [Fact]
        public void PassesWhenThereIsRoomAndElseAsksUntilCancelled()
        {
            bool enough = true, tooMuch = true;
            FormTester.WhileAnswering(form =>
            {
                shown.Add(FormTester.Text(form));
                return "Cancel";
            }, () =>
            {
                // 1 MB fits, so no dialog appears and true is returned. Four times the free space
                // cannot fit, so the dialog is shown, answered with Cancel, and false is returned.
                // That is why exactly one text is recorded.
                enough = DiskSpaceRequiredDialog.Show(null, 1024 * 1024, folder);
                tooMuch = DiskSpaceRequiredDialog.Show(null, FreeBytes() * 4, folder);
            });

            Assert.True(enough);
            Assert.False(tooMuch);
            Assert.Single(shown);
            Assert.Contains(folder.TrimEnd('/'), shown[0]);
        }

        [Fact]
        public void ClosesByItselfOnceSpaceIsFreed()
        {
            // A 200 MB filler file, written in 1 MB blocks, is created first so that the test can
            // free space later.
            string filler = Path.Combine(folder, "cslib-filler-" + Guid.NewGuid().ToString("N"));
            using (var stream = File.Create(filler))
            {
                var block = new byte[1024 * 1024];
                for (int i = 0; i < 200; i++)
                    stream.Write(block, 0, block.Length);
            }
            try
            {
                // Needs 100 MB more than is free (the reserve is 10% here), then 200 MB are freed.
                long required = (long)((FreeBytes() + 100L * 1024 * 1024) / 1.1);
                bool result = false;
                FormTester.WhileAnswering(form =>
                {
                    shown.Add(FormTester.Text(form));
                    // Frees the space from inside the answer callback and returns null instead of
                    // a button text, so true can only come from the dialog noticing the freed
                    // space.
                    File.Delete(filler);
                    return null;
                }, () => result = DiskSpaceRequiredDialog.Show(null, required, folder));

                Assert.True(result);
                Assert.NotEmpty(shown);
            }
            finally
            {
                // Runs again in finally so the filler is never left behind. File.Delete does not
                // throw when the file is already gone.
                File.Delete(filler);
            }
        }

        [Fact]
        public void ReservesATenthAndAtLeast50MB()
        {
            // Passing true lets Activator use a non-public parameterless constructor.
            var dialog = (DiskSpaceRequiredDialog)Activator.CreateInstance(typeof(DiskSpaceRequiredDialog), true);
            PropertyInfo required = typeof(DiskSpaceRequiredDialog).GetProperty("FreeBytesRequired", BindingFlags.Instance | BindingFlags.NonPublic);
            PropertyInfo total = typeof(DiskSpaceRequiredDialog).GetProperty("TotalFreeBytesRequired", BindingFlags.Instance | BindingFlags.NonPublic);

            required.SetValue(dialog, 100L * 1024 * 1024);
            // For 100 MB a tenth is 10 MB, which is below the 50 MB minimum, so the total is 150
            // MB. For 2000 MB a tenth is 200 MB, so the total is 2200 MB.
            Assert.Equal(150L * 1024 * 1024, total.GetValue(dialog));
            required.SetValue(dialog, 2000L * 1024 * 1024);
            Assert.Equal(2200L * 1024 * 1024, total.GetValue(dialog));
            dialog.Dispose();
        }
    }
}
