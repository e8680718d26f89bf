// Stand-in for the OpenNETCF pieces that src/OpenNETCF names and does not hold.
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OpenNETCF.Win32
{
    public enum RgnMode
    {
        RGN_AND = 1,
        RGN_OR = 2,
        RGN_XOR = 3,
        RGN_DIFF = 4,
        RGN_COPY = 5
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    public class Win32Window
    {
        /// <summary>
        /// The handle of the window that holds the mouse capture, or IntPtr.Zero. Mono's
        /// windowing layer keeps it (a form that is not shown yet is in no list of open forms).
        /// </summary>
        public static IntPtr GetCapture()
        {
            MethodInfo grabInfo = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                .GetMethod("GrabInfo", BindingFlags.NonPublic | BindingFlags.Static);
            object[] args = new object[] { IntPtr.Zero, false, Rectangle.Empty };
            grabInfo.Invoke(null, args);
            return (IntPtr)args[0];
        }
    }
}
