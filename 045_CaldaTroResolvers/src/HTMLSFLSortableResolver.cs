/*
 * Gives the resolved flag a fixed default of true. GetDependencies returns null because nothing is
 * read from the bag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLSortableResolver : HTMLSFLResourceResolverBase, IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
        public string[] GetDependencies()
        { // no dependencies
            return null;
        }
	}
}
