/*
 * Checks a list of enumeration values against the item's type, sign, length and decimals. IsValid
 * reads these settings from the bag and delegates to Validate. Validate walks the values in order
 * and fails on the first one whose value does not fit the type, whose name is not an identifier or
 * repeats, or whose description repeats. Compatibility mode and non-EnumValues inputs always pass.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class EnumValuesValidResolver : IValidResolver
	{
		/// <summary>
		/// Matched against the lowercased name, so "Red_1" passes while "1Red" and "my-val" fail.
		/// </summary>
		private static readonly Regex m_RegexValidateName = new Regex(@"^[a-z][a-z0-9_]*$", RegexOptions.Compiled);

		/// <summary>
		/// Instance flag that lets reentrant IsValid calls pass while the settings below are read
		/// from the bag.
		/// </summary>
		private bool m_SuspendValidate = false;

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (propertyBag.GetPropertyValue<bool>("EnumCompatibility"))
				return true;

			if (value is EnumValues)
			{
				if (m_SuspendValidate)
					return true; //Si estoy seteando shortDescription, length, decimals, domain, etc, no quiero que se valide el resolver

				m_SuspendValidate = true; //Si se llama a SetValue desde el resolver esto se evita;

				EnumValues values = value as EnumValues;
				// ATTCUSTOMTYPE must be present, since its DataType is read directly.
				eDBType type = (eDBType)propertyBag.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE").DataType;
				bool signed = propertyBag.GetPropertyValue<bool>("Signed");
				int length = propertyBag.GetPropertyValue<int>("Length");
				int decimals = propertyBag.GetPropertyValue<int>("Decimals");
				m_SuspendValidate = false;
				return Validate(values, type, signed, length, decimals);
			}

			return true;
		}

		public static bool Validate(EnumValues values, eDBType type, bool signed, int length, int decimals)
		{
			HashSet<string> names = new HashSet<string>();
			HashSet<string> descriptions = new HashSet<string>();
			foreach (EnumValue value in values.Values)
			{
				// Short-circuit order matters: a name is recorded only after its value passed, and
				// a description only after its name passed.
				if (!IsValidValue(value, type, signed, length, decimals) ||
					 !IsValidName(value, names) ||
					 !IsValidDescription(value, descriptions))
					return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

		private static bool IsValidName(EnumValue value, HashSet<string> names)
		{
			// Duplicates are checked after lowercasing, so "Red" and "red" collide.
			string name = value.Name.ToLower();
			if (m_RegexValidateName.IsMatch(name) && !names.Contains(name))
			{
				names.Add(name); //Agrego el nombre
				return true;
			}

			return false;
		}

		private static bool IsValidDescription(EnumValue value, HashSet<string> descriptions)
		{
			// A null description counts as empty, so two null descriptions are duplicates.
			string description = value.Description == null ? string.Empty : value.Description.ToLower();
			if (!descriptions.Contains(description))
			{
				descriptions.Add(description); //Agrego la descripcion
				return true;
			}

			return false;
		}

		public static bool IsValidValue(EnumValue value, eDBType type, bool signed, int length, int decimals)
		{
			// Length counts every character, including sign and point. "-1.5" has length 4 and
			// fails a length of 3 unless the type is length independent.
			int totalLength = value.Value == null ? 0 : value.Value.Length;
			if (totalLength > length && !IsLengthIndependent(type))
				return false;

			switch (type)
			{
				case eDBType.CHARACTER:
				case eDBType.LONGVARCHAR:
				case eDBType.VARCHAR:
					return true;

				case eDBType.NUMERIC:
					if (decimals == 0)
					{
						int intValue;
						// Must parse as an int. "-3" needs signed, and "2.0" fails to parse.
						bool isValid = int.TryParse(value.Value, out intValue);
						return isValid && (signed || intValue >= 0);
					}
					else
					{
						float floatValue;
						bool isValid = float.TryParse(value.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue);
						if (!isValid || (!signed && floatValue < 0))
							return false;

						// Counts the characters after the first '.'. "1.25" has 2 and needs
						// decimals of at least 2.
						int pos = value.Value.IndexOf(".");
						return pos == -1 || value.Value.Length - pos - 1 <= decimals;
					}
				case eDBType.DATE:
				case eDBType.DATETIME:
					DateTime date;
					// Parsed with the invariant culture, allowing surrounding white space.
					return DateTime.TryParse(value.Value, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date);
				default:
					return true;
			}
		}

		private static bool IsLengthIndependent(eDBType type)
		{
			switch (type)
			{
				case eDBType.BITMAP:
				case eDBType.DATE:
				case eDBType.DATETIME:
				case eDBType.BINARY:
				case eDBType.Boolean:
					return true;
			}

			return false;
		}
	}
}
