/*
 * Shows the task roles only for a Task whose TaskType is User. Any other owner type, or a Task of
 * another type, hides them. The owner is found through PropertyManager as in the other visibility
 * resolvers, and the dependencies named are PWFTaskType and ResolversTrigger.
 */
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
	/// <summary>
	/// The roles that may do the work are shown for user tasks only.
	/// </summary>
	public class TaskRolesVisibleResolver : IVisibleResolver
	{
		private readonly string[] m_Dependencies = { "PWFTaskType", "ResolversTrigger" };

		public bool IsVisible(IPropertyBag properties)
		{
			PropertyManager manager = properties as PropertyManager;
			object owner = manager != null ? manager.Owner : properties;
			Task task = owner as Task;
			return task != null && task.TaskType == Common.Properties.Task.Type_Enum.User;
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}
	}
}
