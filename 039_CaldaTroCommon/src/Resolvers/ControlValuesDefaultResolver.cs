/*
 * Builds the default list of control values from the first source that applies. That is the
 * attribute parent's ControlValues when the parent is a PropertiesObject, then one
 * description/value pair per defined value for enumerated items. Next comes a true/false pair for
 * Boolean custom types, and last the control parent's value. When none applies it returns false
 * with null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class ControlValuesDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		private readonly string[] m_Dependencies = new string[] { "IsEnumerated", "IDEnumDefinedValues", "idBasedOn" };
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object parentValue = AttParentResolver.Instance.GetParent(properties, "ControlValues");
			if (parentValue != null)
			{
				PropertiesObject v = parentValue as PropertiesObject;

				if (v != null)
				{
					value = v.GetPropertyValue<CT_GXTXVAL_type>("ControlValues");
					return true;
				}
			}

			CT_GXTXVAL_type controlValues = new CT_GXTXVAL_type();

			// Each EnumValue adds its Description as text and its Value as value, in list order.
			if (properties.GetPropertyValue<bool>  ("IsEnumerated"))
			{
				EnumValues idEnumDefinedValues = properties.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
				foreach (EnumValue enumValue in idEnumDefinedValues.Values)
				{
					controlValues.AddData(enumValue.Description, enumValue.Value);
				}

				value = controlValues;
				return true;
			}

			AttCustomType attCustomType = properties.GetPropertyValue("ATTCUSTOMTYPE") as AttCustomType;
			if (attCustomType != null && attCustomType.DataType == (int)eDBType.Boolean)
			{
				controlValues.AddData("true", "true");
				controlValues.AddData("false", "false");
				value = controlValues;
				return true;
			}

			// Reached only for non-enumerated, non-Boolean items without an attribute parent
			// value.
			if (ResolverHelper.GetAttControlParentValue(properties, "ControlValues", out value))
			{
				return true;
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}

		#endregion
	}
}
