using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using CDBurnerXP.Forms;
using RocketDivision.StarBurnX;

namespace CDBurnerXP.Burning
{
    public delegate void MediaInfoLoadedHandler(DiscInfo discInfo);

    /// <summary>
    /// Notices a changed medium in any drive. No device-change messages reach the windows, so the
    /// drives are looked at every 1.5 seconds while Enabled.
    /// </summary>
    public static class MediaNotifier
    {
        private static bool m_Enabled = true;
        private static readonly Dictionary<Drive, string> m_States = new Dictionary<Drive, string>();
        private static readonly object m_Lock = new object();
        // Started after the fields above, which it uses.
        private static readonly System.Threading.Timer m_Timer = new System.Threading.Timer(Poll, null, 0, 1500);

        /// <summary>
        /// Raised off the UI thread with the drive's new disc information.
        /// </summary>
        public static event MediaInfoLoadedHandler AnyMediaInfoLoaded;

        public static bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        private static void Poll(object state)
        {
            if (!Enabled || !Monitor.TryEnter(m_Lock))
                return;
            var changedMedia = new List<DiscInfo>();
            try
            {
                foreach (Drive drive in BurningEngine.Drives)
                {
                    DiscInfo discInfo = drive.DiscInfo;
                    try
                    {
                        discInfo.Refresh();
                    }
                    catch (COMException)
                    {
                        continue;
                    }

                    string mediumState = discInfo.DiscType + "|" + discInfo.DiscLabel + "|" + discInfo.Status + "|" + discInfo.UsedSize + "|" + discInfo.TotalSize;
                    string lastState;
                    if (m_States.TryGetValue(drive, out lastState) && lastState != mediumState)
                        changedMedia.Add(discInfo);
                    m_States[drive] = mediumState;
                }
            }
            finally
            {
                Monitor.Exit(m_Lock);
            }

            // Raised outside the lock, so that a handler waiting for its window holds up no
            // later look at the drives.
            foreach (DiscInfo discInfo in changedMedia)
            {
                OnMediaChanged(discInfo);
            }
        }

        private static void OnMediaChanged(DiscInfo discInfo)
        {
            MediaInfoLoadedHandler handler = AnyMediaInfoLoaded;
            try
            {
                if (handler != null)
                {
                    handler(discInfo);
                }
            }
            catch (ObjectDisposedException)
            {
                // A window closed while it was being told.
            }
            catch (InvalidOperationException)
            {
            }

            var forms = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                forms.Add(form);
            }
            foreach (BaseForm form in forms.FindAll(f => f is BaseForm))
            {
                try
                {
                    form.BeginInvoke(new MethodInvoker(() => form.NotifyMediaChanged(discInfo.DiscLabel)));
                }
                catch (InvalidOperationException)
                {
                }
            }
        }
    }
}
