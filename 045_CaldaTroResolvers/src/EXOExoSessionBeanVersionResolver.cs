/*
 * Offers the ExoSessionBeanVersion choices for J2EE objects and defaults to "2". The
 * home-interface resolver tests this property for "2", so switching to "3" makes that property
 * inapplicable.
 */
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoSessionBeanVersionResolver : EXOResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{



		/// <summary>
		/// The first argument of each item is the form that the default and the home-interface
		/// check use; the second, such as "2.x", is its paired text.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("2", "2.x"), 
			new ValuesItem("3", "3.x"), 
		};

		static string[] m_dependencies = {"ExoType"};

        /// <summary>
        /// Always supplies "2" and returns true to report that a default exists.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "2";
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ExoType", ExternalObjectType.J2EE) == 0)
				return true;
			else return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

        /// <summary>
        /// Both conversions search the same m_values table that GetValues returns.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

		/// <summary>
		/// Reports false for non-exclusive value support.
		/// </summary>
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
