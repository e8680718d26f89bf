using System.Collections;
using System.Drawing;
using System.IO;

namespace RenreDex
{
    /// <summary>
    /// The drawn lines as bytes: width, height and the number of lines, then for each line its
    /// point count and its points (X, Y), every value an Int32.
    /// </summary>
    public class SignatureData
    {
        public static byte[] GetBytes(int iWidth, int iHeight, ArrayList lines)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);

            writer.Write(iWidth);
            writer.Write(iHeight);
            writer.Write(lines.Count);
            foreach (Point[] line in lines)
            {
                writer.Write(line.Length);
                foreach (Point pt in line)
                {
                    writer.Write(pt.X);
                    writer.Write(pt.Y);
                }
            }
            writer.Flush();
            return stream.ToArray();
        }
    }
}
