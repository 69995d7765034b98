using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Modules
{
	/// <summary>
	/// The "Folder" property is hidden for objects that always live in the root module.
	/// </summary>
	internal class ParentVisibleResolver : IVisibleResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag properties)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			return obj == null || !ObjectModuleHelper.OnlyRootModule(obj);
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
