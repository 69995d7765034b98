/*
 * Gives a task property an empty-string default. The property is always hidden, and it declares no
 * dependencies because IsVisible reads nothing.
 */
using CaldaTro.Common;
using Jalnora.Common.Locators;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskDscResolver : TaskResourceResolverBase, IDefaultResolver , IVisibleResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = string.Empty;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		/// <summary>
		/// The property is hidden regardless of the bag, so GetDependencies can return null.
		/// </summary>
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
