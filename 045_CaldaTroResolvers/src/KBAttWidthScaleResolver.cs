/*
 * Resolver for a KB width-scale property that offers 1x and 2x, defaults to "1", turns read-only
 * for standard variables and depends on Type.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBAttWidthScaleResolver : KBResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The first argument is the value, as GetValues passes v.Value to IsValid; the UMPV entry
		/// stays here for name and value lookups but is dropped from GetValues.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("UMPV","Use Environment property value"),
			new ValuesItem("1","1x"),
			new ValuesItem("2","2x")
		};
		private static string[] m_dependencies = new string[] { 
			"Type"
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only exactly when the context value IsStandardVariable compares equal to true;
			// any other comparison result leaves it editable.
			if (TypedCompareFromContext<bool>(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			return false;
		}
		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a value comparing equal to UMPV is rejected, so "1" and "2" pass.
			if (TypedCompare<string>(propertyBag, value, "UMPV") == 0)
				return false;
			return true;
		}
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters the table through IsValid: of UMPV, 1 and 2, only the entries 1 and 2 are
			// returned.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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
		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
