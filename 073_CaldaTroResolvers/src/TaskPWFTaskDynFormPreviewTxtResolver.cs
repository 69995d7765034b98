/*
 * Shows a task property only when PWFTaskType compares equal to "U". The dependency list adds
 * PWFTaskDynFormPreview to the PWFTaskType that IsVisible actually reads.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDynFormPreviewTxtResolver : TaskResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero comparison, for example PWFTaskType "N", returns false.
			if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0)
				return false;

			return true;
		}

		#endregion
		
		static private string[] m_dependencies = new string[] { "PWFTaskDynFormPreview", "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
