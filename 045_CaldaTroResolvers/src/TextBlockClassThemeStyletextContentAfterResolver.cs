/*
 * Derives from TextBlockClassThemeStyleResourceResolverBase and adds a single member,
 * GetDependencies, which returns null rather than handing callers an array.
 */
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStyletextContentAfterResolver : TextBlockClassThemeStyleResourceResolverBase
    { 

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
