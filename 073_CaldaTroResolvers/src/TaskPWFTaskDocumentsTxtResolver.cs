/*
 * Shows a task property only when PWFTaskType is not "N" and PWFTaskObj compares equal to true.
 * Both of those properties are declared as dependencies, together with PWFTaskDocuments.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDocumentsTxtResolver : TaskResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// For example, type "U" with PWFTaskObj true passes both tests and is shown, while
			// type "N" hides the property whatever PWFTaskObj holds.
			if (TypedCompare(propertyBag, "PWFTaskType", "N") == 0)
				return false;

			if (TypedCompare(propertyBag, "PWFTaskObj", true) != 0)
				return false;

			return true;
		}
		#endregion

		static private string[] m_dependencies = new string[] { "PWFTaskDocuments", "PWFTaskType", "PWFTaskObj" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
