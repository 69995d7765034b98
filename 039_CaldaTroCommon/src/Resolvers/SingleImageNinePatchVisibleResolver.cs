/*
 * Shows the nine-patch property only when SingleImageNinePatchReadonlyResolver.IsNinePatchFile
 * returns true, and reuses that class's dependency list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class SingleImageNinePatchVisibleResolver : IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag properties)
        {
            return SingleImageNinePatchReadonlyResolver.IsNinePatchFile(properties);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return SingleImageNinePatchReadonlyResolver.Dependencies;
        }

        #endregion
    }
}
