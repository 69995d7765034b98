/*
 * Holds a marker's back, border and foreground colors and can copy itself; each color is the
 * default Color value until it is set.
 */
using System;
using Jalnora.Architecture.UI.Framework.Editors;
using System.Drawing;

namespace Jalnora.FrameworkDE.Markers
{
	public class MarkerStyle : IMarkerStyle
	{
		private Color m_BackColor;
		private Color m_BorderColor;
		private Color m_ForeColor;

		#region IMarkerStyle Members

		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; }
		}

		public Color BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; }
		}

		public Color ForeColor
		{
			get { return m_ForeColor; }
			set { m_ForeColor = value; }
		}

		#endregion IMarkerStyle Members		

		#region ICloneable Members

		/// <summary>
		/// Color is a struct, so the copy gets its own values, and later changes to either style do
		/// not affect the other.
		/// </summary>
		public object Clone()
		{
			return new MarkerStyle
			{
				m_BackColor = m_BackColor,
				m_BorderColor= m_BorderColor,
				m_ForeColor = m_ForeColor,
			};
		}

		#endregion ICloneable Members

	}
}
