/*
 * Provides the three-choice list "N" (None), "S" (Standard) and "M" (Multi-Instance) for a task
 * property, with default "N". It has no visibility rule and no dependencies. Many other resolvers
 * here compare PWFTaskLopType against "S" or "M".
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
	internal sealed class TaskPWFTaskLopTypeResolver : TaskResourceResolverBase		, IDefaultResolver		, IValuesResolver
	{
		/// <summary>
		/// GetValues returns this array directly, so the choices appear in this order, with the
		/// default first.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("S", "Standard"), new ValuesItem("M", "Multi-Instance") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "N";
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		/// <summary>
		/// Null, since the default and value list read nothing from the bag.
		/// </summary>
		public string[] GetDependencies() { return null; }
	}
}
