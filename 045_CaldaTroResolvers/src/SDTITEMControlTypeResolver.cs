/*
 * Describes the control-type property of an SDT item, an integer choice from a fixed table that
 * defaults to 2. It is shown and applicable only when the context's UserMode is 1, and it is also
 * hidden for a Text form type. The offered values are the table filtered through IsValid, so one
 * rule governs both validation and the listed choices.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlTypeResolver : SDTITEMResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 2;
			return true;
		} 

		public bool IsVisible(IPropertyBag propertyBag)
		{	
			if (TypedCompareFromContext (propertyBag, "UserMode", 1) != 0 || 
				TypedCompareFromContext (propertyBag, "FormType", "Text") == 0)
				return false;
				
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Value 2 is refused only for enumerated items, and every other table value passes.
			if (TypedCompare (propertyBag, value, 2) == 0 && TypedCompare (propertyBag, "IsEnumerated", true) == 0)
				return false;
												
			return true;
		}

		public bool IsApplicable (IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext (propertyBag, "UserMode", 1) == 0)
				return true;

			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Example: with IsEnumerated true, the list shows every entry except 2 (Edit), which
			// leaves seven of the eight.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}

		public object GetValueFromName(string name)
		{ 
			return GetValue (m_values, name); 
		}

		public string GetNameFromValue(object value)
		{ 
			return GetName (m_values, value); 
		}

		public bool GetNonExclusiveValuesSupported()
		{ 
			return false; 
		}

		public string[] GetDependencies()
		{ 
			return m_dependencies; 
		}

		private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem(0, "Combo Box"),
																  new ValuesItem(1, "Radio Button"),
																  new ValuesItem(2, "Edit"),
																  new ValuesItem(3, "Check Box"),
																  new ValuesItem(4, "Dynamic Combo Box"),
																  new ValuesItem(6, "List Box"),
																  new ValuesItem(7, "Dynamic List Box"),
																  new ValuesItem(20, "Image")};

		private static string[] m_dependencies = new string[] {"AttID", "IsEnumerated", "IDEnumDefinedValues"}; 
    }
}
