/*
 * Gives the resolved property a fixed default of false. GetDependencies returns null rather than
 * an empty array, because nothing is read from the bag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLAllowCollapsingResolver : HTMLSFLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
        public string[] GetDependencies()
        { // no dependencies
            return null;
        }
	}
}
