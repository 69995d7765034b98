/*
 * Defines a Yes/No/UMPV property that defaults to "Yes" and is visible under web generation or
 * HTTP remote calls. IsValid rejects UMPV, and GetValues runs each item through IsValid, so only
 * Yes and No are offered. GetValueFromName and GetNameFromValue still search the full array, UMPV
 * included.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACOMPRESS_HTMLResolver : JAVAResourceResolverBase,
		IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// UMPV stays in the array so lookups by name or by value can still resolve it, even though
		/// GetValues filters it out.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No","No"),
			new ValuesItem("UMPV","Use Environment property value")
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (
					TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0 &&
					TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATELESS") != 0 &&
					TypedCompare(propertyBag, "REMOTE_CALLS", "HTTP_STATEFUL") != 0
				)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only UMPV fails; Yes, No or any other value passes.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				return false;
			}
			return true;
		}

		private static string[] m_dependencies = new string[] 
			{
				"IS_WEB_GEN", "REMOTE_CALLS"
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            // The filter is applied on every call instead of storing a shorter array, which keeps
            // the offered list tied to IsValid. With the three items here, Yes and No are
            // returned.
            return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value)); 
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
	}
}
