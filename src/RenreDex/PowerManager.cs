/*
 * Turns the device's power notifications into a .NET event. The constructor creates an unnamed
 * read-only queue, subscribes it to every power notification, then starts a background reader
 * thread. Dispose calls DisableEvents itself, which skips StopPowerNotifications once the handle
 * is zero, then stops the loop and closes the queue.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace RenreDex
{
    /// <summary>
    /// Watches the device's power state through the power notifications of coredll: a background
    /// thread reads the message queue and raises PowerStateResume for each resume.
    /// </summary>
    public class PowerManager : IDisposable
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct MSGQUEUEOPTIONS
        {
            public uint dwSize;
            public uint dwFlags;
            public uint dwMaxMessages;
            public uint cbMaxMessage;
            public int bReadAccess;
        }

        private const uint PBT_RESUME = 2;
        private const uint POWER_NOTIFY_ALL = 0xFFFFFFFF;
        /// <summary>
        /// Read wait in milliseconds; it bounds how long the reader thread takes to notice
        /// m_bDisposed.
        /// </summary>
        private const int READ_TIMEOUT = 1000;

        [DllImport("coredll")]
        private static extern IntPtr CreateMsgQueue(string lpszName, ref MSGQUEUEOPTIONS lpOptions);

        [DllImport("coredll")]
        private static extern bool ReadMsgQueue(IntPtr hMsgQ, byte[] lpBuffer, uint cbBufferSize, out uint lpNumberOfBytesRead, int dwTimeout, out uint pdwFlags);

        [DllImport("coredll")]
        private static extern bool CloseMsgQueue(IntPtr hMsgQ);

        [DllImport("coredll")]
        private static extern IntPtr RequestPowerNotifications(IntPtr hMsgQ, uint Flags);

        [DllImport("coredll")]
        private static extern bool StopPowerNotifications(IntPtr h);

        public event EventHandler PowerStateResume;

        private IntPtr m_hMsgQueue;
        private IntPtr m_hNotifications;
        /// <summary>
        /// Both flags are written on the caller's thread and read on the reader thread, hence
        /// volatile.
        /// </summary>
        private volatile bool m_bEventsEnabled = true;
        private volatile bool m_bDisposed;

        public PowerManager()
        {
            MSGQUEUEOPTIONS options = new MSGQUEUEOPTIONS();
            options.dwSize = (uint)Marshal.SizeOf(options);
            // Matches the 128-byte buffer in ReadNotifications, so a whole message fits in one
            // read.
            options.cbMaxMessage = 128;
            options.bReadAccess = 1;

            m_hMsgQueue = CreateMsgQueue(null, ref options);
            m_hNotifications = RequestPowerNotifications(m_hMsgQueue, POWER_NOTIFY_ALL);

            // Started last, after the queue exists, since ReadNotifications reads m_hMsgQueue from
            // its first pass.
            Thread thread = new Thread(new ThreadStart(ReadNotifications));
            thread.IsBackground = true;
            thread.Start();
        }

        private void ReadNotifications()
        {
            byte[] buffer = new byte[128];
            uint nRead, nFlags;

            while (!m_bDisposed)
            {
                // A false return, such as on the timeout, just loops back to check m_bDisposed
                // again.
                if (!ReadMsgQueue(m_hMsgQueue, buffer, (uint)buffer.Length, out nRead, READ_TIMEOUT, out nFlags))
                    continue;

                // POWER_BROADCAST starts with its Message
                if (m_bEventsEnabled && nRead >= 4 && BitConverter.ToUInt32(buffer, 0) == PBT_RESUME
                    && PowerStateResume != null)
                {
                    // Handlers run on this background thread, not on the thread that created the
                    // PowerManager.
                    PowerStateResume(this, EventArgs.Empty);
                }
            }
        }

        public void DisableEvents()
        {
            // Cleared before unsubscribing, so a resume message already in the queue no longer
            // raises the event.
            m_bEventsEnabled = false;
            if (m_hNotifications != IntPtr.Zero)
            {
                StopPowerNotifications(m_hNotifications);
                m_hNotifications = IntPtr.Zero;
            }
        }

        public void Dispose()
        {
            if (m_bDisposed)
                return;
            DisableEvents();
            // Set before the queue is closed, so the reader loop ends after its current read.
            m_bDisposed = true;
            CloseMsgQueue(m_hMsgQueue);
        }
    }
}
