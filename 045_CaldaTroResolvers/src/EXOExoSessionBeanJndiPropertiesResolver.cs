/*
 * Provides the ExoSessionBeanJndiProperties switch for J2EE objects: a default of "No", a fixed
 * choice list, and mapping between names and values over that list. The four JNDI detail resolvers
 * become applicable only once this property is "Yes".
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoSessionBeanJndiPropertiesResolver : EXOResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{



		/// <summary>
		/// Both arguments of each item are the same string, and "Yes" is the value the JNDI detail
		/// resolvers compare against.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("No", "No"), 
			new ValuesItem("Yes", "Yes"), 
		};

		static string[] m_dependencies = {"ExoType"};

        /// <summary>
        /// Always supplies "No" and returns true to report that a default exists.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.J2EE) == 0)
				return true;
			else return false;
		}

		/// <summary>
		/// Returns the shared static array itself, so every caller sees the same two items.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

        public object GetValueFromName(string name)
        {
            // Both conversions search the same m_values table that GetValues returns.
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
