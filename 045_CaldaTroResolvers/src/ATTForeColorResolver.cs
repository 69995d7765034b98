/*
 * Mirrors the back color resolver for the text color. The default is the system WindowText color.
 * IsVisible runs the same early-exit checks except the Fill one. IsApplicable is false only on
 * forms whose FormType is Text.
 */
using Jalnora.Common.Properties;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTForeColorResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType", "AttID" }; 

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
        {
			// ColorConverter resolves the name to the system WindowText color rather than to a
			// fixed RGB value.
			value = (new ColorConverter()).ConvertFromInvariantString("WindowText");
			return true;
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
			if( TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0 )
			{
				return false;
			}		
			// Both values come from the context, not the bag, which is why neither appears in
			// m_dependencies.
			if (CompareFromContext(propertyBag, "IsAbstractLayoutControl", "-1") == 0 &&
				CompareFromContext(propertyBag, "UserMode", "1") == 0)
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
		public bool IsApplicable(IPropertyBag propertyBag) 
		{
			if (CompareFromContext(propertyBag, "FormType", "Text") != 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies() 
		{
			return m_dependencies;
		}
	}
}
