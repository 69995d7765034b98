/*
 * Task resolver that supplies a boxed integer 1 as its default value and reports the property as
 * not visible. GetDependencies returns null, so no other property is listed as an input.
 */
using Jalnora.Common.Properties;
using static CaldaTro.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskAmtRolesResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}
		#endregion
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
