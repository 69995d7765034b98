/*
 * Builds the plain text used to index a pattern part by walking its element tree in pre-order.
 * Each element produces one line, indented by tabs to its depth. A line holds the element's string
 * form followed by one space-separated value per attribute, skipping bool and int attributes.
 * Browsable values are converted to strings with their type converter in the current culture.
 * Non-browsable values that are themselves indexable contribute their own content.
 */
using System;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Helpers.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Packages.Patterns.Objects
{
	class PatternIndexableContent : IndexableContent
	{
		public PatternIndexableContent(PatternBasePart part) : base(GetTextContent(part), ContentType.Text)
		{
		}

		public static string GetTextContent(PatternBasePart part)
		{
			StringBuilder content = new StringBuilder();
			GetTextContent(part.RootElement, content);
			return content.ToString();
		}

		private static void GetTextContent(PatternInstanceElement element, StringBuilder content)
		{
			// For example, an element at depth 2 begins its line with two tab characters.
			content.Append(new String('\t', element.Depth));
			content.Append(element.ToString());
			
			PropertyDescriptorCollection properties = element.Attributes.GetProperties();
			foreach (PropertyDescriptor property in properties)
			{
				if (property.PropertyType != typeof(bool) && property.PropertyType != typeof(int))
				{
					object propertyValue = property.GetValue(element.Attributes);
					// The space is appended even when no value follows, so every non-bool, non-int
					// attribute adds one separator.
					content.Append(" ");

					// A browsable attribute with a null value falls through to the IIndexable
					// check, which fails for null, so nothing is appended.
					if (property.IsBrowsable && propertyValue != null)
					{
						string propertyStringValue = property.Converter.ConvertToString(new TypeDescriptorContext(property, element.Attributes), CultureInfo.CurrentCulture, propertyValue);
						if (!String.IsNullOrEmpty(propertyStringValue))
							content.Append(propertyStringValue);
					}
					else if (propertyValue is IIndexable)
					{
						IndexableContent innerContent=((IIndexable)propertyValue).Content;
						if (innerContent != null && !String.IsNullOrEmpty(innerContent.Content))
							content.Append(innerContent.Content);
					}
				}
			}
			content.AppendLine();
			// Children are written after their parent's line, which gives the text a depth-first
			// order.
			foreach (PatternInstanceElement childElement in element.Children)
			{
				GetTextContent(childElement, content);
			}
		}
	}
}
