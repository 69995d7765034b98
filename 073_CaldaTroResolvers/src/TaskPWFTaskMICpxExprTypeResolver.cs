/*
 * Offers the choice list "R" (Rule) and "P" (Procedure) for a task property, with default "R". The
 * property is shown only when three TypedCompare checks all return 0, in this order:
 * PWFTaskLopType against "M", PWFTaskMIOrd against "P", and PWFTaskMIFlowCond against "C". These
 * codes are the ones that the MICpxFlowCnd and MICpxFlowRuleTxt resolvers compare
 * PWFTaskMICpxExprType against.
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
	internal sealed class TaskPWFTaskMICpxExprTypeResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver		, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("R", "Rule"), new ValuesItem("P", "Procedure") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "R";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0) return false;
			// Runs only if the PWFTaskLopType check returned 0. A nonzero result stops the method
			// here.
			if(TypedCompare(propertyBag, "PWFTaskMIOrd", "P") != 0) return false;
			// The last of the three checks; reaching the true return needs all three to return 0.
			if(TypedCompare(propertyBag, "PWFTaskMIFlowCond", "C") != 0) return false;
			
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// The same three properties IsVisible tests, in the same order.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskMIOrd", "PWFTaskMIFlowCond" };
	}
}
