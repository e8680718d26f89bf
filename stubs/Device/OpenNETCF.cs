// Stand-in for the OpenNETCF pieces that src/OpenNETCF names and does not hold.
using System;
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
        /// The handle of the control that holds the mouse capture, searched through the open
        /// forms, or IntPtr.Zero.
        /// </summary>
        public static IntPtr GetCapture()
        {
            foreach (Form frm in Application.OpenForms)
            {
                Control c = FindCapture(frm);
                if (c != null)
                    return c.Handle;
            }
            return IntPtr.Zero;
        }

        private static Control FindCapture(Control parent)
        {
            if (parent.Capture)
                return parent;
            foreach (Control child in parent.Controls)
            {
                Control c = FindCapture(child);
                if (c != null)
                    return c;
            }
            return null;
        }
    }
}
