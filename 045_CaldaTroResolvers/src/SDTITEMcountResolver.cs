/*
 * Handles an item property that is read-only for standard variables and follows a mode rule
 * opposite to the other resolvers here. It is hidden when the context UserMode is 1 and applies
 * only when UserMode is 0. Even outside UserMode 1 it stays hidden for FormType "Text", for
 * ControlType 1, 2, 3 or 20, and for user controls.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMcountResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;
			
			return false;
		}


        #region IVisibleResolver Members
		
        /// <summary>
        /// Example: UserMode 0 and FormType not "Text", with ControlType 4 and IsUserControl false,
        /// is visible. The same item with ControlType 20 is not.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;

			if(
				base.TypedCompare(propertyBag, "ControlType", 2) == 0 || 
				base.TypedCompare(propertyBag, "ControlType", 3) == 0 || 
				base.TypedCompare(propertyBag, "ControlType", 1) == 0 || 
				base.TypedCompare(propertyBag, "ControlType", 20) == 0
				)
			    return false;

			//No mostrar propiedad Count para user control
			if (base.TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
			
			return true;
		}
		
        #endregion
        
        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return true;
			}
				
			return false;
        }

		static string[] m_dependencies = new string[]
        {
			"ControlType",
			"IsUserControl",
			"IsStandardVariable"
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}
		
        #endregion
        
	}
}
