/*
 * Supplies the DisplayMode property's default and its fixed list of choices: 1 "Bullet List" and 2
 * "List". One static array backs the value listing and both name and value conversions. Only one
 * value may be chosen at a time.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties.ObjectValidation;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLERRVWDisplayModeResolver : HTMLERRVWResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // Returned for every bag without reading it. The value 1 is the "Bullet List" entry of
            // m_values.
            value = 1; //Bullet.
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            return m_values;
        }

		public object GetValueFromName(string name)
		{
            // The lookup runs over m_values through the base class helper, so an entry added to
            // that array extends both conversions.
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
			// Null, since no other property is listed as a dependency.
			return null;
        }

		#endregion

		#region Private members

        /// <summary>
        /// Value 1 must stay in this array because GetDefaultValue returns it.
        /// </summary>
        private static ValuesItem[] m_values = { 
            new ValuesItem(1, "Bullet List"),       //1
            new ValuesItem(2, "List"),              //2
        };

		#endregion
	}
}
