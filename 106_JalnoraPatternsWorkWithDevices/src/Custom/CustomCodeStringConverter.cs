/*
 * Converts code strings typed for the "expressionCode" property and adds a closing semicolon to
 * single-line code. The result then goes to the base CodeStringConverter; values for other
 * properties pass through unchanged.
 */
using System;
using Jalnora.Packages.Patterns.Specification;
using System.ComponentModel;
using System.Globalization;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class CustomCodeStringConverter : CodeStringConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (context != null && context.PropertyDescriptor.Name == "expressionCode" && value is string)
			{
				AddSemicolonIfNeeded(ref value);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public static void AddSemicolonIfNeeded(ref object value)
		{
			// TrimEnd with an empty array trims trailing whitespace, so "x = 1 " becomes "x = 1;".
			// When no semicolon is added, the value keeps its original trailing whitespace.
			string newValue = ((string)value).TrimEnd(new char[]{});
			if (newValue.Length > 0 && newValue[newValue.Length-1] != ';'
				&&
				//Don't Add ';' at linebreak or code comments
				!newValue.Contains("\n") &&
				!newValue.Contains("//") &&
				!newValue.Contains("/*"))
			{
				value = newValue + ';';
			}
		}
	}
}
