/*
 * Converts between the bare item name the user sees and an SDTItemType whose parsed text is
 * qualified by a variable name, as in "Var.Item". ConvertFrom finds the variable through the
 * edited object's properties, prefixes its name and then parses with the Variables parser.
 * ConvertTo strips everything up to the first dot again.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.Converters
{
	public class SDTItemConverter : ParseableStringConverter
	{
		public SDTItemConverter()
			: base()
		{
			this.Type = ParserType.Variables;
			this.IgnorePosition = true;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object result = base.ConvertTo(context, culture, value, destinationType);
			if (result != null)
			{
				if (destinationType == typeof(string) || destinationType == typeof(KMString))
				{
					string text = result.ToString();
					if (destinationType == typeof(KMString))
					{
						// IndexOf returns -1 when there is no dot, so the whole text is kept. For
						// "Customer.Name" the result is "Name".
						result = new KMString(text.Substring(text.IndexOf('.') + 1));
					}
					else
					{
						result = text.Substring(text.IndexOf('.') + 1);
					}
				}
			}
			return result;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			bool isString = value != null &&
							(value.GetType() == typeof(string) || value.GetType() == typeof(KMString));
			// Null and empty strings give null, while non-string values go straight to the base
			// parse.
			if (value != null && (!isString || !string.IsNullOrEmpty(value.ToString())))
			{
				PropertiesObject obj = PropertiesObject.GetFrom(context.Instance);
				if (isString && obj != null)
				{
					string sdtItemName = null;
					SDTItemTypeSettingsAttribute settings = PropertiesHelper.GetDescriptorSettings<SDTItemTypeSettingsAttribute>(context);
					AttributeVariableReference variable;
					// The descriptor's SDTItemTypeSettings attribute names the property holding
					// the variable. Without it, AttID is read first and ColAttId is the fallback.
					if (settings != null)
					{
						variable = obj.GetPropertyValue<AttributeVariableReference>(settings.VarProperty);
					}
					else
					{
						variable = obj.GetPropertyValue<AttributeVariableReference>("AttID");
						if (variable == null)
							variable = obj.GetPropertyValue<AttributeVariableReference>("ColAttId");
					}
					// Only a variable that isn't an attribute qualifies the name. In every other
					// case sdtItemName stays null, and that null (or a KMString of it) replaces
					// the value.
					if (variable != null && !variable.IsAttribute)
					{
						sdtItemName = string.Format("{0}.{1}", variable.Name, value);
					}
					if (value.GetType() == typeof(KMString))
					{
						value = new KMString(sdtItemName);
					}
					else
					{
						value = sdtItemName;
					}
				}
				ParseableString pvalue = base.ConvertFrom(context, culture, value) as ParseableString;
				if (pvalue != null)
					return new SDTItemType(pvalue);
			}
			return null;
		}
	}
}
