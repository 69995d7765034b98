/*
 * Hidden version setting with a single choice: the integer 2010, which is also the default. Both
 * conversions hand the one-entry table to the base helpers, and the property declares no
 * dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPVS_VERSIONResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 2010;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IVisibleResolver Members

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Only entry: the int value 2010 with display name "2010", matching the int the default
		/// assigns, so GetValues always offers just this one choice.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem (2010,"2010")
		};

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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		} 
		#endregion
	}
}
