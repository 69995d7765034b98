/*
 * Derives from TextBlockClassThemeStyleResourceResolverBase and adds a single member,
 * GetDependencies, which returns null rather than an array.
 */
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStylemax_widthResolver : TextBlockClassThemeStyleResourceResolverBase
    { 

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
