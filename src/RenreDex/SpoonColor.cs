/*
 * Pairs a Color with a display name. ToString returns the name, so controls that list items by
 * ToString show it.
 */
using System.Drawing;

namespace RenreDex
{
	public class SpoonColor
	{
		Color m_color;

		public Color Color
		{
			get { return m_color;}
		}

		string m_strName;

		public SpoonColor(Color col, string strName)
		{
			m_color = col;
			m_strName = strName;
		}

		public override string ToString()
		{
			return m_strName;
		}
	}
}
