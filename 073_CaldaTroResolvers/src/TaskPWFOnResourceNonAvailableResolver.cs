/*
 * Task resolver whose GetDependencies yields null, so no dependencies are listed.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFOnResourceNonAvailableResolver : TaskResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
