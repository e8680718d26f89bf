/*
 * Puts an icon for the running program into the Windows CE notification area and passes clicks on
 * it to subscribers. AddTrayIcon packs the icon, the SpTrayIconClickMsg window handle, a
 * registered message id and tooltip text into unmanaged memory and hands it to Shell_NotifyIcon.
 * Messages reaching that window come back through msgWnd_AfterMessageEvent, which raises
 * AfterTrayIconClicked for the registered id. RemoveTrayIcon deletes the entry by the same window
 * and uID, then destroys the icon, so it belongs after AddTrayIcon.
 */
using System;
using Microsoft.WindowsCE.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

namespace RenreDex
{
    internal class SpTrayIconManager
    {
        /// <summary>
        /// Bit flags OR-ed into uFlags to say which fields the shell should read.
        /// </summary>
        public const uint NIF_MESSAGE = 1;
        public const uint NIF_ICON = 2;
        public const uint NIF_TIP = 4;

        /// <summary>
        /// Command codes passed as the first argument to Shell_NotifyIcon.
        /// </summary>
        public const uint NIM_ADD = 0;
        public const uint NIM_DELETE = 2;
        public const uint NIM_MODIFY = 1;

        /// <summary>
        /// Filled by AddTrayIcon from the executing module and released in RemoveTrayIcon.
        /// </summary>
        private IntPtr hIcon = IntPtr.Zero;

        // Win32 message
        private uint msg = SpWnd32.RegisterWindowMessage("W6CMTrayIconClickMsg");
        // A special object to handle messages
        // Send messages to this object, we receive it!!!
        private SpTrayIconClickMsg m_msgTrayIconClick;
        public SpTrayIconClickMsg TrayIconClickMsg
        {
            get { return m_msgTrayIconClick; }
        }

        // event handler
        public delegate void AfterTrayIconClickMsgEventHandler();
        public event AfterTrayIconClickMsgEventHandler AfterTrayIconClicked;

        // Win32 data structure
        public struct NOTIFYICONDATA
        {
            /// <summary>
            /// Field order must match the native layout because StructureToPtr copies it as is; the
            /// tooltip text is written into the buffer just past these fields.
            /// </summary>
            public int cbSize;
            public IntPtr hWnd;
            public uint uID;
            public uint uFlags;
            public uint uCallbackMessage;
            public IntPtr hIcon;
        }

        // Constructor
        public SpTrayIconManager()
        {
            m_msgTrayIconClick = new SpTrayIconClickMsg();
        }

        // Tray Icon manager operations

        // Add to the Tray
        public void AddTrayIcon()
        {
            // 1. load the icon
            String fileName = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            SpWnd32.ExtractIconEx(fileName, 0, 0, ref hIcon, 1);

            // 2. Iniitialize NOTIFYICONDATA
            NOTIFYICONDATA notifyData = new NOTIFYICONDATA();
            // Room for the struct plus 64 characters of tooltip; with 2-byte characters that adds
            // 128 bytes.
            int cbData = Marshal.SizeOf(notifyData) + 64 * Marshal.SystemDefaultCharSize;
            IntPtr lpData = SpWnd32.LocalAllocMem(cbData);

            notifyData.cbSize = cbData;
            notifyData.hIcon = hIcon;
            notifyData.hWnd = m_msgTrayIconClick.Hwnd;
            notifyData.uCallbackMessage = msg;
            // The shell identifies the icon by hWnd plus uID, so RemoveTrayIcon must use the same
            // pair.
            notifyData.uID = 1;
            notifyData.uFlags = NIF_ICON | NIF_MESSAGE | NIF_TIP;

            Marshal.StructureToPtr(notifyData, lpData, false);

            char[] p = "My tooltip".ToCharArray();
            // Places the tooltip characters right after the struct, where the shell reads the tip
            // text.
            Marshal.Copy(p, 0, new IntPtr(lpData.ToInt64() + Marshal.SizeOf(notifyData)), p.Length);

           // 3. add tray icon
            SpWnd32.Shell_NotifyIcon(NIM_ADD, lpData);

            // 4. free memory
            SpWnd32.LocalFree(lpData);

            //Add Event Handler
            m_msgTrayIconClick.AfterTrayIconClickMsgEvent += new SpTrayIconClickMsg.AfterTrayIconClickMsgEventHandler(msgWnd_AfterMessageEvent);
        }

        // Remove tray Icon
        public void RemoveTrayIcon()
        {
            // 1. Iniitialize NOTIFYICONDATA
            NOTIFYICONDATA notifyData = new NOTIFYICONDATA();
            int cbData = Marshal.SizeOf(notifyData) + 64 * Marshal.SystemDefaultCharSize;
            IntPtr lpData = SpWnd32.LocalAllocMem(cbData);

            notifyData.cbSize = cbData;
            notifyData.hWnd = m_msgTrayIconClick.Hwnd;
            notifyData.uFlags = 0;
            notifyData.uID = 1;
            Marshal.StructureToPtr(notifyData, lpData, false);

            // 2. attemp to delete tray icon
            bool retVal = SpWnd32.Shell_NotifyIcon(NIM_DELETE, lpData);
            // On failure the user is told, but the buffer and icon are still released below.
            if (!retVal)
            {
                MessageBox.Show("Cannot remove tray icon", ResManager.IDS_PRODUCT_NAME);
            }            
            SpWnd32.LocalFree(lpData);
            SpWnd32.DestroyIcon(hIcon);
        }

        // callback funciton to catch any mouse clicked event in Tray
        private void msgWnd_AfterMessageEvent(ref Microsoft.WindowsCE.Forms.Message msg)
        {
            // The window may see other messages; only the registered id raises the event.
            if (msg.Msg == this.msg)
            {
                // Without this check, a click with no subscribers would throw.
                if (AfterTrayIconClicked != null)
                AfterTrayIconClicked();
            }    
        }
    }
}
