/*
 * Gives the resolved property a fixed string default of "1", not an integer. GetDependencies
 * returns null because nothing is read from the bag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLcellPaddingResolver : HTMLSFLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}
        public string[] GetDependencies()
        { // no dependencies
            return null;
        }
	}
}
