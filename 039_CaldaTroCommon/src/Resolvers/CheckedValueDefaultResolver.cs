/*
 * Produces the default checked value by trying sources in order and returning on the first hit.
 * The order is the control parent's ControlCheckValue, then the second of exactly two defined
 * values for enumerated items. For non-enumerated items it tries "true" for a Boolean custom type,
 * then the second ControlValues entry. After that comes "true" for a Boolean expression type, and
 * finally an empty string. Every path returns true, so callers always receive some value.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class CheckedValueDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			if (ResolverHelper.GetAttControlParentValue(properties, "ControlCheckValue", out value))
				return true;

			bool isEnumerated = properties.GetPropertyValue<bool>  ("IsEnumerated");
			AttCustomType attCustomType = properties.GetPropertyValue("ATTCUSTOMTYPE") as AttCustomType;
            if (isEnumerated)
            {
                EnumValues enumDefinedValues = properties.GetPropertyValue<EnumValues>("IDEnumDefinedValues");

                // Only a two-entry list qualifies, and index 1 is taken as the default. With three
                // values, no entry is picked and the code falls through to the expression-type
                // check.
                if (enumDefinedValues != null && enumDefinedValues.Values.Count == 2)
                {
                    // Se establece la regla de que el segundo valor del IDEnumDefinedValues sera el de por defecto
                    value = enumDefinedValues.Values[1].Value;
                    return true;
                }
            }
            else
            {
                if (attCustomType != null && attCustomType.DataType == (int)eDBType.Boolean)
                {
                    value = "true";
                    return true;
                }

				CT_GXTXVAL_type _controlValues = properties.GetPropertyValue<CT_GXTXVAL_type>("ControlValues");
                // At least two entries are needed because index 1 is read. A single entry falls
                // through to the expression-type check.
                if (_controlValues != null && _controlValues.Data.Count > 1)
                {
                    value = _controlValues.Data[1].Value;
                    return true;
                }
            }

            ElderenType expressionType = properties.GetPropertyValue<ElderenType>("ExoItemType");
            if (expressionType != null && expressionType.DataType == eDBType.Boolean)
            {
                value = "true";
                return true;
            }

			// Fallback when no rule matched: an empty string, still reported as success.
			value = string.Empty;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
