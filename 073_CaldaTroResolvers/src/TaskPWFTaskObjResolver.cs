/*
 * Supplies a boolean task property that defaults to false. It is hidden only when PWFTaskType
 * compares equal to "N", so it shows for "S" and "U".
 */
using CaldaTro.Common;
using Jalnora.Common.Locators;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskObjResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A match with "N" hides the property. Every other type code leaves it visible.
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
