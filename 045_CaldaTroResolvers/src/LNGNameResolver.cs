/*
 * Resolver for the LNG name property. IsValid rejects a value that the base comparisons equate
 * with null or the empty string, and accepts any other value; LNGDescriptionResolver depends on
 * this property.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class LNGNameResolver : LNGResourceResolverBase, IValidResolver
	{
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			
			if (this.Compare(propertyBag, value, null)==0)
			{
				return false;
			}
			if (this.TypedCompare(propertyBag, value, "")==0)
			{
				return false;
			}
            return true;
		
		}

        public string[] GetDependencies()
		{
			return null;
		}


	}
}
