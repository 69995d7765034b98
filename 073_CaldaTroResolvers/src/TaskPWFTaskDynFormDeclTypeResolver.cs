/*
 * Describes a single-choice task property with codes "F" and "R", defaulting to "F". It is shown
 * only when PWFTaskType compares equal to "U", so PWFTaskType is its one dependency.
 */
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDynFormDeclTypeResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This default matches the first entry of m_values.
			value = "F";
			return true;
		}
		#endregion

		/// <summary>
		/// This static array is shared by every instance. GetValues returns it directly, and
		/// GetValueFromName and GetNameFromValue pass it to the base lookups.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("F", "Fixed"), 
			new ValuesItem("R", "Relevant data"), 
		};
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A nonzero result hides the property. For example, PWFTaskType "S" hides it even
			// though a default of "F" is still supplied.
			if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0)
				return false;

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

		static private string[] m_dependencies = new string[] { "PWFTaskType" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
