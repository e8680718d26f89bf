/*
 * Thin static P/Invoke wrappers; all but LocalAlloc are public, and LocalAlloc is reached only
 * through LocalAllocMem, which fixes its flags.
 */
using System;
using System.Runtime.InteropServices;

namespace RenreDex
{
    /// <summary>
    /// The shell and memory calls of coredll that the tray icon manager needs.
    /// </summary>
    internal class SpWnd32
    {
        // Fixed, zero-filled memory
        public const uint LPTR = 0x0040;

        [DllImport("coredll")]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("coredll")]
        public static extern uint ExtractIconEx(string lpszFile, int nIconIndex, int hiconLarge, ref IntPtr hIcon, uint nIcons);

        [DllImport("coredll")]
        public static extern bool Shell_NotifyIcon(uint dwMessage, IntPtr lpData);

        [DllImport("coredll")]
        public static extern IntPtr LocalFree(IntPtr hMem);

        [DllImport("coredll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("coredll")]
        private static extern IntPtr LocalAlloc(uint uFlags, uint uBytes);

        /// <summary>
        /// Returns fixed, zero-filled memory of cb bytes; the int is cast to uint, and the caller
        /// owns the block and releases it with LocalFree.
        /// </summary>
        public static IntPtr LocalAllocMem(int cb)
        {
            return LocalAlloc(LPTR, (uint)cb);
        }
    }
}
