/*
 * Hides a task property while PWFTaskEMail compares equal to false and shows it otherwise.
 * PWFTaskEMail is its only dependency.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDefaultNotificationTemplateResolver : TaskResourceResolverBase, IVisibleResolver 
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The test is for a match with false, not with true. Any value whose comparison with
			// false is nonzero leaves the property shown.
			if (TypedCompare(propertyBag, "PWFTaskEMail", false) == 0)
				return false;

			return true;
		}

		#endregion

		static private string[] m_dependencies = new string[] { "PWFTaskEMail" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
