/*
 * Resolver for the Event property that adds only a dependency on Caption to the base behavior.
 */
namespace CaldaTro.Resolvers
{
  internal sealed class HTMLSPANEventResolver : HTMLSPANResourceResolverBase
  {
    static string[] m_dependencies = { "Caption" };
    
    public string[] GetDependencies() { return m_dependencies; }
  }
}
