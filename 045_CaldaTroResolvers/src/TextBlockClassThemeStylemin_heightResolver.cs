/*
 * A sealed subclass of TextBlockClassThemeStyleResourceResolverBase whose only own member,
 * GetDependencies, returns null instead of an array.
 */
using Jalnora.Common.Properties;
 
namespace CaldaTro.Resolvers
{
    internal sealed class TextBlockClassThemeStylemin_heightResolver : TextBlockClassThemeStyleResourceResolverBase
    { 

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
