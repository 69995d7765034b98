/*
 * Offers a two-choice list for a task property: code "0" (Scalar) and code "1" (Vector), with "0"
 * as the default. IsVisible passes PWFTaskType and "N" to TypedCompare, and returns false on both
 * paths, so the property is reported hidden for every bag. Converting between a name and a code
 * goes through the base GetValue and GetName over the static array.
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
	internal sealed class TaskPWFTaskDimResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver		, IValuesResolver
	{
		/// <summary>
		/// The codes are strings, not integers, so the default "0" is the string, not the number.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("0", "Scalar"), new ValuesItem("1", "Vector") };
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "0";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskType", "N") != 0) return false;
			
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
		public object GetValueFromName(string name) { return GetValue(m_values, name); }
		public string GetNameFromValue(object value) { return GetName(m_values, value); }
		public bool GetNonExclusiveValuesSupported() { return false; }
		/// <summary>
		/// Lists PWFTaskType because IsVisible reads it, even though the result does not change.
		/// </summary>
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] { "PWFTaskType" };
	}
}
