/*
 * Decides how the back color property of an attribute control behaves in the property grid. Its
 * default is the system Window color. IsVisible hides it through a chain of early-exit checks on
 * the bag and the context. IsApplicable turns it off on forms whose FormType is Text.
 */
using Jalnora.Common.Properties;
using System.Drawing;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTBackColorResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		static string[] m_dependencies = { "AttType", "IsUserControl", "ControlType", "AttID", "Fill" }; 

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
        {
			value = (new ColorConverter()).ConvertFromInvariantString("Window");
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag) 
        {
			// Each check returns false as soon as one matches, and a TypedCompare result of 0
			// counts as a match. The property is visible only when no check matches.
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
			// Fill is in m_dependencies because this check reads it.
			if( TypedCompare(propertyBag, "Fill", false) == 0 && CompareFromContext(propertyBag, "UserMode", "1") == 0 )
			{
				return false;
			}
			//Si es abstractlayoutcontrol y estoy en usermode backcolor no es aplicable.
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
