/*
 * Keeps the DataTypeString property hidden in every property bag and returns null from
 * GetDependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMDataTypeStringResolver : EXOPARAMResourceResolverBase, IVisibleResolver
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
