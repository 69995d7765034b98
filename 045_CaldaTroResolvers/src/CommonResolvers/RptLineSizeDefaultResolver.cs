using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A line is as thick as its line width (RPT_LINEWIDTH) across its direction: a vertical line's
	/// width, a horizontal line's height; the other dimension has no default.
	/// </summary>
	public abstract class RptLineSizeDefaultResolver : IDefaultResolver
	{
		private readonly string m_Direction;

		protected RptLineSizeDefaultResolver(string direction)
		{
			m_Direction = direction;
		}

		private static readonly string[] m_dependencies = new string[] { "RPT_LINEDIRECTION", "RPT_LINEWIDTH" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object direction = properties.GetPropertyValue("RPT_LINEDIRECTION");
			if (direction != null && string.Equals(direction.ToString(), m_Direction, System.StringComparison.OrdinalIgnoreCase))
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
