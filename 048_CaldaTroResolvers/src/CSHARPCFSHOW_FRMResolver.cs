/*
 * Chooses whether the form shows before or after the start event, BEFORE by default; it is hidden
 * for web generation, and IsValid keeps the environment entry out of the offered list.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System.Linq;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFSHOW_FRMResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
	private static ValuesItem[] m_values = 
	{
			new ValuesItem ("UMPV", "Use Environment property value"),
			new ValuesItem ("BEFORE", "Before Start Event"),
			new ValuesItem ("AFTER", "After Start Event")
		};
private static string[] m_dependencies = {"IS_WEB_GEN"};
	
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "BEFORE";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	// Hidden only when TypedCompare reports IS_WEB_GEN equal to true.
	if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
	return false;
	return true;
}
public bool IsValid(IPropertyBag propertyBag, object value)
{
	if (TypedCompare(propertyBag, value, "UMPV") == 0)
	return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	// Where filters lazily, so each enumeration calls IsValid again; of the three entries only
	// BEFORE and AFTER come through.
	return m_values.Where(v => IsValid(propertyBag, v.Value));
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
}
}
