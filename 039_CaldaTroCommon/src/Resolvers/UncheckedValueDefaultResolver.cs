/*
 * Picks the "unchecked" value for a check box control, always yielding some value. A value
 * inherited from the parent attribute control comes first. Next come the first of exactly two
 * enumerated values, "false" for a Boolean attribute, or the first control value. It then tries
 * "false" for a Boolean-typed variable item, and finally an empty string.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers
{
	public class UncheckedValueDefaultResolver : IDefaultResolver
	{
		#region IResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			// A parent value takes priority and is passed straight through in value.
			if (ResolverHelper.GetAttControlParentValue(properties, "ControlUnCheckValue", out value))
				return true;

			bool isEnumerated = properties.GetPropertyValue<bool>("IsEnumerated");
			AttCustomType att = properties.GetPropertyValue("ATTCUSTOMTYPE") as AttCustomType;

			if (isEnumerated)
			{
				EnumValues enumValues = properties.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
				// Only a two-value enumeration counts, read as unchecked then checked; other
				// counts fall through to the later checks.
				if (enumValues != null && enumValues.Values.Count == 2)
				{
					value = enumValues.Values[0].Value; // The first is unchecked, the second checked
					return true;
				}
			}
			else
			{
				if (att != null && att.DataType == (int)eDBType.Boolean)
				{
					value = "false";
					return true;
				}
				else
				{
					CT_GXTXVAL_type controlValues = properties.GetPropertyValue<CT_GXTXVAL_type>("ControlValues");
					if (controlValues != null && controlValues.Data.Count > 0)
					{
						value = controlValues.Data[0].Value; // The first is unchecked, the second checked
						return true;
					}
				}
			}
			// Reached when the attribute checks found nothing, so a Boolean variable bound to the
			// control still defaults to "false".
			ElderenType type = properties.GetPropertyValue<ElderenType>("ExoItemType"); // var associated to control					
			if (type != null && type.DataType == eDBType.Boolean)
			{
				value = "false";
				return true;
			}
			
			value = string.Empty; // always leave a value
			return true;
		}

		public string[] GetDependencies()
		{
			// Reports no dependencies by returning null rather than an empty array.
			return null;
		}

		#endregion
	}
}
