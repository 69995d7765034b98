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

		/// <summary>
		/// Gives a typed object the type its text names, the form ToString writes: a basic type with
		/// its length ("Numeric(4.0)", "Character(20)"), or a domain, structured or other type by name
		/// ("domain:" before the name looks among the domains only). False when the name gives no type.
		/// </summary>
		public static bool ParseInto(KBModel model, string text, ITypedObject typedObject)
		{
			if (string.IsNullOrEmpty(text) || typedObject == null)
				return false;
			string name = text.Trim();
			ObjectBaseTypeValue categories = ObjectBaseTypeValue.All & ~ObjectBaseTypeValue.NoneType;
			if (name.StartsWith("domain:", System.StringComparison.OrdinalIgnoreCase))
			{
				categories = ObjectBaseTypeValue.Domain;
				name = name.Substring("domain:".Length).Trim();
			}
			string size = null;
			int open = name.IndexOf('(');
			if (open > 0 && name.EndsWith(")"))
			{
				size = name.Substring(open + 1, name.Length - open - 2);
				name = name.Substring(0, open).Trim();
			}
			AttCustomType customType = DataTypeProvider.GetProvider(model).GetTypeByCategory_Name(categories, name, model);
			if (customType == null)
				return false;
			typedObject.Type = (eDBType)customType.DataType;
			if (customType.Guid != null)
			{
				PropertiesObject properties = typedObject as PropertiesObject;
				if (properties != null)
					properties.SetPropertyValue("ATTCUSTOMTYPE", customType);
			}
			else if (size != null)
			{
				string[] lengthAndDecimals = size.Split('.', ',');
				int length, decimals;
				if (!int.TryParse(lengthAndDecimals[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out length))
					return false;
				typedObject.Length = length;
				typedObject.Decimals = lengthAndDecimals.Length > 1 && int.TryParse(lengthAndDecimals[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out decimals) ? decimals : 0;
			}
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
