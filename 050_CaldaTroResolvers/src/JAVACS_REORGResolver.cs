/*
 * Offers four values with a default of "Yes", but IsValid rejects "Published" and "Subscribed".
 * GetValues runs each entry through IsValid via Where, so it leaves only "Yes" and "No". The full
 * array still backs the name and value lookups, so the two rejected entries can still be
 * converted.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACS_REORGResolver : JAVAResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No"),
				new ValuesItem("Published", "Yes (published database)"),
				new ValuesItem("Subscribed", "Yes (subscribed database)")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		#region IValidResolver Members

		/// <summary>
		/// Each check returns false on a match, so a new value that must be hidden needs its own
		/// comparison here; every other value is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, "Published") == 0)
			{
				return false;
			}
			if(TypedCompare(propertyBag, value, "Subscribed") == 0)
			{
				return false;
			}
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
