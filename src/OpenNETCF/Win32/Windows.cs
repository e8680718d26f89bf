/*
 * Wraps the Windows CE FindWindowW export from coredll.dll and turns a zero handle into an
 * exception, so callers get either a real window handle or an error.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenNETCF.Win32
{
    public class Windows
    {
        [DllImport("coredll.dll", EntryPoint = "FindWindowW", SetLastError = true)]
        private static extern IntPtr FindWindowCE(string lpClassName, string lpWindowName);

        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private Windows() {}

        public static IntPtr FindWindow(string lpClassName, string lpWindowName)
        {
            IntPtr hWnd = FindWindowCE(lpClassName, lpWindowName);
            if (hWnd == IntPtr.Zero)
            {
                throw new Exception("Failed to find Window");
            }
            return hWnd;
        }
    }
}
