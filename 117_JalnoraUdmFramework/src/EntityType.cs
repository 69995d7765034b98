using System;
using System.Collections.Generic;

using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// A type of entity of a knowledge base. It is kept twice: as a row of the type table
	/// (<see cref="IEntityType"/>: name, namespace, modelable flag) and as an entity of the Root type
	/// whose id is the type's local id and whose Guid is the type's global id.
	/// </summary>
	public class EntityType : Entity
	{
		const string IS_HIERARCHY_PROP = "IsHierarchy";
		const string PROVIDER_ID_PROP = "ProviderId";
		const string PROVIDER_NAME_PROP = "ProviderName";

		private IEntityType m_UdmType;
		private string m_Namespace;
		private bool m_IsModelable;

		/// <summary>
		/// A new type with the given global id; it is stored by <see cref="Save"/>.
		/// </summary>
		public EntityType(UdmKnowledgeBase kb, Guid typeGuid)
			: base(kb, kb.ModelNone, BuiltInType.Root)
		{
			Guid = typeGuid;
		}

		/// <summary>
		/// A stored type; the loader copies its root entity in with <see cref="Entity.LoadFrom"/>.
		/// </summary>
		internal EntityType(UdmKnowledgeBase kb, IEntityType udmType)
			: base(kb, kb.ModelNone, BuiltInType.Root)
		{
			m_UdmType = udmType;
			m_Namespace = udmType.Namespace;
			m_IsModelable = udmType.IsModelable != 0;
		}

		public string Namespace
		{
			get { return m_Namespace; }
			set { m_Namespace = value; }
		}

		public bool IsModelable
		{
			get { return m_IsModelable; }
			set { m_IsModelable = value; }
		}

		public bool IsHierarchy
		{
			get { return GetPropertyValue<bool>(IS_HIERARCHY_PROP); }
			set { SetPropertyValue(IS_HIERARCHY_PROP, value); }
		}

		public Guid ProviderId
		{
			get { return GetPropertyValue<Guid>(PROVIDER_ID_PROP); }
			set { SetPropertyValue(PROVIDER_ID_PROP, value); }
		}

		public string ProviderName
		{
			get { return GetPropertyValue<string>(PROVIDER_NAME_PROP); }
			set { SetPropertyValue(PROVIDER_NAME_PROP, value); }
		}

		/// <summary>
		/// Writes the type row first, so the root entity takes the type's local id as its own.
		/// </summary>
		public override void Save()
		{
			if (m_UdmType == null)
				m_UdmType = Factories.EntityTypeFactory.CreateEntityType(KB.Location);

			m_UdmType.Name = Name;
			m_UdmType.Namespace = m_Namespace ?? string.Empty;
			m_UdmType.IsModelable = m_IsModelable ? 1 : 0;
			m_UdmType.Save();

			SavePreferences preferences = new SavePreferences();
			preferences.HeaderId = m_UdmType.Id;
			Save(preferences);
		}

		/// <summary>
		/// The types every knowledge base holds from its creation.
		/// </summary>
		public static class BuiltInType
		{
			public const string RootStr = "00000000-0000-0000-0000-000000000001";
			public const string ModelStr = "00000000-0000-0000-0000-000000000002";
			public const string UserStr = "00000000-0000-0000-0000-000000000003";
			public const string PropertyStr = "00000000-0000-0000-0000-000000000004";
			public const string CategoryStr = "00000000-0000-0000-0000-000000000006";
			public const string FolderStr = "00000000-0000-0000-0000-000000000008";
			public const string KnowledgeBaseStr = "00000000-0000-0000-0000-000000000009";
			public const string KnowledgeBaseVersionStr = "00000000-0000-0000-0000-000000000010";
			public const string KnowledgeBaseRevisionStr = "00000000-0000-0000-0000-000000000011";

			public static readonly Guid Root = new Guid(RootStr);
			public static readonly Guid Model = new Guid(ModelStr);
			public static readonly Guid User = new Guid(UserStr);
			public static readonly Guid Property = new Guid(PropertyStr);
			public static readonly Guid Category = new Guid(CategoryStr);
			public static readonly Guid Folder = new Guid(FolderStr);
			public static readonly Guid KnowledgeBase = new Guid(KnowledgeBaseStr);
			public static readonly Guid KnowledgeBaseVersion = new Guid(KnowledgeBaseVersionStr);
			public static readonly Guid KnowledgeBaseRevision = new Guid(KnowledgeBaseRevisionStr);

			static readonly EntityTypeDescriptor[] s_Descriptors = new EntityTypeDescriptor[]
			{
				new EntityTypeDescriptor(Root, "Root", "Root type", false),
				new EntityTypeDescriptor(Model, "Model", "Model", false),
				new EntityTypeDescriptor(User, "User", "User", false),
				new EntityTypeDescriptor(Property, "Property", "Property definition", false),
				new EntityTypeDescriptor(Category, "Category", "Category", true),
				new EntityTypeDescriptor(Folder, "Folder", "Folder", true),
				new EntityTypeDescriptor(KnowledgeBase, "KnowledgeBase", "Knowledge base", false),
				new EntityTypeDescriptor(KnowledgeBaseVersion, "KnowledgeBaseVersion", "Knowledge base version", false),
				new EntityTypeDescriptor(KnowledgeBaseRevision, "KnowledgeBaseRevision", "Knowledge base revision", false),
			};

			public static IEnumerable<EntityTypeDescriptor> Descriptors
			{
				get { return s_Descriptors; }
			}

			public static bool IsBuiltIn(Guid type)
			{
				return Array.Exists(s_Descriptors, descriptor => descriptor.Id == type);
			}
		}
	}
}
