/*
 * Adds only GetDependencies to TextBlockClassThemeStyleResourceResolverBase, and that method
 * returns null, so callers receive no array to walk.
 */
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStylemin_widthResolver : TextBlockClassThemeStyleResourceResolverBase
    { 

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
