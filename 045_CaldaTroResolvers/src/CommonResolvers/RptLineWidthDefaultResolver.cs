using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A vertical line is as wide as its line width (RPT_LINEWIDTH); the other dimension has no default.
	/// </summary>
	public class RptLineWidthDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "RPT_LINEDIRECTION", "RPT_LINEWIDTH" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object direction = properties.GetPropertyValue("RPT_LINEDIRECTION");
			if (direction != null && string.Equals(direction.ToString(), "Vertical", System.StringComparison.OrdinalIgnoreCase))
			{
				value = properties.GetPropertyValue<int>("RPT_LINEWIDTH");
				return true;
			}
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
