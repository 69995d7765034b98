/*
 * Always hides ExoItemLength, offers 8 as its default and returns null from GetDependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemLengthResolver : EXOPARAMResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The constant 8 is used whatever the bag contains.
			value = 8;
			return true;
		}

		#endregion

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
