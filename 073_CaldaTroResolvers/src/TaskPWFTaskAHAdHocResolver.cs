/*
 * Supplies a fixed two-entry choice list for a task property, with codes "S" (Sequential) and "P"
 * (Parallel), a default of "S", and a visibility answer of false for any property bag. Converting
 * between a display name and a code is left to the base class's GetValue and GetName, which work
 * over the shared static array.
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
	internal sealed class TaskPWFTaskAHAdHocResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver		, IValuesResolver
	{
		/// <summary>
		/// Shared by every instance and returned as-is by GetValues, so callers see the entries in
		/// this order: "S" first, then "P".
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("S", "Sequential"), new ValuesItem("P", "Parallel") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "S";
			return true;
		}
		/// <summary>
		/// Ignores the bag and always reports the property as hidden.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		/// <summary>
		/// Returns null because none of the answers above read anything from the bag.
		/// </summary>
		public string[] GetDependencies() { return null; }
	}
}
