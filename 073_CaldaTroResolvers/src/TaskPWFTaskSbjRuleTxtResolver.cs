/*
 * Adds no default, visibility or value behaviour. It only declares PWFTaskSbjRule as the single
 * property it depends on.
 */
using CaldaTro.Common;
using Jalnora.Common.Locators;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskSbjRuleTxtResolver : TaskResourceResolverBase 
	{
		static private string[] m_dependencies = new string[] { "PWFTaskSbjRule" };
		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
