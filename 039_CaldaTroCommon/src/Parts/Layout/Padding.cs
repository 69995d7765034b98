/*
 * A mutable value type that holds four edge widths and the resolution they are measured at.
 * Nothing here converts between resolutions, so two paddings are only comparable when their
 * DotsPerInch match.
 */
using System;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The space inside a report control's border, in pixels at the given resolution.
	/// </summary>
	[Serializable]
	public struct Padding
	{
		private int m_Left;
		private int m_Top;
		private int m_Right;
		private int m_Bottom;
		/// <summary>
		/// The resolution travels with the widths, and it is zero in a default Padding.
		/// </summary>
		private float m_DotsPerInch;

		public Padding(int left, int top, int right, int bottom, float dotsPerInch)
		{
			m_Left = left;
			m_Top = top;
			m_Right = right;
			m_Bottom = bottom;
			m_DotsPerInch = dotsPerInch;
		}

		public int Left
		{
			get { return m_Left; }
			set { m_Left = value; }
		}

		public int Top
		{
			get { return m_Top; }
			set { m_Top = value; }
		}

		public int Right
		{
			get { return m_Right; }
			set { m_Right = value; }
		}

		public int Bottom
		{
			get { return m_Bottom; }
			set { m_Bottom = value; }
		}

		public float DotsPerInch
		{
			get { return m_DotsPerInch; }
			set { m_DotsPerInch = value; }
		}
	}
}
