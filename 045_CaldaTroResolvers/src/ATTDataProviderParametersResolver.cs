/*
 * Shows and applies the data provider parameters property only when DataSourceFrom matches
 * DataProvider, using the inherited comparison helpers and the shared UserMode "1" and non-Text
 * FormType visibility rule.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ResourceAccessor;


namespace CaldaTro.Resolvers
{
    class ATTDataProviderParametersResolver : ATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        #region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "UserMode", "1") != 0 || CompareFromContext(propertyBag, "FormType", "Text") == 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Both the bag entry and the UserMode context must match. The control type is not
            // examined.
            if (TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0 && CompareFromContext(propertyBag, "UserMode", "1") == 0)
		      {
			      return true;
		      }
		      return false;
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// DataSourceFrom is the only bag entry this resolver reads.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "DataSourceFrom" 
        };

        #endregion

        #region IDependentResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
