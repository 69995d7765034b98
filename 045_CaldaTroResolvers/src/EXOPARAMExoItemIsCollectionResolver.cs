/*
 * Keeps ExoItemIsCollection hidden in every bag; the factory supplies its default through
 * ExoItemCollectionDefaultResolver, and GetDependencies returns null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemIsCollectionResolver : EXOPARAMResourceResolverBase, IVisibleResolver
    {
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

        #endregion

        public string[] GetDependencies()
		{
			return null;
		}
    }
}
