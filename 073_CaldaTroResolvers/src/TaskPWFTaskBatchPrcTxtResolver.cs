/*
 * Shows a task property only while PWFTaskType compares equal to "S". Its dependencies list
 * PWFTaskBatchPrc as well as the PWFTaskType that IsVisible reads.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskBatchPrcTxtResolver : TaskResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A nonzero result, for example when PWFTaskType is "U", hides the property.
			if (TypedCompare(propertyBag, "PWFTaskType", "S") != 0)
				return false;

			return true;
		}
		#endregion

		private static string[] m_dependencies = new string[] { "PWFTaskBatchPrc", "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
