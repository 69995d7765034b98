/*
 * Resolves the HTMLDIV vAlign property, with a default of "top". It is hidden while
 * IsAbstractLayoutControl is false, and it offers the four-item table filtered through IsValid,
 * which drops "baseline".
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal sealed class HTMLDIVvAlignResolver : HTMLDIVResourceResolverBase,
		IDefaultResolver,
		IValidResolver,
		IVisibleResolver,
		IValuesResolver      
	{
        
		private static ValuesItem[] m_values = new ValuesItem[] {
															 new ValuesItem("baseline", "BaseLine"), //BaseLine
															 new ValuesItem("bottom", "Bottom"), //Bottom
															 new ValuesItem("middle", "Middle"), //Middle
															 new ValuesItem("top", "Top") //Top
														 };

        
		/// <summary>
		/// Names the bag property that IsVisible depends on.
		/// </summary>
		private static string[] m_dependencies = new string[]{"IsAbstractLayoutControl"};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "top";
			return true;
		}

		/// <summary>
		/// Unlike align, this does not consult UserMode: only a false IsAbstractLayoutControl hides
		/// the property.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
			{
				return false;
			}
			
			return true; 
		}

		/// <summary>
		/// Only "baseline" is rejected; any other value, listed or not, is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{	
			if(TypedCompare(propertyBag, value, "baseline") == 0)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// After filtering, the offered list is bottom, middle and top, in table order.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
				return ResolverBase.Where(m_values, delegate(ValuesItem v)
				 { return IsValid(propertyBag, v.Value); });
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
