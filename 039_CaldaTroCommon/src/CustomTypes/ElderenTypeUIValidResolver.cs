/*
 * Checks a new ElderenType against a Domain's defined enum values. Non-Domain instances, and
 * domains with no "IDEnumDefinedValues", pass at once. If every existing value already fits the
 * new type with the domain's Signed, Length and Decimals, it passes silently. Otherwise a dialog
 * shows a clone with regenerated values: Cancel rejects the change, Retry regenerates the real
 * values, and OK accepts while leaving them unchanged.
 */
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CaldaTro.Common.CustomTypes
{
	public class ElderenTypeUIValidResolver : IUIValidator	
	{
		public bool Validate(object instance, string propName, object value)
		{
			PropertiesObject pob = PropertiesObject.GetFrom(instance);
			Domain domain = pob as Domain;

			if ((Jalnora.Architecture.Common.Objects.KBObject)domain == (Jalnora.Architecture.Common.Objects.KBObject)null)
				return true;

			EnumValues enumValues = domain.GetPropertyValue<EnumValues>("IDEnumDefinedValues");

			if (enumValues == null)
				return true;

			bool signed = domain.GetPropertyValue<bool>("Signed");
			int length = domain.GetPropertyValue<int>("Length");
			int decs = domain.GetPropertyValue<int>("Decimals");

			// The value is assumed to be an ElderenType; any other object throws
			// InvalidCastException.
			eDBType type = ((ElderenType)value).DataType;

			if (IsValid(enumValues, signed, length, decs, type))
				return true;

			bool isValid = true;

			using (var frm = new ElderenTypeValidatorControl())
			{
				EnumValues newValues = enumValues.Clone();
				GenerateValues(type, newValues);
				frm.Values = newValues;

				switch (frm.ShowDialog(UIServices.Environment.MainWindow))
				{
					case DialogResult.Cancel:
						isValid = false;
						break;

					case DialogResult.Retry:
						GenerateValues(type, enumValues);
						break;

					case DialogResult.OK:
						break;
				}
			}

			return isValid;
		}

		/// <summary>
		/// With three values, NUMERIC gives "0", "1", "2", and DATE gives today, tomorrow and the
		/// day after as yyyy/MM/dd. Other types leave the values untouched.
		/// </summary>
		private static void GenerateValues(eDBType type, EnumValues enumValues)
		{
			double num = 0;

			foreach (EnumValue val in enumValues.Values)
			{
				DateTime now = DateTime.Now.AddDays(num);

				switch (type)
				{
					case eDBType.NUMERIC:
						val.Value = num.ToString(CultureInfo.CurrentCulture);
						break;
					case eDBType.DATE:
						val.Value = now.ToString("yyyy/MM/dd");
						break;
					case eDBType.DATETIME:
						val.Value = now.ToString("yyyy/MM/dd hh:mm:ss");
						break;
				}

				num += 1;
			}
		}

		private static bool IsValid(EnumValues enumValues, bool signed, int length, int decimals, eDBType type)
		{
			foreach (EnumValue eVal in enumValues.Values)
			{
				if (!EnumValuesValidResolver.IsValidValue(eVal, type, signed, length, decimals))
					return false;
			}

			return true;
		}
	}
}
