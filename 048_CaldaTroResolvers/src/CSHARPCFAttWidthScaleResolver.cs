/*
 * Offers a width scale of 1x or 2x, defaulting to "1"; IsValid drops the environment entry from
 * the offered list, while the name and value conversions still search the full table, so "UMPV"
 * still converts both ways.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System.Linq;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFAttWidthScaleResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IValuesResolver
	{
	/// <summary>
	/// Order here is the display order; "UMPV" stays in the table only for the name and value
	/// conversions.
	/// </summary>
	private static ValuesItem[] m_values = 
	{
			new ValuesItem ("UMPV", "Use Environment property value"),
			new ValuesItem ("1", "1x"),
			new ValuesItem ("2", "2x")
		};
private static string[] m_dependencies = {"Type"};
	
public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
{
	value = "1";
	return true;
}
public bool IsReadOnly(IPropertyBag propertyBag)
{
	// Read-only when the context value IsStandardVariable is "-1". The check reads from the
	// context, not from the listed "Type" dependency.
	if (CompareFromContext(propertyBag, "IsStandardVariable", "-1") == 0)
	return true;
	return false;
}
public bool IsValid(IPropertyBag propertyBag, object value)
{
	// A zero from TypedCompare means the candidate equals "UMPV" and is rejected; the default "1"
	// and "2" both pass.
	if (TypedCompare(propertyBag, value, "UMPV") == 0)
	return false;
	return true;
}
public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
{
	// Only "1" and "2" are offered because IsValid rejects "UMPV".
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
