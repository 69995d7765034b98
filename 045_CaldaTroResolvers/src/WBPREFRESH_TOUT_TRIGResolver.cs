/*
 * Describes when an automatic refresh fires, as a two-choice list: always, or only while the
 * object has focus. The static table feeds GetValues unchanged and is the array the base helpers
 * search for name and value conversion. The default is always PropertyDefaults.ALL, whatever the
 * property bag holds.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPREFRESH_TOUT_TRIGResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Shared static array; unlike the join lists there is no "UMPV" entry, so this property
		/// cannot defer to the environment value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("ALL", "Always"),
				new ValuesItem("FOCUS", "Only when the object has the focus"),
			};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = PropertyDefaults.ALL;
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

		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
