/*
 * Describes a single-choice task property with codes "B" and "S", defaulting to "B". It is shown
 * only when PWFTaskType compares equal to "U", so PWFTaskType is its one declared dependency.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFNetOptTypeResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver , IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "B";
			return true;
		}
		#endregion

		/// <summary>
		/// This static list is shared by every instance. GetValues hands out this array, and the
		/// name and value lookups search it.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("B", "Branch"), 
			new ValuesItem("S", "Split"), 
		};

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The base TypedCompare returns 0 on a match. Any other result hides the property, so
			// a PWFTaskType of "S" or "N" hides it.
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

		/// <summary>
		/// This is the one property IsVisible reads.
		/// </summary>
		static private string[] m_dependencies = new string[] { "PWFTaskType" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
