/*
 * Marks ExoSourceURI as read-only for any property bag; GetDependencies returns null because no
 * other property affects that.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class EXOExoSourceURIResolver : EXOResourceResolverBase, IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

        public string[] GetDependencies()
        {
            return null;
        }
	}
}
