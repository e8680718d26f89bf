// Stand-in for the device SDK's Microsoft.WindowsMobile.Forms picture and camera dialogs,
// handing on to Windows Forms' OpenFileDialog. The camera is a device and is not rebuilt.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    public class SelectPictureDialog : IDisposable
    {
        protected OpenFileDialog m_dlgOpen = new OpenFileDialog();

        public string InitialDirectory
        {
            get { return m_dlgOpen.InitialDirectory; }
            set { m_dlgOpen.InitialDirectory = value; }
        }

        public string Filter
        {
            get { return m_dlgOpen.Filter; }
            set { m_dlgOpen.Filter = value; }
        }

        public string FileName
        {
            get { return m_dlgOpen.FileName; }
        }

        public DialogResult ShowDialog()
        {
            return m_dlgOpen.ShowDialog();
        }

        public void Dispose()
        {
            m_dlgOpen.Dispose();
        }
    }

    /// <summary>
    /// The user picks the picture file that stands for the shot; its path is the FileName.
    /// </summary>
    public class CameraCaptureDialog : SelectPictureDialog
    {
        public CameraCaptureDialog()
        {
            m_dlgOpen.Title = "Camera";
            m_dlgOpen.Filter = "Image Files(*.PNG;*.BMP;*.JPG;*.GIF)|*.PNG;*.BMP;*.JPG;*.GIF|All files (*.*)|*.*";
        }
    }
}
