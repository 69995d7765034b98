/*
 * Hides a task property unconditionally. IsVisible returns false, and GetDependencies returns null
 * because no other property is consulted.
 */
using CaldaTro.Common;
using Jalnora.Common.Locators;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskSbjRulePrcResolver : TaskResourceResolverBase, IVisibleResolver 
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
