using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Resolvers
{
	/// <summary>
	/// Base of the small resolvers below: finds the object that owns the bag.
	/// </summary>
	internal static class OwnerOf
	{
		public static T Get<T>(IPropertyBag properties) where T : class
		{
			if (properties is T direct)
				return direct;
			if (properties is PropertyManager manager)
				return manager.Owner as T;
			return null;
		}
	}

	/// <summary>
	/// The description of an object defaults to its name.
	/// </summary>
	public class ObjectDescriptionResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			object owner = OwnerOf.Get<object>(properties);
			if (owner is KBObject kbObject)
				value = kbObject.Name;
			else if (properties != null)
				value = properties.GetPropertyValue("Name");
			return value != null;
		}

		public string[] GetDependencies()
		{
			return new[] { "Name" };
		}
	}

	/// <summary>
	/// The fully qualified name defaults to the object's module path and name.
	/// </summary>
	internal class FullyQualifiedNameDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBObject obj = OwnerOf.Get<KBObject>(properties);
			if (obj == null)
				return false;
			QualifiedName name = obj.QualifiedName;
			value = name != null ? name.ToString() : obj.Name;
			return true;
		}

		public string[] GetDependencies()
		{
			return new[] { "Name", "Folder" };
		}
	}

	/// <summary>
	/// LastUpdate of a version defaults to the version's time stamp.
	/// </summary>
	internal class KBVersionTimeStampResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			KBVersion version = OwnerOf.Get<KBVersion>(properties);
			if (version == null)
				return false;
			value = version.LastUpdate;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// The model name is shown for every model but the design model.
	/// </summary>
	internal class ModelNameVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			KBModel model = OwnerOf.Get<KBModel>(properties);
			return model == null || model.Type != Jalnora.Udm.Framework.ModelType.Design;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	/// <summary>
	/// Name and description of the root module cannot be changed.
	/// </summary>
	internal class ModuleRootPropertyReadOnlyResolver : IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			Module module = OwnerOf.Get<Module>(properties);
			return module != null && module.IsRoot;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
