using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	/// <summary>
	/// Stores the values of a theme's styles. The styles themselves (which classes, nested how)
	/// come from the theme classes of the model, so the part's data is only the values that
	/// differ from the defaults, the transforms' values and the predefined classes:
	/// <code>
	/// &lt;ThemeStylesPart&gt;
	///   &lt;Style Name="Form" Id="12"&gt;&lt;Properties&gt;&lt;Property Name="background_color"&gt;#FFFFFF&lt;/Property&gt;...&lt;/Properties&gt;&lt;/Style&gt;
	///   &lt;Transform Name=".."&gt;&lt;Properties&gt;...&lt;/Properties&gt;&lt;/Transform&gt;
	///   &lt;Predefined Key="Attribute"&gt;Attribute&lt;/Predefined&gt;
	/// &lt;/ThemeStylesPart&gt;
	/// </code>
	/// Values are written with the invariant culture.
	/// </summary>
	public static class ThemeStylesPartHelper
	{
		internal static void ToByteArray(ThemeStylesPart part, out byte[] data)
		{
			using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
			{
				using (XmlTextWriter writer = new XmlTextWriter(stringWriter))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("ThemeStylesPart");
					foreach (ThemeStyle style in part.GetAllStyles())
					{
						writer.WriteStartElement("Style");
						writer.WriteAttributeString("Name", style.Name ?? string.Empty);
						if (style.Entity != null)
							writer.WriteAttributeString("Id", style.Entity.Id.ToString(CultureInfo.InvariantCulture));
						WriteProperties(writer, style);
						writer.WriteEndElement();
					}
					foreach (ThemeTransform transform in part.Transforms)
					{
						writer.WriteStartElement("Transform");
						writer.WriteAttributeString("Name", transform.Name ?? string.Empty);
						WriteProperties(writer, transform);
						writer.WriteEndElement();
					}
					foreach (string key in part.PredefinedStyles.Keys)
					{
						writer.WriteStartElement("Predefined");
						writer.WriteAttributeString("Key", key);
						writer.WriteString(part.PredefinedStyles.GetName(key) ?? string.Empty);
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					writer.WriteEndDocument();
				}
				data = Encoding.UTF8.GetBytes(stringWriter.ToString());
			}
		}

		static void WriteProperties(XmlWriter writer, PropertiesObject properties)
		{
			PropertyManager manager = properties.GetPropertyOwner(null) as PropertyManager;
			if (manager == null)
				return;
			bool open = false;
			foreach (PropDefinition definition in manager.GetPropertiesDefinitions())
			{
				if (definition.IsDefaultValue(manager))
					continue;
				string text;
				try
				{
					text = definition.PropertyConverter.ConvertTo(null, CultureInfo.InvariantCulture, properties.GetPropertyValue(definition.Name), typeof(string)) as string;
				}
				catch (NotSupportedException)
				{
					continue;
				}
				if (!open)
				{
					writer.WriteStartElement("Properties");
					open = true;
				}
				writer.WriteStartElement("Property");
				writer.WriteAttributeString("Name", definition.Name);
				writer.WriteString(text ?? string.Empty);
				writer.WriteEndElement();
			}
			if (open)
				writer.WriteEndElement();
		}

		/// <summary>
		/// Sets the stored values on the styles the part already has (found by entity id, else by
		/// name) and on its transforms (by name). Values of styles or properties the part no
		/// longer has, and values that do not convert, are dropped.
		/// </summary>
		internal static void FromByteArray(ThemeStylesPart part, byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
				List<ThemeStyle> styles = part.GetAllStyles().ToList();

				foreach (XmlElement node in doc.DocumentElement.SelectNodes("Style"))
				{
					ThemeStyle style = null;
					int id;
					if (int.TryParse(node.GetAttribute("Id"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id) && part.ThemeStylesByEntityId != null)
						part.ThemeStylesByEntityId.TryGetValue(id, out style);
					if (style == null)
						style = styles.FirstOrDefault(s => string.Equals(s.Name, node.GetAttribute("Name"), StringComparison.OrdinalIgnoreCase));
					if (style != null)
						ReadProperties(node, style);
				}

				foreach (XmlElement node in doc.DocumentElement.SelectNodes("Transform"))
				{
					ThemeTransform transform = part.Transforms.FirstOrDefault(t => string.Equals(t.Name, node.GetAttribute("Name"), StringComparison.OrdinalIgnoreCase));
					if (transform != null)
						ReadProperties(node, transform);
				}

				foreach (XmlElement node in doc.DocumentElement.SelectNodes("Predefined"))
				{
					string names = node.InnerText;
					if (!string.IsNullOrEmpty(names))
						part.PredefinedStyles.Add(node.GetAttribute("Key"), new ThemeClassReferenceList(part.Model, names));
				}
			}
			part.Dirty = false;
		}

		static void ReadProperties(XmlElement node, PropertiesObject properties)
		{
			PropertyManager manager = properties.GetPropertyOwner(null) as PropertyManager;
			if (manager == null)
				return;
			foreach (XmlElement property in node.SelectNodes("Properties/Property"))
			{
				string name = property.GetAttribute("Name");
				PropDefinition definition = manager.GetPropertyDefinition(name);
				if (definition == null)
					continue;
				TypeDescriptorContext context = new TypeDescriptorContext(manager.GetPropertyDescriptor(name), manager.PropertiesObject);
				try
				{
					properties.SilentSetPropertyValue(name, definition.PropertyConverter.ConvertFrom(context, CultureInfo.InvariantCulture, property.InnerText));
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Points every predefined class at the style of the same name the part has, so it is
		/// referenced by key rather than by name.
		/// </summary>
		internal static void LoadPredefinedThemeStyles(ThemeStylesPart part)
		{
			List<ThemeStyle> styles = part.GetAllStyles().ToList();
			foreach (string key in part.PredefinedStyles.Keys.ToList())
			{
				ThemeStyle style = styles.FirstOrDefault(s => string.Equals(s.Name, key, StringComparison.OrdinalIgnoreCase));
				if (style != null && style.Entity != null)
					part.PredefinedStyles.Add(key, new ThemeClassReferenceList(new ThemeClassReference(style.Entity.Key)));
			}
		}

		// The data written by this build has the same form in every version, so the upgrade steps
		// of smart-device themes pass it through unchanged. Data written by the original program's
		// older versions is not converted.
		internal static byte[] DeserializeFromVersion0To1(ThemeStylesPart part, byte[] data)
		{
			return data;
		}

		internal static byte[] DeserializeFromVersion1To2(ThemeStylesPart part, byte[] data)
		{
			return data;
		}

		internal static byte[] DeserializeFromVersion2To3(ThemeStylesPart part, byte[] data)
		{
			return data;
		}

		internal static byte[] DeserializeFromVersion4To5(ThemeStylesPart part, byte[] data)
		{
			return data;
		}

		/// <summary>
		/// The property name a KMW or CSS name stands for: "background-color" is background_color,
		/// and a name already in that form stays as it is. Every engine names its properties the
		/// same way, so the engine info is not consulted.
		/// </summary>
		public static string AnalizePropertyName(string engineInfoResource, string name)
		{
			return AnalizeCSSPropertyName(name);
		}

		public static string AnalizeCSSPropertyName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return name;
			string trimmed = name.Trim();
			if (trimmed.StartsWith("-"))
				trimmed = trimmed.Substring(1);
			return trimmed.Replace('-', '_');
		}
	}
}
