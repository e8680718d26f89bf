/*
 * Pairs a screen-size multiple with its display text, which ToString returns so the object can be
 * shown directly in a list.
 */
namespace RenreDex
{
    public class SpoonSize
    {
        public const string SIZE_SCREEN_SIZE = "Screen Size";
        public const string SIZE_SCREEN_SIZEX2 = "2x(Screen Size)";
        public const string SIZE_SCREEN_SIZEX4 = "4x(Screen Size)";
        public const string SIZE_SCREEN_SIZEX6 = "6x(Screen Size)";
        public const string SIZE_SCREEN_SIZEX8 = "8x(Screen Size)";

        private int m_iValue;
        private string m_strName;
        

        /// <summary>
        /// Only 1, 2, 4, 6 and 8 have names; any other value leaves the name null, so ToString
        /// returns null.
        /// </summary>
        public SpoonSize(int iValue)
        {
            m_iValue = iValue;
            switch (iValue)
            {
                case 1: m_strName = SIZE_SCREEN_SIZE; break;
                case 2: m_strName = SIZE_SCREEN_SIZEX2; break;
                case 4: m_strName = SIZE_SCREEN_SIZEX4; break;
                case 6: m_strName = SIZE_SCREEN_SIZEX6; break;
                case 8: m_strName = SIZE_SCREEN_SIZEX8; break;
            }
        }

        public override string ToString()
        {
            return m_strName;
        }

        /// <summary>
        /// The multiple passed to the constructor, unchanged.
        /// </summary>
        public int SizeValue
        {
            get { return m_iValue; }
        }
    }
}
