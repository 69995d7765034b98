/*
 * Gives a line control's FromDefault property the default false and keeps it hidden for every
 * property bag. Neither answer reads the bag, and no dependencies are declared.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEFromDefaultResolver : FORMLINEResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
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
