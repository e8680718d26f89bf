/*
 * Reads the header and pixel bytes of an uncompressed BMP stream into a BitmapData value, and
 * declares the coredll region calls that Shape uses. GetBitmapData fills the struct once, and
 * GetPixel then reads single pixels from its byte array using the row stride and bit depth.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using OpenNETCF.Win32;

namespace OpenNETCF.Windows.Graphics
{
    public struct BitmapData
    {
        public int Width;
        public int scLine;
        public int Height;
        public int Start;
        public int BitCount;
        public byte[] Data;

        /// <summary>
        /// Flips y because BMP rows are stored bottom up: with Height 10, y = 0 reads the last
        /// stored row at offset 9 * scLine.
        /// </summary>
        public int GetPixel(int x, int y)
        {
             switch(BitCount)
            {
                case 8:
                    return Data[((Height - y - 1) * scLine) + x];
                case 24:
                    int start = ((Height - y - 1) * scLine) + x * 3;
                    // Packs the three bytes in file order, so BMP's blue, green and red bytes give
                    // 0xBBGGRR.
                    return (Data[start] << 16) + (Data[start + 1] << 8) + Data[start + 2];
                case 1: case 2: case 4: case 16: case 32:
                    throw new NotSupportedException("Bitmap must be 8, or 24 bpp");
                default:
                    throw new NotSupportedException("Bitmap must be 8, or 24 bpp");
            }
        }
    }


    public class Utils
    {
        public const int HTCAPTION = 2;



        [DllImport("coredll", EntryPoint = "DeleteObject")]
        public static extern IntPtr DeleteObject(IntPtr hObj);


        [DllImport("coredll", EntryPoint = "SetWindowRgn")]
        public static extern int SetWindowRgn([In] IntPtr hWnd, IntPtr hRgn, int bRedraw);

        [DllImport("coredll", EntryPoint = "CombineRgn")]
        public static extern int CombineRgn(IntPtr hrgnDest, IntPtr hrgnSrc1, IntPtr hrgnSrc2, RgnMode fnCombineMode);

        [DllImport("coredll", EntryPoint = "CreateRectRgn")]
        public static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        [DllImport("coredll", EntryPoint = "ExtCreateRegion")]
        public static extern IntPtr ExtCreateRegion(IntPtr lpXform, int nCount, int[] lpRgnData);

        [DllImport("coredll", EntryPoint = "GetRgnBox")]
        public static extern int GetRgnBox(IntPtr hrgn, out RECT rc);

        [DllImport("coredll", EntryPoint = "PtInRegion")]
        public static extern bool PtInRegion(IntPtr hrgn, int X, int Y);

        public static BitmapData GetBitmapData(Stream st)
        {
            BitmapData bmdata = new BitmapData();
            BinaryReader br = new BinaryReader(st);
	
            br.BaseStream.Seek(0, SeekOrigin.Begin);
            // Only the two-byte BM signature is checked; any other start throws.
            if (br.ReadByte() != 'B' || br.ReadByte() != 'M') throw new ArgumentException("Invalid bitmap. Only BMP files are accepted.");
            // Offset 10 holds the pixel data offset. The header size and the plane count are read
            // and discarded, which leaves width, height and bit count.
            br.BaseStream.Seek(10, SeekOrigin.Begin);
            bmdata.Start = br.ReadInt32();
            br.ReadInt32();
            bmdata.Width = br.ReadInt32();
            bmdata.Height = br.ReadInt32();
            br.ReadInt16();
            bmdata.BitCount = br.ReadInt16();
            br.BaseStream.Seek(bmdata.Start, SeekOrigin.Begin);

            // The row stride is rounded up to a multiple of four bytes: width 10 at 24 bpp gives
            // 30 + 3 = 33, which shifts down to 8 and back up to 32.
            bmdata.scLine = (bmdata.Width * (bmdata.BitCount >> 3) + 3) >> 2 << 2;		
            bmdata.Data = br.ReadBytes(bmdata.scLine * bmdata.Height);		
            return bmdata;
        }
    }

}
