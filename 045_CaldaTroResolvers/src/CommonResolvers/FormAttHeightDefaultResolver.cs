using Jalnora.Common.Properties;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A form attribute is one line high on a text form and one line of its font high otherwise (as
	/// FormTextHeightDefaultResolver measures a text).
	/// </summary>
	public class FormAttHeightDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "Font", "FormType" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (Parts.Form.FormType.Text.ToString().Equals(properties.GetPropertyValue<string>("FormType")))
			{
				value = 1;
				return true;
			}
			Font font = properties.GetPropertyValue<Font>("Font");
			value = font != null ? (object)(TextMetrics.GetTextHeight(font, "W", false) + FormTextWidthDefaultResolver.GetBorder(properties)) : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
