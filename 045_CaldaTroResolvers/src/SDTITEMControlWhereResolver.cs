/*
 * Decides visibility and applicability of an item property tied to item data sources. It is
 * visible with context UserMode 1 and FormType not "Text", except for user controls without
 * dynamic values. It applies, again only with UserMode 1, in two cases: ControlType 4 or 7 items
 * or dynamic-value user controls sourced from "Attributes", and ControlType 2 items with a
 * non-zero EditAutocomplete or InputType.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlWhereResolver: SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver
	{
        #region IVisibleResolver Members
		
        public bool IsVisible(IPropertyBag propertyBag)
		{
			//Solo mostrar en diseño, cuando no es un User Control o 
			//es un UserControl con WherePlugins (lo trae en uno de los tipos)
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;

			// A user control is hidden only when IsUserControlWithDynamicValues is false. With
			// that flag true it stays visible, and items that are not user controls are
			// unaffected.
			if(
				base.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0 &&
			    base.TypedCompare(propertyBag, "IsUserControl", true) == 0
				)
			    return false;
    
			return true;
		}
		
        #endregion

        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			// The context test comes first here, so outside UserMode 1 none of the item properties
			// are read.
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				if (	
						(	//Lista, RadioButtonHorizontal --> From Attibutes
							(
								base.TypedCompare(propertyBag, "ControlType", 4) == 0 || 
								base.TypedCompare(propertyBag, "ControlType", 7) == 0 || 
								base.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0
							) 
							&&
							base.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 
						) 
						|| 
						(	//Lista Desplegable or RadioButtonHorizontal or Combo --> not from values
							(
								base.TypedCompare(propertyBag, "ControlType", 2) == 0 && 
								(
									base.TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || 
									base.TypedCompare(propertyBag, "InputType", 0) != 0
								)
							)
						)
					)
				{
					return true; 
				}
			}
				
			return false;
        }

		static string[] m_dependencies = new string[]
        {
			"AttID",
			"ControlType",
			"IsUserControlWithDynamicValues",
			"DataSourceFrom",
			"EditAutocomplete",
			"InputType",
			"IsUserControl"
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}
		
        #endregion
	}
}
