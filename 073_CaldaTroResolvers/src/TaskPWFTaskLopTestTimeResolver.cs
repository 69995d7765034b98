/*
 * Offers the choice list "A" (After) and "B" (Before) for a task property, with "B", the second
 * array entry, as the default. The property is shown only when TypedCompare of PWFTaskLopType
 * against "S" returns 0. Converting between a name and a code goes through the base GetValue and
 * GetName over the static array.
 */
using System.Collections.Generic;
using System.Collections;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.TypeDescriptor;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Description;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskLopTestTimeResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver		, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array directly, so "A" comes before the default "B".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("A", "After"), new ValuesItem("B", "Before") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "B";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero result hides the property.
			if(TypedCompare(propertyBag, "PWFTaskLopType", "S") != 0) return false;
			
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Names the single property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskLopType" };
	}
}
