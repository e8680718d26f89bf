/*
 * Builds a Windows CE region handle, either empty or traced from the non-background pixels of a
 * BMP stream, and lets callers OR more rectangles into it. Apply then clips a control's window to
 * the region. The handle lives in m_hRgn: the constructors fill it, AddRect grows it, Apply passes
 * it to SetWindowRgn and Dispose deletes it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF;
using OpenNETCF.Win32;

namespace OpenNETCF.Windows.Graphics
{
    //region = shaped, http://download.microsoft.com/download/a/c/a/acaa7798-ec0c-4d04-8f24-2761ee5799a5/win_ce_reg.txt
    //http://msdn.microsoft.com/en-us/library/aa915911.aspx WSCreateRegion
    //http://msdn.microsoft.com/en-us/library/aa447562.aspx, http://www.pinvoke.net/index.aspx
    
    public class Shape : IDisposable
    {
        /// <summary>
        /// GDI region handle owned by this object; IntPtr.Zero until a region has been created.
        /// </summary>
        private IntPtr m_hRgn;
        public IntPtr Region
        {
            get { return m_hRgn; }
        }

        public Shape(Stream st)
        {
            RebuildRegion(st);
        }
        public Shape()
        {
            RebuildRegion();
        }

        /// <summary>
        /// Scans the bitmap row by row and turns each run of pixels that differ from the background
        /// value into a one-row rectangle. The first run creates m_hRgn and every later run is ORed
        /// into it. Called from the constructor on an image whose pixels all match the background,
        /// it leaves the handle at IntPtr.Zero.
        /// </summary>
        private void RebuildRegion(Stream st)
        {
            if (m_hRgn != IntPtr.Zero)
                Utils.DeleteObject(m_hRgn);
            int iWidth = 0, iHeight = 0;
            int x, y, xx, mask;
            IntPtr hrgn2;
	
            if (st == null) throw new NullReferenceException();
            BitmapData bmdata = Utils.GetBitmapData(st);
            // Rewinds the stream after the header and pixels are read, so the caller can reuse it
            // from the start.
            st.Seek(0, SeekOrigin.Begin);
	
            for (y = 0; y < bmdata.Height; y++)
            {
                x = 0;
                // The background is the all-ones pixel value: 8 bpp gives 0xFF and 24 bpp gives
                // 0xFFFFFF.
                mask = 0xffffff & ~((-1) << (bmdata.BitCount));
                while (x < bmdata.Width)
                {
                    while (x < bmdata.Width && bmdata.GetPixel(x, y) == mask) x++;
                    if (x >= bmdata.Width) continue;
                    xx = x;
                    while(x < bmdata.Width && bmdata.GetPixel(x, y) != mask) x++;
                    if (m_hRgn == IntPtr.Zero)//create initial region
                    {
                        // A run from xx = 3 up to x = 7 on row 5 gives the rectangle (2, 4, 6, 5).
                        m_hRgn = Utils.CreateRectRgn(iWidth + xx-1, iHeight + y-1, iWidth + x-1, iHeight + y);
                        Utils.PtInRegion(m_hRgn, iWidth + xx, iHeight + y );
                        Utils.PtInRegion(m_hRgn, iWidth + xx, iHeight + y + 1);
                    }
                    else//combine existing region
                    {
                        hrgn2 = Utils.CreateRectRgn(iWidth + xx-1, iHeight + y-1, iWidth + x-1, iHeight + y);
                        Utils.CombineRgn(m_hRgn, m_hRgn, hrgn2, RgnMode.RGN_OR);
                        Utils.DeleteObject(hrgn2);
                    }
                }
            }
	
        }

        public void AddRect(Rectangle rect)
        {
            AddRect(rect.X, rect.Y, rect.Right, rect.Bottom);
        }

        /// <summary>
        /// Takes right and bottom edges, not a width and height, and ORs the rectangle into the
        /// current region.
        /// </summary>
        public void AddRect(int iX, int iY, int iRight, int iBottom)
        {
            IntPtr h2 = Utils.CreateRectRgn(iX, iY, iRight, iBottom);
            Utils.CombineRgn(m_hRgn, m_hRgn, h2, RgnMode.RGN_OR);
            Utils.DeleteObject(h2);
        }
        private void RebuildRegion()
        {
            if (m_hRgn != IntPtr.Zero)
                Utils.DeleteObject(m_hRgn);
           m_hRgn = Utils.CreateRectRgn(0,0,0,0);	
        }

        public void Apply(Control c)
        {
            if (c == null)
                throw new ArgumentException();
            // Capturing the mouse lets GetCapture return the control's window handle, which is
            // then used for SetWindowRgn with redraw on.
            c.Capture = true;
	
            IntPtr hWnd = Win32Window.GetCapture();
            if (hWnd == IntPtr.Zero)
                throw new InvalidOperationException("Could not obtain HWND of the given control"); 
            c.Capture = false;
	
            Utils.SetWindowRgn(hWnd, Region, 1);
        }

        public void Dispose()
        {
            Utils.DeleteObject(m_hRgn);
        }
    }
}
