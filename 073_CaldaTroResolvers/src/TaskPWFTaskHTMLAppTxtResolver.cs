/*
 * Shows a task property only when PWFTaskType compares equal to "U". It lists PWFTaskHTMLApp and
 * PWFTaskType as dependencies, and reads only PWFTaskType.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskHTMLAppTxtResolver : TaskResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0)
				return false;

			return true;
		}

		#endregion

		static private string[] m_dependencies = new string[] { "PWFTaskHTMLApp", "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
