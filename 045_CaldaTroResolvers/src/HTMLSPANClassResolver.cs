/*
 * Adds only a null dependency list to the base resolver for the Class property.
 */
namespace CaldaTro.Resolvers
{
  internal sealed class HTMLSPANClassResolver : HTMLSPANResourceResolverBase
  {
    public string[] GetDependencies() { return null; }
  }
}
