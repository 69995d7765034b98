/*
 * IDXIDXNEXTENTResolver has no dependencies (null) and relies on IDXResourceResolverBase for its
 * resource manager.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class IDXIDXNEXTENTResolver : IDXResourceResolverBase
    {
        #region IResolver Members

        public string[] GetDependencies() 
        {
		    return null;
        }

        #endregion
    }
}
