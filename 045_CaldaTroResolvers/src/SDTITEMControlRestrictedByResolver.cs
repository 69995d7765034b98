/*
 * Makes an item property visible under the shared design rule (context UserMode 1, FormType not
 * "Text"). It is applicable, again only with UserMode 1, to ControlType 4 or 7 items sourced from
 * "Attributes", or to ControlType 2 items with a non-zero EditAutocomplete or InputType. It has no
 * default or validity rule of its own.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlRestrictedByResolver: SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver
	{
        #region IVisibleResolver Members
		
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
				
			return true;
		}
		
        #endregion

        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			// The IsUserControlWithDynamicValues flag is not consulted here. A user control of
			// another ControlType therefore never qualifies through the first branch, which
			// requires ControlType 4 or 7.
			if (
				(	//Lista, RadioButtonHorizontal --> From Attributes
					(base.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) &&
					(
						base.TypedCompare(propertyBag, "ControlType", 4) == 0 || 
						base.TypedCompare(propertyBag, "ControlType", 7) == 0
					)
				)
				|| 
				(	//Lista Desplegable or RadioButtonHorizontal or combo --> not from values
					base.TypedCompare(propertyBag, "ControlType", 2) == 0 && 
					(
						base.TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || 
						base.TypedCompare(propertyBag, "InputType", 0) != 0
					)
				)
			)
			{
				if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
					return true;
			}
				
			return false;
        }

		static string[] m_dependencies = new string[]
        {
			"DataSourceFrom",
			"ControlType",
			"EditAutocomplete",
			"InputType"
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}
		
        #endregion
	}
}
