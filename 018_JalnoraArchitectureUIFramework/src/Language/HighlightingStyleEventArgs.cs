/*
 * Event data that carries a single IHighlightingStyle, set by the constructor and exposed through
 * a read-only property.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class HighlightingStyleEventArgs : EventArgs
	{
		private IHighlightingStyle m_IHighlightingStyle;

		public HighlightingStyleEventArgs(IHighlightingStyle highLightingStyle)
		{
			m_IHighlightingStyle = highLightingStyle;
		}

		public IHighlightingStyle HighlightingStyle
		{
			get
			{
				return m_IHighlightingStyle;
			}
		}
	}
}
