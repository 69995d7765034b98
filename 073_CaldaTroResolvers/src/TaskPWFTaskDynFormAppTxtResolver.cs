/*
 * Shows a task property only when PWFTaskType compares equal to "U". It declares PWFTaskDynFormApp
 * and PWFTaskType as dependencies, though IsVisible reads only the latter.
 */
using Jalnora.Common.Locators;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDynFormAppTxtResolver : TaskResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0)
				return false;

			return true;
		}

		#endregion

		/// <summary>
		/// PWFTaskDynFormApp is listed here even though IsVisible never reads it.
		/// </summary>
		static private string[] m_dependencies = new string[] { "PWFTaskDynFormApp", "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
