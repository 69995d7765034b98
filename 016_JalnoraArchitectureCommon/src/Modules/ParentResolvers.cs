using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Modules
{
	/// <summary>
	/// The resolvers of the shared "Folder" property (see ParentReference).
	/// </summary>
	internal static class ParentOwner
	{
		public static KBObject Get(IPropertyBag properties)
		{
			if (properties is KBObject direct)
				return direct;
			if (properties is PropertyManager manager)
				return manager.Owner as KBObject;
			return null;
		}
	}

	/// <summary>
	/// Moves the object under the module or folder the property was set to.
	/// </summary>
	internal class ParentAfterSetHandler : IAfterSetValueHandler
	{
		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			KBObject obj = ParentOwner.Get(properties);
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

	/// <summary>
	/// The property applies to every object kind but the root module.
	/// </summary>
	internal class ParentApplyResolver : IApplyResolver
	{
		public bool IsApplicable(IPropertyBag properties)
		{
			KBObject obj = ParentOwner.Get(properties);
			return obj == null || !ObjectModuleHelper.IsRootModule(obj);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The property defaults to the object's current parent.
	/// </summary>
	internal class ParentDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBObject obj = ParentOwner.Get(properties);
			if (obj == null)
				return false;
			EntityKey parentKey = obj.ParentKey;
			value = parentKey != null ? new KBObjectReference(parentKey) : KBObjectReference.None;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The root module has no parent to change.
	/// </summary>
	internal class ParentReadOnlyResolver : IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			KBObject obj = ParentOwner.Get(properties);
			return obj != null && ObjectModuleHelper.IsRootModule(obj);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Hidden for objects that always live in the root module.
	/// </summary>
	internal class ParentVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			KBObject obj = ParentOwner.Get(properties);
			return obj == null || !ObjectModuleHelper.OnlyRootModule(obj);
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
