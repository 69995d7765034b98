/*
 * Offers four choices for a task property: "N" (None), "O" (One), "A" (All) and "C" (Complex),
 * with "A" as the default. The property is shown only when TypedCompare returns 0 for
 * PWFTaskLopType against "M" and then for PWFTaskMIOrd against "P". "C" is the code the MICpx
 * resolvers compare PWFTaskMIFlowCond against.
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
	internal sealed class TaskPWFTaskMIFlowCondResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver		, IValuesResolver
	{
		/// <summary>
		/// GetValues returns the array as-is, so the default "A" appears third.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("O", "One"), new ValuesItem("A", "All"), new ValuesItem("C", "Complex") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default differs from "C", the value the MICpx resolvers test for.
			value = "A";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0) return false;
			// Checked only after the PWFTaskLopType test returns 0. A nonzero result hides the
			// property.
			if(TypedCompare(propertyBag, "PWFTaskMIOrd", "P") != 0) return false;
			
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// The two properties IsVisible tests, in test order.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskMIOrd" };
	}
}
