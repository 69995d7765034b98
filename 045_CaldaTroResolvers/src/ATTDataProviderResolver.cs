/*
 * Governs the data provider property itself: it shows under the shared UserMode and FormType rule,
 * applies when DataSourceFrom matches DataProvider in UserMode "1", and requires a non-empty
 * value. All comparisons go through the inherited helpers, with zero meaning a match.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ResourceAccessor;


namespace CaldaTro.Resolvers
{
    class ATTDataProviderResolver : ATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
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

        #region IValidResolver

        /// <summary>
        /// Null and an empty string are both rejected here.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The null test comes before the empty-string test.
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            else if (Compare(propertyBag, value, string.Empty) == 0)
            {
                return false;
            }

            // Any non-null, non-empty value is accepted as it stands.
            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // The control type is not examined; only the data source and the mode matter.
            if (TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0 && CompareFromContext(propertyBag, "UserMode", "1") == 0)
		      {
			      return true;
		      }
		      return false;
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// DataSourceFrom is the only bag entry read.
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
