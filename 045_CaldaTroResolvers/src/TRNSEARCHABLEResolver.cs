/*
 * Resolves the SEARCHABLE flag, stored as "1" or "0", with "0" as the default. It is hidden when
 * the context's idISBUSINESSCOMPONENT compares equal to "0". IsValid rejects "UMPV", and GetValues
 * filters m_values through IsValid, so the offered list is True and False. The name/value lookups
 * still search all three entries.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNSEARCHABLEResolver: TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IValidResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (0 == CompareFromContext(propertyBag, "idISBUSINESSCOMPONENT", "0"))
				 return false;
			else
				return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a value that TypedCompare finds equal to "UMPV" is invalid; everything else
			// passes.
			if (0 == TypedCompare(propertyBag, value, "UMPV"))
				return false;
			else
				return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		/// <summary>
		/// No dependencies are listed, although IsVisible reads idISBUSINESSCOMPONENT from the
		/// context.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

		#region Members

		/// <summary>
		/// Entry order is the list order; GetValues drops the UMPV entry through IsValid.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
																	new ValuesItem("1", "True" ),
																	 new ValuesItem("0", "False" ),
																	 new ValuesItem("UMPV", "Use Environment property value" ),
																};

		#endregion
	}
}
