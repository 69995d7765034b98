/*
 * Defaults to the width of RPT_TEXT in RPT_FONT, with word wrap as RPT_WORDWRAP sets it. A null
 * text or font gives null and false, but an empty non-null text is still measured. All three
 * inputs are reported as dependencies, since each changes the result.
 */
using Jalnora.Common.Properties;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A report label is as wide as its text in its font.
	/// </summary>
	public class RptLabelWidthDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "RPT_TEXT", "RPT_FONT", "RPT_WORDWRAP" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string text = properties.GetPropertyValue<string>("RPT_TEXT");
			Font font = properties.GetPropertyValue<Font>("RPT_FONT");
			bool wrap = properties.GetPropertyValue<bool>("RPT_WORDWRAP");
			value = text != null && font != null ? (object)TextMetrics.GetTextWidth(font, text, wrap) : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
