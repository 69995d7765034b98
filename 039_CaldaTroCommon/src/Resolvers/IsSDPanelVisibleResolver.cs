/*
 * Shows a property for SD panels and also when the bag yields no object, so it is hidden only for
 * objects of other types.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
	public class IsSDPanelVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			KBObject obj = ResolverHelper.GetObject(properties);
			return (obj==null || obj.Type==ObjClass.SDPanel);
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
