/*
 * Picks how read-only fields are drawn, GRAYED by default, and hides the choice whenever
 * IS_WEB_GEN is true.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System.Linq;
using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Controls how read-only fields appear. There are only two choices and no "UMPV" entry, so
	/// GetValues needs no filtering.
	/// </summary>
	internal sealed class CSHARPCFFC_READONLYResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
	private static ValuesItem[] m_values = 
	{
			new ValuesItem ("GRAYED", "Grayed (Windows Default)"),
			new ValuesItem ("ORIGINAL", "Original")
		};
/// <summary>
/// IS_WEB_GEN is listed because IsVisible reads it; the value list itself does not depend on it.
/// </summary>
private static string[] m_dependencies = {"IS_WEB_GEN"};
	
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "GRAYED";
	return true;
}
public bool IsVisible(IPropertyBag propertyBag)
{
	// A zero result means IS_WEB_GEN holds true, which hides the setting; every other result
	// leaves it visible.
	if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
	return false;
	return true;
}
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
}
}
