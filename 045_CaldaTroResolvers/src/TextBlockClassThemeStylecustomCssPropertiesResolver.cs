/*
 * A sealed resolver that inherits everything from TextBlockClassThemeStyleResourceResolverBase
 * except GetDependencies, which always returns null.
 */
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStylecustomCssPropertiesResolver : TextBlockClassThemeStyleResourceResolverBase
    { 

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
