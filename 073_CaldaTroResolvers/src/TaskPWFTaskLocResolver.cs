/*
 * Describes a single-choice task property with codes "L" and "R", defaulting to "L". The property
 * is never shown, and it declares no dependencies.
 */
using Jalnora.Common.Diagnostics;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskLocResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver , IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "L";
			return true;
		}
		#endregion
		
		/// <summary>
		/// This static list is shared across instances. The base lookups in GetValueFromName and
		/// GetNameFromValue search only these two entries.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("L", "Local"), 
			new ValuesItem("R", "Remote"), 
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
			// Hidden for every bag, so the default "L" stands unless the value is set some other
			// way.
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
