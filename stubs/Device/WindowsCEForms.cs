// Stand-in for the device SDK's Microsoft.WindowsCE.Forms: the message window that the shell
// posts tray taps to, the soft keyboard and the screen orientation. The device is not rebuilt.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public IntPtr HWnd;
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;

        public static Message Create(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            Message m = new Message();
            m.HWnd = hWnd;
            m.Msg = msg;
            m.WParam = wparam;
            m.LParam = lparam;
            return m;
        }
    }

    /// <summary>
    /// A window that only receives messages. SendMessage plays the shell: it hands a message to
    /// the live window whose Hwnd it names.
    /// </summary>
    public class MessageWindow : IDisposable
    {
        private static Dictionary<IntPtr, MessageWindow> s_mapWindows = new Dictionary<IntPtr, MessageWindow>();
        private static int s_iLastHwnd = 0x10000;
        private IntPtr m_hWnd;

        public MessageWindow()
        {
            lock (s_mapWindows)
            {
                m_hWnd = new IntPtr(++s_iLastHwnd);
                s_mapWindows[m_hWnd] = this;
            }
        }

        public IntPtr Hwnd
        {
            get { return m_hWnd; }
        }

        protected virtual void WndProc(ref Message m)
        {
        }

        public static void SendMessage(ref Message m)
        {
            MessageWindow wnd;
            lock (s_mapWindows)
            {
                if (!s_mapWindows.TryGetValue(m.HWnd, out wnd))
                    return;
            }
            wnd.WndProc(ref m);
        }

        public void Dispose()
        {
            lock (s_mapWindows)
            {
                s_mapWindows.Remove(m_hWnd);
            }
        }
    }

    /// <summary>
    /// The soft keyboard; this machine has a real one, so only the state is kept.
    /// </summary>
    public class InputPanel : System.ComponentModel.Component
    {
        private static bool s_bEnabled;

        public bool Enabled
        {
            get { return s_bEnabled; }
            set { s_bEnabled = value; }
        }
    }

    public enum ScreenOrientation
    {
        Angle0 = 0,
        Angle90 = 90,
        Angle180 = 180,
        Angle270 = 270
    }

    /// <summary>
    /// The display is not turned here; the orientation the program sets is kept.
    /// </summary>
    public static class SystemSettings
    {
        private static ScreenOrientation s_nOrientation = ScreenOrientation.Angle0;

        public static ScreenOrientation ScreenOrientation
        {
            get { return s_nOrientation; }
            set { s_nOrientation = value; }
        }
    }
}
