/*
 * Resolver for a hidden KB property with a three-entry value list (0, 1 and UMPV) and the default
 * "0".
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBDKL_CHECK_INTEGRITYResolver : KBResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Values are strings, not booleans; the default "0" is the first entry, labelled False.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("0","False"),
			new ValuesItem("1","True"),
			new ValuesItem("UMPV","Use Environment property value")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Unlike the width-scale resolver, nothing is filtered here, so UMPV is listed too.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Both lookups go through the base helpers over this same table, so the listed values and
		/// the name mapping stay in step.
		/// </summary>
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
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
