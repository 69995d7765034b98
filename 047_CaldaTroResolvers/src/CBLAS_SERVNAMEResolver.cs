/*
 * Checks AS_SERVNAME by rejecting a null or blank value and accepting anything else. The check
 * reads no other property, so the resolver reports no dependencies.
 */
using CaldaTro.Common;
using Jalnora.Common.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLAS_SERVNAMEResolver : CBLResourceResolverBase, IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			//null is not a valid value
			if (Compare(propertyBag, value, null) == 0)
				return false; 
			
			//Blank is not a valid value
			if (TypedCompare(propertyBag, value, "") == 0)
				return false; 
			return true;
		}

        public string[] GetDependencies()
        {
            // Null here stands for an empty dependency list.
            return null;
        }
        #endregion
	}
}
