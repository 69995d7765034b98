/*
 * Derives from TextBlockClassThemeStyleResourceResolverBase and adds a single member,
 * GetDependencies, which returns null rather than an array.
 */
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStylev_shadowResolver : TextBlockClassThemeStyleResourceResolverBase
    { 

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
