/*
 * Supplies this property's default, its list of allowed values and a validity check. The default
 * is "Yes", and IsValid rejects "GX". GetValues passes each entry through IsValid via the base
 * Where helper, so "GX" drops out of the list. Converting between name and value, in either
 * direction, still goes through the same static array.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACOMMITMENTResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("Yes", "All files"),
				new ValuesItem("GX", "All files except Data Views"),
				new ValuesItem("No", "No files")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		#region IValidResolver Members

		/// <summary>
		/// GetValues calls this method for each entry, so any change here also changes which
		/// entries are listed.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, "GX") == 0)
				return false;

			return true;
		}

		#endregion

		#region IValuesResolver Members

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

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
}
