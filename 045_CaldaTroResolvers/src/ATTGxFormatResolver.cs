/*
 * Controls a format choice for attribute controls, with four numbered options from 0 to 3. The
 * property is editable and visible only when ControlType is 2. For any other ControlType,
 * IsReadOnly returns true, IsVisible returns false, and IsValid rejects value 0, which also drops
 * that item from GetValues. Name and value lookups go through the base class helpers over the same
 * m_values table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTGxFormatResolver : ATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
        {
			value = 0;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag) 
        {
			if( TypedCompare(propertyBag, "ControlType", 2) != 0 )
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag) 
        {
			if( TypedCompare(propertyBag, "AttType", 7) == 0 )
			{
				return false;
			}
			if( TypedCompare(propertyBag, "AttType", 14) == 0 )
			{
				return false;
			}
			if( TypedCompare(propertyBag, "IsUserControl", true) == 0 ) 
			{
				return false;
			}
			if( TypedCompare(propertyBag, "ControlType", 999) == 0 )
			{
				return false;
			}		
			if( TypedCompare(propertyBag, "AttType", 45) == 0 )
			{
				return false;
			}
			if( TypedCompare(propertyBag, "ControlType", 2) != 0 )
			{
				return false;
			}

			// isAttribute is read from the context, and a value of "0" hides the property even
			// when ControlType is 2.
			if( CompareFromContext(propertyBag, "isAttribute", "0") == 0 )
			{
				return false;
			}

			if( TypedCompare(propertyBag, "AttType", 93) == 0 ) 
			{
				return false;
			}
			if( TypedCompare(propertyBag, "AttType", 92) == 0 )
			{
				return false;
			}
			return true;
		}


		private static ValuesItem[] m_values = new ValuesItem [] 
			{
				new ValuesItem(0, "Text"),
				new ValuesItem(1, "HTML"),
				new ValuesItem(2, "Raw HTML"),					
				new ValuesItem(3, "Text with meaningful spaces")
			};

		public bool IsValid(IPropertyBag propertyBag, object value) 
		{
			// With ControlType 2 every value passes. Otherwise a candidate matching 0 fails, so
			// GetValues yields only items 1 to 3.
			if( TypedCompare(propertyBag, value, 0) == 0 
				&& TypedCompare(propertyBag, "ControlType", 2) != 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) 
        {
			// Filtering reuses IsValid, so the offered list and validation agree.
			return ResolverBase.Where(m_values, delegate (ValuesItem v) { return IsValid(propertyBag, v.Value); });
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
