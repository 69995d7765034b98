/*
 * Makes the "Folder" property read-only for the root module, and for no other object.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Modules
{
	/// <summary>
	/// The root module has no parent to change.
	/// </summary>
	internal class ParentReadOnlyResolver : IReadOnlyResolver
	{
		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag properties)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			// A bag with no KBObject counts as editable, just as ParentApplyResolver counts such a
			// bag as applicable.
			return obj != null && ObjectModuleHelper.IsRootModule(obj);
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
