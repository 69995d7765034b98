/*
 * Describes a single-choice task property with codes "idActivity" and "idProcess", defaulting to
 * "idActivity". The property is always hidden and declares no dependencies.
 */
using Jalnora.Common.Diagnostics;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskSymbolTypeResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver , IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This default matches the first entry of m_values.
			value = "idActivity";
			return true;
		}
		#endregion
		
		/// <summary>
		/// This static list is shared by every instance. GetValueFromName and GetNameFromValue pass
		/// it to the base lookups, so only these two codes resolve.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("idActivity", "Activity"), 
			new ValuesItem("idProcess", "Process"), 
		};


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

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden for every bag, so no dependency list is needed and GetDependencies returns
			// null.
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
