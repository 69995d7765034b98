/*
 * Provides the choice list "R" (Rule) and "P" (Procedure) for a task property, with "R" as the
 * default. The property is shown only when TypedCompare of PWFTaskLopType against "S" returns 0.
 * "R" and "P" are the same codes that the LopApp and LopRuleTxt resolvers compare
 * PWFTaskLopCndType against.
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
	internal sealed class TaskPWFTaskLopCndTypeResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver		, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this static array directly, in this order.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("R", "Rule"), new ValuesItem("P", "Procedure") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "R";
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
		/// Names PWFTaskLopType, the only property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskLopType" };
	}
}
