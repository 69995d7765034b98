/*
 * Describes the join kind as a single-choice list of four entries, one of which defers to the
 * environment value. GetValues returns the static table unfiltered, GetValueFromName and
 * GetNameFromValue delegate to base helpers over that same array, and the default is always
 * PropertyDefaults.UMPV, with no property read from the bag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPJOIN_TYPEResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Shared static array; "Default" here is an ordinary choice meaning the server's own
		/// setting, separate from the UMPV default that GetDefaultValue returns.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("UMPV", "Use Environment property value"),
				new ValuesItem("Default", "Use default for server"),
				new ValuesItem("Natural", "Natural join"),
				new ValuesItem("Outer", "Outer join"),
			};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = PropertyDefaults.UMPV;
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
