/*
 * Task resolver for the PWFTaskDimDiscriminant choice: it offers "0" (Fixed) and "1" (Relevant
 * Data) and defaults to "0". GetValueFromName and GetNameFromValue pass the same static table to
 * the base GetValue and GetName helpers. Only one value may be chosen at a time, and the resolver
 * depends on PWFTaskDim.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDimDiscriminantResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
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
			return TypedCompare(propertyBag, "PWFTaskDim", "1") != 0
			&& false;
		}
		#endregion
		#region IValuesResolver Members
		/// <summary>
		/// GetValues and both lookups use this one table, so they always agree on the two pairs.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("0","Fixed"),
			new ValuesItem("1","Relevant Data")
		};

		/// <summary>
		/// PWFTaskDim is the one property that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskDim" };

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
