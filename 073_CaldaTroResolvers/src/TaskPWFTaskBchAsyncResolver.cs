/*
 * Defines a single-choice task property with codes "Y" and "N", defaulting to "N". It is shown
 * only when PWFTaskType compares equal to "S", which makes PWFTaskType its one dependency.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskBchAsyncResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This default matches the "N" entry in m_values, so a new task starts on that choice.
			value = "N";
			return true;
		}
		#endregion

		/// <summary>
		/// A static code list shared by all instances. The lookups in GetValueFromName and
		/// GetNameFromValue search only these two entries.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {new ValuesItem("Y", "Asynchronous"),
															new ValuesItem("N", "Synchronous")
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
			// Any nonzero comparison, for example PWFTaskType "U" or "N", returns false.
			if (TypedCompare(propertyBag, "PWFTaskType", "S") != 0)
				return false;


			return true;
		}
		#endregion

		static private string[] m_dependencies = new string[] { "PWFTaskType" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
