/*
 * Resolves the HTMLTBLRCELL visible property: its default is true, and it applies only when the
 * context's UserMode compares as 0, so with UserMode 1 IsApplicable returns false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLRCELLvisibleResolver : HTMLTBLRCELLResourceResolverBase, IApplyResolver, IDefaultResolver
	{
		#region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        #endregion

		#region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag) { 
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0){			
				return true;
			}
			return false;
		}

        #endregion


		#region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
	}
}
