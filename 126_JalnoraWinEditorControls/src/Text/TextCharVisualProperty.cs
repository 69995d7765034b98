/*
 * Converts a character count to pixels and back at a fixed pixels-per-character rate.
 */
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.WinEditor.Controls.Text
{
	class TextCharVisualProperty : WinEditor.Controls.Windows.VisualProperty
	{
		int m_PixelPerChar;

		public TextCharVisualProperty(string internalName, int pixelPerChar)
			: base(internalName, internalName)
		{
			m_PixelPerChar = pixelPerChar;
		}

		public override object ToVisibleValue(object value, KBModel model)
		{
			return ((int)value) * m_PixelPerChar;
		}

		public override object FromVisibleValue(object value)
		{
			// Integer division truncates: at 8 pixels per character, 85 pixels becomes 10
			// characters.
			return ((int)value) / m_PixelPerChar;
		}
	}
}
