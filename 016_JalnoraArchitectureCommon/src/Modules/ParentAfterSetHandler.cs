using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Modules
{
	/// <summary>
	/// Moves the object under the module or folder its "Folder" property was set to.
	/// </summary>
	internal class ParentAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			KBObject obj = ResolverHelper.GetObject<KBObject>(properties);
			KBObjectReference reference = e.NewValue as KBObjectReference;
			if (obj == null || reference == null || KBObjectReference.IsNone(reference))
				return;
			EntityKey key = reference.EntityKey;
			if (key != null && key != obj.ParentKey)
				obj.ParentKey = key;
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
		}
	}
}
