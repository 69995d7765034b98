/*
 * Keeps a task property hidden. IsVisible always returns false, and GetDependencies returns null
 * because there is nothing to watch.
 */
using Jalnora.Common.Locators;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDynFormAppResolver : TaskResourceResolverBase, IVisibleResolver 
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
