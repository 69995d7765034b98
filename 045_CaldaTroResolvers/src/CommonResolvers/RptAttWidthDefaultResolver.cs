using Jalnora.Common.Properties;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A report attribute is as wide as its length in 'W's of its font (as a form attribute is).
	/// </summary>
	public class RptAttWidthDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "RPT_FONT", "ColCount" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			Font font = properties.GetPropertyValue<Font>("RPT_FONT");
			int count = properties.GetPropertyValue<int>("ColCount");
			value = font != null ? (object)TextMetrics.GetTextWidth(font, new string('W', count)) : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
