/*
 * Describes a Yes/No property that can also defer to the environment value. The static table feeds
 * GetValues directly and is the array the base helpers GetValue and GetName search when converting
 * names and values. The default is always PropertyDefaults.UMPV, whatever the bag contains.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPHint_firstrowsResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Unlike the join lists, "UMPV" sits last here; the display text for Yes and No is the
		/// same as the stored value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
            {
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No"),
				new ValuesItem("UMPV", "Use Environment property value"),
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

		/// <summary>
		/// Null rather than an empty array: this property lists no other property it depends on.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
