/*
 * Tests FileSystemDialog and GenericDataBurner switching a compilation between UDF and ISO/Joliet.
 * Each test gets its own temp folder with three files, one of them two folders deep, and Dispose
 * deletes it. Compilation builds a UDF image from that folder, and Names flattens an image into
 * backslash paths so that trees can be compared before and after a rebuild. The dialog tests use
 * the three-callback form of ShowUntil: a condition that also drives the controls, the assertions,
 * and an answerer for every extra form shown, such as rebuild progress or message boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CDBurnerXP.Burning;
using CDBurnerXP.Controls;
using CDBurnerXP.Forms;
using RocketDivision.StarBurnX;
using Xunit;

namespace CsLib.Tests
{
    public class FileSystemDialogTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "cslib-data-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> shown = new List<string>();

        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts from a fresh copy of
        /// this folder and file tree.
        /// </summary>
        public FileSystemDialogTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "docs", "old"));
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "read me");
            File.WriteAllText(Path.Combine(folder, "docs", "a.txt"), "a");
            File.WriteAllText(Path.Combine(folder, "docs", "old", "b.txt"), "b");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private GenericDataBurner Compilation()
        {
            var dataImage = new GenericDataBurner(GenericDataBurner.FileSystem.Udf);
            // An empty target means the image root. The folder's contents go at the root, not the
            // folder itself, giving readme.txt and docs.
            dataImage.DataBurner.AddFolderToFolder(string.Empty, folder);
            return dataImage;
        }

        private static List<string> Restrictions(FileSystemDialog dialog)
        {
            var list = FormTester.Field<ObjectListView>(dialog, "olvRestrictions");
            // Each row becomes "restriction | suggestion", taken from the second column.
            return list.Items.Cast<ListViewItem>().Select(item => item.Text + " | " + item.SubItems[1].Text).ToList();
        }

        /// <summary>
        /// A folder is listed before its contents, and its children are prefixed with its path, so
        /// docs\old\b.txt follows docs\old.
        /// </summary>
        private static List<string> Names(IDataFolder dataFolder, string path)
        {
            var names = new List<string>();
            foreach (DataFile file in dataFolder.Files)
            {
                names.Add(path + file.Name);
                if (file is DataFolder)
                    names.AddRange(Names((DataFolder)file, path + file.Name + "\\"));
            }
            return names;
        }

        [Fact]
        public void ShowsTheRestrictionsOfEachChoiceAndSwitchesOnOk()
        {
            GenericDataBurner dataImage = Compilation();
            var dialog = new FileSystemDialog { DataImage = dataImage };
            bool pressed = false;
            FormTester.ShowUntil(dialog, () =>
            {
                // The condition is polled repeatedly. pressed makes the first call do all the
                // checks and click OK, and a later call end the wait.
                if (pressed)
                    return true;
                pressed = true;
                ComboBox fileSystem = FormTester.Field<ComboBox>(dialog, "cboFileSystem");
                ComboBox version = FormTester.Field<ComboBox>(dialog, "cboUdfVersion");
                Assert.Equal(1, fileSystem.SelectedIndex);
                Assert.Equal("1.02", version.Text);
                Assert.Equal(new[] { "File or directory names can not be longer than 127 characters. | " }, Restrictions(dialog));

                // Index 0 is ISO/Joliet. The UDF version box turns off, and both of its limits
                // suggest UDF instead.
                fileSystem.SelectedIndex = 0;
                Assert.False(version.Enabled);
                Assert.Equal(new[] { "No files larger than 4GiB (4294967296 bytes) | Use UDF", "File or directory names can not be longer than 107 characters. | Use UDF" }, Restrictions(dialog));

                fileSystem.SelectedIndex = 1;
                version.SelectedIndex = 5;
                Assert.Equal("Only readable by recent OSes (Windows Vista and later) | Use UDF 2.00 or ISO/Joliet", Restrictions(dialog)[0]);
                fileSystem.SelectedIndex = 0;
                FormTester.Field<Button>(dialog, "bOK").PerformClick();
                return false;
            }, () =>
            {
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.All(shown, text => Assert.StartsWith("Rebuilding disc structure", text));
            }, form => { shown.Add(FormTester.Text(form)); return null; });

            Assert.Equal(GenericDataBurner.FileSystem.IsoJoliet, dataImage.FileSystemType);
            // The UDF version picked before switching back to ISO/Joliet is still kept on the
            // image.
            Assert.Equal(STARBURN_UDF_VERSION.STARBURN_UDF_VERSION_2_60, dataImage.FileSystemVersion);
            // Only the three leaf files are counted. The folders docs and old are not.
            Assert.Equal(3, dataImage.DataBurner.GetFileCount());
        }

        [Fact]
        public void RefusesAFileSystemThatAFileBreaksAndKeepsTheCompilation()
        {
            // 104 + 4 = 108 characters, one over the ISO/Joliet limit of 107 but within UDF's 127.
            string longName = new string('n', 104) + ".txt";
            File.WriteAllText(Path.Combine(folder, "docs", longName), "long");
            GenericDataBurner dataImage = Compilation();
            UDFDataBurner before = dataImage.DataBurner;
            var dialog = new FileSystemDialog { DataImage = dataImage };
            bool pressed = false;
            FormTester.ShowUntil(dialog, () =>
            {
                if (pressed)
                    return true;
                pressed = true;
                FormTester.Field<ComboBox>(dialog, "cboFileSystem").SelectedIndex = 0;
                FormTester.Field<Button>(dialog, "bOK").PerformClick();
                return false;
            }, () => Assert.Equal(DialogResult.None, dialog.DialogResult), form =>
            {
                shown.Add(FormTester.Text(form));
                // The progress dialog is left to run. The message box is answered with OK, which
                // leaves the file system dialog open, so its result stays None.
                return form is ProgressDialog ? null : "OK";
            });

            Assert.Equal("The file system type cannot be changed, because the following file does not adhere to the limitations of the selected file system: \\docs\\" + longName, shown.Last());
            // The same burner object is kept, together with its four files including the long one,
            // because the failed rebuild does not replace it.
            Assert.Same(before, dataImage.DataBurner);
            Assert.Equal(GenericDataBurner.FileSystem.Udf, dataImage.FileSystemType);
            Assert.Equal(4, dataImage.DataBurner.GetFileCount());
        }

        [Fact]
        public void AnImportedDiscCannotChangeItsFileSystem()
        {
            GenericDataBurner dataImage = Compilation();
            dataImage.IsImported = true;
            var dialog = new FileSystemDialog { DataImage = dataImage };
            FormTester.ShowUntil(dialog, () => true, () =>
            {
                Assert.False(FormTester.Field<ComboBox>(dialog, "cboFileSystem").Enabled);
                Assert.False(FormTester.Field<ComboBox>(dialog, "cboUdfVersion").Enabled);
                Assert.Equal("Why can't I change the file system?", FormTester.Field<WebLink>(dialog, "linkFileSystems").Text);
            });
        }

        [Fact]
        public void TheRebuildKeepsTheTreeAndEachFileSystemHasItsLimits()
        {
            GenericDataBurner dataImage = Compilation();
            List<string> names = Names(dataImage.DataBurner, "");
            // The switch replaces DataBurner with a new ISO9660DataBurner, yet the tree of names
            // must come out the same.
            dataImage.SetFileSystemType(GenericDataBurner.FileSystem.IsoJoliet);
            Assert.IsType<ISO9660DataBurner>(dataImage.DataBurner);
            Assert.Equal(names, Names(dataImage.DataBurner, ""));

            string big = Path.Combine(folder, "big.bin");
            using (var stream = File.Create(big))
                stream.SetLength(4L * 1024 * 1024 * 1024);
            // The \video folder does not exist yet. Under UDF, the add below creates it.
            var error = Assert.Throws<COMException>(() => dataImage.DataBurner.AddFileToFolder("\\video", big));
            Assert.True(error.IsError(STARBURN_RESULT_CODES.FS_E_FILE_TOO_BIG));

            dataImage.SetFileSystemType(GenericDataBurner.FileSystem.Udf);
            dataImage.DataBurner.AddFileToFolder("\\video", big);
            // 124 + 4 = 128 characters, one over UDF's limit of 127.
            string name128 = Path.Combine(folder, new string('x', 124) + ".txt");
            File.WriteAllText(name128, "x");
            error = Assert.Throws<COMException>(() => dataImage.DataBurner.AddFileToFolder("", name128));
            Assert.True(error.IsError(STARBURN_RESULT_CODES.FS_E_NAME_TOO_LONG));

            // The switch back fails on the 4 GiB file and names it in the exception's Data under
            // "File". The image stays UDF.
            error = Assert.Throws<COMException>(() => dataImage.SetFileSystemType(GenericDataBurner.FileSystem.IsoJoliet));
            Assert.Equal("\\video\\big.bin", error.Data["File"]);
            Assert.Equal(GenericDataBurner.FileSystem.Udf, dataImage.FileSystemType);
        }

        [Fact]
        public void DataBurnerExtensionsBuildFoldersReplaceFilesAndCountLeafFiles()
        {
            var burner = new UDFDataBurner();
            string file = Path.Combine(folder, "readme.txt");
            // A leading or trailing backslash names the same folder. The second add replaces the
            // first, so only one readme.txt remains under a\b.
            burner.AddFileToFolder("\\a\\b", file);
            burner.AddFileToFolder("a\\b\\", file);
            // Only the contents of docs go into a, not docs itself, giving a\a.txt and a\old.
            burner.AddFolderToFolder("\\a", Path.Combine(folder, "docs"));
            ((DataFolder)burner.GetFileObject("a\\")).CreateFolder("empty");

            Assert.Equal(new[] { "a", "a\\b", "a\\b\\readme.txt", "a\\a.txt", "a\\old", "a\\old\\b.txt", "a\\empty" }, Names(burner, ""));
            // The count is 3: readme.txt, a.txt and b.txt. The four folders, including the empty
            // one, are not counted.
            Assert.Equal(3, burner.GetFileCount());
        }
    }
}
