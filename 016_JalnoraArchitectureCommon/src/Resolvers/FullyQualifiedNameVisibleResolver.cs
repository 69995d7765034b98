/*
 * Visibility rule for a property of a KBObject. The property shows unless
 * ObjectModuleHelper.OnlyRootModule reports true for the object taken from the bag;
 * GetDependencies returns null.
 */
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	internal class FullyQualifiedNameVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag properties)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			return !ObjectModuleHelper.OnlyRootModule(obj);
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
