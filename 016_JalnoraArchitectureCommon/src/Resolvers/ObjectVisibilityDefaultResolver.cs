/*
 * Always supplies a default, ObjectModuleHelper.ObjectVisibilityDefault for the bag's KBObject,
 * and lists Folder as the one property this default depends on.
 */
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	internal class ObjectVisibilityDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			value = ObjectModuleHelper.ObjectVisibilityDefault(obj);
			return true;
		}
		#endregion

		#region IResolver Members
		public string[] GetDependencies()
		{
			return new string[] { "Folder" };
		}
		#endregion
	}
}
