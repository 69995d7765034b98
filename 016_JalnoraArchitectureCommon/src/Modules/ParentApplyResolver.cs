using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Modules
{
	/// <summary>
	/// The "Folder" property applies to every object but the root module.
	/// </summary>
	internal class ParentApplyResolver : IApplyResolver
	{
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag properties)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			return obj == null || !ObjectModuleHelper.IsRootModule(obj);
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
