/*
 * Offers the choice list "S" (Sequential) and "P" (Parallel) for a task property, with default
 * "S". The property is shown only when TypedCompare of PWFTaskLopType against "M" returns 0.
 * Converting between a name and a code goes through the base GetValue and GetName.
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
	internal sealed class TaskPWFTaskMIOrdResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver		, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array directly, with the default first.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("S", "Sequential"), new ValuesItem("P", "Parallel") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Differs from "P", the code that the MIFlowCond and MICpx resolvers compare
			// PWFTaskMIOrd against.
			value = "S";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0) return false;
			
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
