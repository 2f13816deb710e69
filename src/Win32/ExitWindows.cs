using System;
using System.Runtime.InteropServices;

namespace Microsoft.Win32
{
    public static class ExitWindows
    {
        private const uint EWX_SHUTDOWN = 0x00000001;
        private const uint EWX_FORCE = 0x00000004;
        private const uint EWX_POWEROFF = 0x00000008;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ExitWindowsEx(uint flags, uint reason);

        /// <summary>
        /// Shuts Windows down and powers off without waiting for programs; where there is no
        /// user32 (Mono on Linux) nothing happens.
        /// </summary>
        public static void ForceShutdown()
        {
            try
            {
                ExitWindowsEx(EWX_SHUTDOWN | EWX_FORCE | EWX_POWEROFF, 0);
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
