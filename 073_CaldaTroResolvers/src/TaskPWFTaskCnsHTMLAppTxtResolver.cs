/*
 * Shows a task property only when PWFTaskType compares equal to "U". Its dependencies name
 * PWFTaskCnsHTMLApp and PWFTaskType, of which IsVisible reads only PWFTaskType.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskCnsHTMLAppTxtResolver : TaskResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0)
				return false;

			return true;
		}

		#endregion
		
		static private string[] m_dependencies = new string[] { "PWFTaskCnsHTMLApp", "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
