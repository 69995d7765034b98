using System.Globalization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Types
{
	/// <summary>
	/// The data type of a typed object as text: a basic type by name, numeric and character types
	/// with their length ("Numeric(4.0)", "Character(20)"), other types by their description.
	/// </summary>
	public class DataType
	{
		readonly ITypedObject m_TypedObject;

		public DataType(ITypedObject typedObject)
		{
			m_TypedObject = typedObject;
		}

		/// <summary>
		/// Gives a new attribute or variable the type attributes default to, Numeric(4.0).
		/// </summary>
		public static bool SetDefault(ITypedObject typedObject)
		{
			typedObject.Type = eDBType.NUMERIC;
			typedObject.Length = 4;
			typedObject.Decimals = 0;
			typedObject.Signed = false;
			return true;
		}

		public override string ToString()
		{
			KBModel model = m_TypedObject.Model;
			DataTypeProvider provider = DataTypeProvider.GetProvider(model);
			eDBType type = m_TypedObject.Type;
			if (!BasicDataTypeInfo.IsStandardType(type))
			{
				PropertiesObject properties = m_TypedObject as PropertiesObject;
				AttCustomType customType = properties == null ? null : properties.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
				return customType != null ? provider.GetTypeDescription(model, customType) : type.ToString();
			}
			string name = provider.GetStandardTypeDescription(type);
			if (type == eDBType.NUMERIC)
				return string.Format(CultureInfo.InvariantCulture, "{0}({1}.{2})", name, m_TypedObject.Length, m_TypedObject.Decimals);
			if (type == eDBType.CHARACTER || type == eDBType.VARCHAR || type == eDBType.LONGVARCHAR)
				return string.Format(CultureInfo.InvariantCulture, "{0}({1})", name, m_TypedObject.Length);
			return name;
		}
	}
}
