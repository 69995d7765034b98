/*
 * Read-only state for a property of a KBObject comes straight from
 * ObjectModuleHelper.IsObjectVisibilityReadonly for the bag's object; GetDependencies returns
 * null.
 */
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	internal class ObjectVisibilityReadonlyResolver : IReadOnlyResolver
	{
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag properties)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			return ObjectModuleHelper.IsObjectVisibilityReadonly(obj);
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
