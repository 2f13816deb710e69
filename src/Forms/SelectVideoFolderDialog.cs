/*
 * Wraps a folder browser and, after OK, turns the picked folder into its VIDEO_TS subfolder when
 * one exists. Dispose releases the wrapped dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CDBurnerXP.Forms
{
    /// <summary>
    /// Asks for the VIDEO_TS folder of a DVD video; choosing the folder above it selects its
    /// VIDEO_TS folder.
    /// </summary>
    public class SelectVideoFolderDialog : IDisposable
    {
        private readonly FolderBrowserDialog m_Dialog = new FolderBrowserDialog
        {
            Description = BaseForm.RM.GetString("Please select the VIDEO_TS folder of the DVD video:"),
            ShowNewFolderButton = false
        };

        public string SelectedPath { get; private set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            DialogResult result = m_Dialog.ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                string videoFolder = Path.Combine(m_Dialog.SelectedPath, "VIDEO_TS");
                // Picking a folder "Movie" that holds VIDEO_TS gives Movie\VIDEO_TS, and picking
                // VIDEO_TS itself keeps it. After Cancel, SelectedPath keeps its earlier value.
                SelectedPath = Directory.Exists(videoFolder) ? videoFolder : m_Dialog.SelectedPath;
            }
            return result;
        }

        public void Dispose()
        {
            m_Dialog.Dispose();
        }
    }
}
