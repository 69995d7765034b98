/*
 * Contributes only a GetDependencies that returns null. No default, visibility or value behaviour
 * is added to the base.
 */
using CaldaTro.Common;
using Jalnora.Common.Locators;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskRolesResolver : TaskResourceResolverBase 
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
