/*
 * Resolves the HTMLDIV align property. It defaults to "left", shows the property only for some
 * combinations of IsAbstractLayoutControl and the context value UserMode, and accepts only
 * horizontal choices. GetValues filters the nine-item table through IsValid, so the offered list
 * and validation always agree.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal sealed class HTMLDIValignResolver : HTMLDIVResourceResolverBase,
		IDefaultResolver,
		IValidResolver,
		IVisibleResolver,
		IValuesResolver     
	{
        
		private static ValuesItem[] m_values = new ValuesItem[] {
															 new ValuesItem("center", "Center"), //Center
															 new ValuesItem("left", "Left"), //Left
															 new ValuesItem("right", "Right"), //Right
															 new ValuesItem("textTop", "TextTop"), //TextTop
															 new ValuesItem("top", "Top"), //Top
															 new ValuesItem("middle", "Middle"), //Middle
															 new ValuesItem("absMiddle", "AbsMiddle"), //AbsMiddle
															 new ValuesItem("bottom", "Bottom"), //Bottom
															 new ValuesItem("absBottom", "AbsBottom") //AbsBottom
														 };

		/// <summary>
		/// Names IsAbstractLayoutControl, the bag property that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[]{"IsAbstractLayoutControl"};
            
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "left";
			return true;
		}

		/// <summary>
		/// Hidden when IsAbstractLayoutControl is true and UserMode is 1, and hidden whenever
		/// IsAbstractLayoutControl is false. So with true and UserMode 0 the property shows, as it
		/// also does if IsAbstractLayoutControl matches neither boolean.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0
				&& TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}
			if(TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Rejects the six vertical positions in the table; center, left, right and any value not
		/// listed all pass.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, "textTop") == 0)
			{
				return false;
			}
			if(TypedCompare(propertyBag, value, "top") == 0)
			{
				return false;
			}
			if(TypedCompare(propertyBag, value, "middle") == 0)
			{
				return false;
			}
			if(TypedCompare(propertyBag, value, "absMiddle") == 0)
			{
				return false;
			}
			if(TypedCompare(propertyBag, value, "bottom") == 0)
			{
				return false;
			}
			if(TypedCompare(propertyBag, value, "absBottom") == 0)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// With IsValid as the filter, only center, left and right survive from m_values.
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
