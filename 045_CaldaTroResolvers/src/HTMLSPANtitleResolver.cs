/*
 * Adds only a null dependency list to the base resolver for the title property.
 */
namespace CaldaTro.Resolvers
{
  internal sealed class HTMLSPANtitleResolver : HTMLSPANResourceResolverBase
  {
    public string[] GetDependencies() { return null; }
  }
}
