/*
 * Visibility for a property of a KBObject comes straight from
 * ObjectModuleHelper.HasObjectVisibilityProperty for the bag's object; GetDependencies returns
 * null.
 */
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	internal class ObjectVisibilityVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag properties)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			return ObjectModuleHelper.HasObjectVisibilityProperty(obj);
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
