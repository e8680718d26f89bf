using System.Collections;
using System.Drawing;

namespace RenreDex
{
    /// <summary>
    /// One stroke kept for undo. The points are copied, because the caller reuses its list.
    /// </summary>
    public class SpoonStroke
    {
        public ArrayList m_lstPoints;
        public Color m_colorPen;
        public int m_iPenWidth;

        public SpoonStroke(ArrayList lstPoints, Color colorPen, float fltPenWidth)
        {
            m_lstPoints = new ArrayList(lstPoints);
            m_colorPen = colorPen;
            m_iPenWidth = (int)fltPenWidth;
        }
    }
}
