/*
 * Defines the PWFTaskType choice list: "N", "S" and "U", defaulting to "N". These are the codes
 * the other resolvers here compare PWFTaskType against. The property is never hidden and declares
 * no dependencies.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskTypeResolver : TaskResourceResolverBase, IDefaultResolver, IValuesResolver  
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// With this default of "N", the resolvers that test PWFTaskType against "U" or "S"
			// start out hidden. Those that hide only on "N" also start out hidden.
			value = "N";
			return true;
		}
		#endregion

		/// <summary>
		/// A static list shared by all instances. The base name and value lookups search only these
		/// three codes.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("N", "None"),
			new ValuesItem("S", "Script"),
			new ValuesItem("U", "User"),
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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
