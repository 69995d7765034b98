using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Architecture.Common.Descriptors
{
	/// <summary>
	/// Describes a type of knowledge base object. Declared as an attribute on the object class,
	/// whose Guid becomes the descriptor's Id when the package reads it: category, name, the prefix
	/// used to name objects of the type, and its icon ("resource base name, key").
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class KBObjectDescriptor : KBComposableEntityDescriptor
	{
		private readonly Guid m_Category;
		private readonly string m_Prefix;
		private readonly List<string> m_CacheProperties = new List<string>();

		public KBObjectDescriptor(string category, string name, string prefix, string iconResource)
			: this(category, name, prefix, iconResource, ObjectTypeFlags.Default)
		{
		}

		public KBObjectDescriptor(string category, string name, string prefix, string iconResource, ObjectTypeFlags flags)
			: base(name, iconResource, (System.Reflection.Assembly)null)
		{
			m_Category = string.IsNullOrEmpty(category) ? Guid.Empty : new Guid(category);
			m_Prefix = prefix;
			Flags = flags;
			SupportDefault = true;
		}

		/// <param name="resourceType">A type of the assembly that holds the icon resources.</param>
		public KBObjectDescriptor(string category, string name, string prefix, string iconResource, Type resourceType)
			: this(category, name, prefix, iconResource, ObjectTypeFlags.Default, resourceType)
		{
		}

		/// <param name="resourceType">A type of the assembly that holds the icon resources.</param>
		public KBObjectDescriptor(string category, string name, string prefix, string iconResource, ObjectTypeFlags flags, Type resourceType)
			: base(name, iconResource, resourceType)
		{
			m_Category = string.IsNullOrEmpty(category) ? Guid.Empty : new Guid(category);
			m_Prefix = prefix;
			Flags = flags;
			SupportDefault = true;
		}

		public KBObjectDescriptor(string category, string name, string prefix, ObjectTypeFlags flags)
			: this(category, name, prefix, string.Empty, flags)
		{
		}

		/// <summary>
		/// The category the type is listed under; Guid.Empty for none.
		/// </summary>
		public Guid Category
		{
			get { return m_Category; }
		}

		public string Prefix
		{
			get { return m_Prefix; }
		}

		public ObjectTypeFlags Flags { get; set; }

		public ModuleAssociation ModuleAssociation { get; set; }

		public ModuleInterfaceType ModuleInterfaceType { get; set; }

		public ObjectCacheType CacheType { get; set; }

		public bool SupportDefault { get; set; }

		/// <summary>
		/// Full name of the class that loads the property definitions of the type.
		/// </summary>
		public string DefinitionLoader { get; set; }

		public string CompatibilityPrefix { get; set; }

		/// <summary>
		/// The name new objects of the type start from; the type name when empty.
		/// </summary>
		public string DefaultName { get; set; }

		/// <summary>
		/// Properties kept in the object header cache so they can be read without loading the
		/// object.
		/// </summary>
		public List<string> CacheProperties
		{
			get { return m_CacheProperties; }
		}

		public IObjectTypeProvider Provider
		{
			get { return Package.GetObjectTypeProvider(); }
		}

		public virtual KBObject CreateInstance(KBModel model)
		{
			if (Provider != null)
				return Provider.Create(model, Id);

			throw new Jalnora.Common.Diagnostics.GxException(Jalnora.Architecture.Common.Resources.Messages.FormatMENoDescriptorProvider(Id, Name));
		}

		/// <summary>
		/// Whether the object is of this type; derived descriptors narrow it further.
		/// </summary>
		public virtual bool IsObject(KBObject kbObject)
		{
			return kbObject != null && kbObject.Type == Id;
		}

		public static KBObjectDescriptor Get(Guid type)
		{
			return PackageManager.Manager.GetKBObjectDescriptor(type);
		}

		/// <summary>
		/// The descriptor of the type whose class name is given.
		/// </summary>
		public static KBObjectDescriptor Get(string objectClassName)
		{
			return PackageManager.Manager.GetKBObjectDescriptor(objectClassName);
		}

		public static KBObjectDescriptor Get<TKBObject>() where TKBObject : KBObject
		{
			return Get(typeof(TKBObject).GUID);
		}
	}
}
