/*
 * Task resolver with no dependency properties: GetDependencies returns null.
 */
namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFOnDeadlineResolver : TaskResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
