/*
 * Supplies a boolean task property that defaults to true. Unlike the "U" checks elsewhere, it is
 * hidden only when PWFTaskType is "N", so it shows for both "S" and "U".
 */
using Jalnora.Common.Locators;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskLevAsdResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A match with "N" hides the property. Any other type code falls through to true.
			if (TypedCompare(propertyBag, "PWFTaskType", "N") == 0)
				return false;

			return true;
		}

		#endregion

		static private string[] m_dependencies = new string[] { "PWFTaskType" };

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
