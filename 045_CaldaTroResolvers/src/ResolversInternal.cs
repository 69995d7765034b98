// The theme-style resolver files alias "Resolvers.Internal" as ResolversInternal, once at file level
// (the root namespace Resolvers.Internal) and once inside namespace CaldaTro.Resolvers (where the
// same text names CaldaTro.Resolvers.Internal). The alias is not used by any member yet; these
// declarations give both namespaces their place in the resolver assembly.
namespace Resolvers.Internal
{
	internal static class ResolversInternal
	{
	}
}

namespace CaldaTro.Resolvers.Internal
{
	internal static class ResolversInternal
	{
	}
}
