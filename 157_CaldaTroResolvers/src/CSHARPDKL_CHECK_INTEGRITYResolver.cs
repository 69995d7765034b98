/*
 * Hidden setting defaulting to "0", with a value table of "0", "1" and "UMPV". Name and value
 * conversions pass that static table to the base helpers, and the property declares no
 * dependencies.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPDKL_CHECK_INTEGRITYResolver : CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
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
		/// The default "0" is the first entry here, displayed as "False"; "UMPV" is shown as using
		/// the Environment property value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem ("0","False"),
			new ValuesItem ("1","True"),
			new ValuesItem ("UMPV","Use Environment property value")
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
