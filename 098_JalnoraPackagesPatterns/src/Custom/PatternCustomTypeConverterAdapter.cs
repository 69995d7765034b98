using System.ComponentModel;
using System.Globalization;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// A pattern custom type converter over a type converter of the framework: a value is read from
	/// and written to its text by the converter (the invariant culture for storage and import/export,
	/// the current culture for the user interface and the rest).
	/// </summary>
	public class PatternCustomTypeConverterAdapter : IPatternCustomTypeConverter
	{
		readonly TypeConverter m_Converter;

		public PatternCustomTypeConverterAdapter(TypeConverter converter)
		{
			m_Converter = converter;
		}

		public object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue)
		{
			return m_Converter.ConvertFromString(null, GetCulture(source), strValue);
		}

		public string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value)
		{
			return m_Converter.ConvertToString(null, GetCulture(target), value);
		}

		static CultureInfo GetCulture(CustomTypeConversion conversion)
		{
			return conversion == CustomTypeConversion.Storage || conversion == CustomTypeConversion.ImportExport ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture;
		}
	}
}
