/*
 * Defaults to the height of "W" in RPT_FONT, measured without word wrap. With no font the value is
 * null and false is returned; RPT_FONT is the only dependency.
 */
using Jalnora.Common.Properties;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A report attribute is one line of its font high.
	/// </summary>
	public class RptAttHeightDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "RPT_FONT" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			Font font = properties.GetPropertyValue<Font>("RPT_FONT");
			value = font != null ? (object)TextMetrics.GetTextHeight(font, "W", false) : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
