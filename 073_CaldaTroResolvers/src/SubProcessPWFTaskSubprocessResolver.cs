/*
 * Visibility-only resolver that hides its property in every case and declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskSubprocessResolver : SubProcessResourceResolverBase, IVisibleResolver
    {

        #region Values
        #endregion


        #region IResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            bool result = true;
            // Overwrites the initial true, so propertyBag is never consulted.
            result = false;
            return result;
        }
        
        public string[] GetDependencies()
        {
            // Null, matching an IsVisible that reads nothing.
            return null;
        }
        #endregion
    }
}
