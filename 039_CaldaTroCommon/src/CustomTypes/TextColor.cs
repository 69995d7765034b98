/*
 * Wraps a System.Drawing Color as a serializable property value converted by TextColorConverter;
 * the parameterless constructor starts at Color.Lime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Jalnora.Common.Properties;
using CaldaTro.Common.Converters;

namespace CaldaTro.Common.CustomTypes
{
	[Serializable]
	[TypeConverter(typeof(TextColorConverter))]
	[CustomPropertyFeel(Suggest=true)]
	public class TextColor
	{
		public TextColor()
		{
			this.m_Color = Color.Lime;
		}

		public TextColor(Color color)
		{
			this.m_Color = color;
		}

		private Color m_Color;
		public Color Color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

	}
}
