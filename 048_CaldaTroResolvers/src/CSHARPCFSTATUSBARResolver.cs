/*
 * Chooses the status bar mode from three values and hides the setting when IS_WEB_GEN is true. It
 * takes its default from the SHOW_S context value. IS_WEB_GEN is listed as a dependency because
 * IsVisible reads it.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System.Linq;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFSTATUSBARResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
	private static ValuesItem[] m_values = 
	{
			new ValuesItem ("when_needed", "Depending on object type"),
			new ValuesItem ("always", "Always"),
			new ValuesItem ("never", "Never")
		};
private static string[] m_dependencies = {"IS_WEB_GEN"};
	
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	// SHOW_S "YES" gives "always" and "NO" gives "never", and both return true. Any other SHOW_S
	// value leaves "when_needed" in value but returns false.
	if (CompareFromContext(propertyBag, "SHOW_S", "YES") == 0)
	{
	value = "always";
	return true;
	}
	if (CompareFromContext(propertyBag, "SHOW_S", "NO") == 0)
	{
	value = "never";
	return true;
	}
	value = "when_needed";
	return false;
}
public bool IsVisible(IPropertyBag propertyBag)
{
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
