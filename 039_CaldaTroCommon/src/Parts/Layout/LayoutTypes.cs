using System;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// Where a report control's content sits in its box. Undefined reads as TopLeft.
	/// </summary>
	public enum Alignment
	{
		Undefined = 0,
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}

	/// <summary>
	/// Which sides of a report control have a border.
	/// </summary>
	[Flags]
	public enum ApplyBorders
	{
		None = 0,
		Left = 1,
		Top = 2,
		Right = 4,
		Bottom = 8,
		All = Left | Top | Right | Bottom
	}

	/// <summary>
	/// The way a report line goes across its box: across, down, or corner to corner.
	/// </summary>
	public enum Direction
	{
		Undefined = 0,
		Horizontal,
		Vertical,
		Slant,
		BackSlant
	}

	/// <summary>
	/// The space inside a report control's border, in pixels at the given dots per inch.
	/// </summary>
	[Serializable]
	public struct Padding
	{
		int m_Left;
		int m_Top;
		int m_Right;
		int m_Bottom;
		float m_Dpi;

		public Padding(int left, int top, int right, int bottom, float dpi)
		{
			m_Left = left;
			m_Top = top;
			m_Right = right;
			m_Bottom = bottom;
			m_Dpi = dpi;
		}

		public int Left { get { return m_Left; } set { m_Left = value; } }
		public int Top { get { return m_Top; } set { m_Top = value; } }
		public int Right { get { return m_Right; } set { m_Right = value; } }
		public int Bottom { get { return m_Bottom; } set { m_Bottom = value; } }
		public float DotsPerInch { get { return m_Dpi; } set { m_Dpi = value; } }
	}
}
