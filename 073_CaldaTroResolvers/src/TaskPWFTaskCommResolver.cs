/*
 * Supplies a boolean task property that defaults to false. It is shown only when PWFTaskType
 * compares equal to "U", so PWFTaskType is the single dependency listed.
 */
using CaldaTro.Common;
using Jalnora.Common.Locators;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskCommResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{

			// The default is a boxed false, so a new task starts with the flag off.
			value = false;
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0)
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
