using System;
using System.Runtime.InteropServices;

namespace Microsoft.Win32
{
    /// <summary>
    /// Calls into user32. Where there is no such library (Mono on Linux), no window is found and
    /// no message is sent.
    /// </summary>
    public static class User32
    {
        [DllImport("user32.dll", EntryPoint = "FindWindowExW", CharSet = CharSet.Unicode)]
        private static extern IntPtr NativeFindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName);

        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        private static extern IntPtr NativeSendMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam);

        public static IntPtr FindWindowEx(IntPtr parent, IntPtr childAfter, string className, string windowName)
        {
            try
            {
                return NativeFindWindowEx(parent, childAfter, className, windowName);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

        public static IntPtr SendMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                return NativeSendMessage(window, message, wParam, lParam);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
