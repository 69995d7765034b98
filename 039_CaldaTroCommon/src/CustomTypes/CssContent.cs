/*
 * Holds CSS text as a plain string that CssContentConverter turns into and out of strings. When
 * the target is CssString, the converter wraps the text in single quotes. Subclasses can override
 * CreateType to build another type from the same string.
 */
using System;
using System.ComponentModel;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(CssContentConverter))]
	public class CssContent {
		private string m_content = string.Empty;
		public CssContent() {
		}
		public CssContent(string content) {
			this.Content = content;
		}
		public string Content {
			get { return m_content; }
			// Stored as given, so a null content makes ToString return null.
			set { m_content = value; }
		}

		public override string ToString() {
			return m_content;
		}
	}

	public class CssContentConverter : StringConverter 
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return destinationType == typeof(string) || destinationType == typeof(CssString);
		}
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {
			object obj = null;
			if (value != null) {
				// For example, the text a{color:red} converted to CssString becomes
				// 'a{color:red}'; the inner text is not escaped.
				if (destinationType == typeof(CssString))
					obj = "'" + value.ToString() + "'";
				else if (destinationType == typeof(string))
					obj = value.ToString();
			}
			return obj;
		}
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
			object res = null; ;
			// Only an exact string is converted; any other value yields null.
			if (value != null && value.GetType() == typeof(string)) {
				res = this.CreateType(value.ToString());
			}
			return res;
		}
		protected virtual object CreateType(string content) {
			return new CssContent(content);
		}
	}
}
