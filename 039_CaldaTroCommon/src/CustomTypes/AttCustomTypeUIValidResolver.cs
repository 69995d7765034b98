/*
 * Checks, when a domain's data type changes, whether its enumerated values still fit the new type,
 * signedness, length and decimals. Objects that aren't domains, and domains without enum values,
 * pass at once. When a value doesn't fit, a dialog shows the values regenerated for the new type.
 * Cancel rejects the change, Retry rewrites the domain's own values the same way, and OK or any
 * other result keeps the change and the old values.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Common.CustomTypes
{
	public class AttCustomTypeUIValidResolver : IUIValidator
	{
		public bool Validate(object instance, string propName, object value)
		{
			PropertiesObject propObj = PropertiesObject.GetFrom(instance);
			Domain dom = propObj as Domain;
			if (dom == null)
				return true;

			EnumValues enums = dom.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
			if (enums == null)
				return true;
			
			bool isSigned = dom.GetPropertyValue<bool>("Signed");
			int length = dom.GetPropertyValue<int>("Length");
			int decimals = dom.GetPropertyValue<int>("Decimals");

			// The value is assumed to be an AttCustomType, and its DataType is read as an eDBType.
			eDBType type = (eDBType)((AttCustomType)value).DataType;
			if (IsValid(enums, isSigned, length, decimals, type))
				return true;
			else
			{
				bool keepValue = true;
				using (AttCustomTypeValidatorControl ctv = new AttCustomTypeValidatorControl())
				{
					// The preview works on a clone, so the domain's own values change only on
					// Retry.
					EnumValues newVals = enums.Clone();
					GenerateValues(type, newVals);
					ctv.Values = newVals;
					switch (ctv.ShowDialog(UIServices.Environment.MainWindow))
					{
						case DialogResult.Cancel:
							keepValue = false;
							break;
						case DialogResult.Retry:
							GenerateValues(type, enums);
							break;
						case DialogResult.OK:
						default:
							break;
					}
				}
				return keepValue;
			}			
		}

		private static void GenerateValues(eDBType type, EnumValues enumValues)
		{
			// The counter is each value's position. Numeric values become 0, 1, 2 and so on, date
			// values become today plus that many days, and character values are left unchanged.
			double counter = 0;
			foreach (EnumValue val in enumValues.Values)
			{
				DateTime date = DateTime.Now.AddDays(counter);
				switch (type)
				{
					case eDBType.NUMERIC:
						val.Value = counter.ToString(CultureInfo.CurrentCulture);
						break;
					case eDBType.DATE:
						val.Value = date.ToString("yyyy/MM/dd");
						break;
					case eDBType.DATETIME:
						val.Value = date.ToString("yyyy/MM/dd hh:mm:ss");
						break;
					case eDBType.CHARACTER:						
					default:
						break;
				}
				counter++;
			}
		}

		private static bool IsValid(EnumValues enumValues, bool signed, int length, int decimals, eDBType type)
		{
			foreach (EnumValue value in enumValues.Values)
			{
				// The first value that doesn't fit ends the check.
				if (!EnumValuesValidResolver.IsValidValue(value, type, signed, length, decimals))
					return false;
			}
			return true;
		}
	}
}
