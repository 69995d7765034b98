using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CaldaTro.Common.Objects.Themes.Data.Templates;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	/// <summary>
	/// Writes a theme as a theme template (the GxTheme document ThemeTemplateData reads).
	/// </summary>
	internal static class ThemeHelper
	{
		/// <summary>
		/// One template class for each style of the theme (its name, the style it derives from
		/// and the properties set on it), under the theme's name.
		/// </summary>
		internal static void WriteAsTemplateToFile(Theme theme, string path)
		{
			ThemeTemplateData data = new ThemeTemplateData();
			data.Name = theme.Name;
			data.Classes = new Classes();
			data.Classes.Class = theme.ThemeStyles.GetAllStyles().Select(style => new Class
			{
				Name = style.Name,
				id = style.Name,
				DerivedFrom = style.Parent != null ? style.Parent.Name : null,
				Properties = new ClassProperties
				{
					Property = style.PropertyDefinitions.Where(definition => style.IsPropertySet(definition.Name))
						.Select(definition => new Property { idref = definition.Name, Value = style.GetPropertyValueString(definition.Name) })
						.ToArray()
				}
			}).ToArray();

			using (Stream stream = File.Create(path))
				new XmlSerializer(typeof(ThemeTemplateData)).Serialize(stream, data);
		}
	}
}
