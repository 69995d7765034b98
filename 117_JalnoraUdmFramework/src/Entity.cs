/*
 * Represents a versioned entity of a knowledge base as seen from one model, loading its header,
 * version row and model-entity row on demand through the static loaders and factories. Reads are
 * lazy: EntityVersion picks the version to use, then EnsureDeserialization and
 * OnBeforePropertyAccess unpack the binary data and the XML properties once each, under m_Lock,
 * with m_PreserveMode locked so loading does not count as editing. Edits go through
 * SetModeModified into m_Modifications and Mode. Save and SaveHeader then write the header, then a
 * version holding compressed data, categories XML and properties XML, and then the model rows.
 * Name validation, references, categories, outputs and table mappings build on the same key, model
 * and version.
 */
namespace Jalnora.Udm.Framework
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Xml;

	using Jalnora.Common;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Kmw;
	using Jalnora.Common.Exceptions;
	using Jalnora.Common.Collections;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Properties;
	using Jalnora.Udm.Framework.References;
	using Jalnora.Udm.Framework.Helpers;
	using Jalnora.Udm.Framework.Exceptions;
	using Jalnora.Udm.Architecture.Common.Keys;
	using Jalnora.Udm.Architecture.Common.Objects;
	using Jalnora.Udm.Architecture.Common.Loaders;
	using Jalnora.Udm.Architecture.Common.Managers;
	using Jalnora.Udm.Architecture.Common.Factories;
	using static Jalnora.Udm.Architecture.Common.Loaders.Loaders;
	using static Jalnora.Udm.Architecture.Common.Managers.Managers;
	using static Jalnora.Udm.Architecture.Common.Factories.Factories;

	/// <summary>
	/// This class describes an entity.
	/// </summary>
	public class Entity : PropertiesObject, IEntityInternals, IEntityDeserializationStatus
	{
		/// <summary>
		/// Maps the two version bytes that follow DATA_HEADER to a compression handler, using a
		/// jagged array indexed by one byte and then the other; only [0][1] holds a handler,
		/// StoreCompressionV1.
		/// </summary>
		class Compression
		{
			readonly IStoreCompression[][] m_Handlers;

			public Compression()
			{
				m_Handlers = new IStoreCompression[][] 
				{
					new IStoreCompression[] { null, new StoreCompressionV1() }
				};
			}

			/// <summary>
			/// Byte pairs outside the table throw IndexOutOfRangeException, and [0][0] yields null.
			/// </summary>
			public IStoreCompression this[byte b1, byte b2]
			{
				get { return m_Handlers[b1][b2]; }
			}

			public IStoreCompression this[IList<byte> version]
			{
				get
				{
					// When the list is longer than DATA_HEADER, the version bytes follow it;
					// otherwise the list is taken to hold just the two version bytes. For
					// DATA_HEADER_V1, which has six bytes, idx is 4 and the bytes 0 and 1 select
					// StoreCompressionV1.
					int idx = version.Count > DATA_HEADER.Length ? DATA_HEADER.Length : 0;
					return this[version[idx], version[idx + 1]];
				}
			} 
		}

		/// <summary>
		/// The third state lets a nested call on the thread already holding m_Lock see
		/// Deserializing and return instead of starting over.
		/// </summary>
		enum DeserializationStatus
		{
			NotDeserialized,
			Deserializing,
			Deserialized,
		}

		/// <summary>
		/// Element names used by the KmwElement attributes on Guid, Type, Name, Description and
		/// UserName.
		/// </summary>
		public const string KMWGuid = "guid";
		public const string KMWType = "type";
		public const string KMWName = "name";
		public const string KMWDescription = "description";
		public const string KMWUser = "user";

		/// <summary>
		/// Key of the name in the property bag and in the ScopedValuesCache entry of this instance.
		/// </summary>
		const string NAME_PROP = "Name";

		/// <summary>
		/// Property keys for the parent; EntityParentType and EntityParentId read FolderType and
		/// FolderId.
		/// </summary>
		public const string PropertyFolder = "Folder";
		public const string PropertyParentType = "FolderType";
		public const string PropertyParentId = "FolderId";
		public const string PropertyParentGuid = "FolderGuid";

		/// <summary>
		/// Upper bound enforced by ValidateName, and the default SignificantNameLength.
		/// </summary>
		public const int MaxNameLength = 128;

		/// <summary>
		/// Guards lazy data and property deserialization, and is also the scope object for this
		/// instance's ScopedValuesCache entries.
		/// </summary>
		protected readonly object m_Lock = new object();
		/// <summary>
		/// While this is locked, SetModeModified ignores changes, so values set during
		/// deserialization do not mark the entity modified.
		/// </summary>
		readonly StackedFlag m_PreserveMode = new StackedFlag(StackedFlag.Behavior.Single);

		EntityKey m_Key = null;
		/// <summary>
		/// Guid.Empty means not yet read; the Guid getter then takes the value from the header's
		/// GUID string.
		/// </summary>
		Guid m_Guid = Guid.Empty;
		Mode m_Mode = Mode.New;
		/// <summary>
		/// Modification flags gathered since Mode last became Unchanged.
		/// </summary>
		Modification m_Modifications = Modification.None;

		/// <summary>
		/// Version number asked for explicitly; 0 means none, and the model's version or the latest
		/// one is used instead.
		/// </summary>
		int m_SpecificVersion;

		/// <summary>
		/// Model and KB are held through Common.WeakReference and read through its Target.
		/// </summary>
		Common.WeakReference<UdmKnowledgeBase> m_KB;
		Common.WeakReference<Model> m_Model;
		/// <summary>
		/// Cached result of GetIsCurrentVersion; once it is false, the store is not queried again
		/// for this instance.
		/// </summary>
		bool m_WasCurrentVersion = true;
		/// <summary>
		/// Null until first use; LoadCategories fills it from the version's categories XML.
		/// </summary>
		List<Entity> m_Categories;
		/// <summary>
		/// Header, version row and model-entity row; each is loaded or created on first use when
		/// left null.
		/// </summary>
		IUdmEntity m_Entity;
		IEntityVersion m_EntityVersion;
		IModelEntityVersion m_ModelEntityVersion;

		/// <summary>
		/// Set only by the type-based constructor; otherwise UdmType looks the type up from the
		/// header.
		/// </summary>
		readonly IEntityType m_Type;
		/// <summary>
		/// Compound entity, found lazily by Compound and used by Save to record the composition.
		/// </summary>
		Entity m_Parent = null;

		/// <summary>
		/// Binary data and XML properties have separate states because each is unpacked on the
		/// first use of its own kind.
		/// </summary>
		DeserializationStatus m_DeserializedData = DeserializationStatus.NotDeserialized;
		DeserializationStatus m_DeserializedProperties = DeserializationStatus.NotDeserialized;

		/// <summary>
		/// The values combine as flags: InternalSetModeModified ORs each change into
		/// m_Modifications.
		/// </summary>
		[Flags]
		public enum Modification
		{
			None = 0,
			Data = 1,
			Property = 2,
			Category = 4,
			Unknown = 8,
			/// <summary>
			/// Any, value 15, covers only the four lowest kinds; InternalSetModeModified refuses
			/// both Any and None as arguments.
			/// </summary>
			Any = Data | Property | Category | Unknown,
			Specification = 16,
			Name = 32,
			// Names the code also uses for the kinds above.
			Properties = Property,
			Categories = Category,
		// Names the callers also use (values of their own).
		Added = 1 << 6,
		Deserialization = 1 << 7,
		DirectOp = 1 << 8,
		MainPartModified = 1 << 9,
		ModeModified = 1 << 10,
		Modified = 1 << 11,
		Related = 1 << 12,
		Resource = 1 << 13,
		SubTypeChanged = 1 << 14,
		Update = 1 << 15,
		Updated = 1 << 16,
		Events = 1 << 17,
	}

		/// <summary>
		/// Raised by InternalSetModeModified after the flag is added and before Mode moves from
		/// Unchanged to Modified.
		/// </summary>
		public event EventHandler<EntityEventArgs> AfterModified;
		/// <summary>
		/// AfterSave is raised only when Save succeeds; BeforeSave is raised before anything is
		/// written.
		/// </summary>
		public event EventHandler<EntityEventArgs> AfterSave;
		public event EventHandler<EntityEventArgs> BeforeSave;

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
		{
			// Records a Property change, with the change arguments as data; while m_PreserveMode
			// is locked during deserialization, nothing is recorded.
			SetModeModified(Modification.Property, args);

			// The Name getter caches only when Id is not 0, so only stored entities need their
			// cached name refreshed here.
			if (Id != 0 && args.Name == NAME_PROP)
				ScopedValuesCache.SetValue(m_Lock, NAME_PROP, args.Value);

			base.OnPropertyValueChanged(args);
		}

		/// <summary>
		/// The getter always returns a list because it loads categories on first use; setting null,
		/// as Reload does, forces a reload on the next read.
		/// </summary>
		private List<Entity> InternalCategories
		{
			get
			{
				LoadCategories();
				return m_Categories;
			}
			set
			{
				m_Categories = value;
			}
		}

		private void OnAfterModified(EntityEventArgs args)
		{
			if (AfterModified != null)
				AfterModified(this, args);
		}

		/// <summary>
		/// Creates an entity and adds to the specified KB.
		/// </summary>
		/// <param name="kb">KB where the entity is to be added.</param>
		/// <param name="typeId">Type of the entity.</param>
		public Entity(UdmKnowledgeBase kb, Guid typeId)
			: this(kb, kb.ModelNone, typeId)
		{
		}

		/// <summary>
		/// Internal constructor by KB and specific types
		/// </summary>
		internal Entity(UdmKnowledgeBase kb, Model modelNone, Guid typeId)
		{
			// Id 0 marks an entity not yet stored; SaveVersion replaces it with the header's Id.
			m_Key = new EntityKey(typeId, 0);

			m_Mode = Mode.New;
			// A null modelNone leaves Model null until another constructor or the Model setter
			// sets it.
			if (modelNone != null)
				m_Model = new Common.WeakReference<Model>(modelNone);
			m_KB = new Common.WeakReference<UdmKnowledgeBase>(kb);

			// The header is created for the KB-local type id, while m_Key keeps the global type
			// Guid.
			int typeLocalId = kb.GetTypeLocalId(typeId);
			EntityTypeKey key = new EntityTypeKey(kb.Location, typeLocalId);
			m_Entity = Architecture.Common.Factories.Factories.UdmEntityFactory.CreateUdmEntity(key);

			// Goes through the Guid setter; the header's GUID string is written only later, by
			// SetUdmEntityGuid during a save.
			Guid = Guid.NewGuid();
		}

		/// <summary>
		/// Creates an entity and adds to the specified model.
		/// </summary>
		/// <param name="owner">Model where the entity is to be added.</param>
		/// <param name="typeId">Type of the entity.</param>
		public Entity(Model owner, Guid typeId)
			: this(owner, owner.KB.ModelNone, typeId)
		{
		}

		/// <summary>
		/// Internal constructor by MODEL and specific types
		/// </summary>
		internal Entity(Model owner, Model modelNone, Guid typeId)
			: this(owner.KB, modelNone, typeId)
		{
			// Runs after the chained constructor and replaces its modelNone reference with the
			// owner.
			m_Model = new Common.WeakReference<Model>(owner);
			m_KB = new Common.WeakReference<UdmKnowledgeBase>(owner.KB);
		}

		/// <summary>
		/// Internal constructor used by static Load methods.
		/// </summary>
		/// <param name="type">The type of the entity. Used to Model.CreateEntity.</param>
		internal Entity(Model owner, IEntityType type)
		{
			// Shares the owner's KB reference object instead of creating a new one.
			m_Model = new Common.WeakReference<Model>(owner);
			m_KB = owner.m_KB;

			m_Type = type;
			// The key's type Guid comes from the GUID of the entity that KB.Types returns for this
			// type, with Id 0 as for any new entity.
			m_Entity = KB.Types.GetEntity(type.Id);
			m_Key = new EntityKey(new Guid(m_Entity.GUID), 0);
			m_Mode = Mode.New;
		}


		/// <summary>
		/// Internal constructor used by CreateModelEntity methods.
		/// </summary>
		internal Entity(Model model, IUdmEntity entity)
		{
			m_Entity = entity;
			m_Model = new Common.WeakReference<Model>(model);
			m_KB = model.m_KB;
			// Wraps a header that is already stored, so the entity starts Unchanged; the key
			// converts the header's local type id to the global Guid.
			m_Key = new EntityKey(this.Model.KB.GetTypeGlobalId(entity.TypeKey.Id), entity.Id);
			m_Mode = Mode.Unchanged;
		}

		/// <summary>
		/// Internal constructors used by CreateModelEntity methods.
		/// </summary>
		internal Entity(Model model, IModelEntityVersion modelEntityVersion)
		{
			// With the model-entity row kept, Name, Description, parent, user and timestamp can be
			// read from it before any deserialization.
			m_ModelEntityVersion = modelEntityVersion;
			UdmEntity = modelEntityVersion.UdmEntity;
			m_Key = new EntityKey(model.KB.GetTypeGlobalId(UdmEntity.TypeKey.Id), UdmEntity.Id);
			m_DeserializedData = DeserializationStatus.NotDeserialized;
			m_Model = new Common.WeakReference<Model>(model);
			m_KB = model.m_KB;
			m_Mode = Mode.Unchanged;
		}

		internal Entity(Model owner, IEntityVersion entityVersion)
		{
			m_Model = new Common.WeakReference<Model>(owner);
			m_KB = owner.m_KB;
			UdmEntity = entityVersion.UdmEntity;
			// Setting UdmVersion pins this version, so EntityVersion and EntityVersionKey use it
			// instead of resolving one.
			UdmVersion = entityVersion;
			m_Key = new EntityKey(this.Model.KB.GetTypeGlobalId(UdmEntity.Key.TypeId), UdmEntity.Id);
			m_Mode = Mode.Unchanged;
		}

		internal IUdmEntity UdmEntity
		{
			get { return m_Entity; }
			set { m_Entity = value; }
		}

		internal IEntityVersion UdmVersion
		{
			get { return m_EntityVersion; }
			set { m_EntityVersion = value; }
		}

		/// <summary>
		/// Null when there is neither an explicit type nor a header.
		/// </summary>
		internal IEntityType UdmType
		{
			get
			{
				if (m_Type != null)
					return m_Type;
				if (UdmEntity != null)
					return KB.Types.GetUdmType(UdmEntity);

				return null;
			}
		}

		protected internal UdmKnowledgeBase KB
		{
			// Null when no KB reference was set.
			get { return m_KB == null ? null : m_KB.Target; }
		}

		internal int SpecificVersion
		{
			get { return m_SpecificVersion; }
			set { m_SpecificVersion = value; }
		}

		internal IModelEntityVersion UdmModelVersion
		{
			get { return m_ModelEntityVersion; }
			set { m_ModelEntityVersion = value; }
		}

		/// <summary>
		/// Load a general entity. Allows to load any entity as regular, no difference between Entities and LOs.
		/// If the entity is a LO (with EntityVersion) and the passed key points to a Version number, it will always load the passed version.
		/// </summary>
		public static void Load(Entity entity, EntityKey key)
		{
			// Replaces only the key and the header; a cached version or model row is kept.
			// Resetting the data status makes the next data access deserialize again.
			entity.Key = key;
			entity.UdmEntity = UdmEntityLoader.Get(EntityKey.ToUdmKey(entity.Model, key));
			entity.m_DeserializedData = DeserializationStatus.NotDeserialized;
		}

		/// <summary>
		/// Gets or sets a value indicating whether is dirty (irreversibly modified).
		/// </summary>
		public bool Dirty
		{
			// New counts as dirty, just like Modified.
			get { return !(Mode == Mode.Unchanged); }
			set
			{
				// Setting true records an Unknown modification; setting false only turns Modified
				// back into Unchanged, so a New entity stays New.
				if (value)
					SetModeModified(Modification.Unknown, null);
				else if (Mode == Mode.Modified)
					Mode = Mode.Unchanged;
			}
		}

		/// <summary>
		/// Entity key
		/// </summary>
		public EntityKey Key
		{
			get { return m_Key; }
			internal set { m_Key = value; }
		}

		/// <summary>
		/// Get the model to which this object belongs.
		/// </summary>
		public Model Model
		{
			get { return m_Model == null ? null : m_Model.Target; }
			internal set
			{
				// The KB reference follows the new model's KB.
				m_Model = new Common.WeakReference<Model>(value);
				m_KB = value.m_KB;
			}
		}

		/// <summary>
		/// Entity Id
		/// </summary>
		public int Id
		{
			get { return m_Key.Id; }
			protected internal set { m_Key.Id = value; }
		}

		protected StackedFlag PreserveMode { get { return m_PreserveMode; } }

		/// <summary>
		/// Raw access, without the Mode setter's side effect of clearing m_Modifications.
		/// </summary>
		internal Mode InternalMode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		/// <summary>
		/// Get the state of the entity.
		/// </summary>
		public virtual Mode Mode
		{
			get { return InternalMode; }
			set
			{
				InternalMode = value;
				// Reaching Unchanged clears the recorded modifications, so Modifications reports
				// only the changes made since then.
				if (value == Mode.Unchanged)
					m_Modifications = Modification.None;
			}
		}

		/// <summary>
		/// Gets the modifications that have ocurred on this object.
		/// </summary>
		public Modification Modifications
		{
			get { return m_Modifications; }
		}

		/// <summary>
		/// Created on the first error; property names compare without regard to case.
		/// </summary>
		private HashSet<string> m_PropertiesInError;

		/// <summary>
		/// Marks or clears a property as holding an invalid value (as the name after a failed
		/// validation).
		/// </summary>
		protected void SetPropertyError(string propName, bool inError)
		{
			if (inError)
				(m_PropertiesInError ?? (m_PropertiesInError = new HashSet<string>(StringComparer.OrdinalIgnoreCase))).Add(propName);
			else if (m_PropertiesInError != null)
				m_PropertiesInError.Remove(propName);
		}

		/// <summary>
		/// True while the last validation of the property failed.
		/// </summary>
		public bool IsPropertyInError(string propName)
		{
			return m_PropertiesInError != null && m_PropertiesInError.Contains(propName);
		}

		/// <summary>
		/// Puts back the mode and modifications an <see cref="EntityMemento"/> saved.
		/// </summary>
		internal void RestoreState(Mode mode, Modification modifications)
		{
			// Writes the fields directly, so the Mode setter does not clear the modifications
			// being restored.
			m_Mode = mode;
			m_Modifications = modifications;
		}

		/// <summary>
		/// Marks the entity's data modified.
		/// </summary>
		protected void SetModeModified()
		{
			SetModeModified(Modification.Data);
		}

		protected void SetModeModified(Modification modification)
		{
			SetModeModified(modification, null);
		}

		protected void SetModeModified(Modification modification, object data)
		{
			// Checked first, so that nothing happens while deserialization holds the lock, not
			// even AfterModified.
			if (m_PreserveMode.Locked)
				return;

			InternalSetModeModified(modification, data);
		}

		protected virtual void InternalSetModeModified(Modification modification, object data)
		{
			// Any and None name no single kind of change, so they are refused.
			if (modification == Modification.Any || modification == Modification.None)
				throw new ArgumentOutOfRangeException("modification");

			// Flags accumulate: a Data change followed by a Property change leaves Data |
			// Property, value 3.
			m_Modifications |= modification;
			OnAfterModified(new EntityEventArgs(this));

			// A New entity stays New; only Unchanged moves to Modified.
			if (Mode == Mode.Unchanged)
				Mode = Mode.Modified;
		}

		/// <summary>
		/// Returns true when a model-entity row for this header in the current model is cached or
		/// can be loaded. It loads one only when no specific version was asked for and the header
		/// is stored. With a specific version set, the result depends on a row already cached, for
		/// example by the IModelEntityVersion constructor or by LoadFrom.
		/// </summary>
		private bool LoadAssociatedModelEntity()
		{
			// An unset model, or one with Id 0, has no model-entity rows.
			if (this.Model == null || this.Model.Id == 0)
				return false;

			if (m_SpecificVersion == 0 && m_ModelEntityVersion == null && m_Entity.Key.Id != 0)
				m_ModelEntityVersion = ModelEntityVersionLoader.Get(new ModelEntityVersionKey(new UdmModelKey(this.Model.KB.Location, this.Model.Id), m_Entity.Key));

			return m_ModelEntityVersion != null;
		}

		protected int CurrentStoredVersion
		{
			get { return GetCurrentStoredVersion(); }
		}

		/// <summary>
		/// Queries the loader each time, instead of using m_ModelEntityVersion, and returns the
		/// version id the model points to, or 0 when the model has no row for this header.
		/// </summary>
		internal virtual int GetCurrentStoredVersion()
		{
			IModelEntityVersion modEntityVersion = ModelEntityVersionLoader.Get(new ModelEntityVersionKey(this.Model.UdmKey, m_Entity.Key));

			if (modEntityVersion == null)
				return 0;
			else
				return modEntityVersion.EntityVersionId;
		}

		internal EntityVersionKey EntityVersionKey
		{
			get
			{
				// Uses a pinned version first, then the model's row, and only then EntityVersion,
				// which may load or create a version.
				if (UdmVersion != null)
					return UdmVersion.Key;
				else if (LoadAssociatedModelEntity())
					return new EntityVersionKey(UdmEntity.Key, UdmModelVersion.EntityVersionId);
				else
					return EntityVersion.Key;
			}
		}

		/// <summary>
		/// Gets the EntityVersion of the entity
		/// </summary>
		internal IEntityVersion EntityVersion
		{
			get
			{
				// Resolved once and cached. A new entity gets a fresh version. Otherwise the order
				// is: the requested SpecificVersion, then the version the model's row points to,
				// then the header's last stored version, then a freshly created one.
				if (m_EntityVersion == null)
				{
					if (Mode == Mode.New)
						m_EntityVersion = EntityVersionFactory.CreateEntityVersion(m_Entity);
					else
					{
						// Look for a requested specific version
						if (m_SpecificVersion != 0)
							m_EntityVersion = EntityVersionLoader.Get(new EntityVersionKey(m_Entity.Key, m_SpecificVersion));

						if (m_EntityVersion == null)
						{
							if (LoadAssociatedModelEntity())
								m_EntityVersion = EntityVersionLoader.Get(new EntityVersionKey(m_Entity.Key, m_ModelEntityVersion.EntityVersionId));

							// LastOrDefault takes the last version the loader returns for the
							// header.
							if (m_EntityVersion == null)
								m_EntityVersion = EntityVersionLoader.GetByUdmEntity(m_Entity.Key).LastOrDefault() ?? EntityVersionFactory.CreateEntityVersion(m_Entity);
						}
					}

					// Data already unpacked may not belong to the newly resolved version, so data
					// deserialization is marked pending again; for this reason
					// EnsureDeserialization reads EntityVersion before setting its own status.
					m_DeserializedData = DeserializationStatus.NotDeserialized;
				}
				return m_EntityVersion;
			}
		}

		/// <summary>
		/// Entity VersionId
		/// </summary>
		public int VersionId
		{
			get
			{
				// Order: the explicit version, then the model's row, then the resolved
				// EntityVersion. For example, with SpecificVersion 0 and a model row pointing at
				// version 3, the result is 3.
				if (m_SpecificVersion > 0)
					return m_SpecificVersion;
				if (LoadAssociatedModelEntity())
					return m_ModelEntityVersion.EntityVersionId;

				return EntityVersion.Id;
			}
		}

		/// <summary>
		/// Entity TypeId
		/// </summary>
		internal int TypeId
		{
			// KB-local type id from the header, unlike Type, which gives the global Guid from
			// m_Key.
			get { return m_Entity.TypeKey.Id; }
			set { m_Entity.TypeKey.Id = value; }
		}

		#region Properties

		/// <summary>
		/// A letter followed by letters, digits or underscores: Customer_1 matches, while 1Customer
		/// and my-name do not.
		/// </summary>
		private static readonly Regex s_RegexValidateName = new Regex("^[a-zA-Z][a-zA-Z0-9_]*$", RegexOptions.IgnoreCase);

		/// <summary>
		/// Gets or sets the GUID of the entity.
		/// If you set the guid to Guid.Empty, the object will always have a new entry in the DB.
		/// </summary>
        [KmwElement(Name = KMWGuid, Type = KmwElementType.Attribute)]
		public virtual Guid Guid
		{
			get
			{
				// Read from the header's GUID string on first use; a header without a GUID leaves
				// Guid.Empty.
				if (m_Guid == Guid.Empty)
				{
					if (m_Entity.GUID != null)
						m_Guid = new Guid(m_Entity.GUID);
				}

				return m_Guid;
			}
			set
			{
				m_Guid = value;
				// Clearing the header's GUID as well keeps the getter from bringing the old value
				// back from the header.
				if (value == Guid.Empty)
					m_Entity.GUID = null;
			}
		}

		protected EntityKey EntityParentKey
		{
			get
			{
				Guid guidParent = EntityParentType;
				int idParent = EntityParentId;

				// Both parts must be set; a type without an id, or an id without a type, yields
				// null.
				if (guidParent != Guid.Empty && idParent != 0)
					return new EntityKey(guidParent, idParent);
				else
					return null;
			}
		}

		protected internal Guid EntityParentType
		{
			get
			{
				// Until properties are deserialized, the model's row supplies the parent without
				// parsing the properties XML; a local type id of 0 there means no parent type.
				if (m_DeserializedProperties != DeserializationStatus.Deserialized && LoadAssociatedModelEntity())
				{
					return (m_ModelEntityVersion.ModelParentEntityTypeId == 0) ? Guid.Empty : this.Model.KB.GetTypeGlobalId(m_ModelEntityVersion.ModelParentEntityTypeId);
				}
				else
					return GetPropertyValue<Guid>(PropertyParentType);
			}
			set
			{
				SetPropertyValue(PropertyParentType, value);

				// For a new entity that has a model row, the row is kept in step with the
				// property.
				if (Mode == Mode.New && LoadAssociatedModelEntity())
					m_ModelEntityVersion.ModelParentEntityTypeId = this.Model.KB.GetTypeLocalId(value);
			}
		}

		protected internal int EntityParentId
		{
			get
			{
				// Same shortcut as EntityParentType: the model's row is read while the properties
				// are not yet deserialized.
				if (m_DeserializedProperties != DeserializationStatus.Deserialized && LoadAssociatedModelEntity())
					return m_ModelEntityVersion.ModelParentEntityId;
				else
					return GetPropertyValue<int>(PropertyParentId);
			}
			set { SetPropertyValue(PropertyParentId, value); }
		}

		internal int GetEntityParentTypeId()
		{
			// Entity parent get its TypeId using KB.Types.GetGlobalId(ModelId,GUID) to support Models from NoType
			if (EntityParentType == Guid.Empty)
				return 0;
			else
				return this.Model.KB.GetTypeLocalId(EntityParentType);
		}

        [KmwElement(Name = KMWName, Type = KmwElementType.Attribute)]
		public virtual string Name
		{
			get
			{
				// Before properties are deserialized, the name comes from the model's row, or from
				// the pinned version when SpecificVersion is set, so no XML is parsed.
				if (m_DeserializedProperties != DeserializationStatus.Deserialized && LoadAssociatedModelEntity())
					return m_ModelEntityVersion.Name;
				else if (m_DeserializedProperties != DeserializationStatus.Deserialized && SpecificVersion != 0)
					return EntityVersion.Name;

				string name;
				// Only stored entities use the cache, which OnPropertyValueChanged keeps current;
				// for a new entity each read goes to the property bag.
				if (Id == 0 || !ScopedValuesCache.TryGetValue(m_Lock, NAME_PROP, out name))
				{
					name = GetPropertyValue<string>(NAME_PROP);
					if (Id != 0)
						ScopedValuesCache.SetValue(m_Lock, NAME_PROP, name);
				}
				return name;
			}
			set { SetPropertyValue(NAME_PROP, value); }
		}

        [KmwElement(Name = KMWType, Type = KmwElementType.Attribute)]
		public Guid Type
		{
			get { return m_Key.Type; }
		}

        [KmwElement(Name = KMWDescription, Type = KmwElementType.Attribute)]
		public virtual string Description
		{
			get
			{
				if (m_DeserializedProperties != DeserializationStatus.Deserialized && LoadAssociatedModelEntity())
					return m_ModelEntityVersion.Description;
				else if (m_DeserializedProperties != DeserializationStatus.Deserialized && SpecificVersion != 0)
					return EntityVersion.Description;

				string desc = GetPropertyValue<string>("Description");
				// A null description is returned as an empty string.
				return (desc == null) ? string.Empty : desc;
			}
			set { SetPropertyValue("Description", value); }
		}

		public DateTime Timestamp
		{
			get
			{
				// An unsaved entity reports the KB's current time from UdmTimestamp.Now.
				if (Id == 0)
					return Framework.Helpers.UdmTimestamp.Now(KB);

				// A stored entity takes the model row's timestamp over the version's.
				if (LoadAssociatedModelEntity())
					return m_ModelEntityVersion.Timestamp;

				return EntityVersion.Timestamp;
			}
		}

		public int TypeVersionId
		{
			get { return EntityVersion.TypeVersionId; }
			set { EntityVersion.TypeVersionId = value; }
		}

	/// <summary>
	/// Set by the UserId setter. SaveVersion then keeps the explicit user instead of the KB's user,
	/// and clears the flag, so it lasts for one save.
	/// </summary>
	internal bool UseSettedUser { get; private set; }

		public int UserId
		{
			get
			{
				// A non-zero user on the model's row wins; otherwise the version's user is
				// returned.
				if (LoadAssociatedModelEntity() && m_ModelEntityVersion.ModelUserId != 0)
					return m_ModelEntityVersion.ModelUserId;

				return EntityVersion.UserId;
			}
			protected set
			{
				UseSettedUser = true;
				EntityVersion.UserId = value;
			}
		}

		/// <summary>
		/// Drops an explicit user, so the next SaveVersion uses the KB's user.
		/// </summary>
		protected void ResetAssignedUser()
		{
			UseSettedUser = false;
		}

		public Entity User
		{
			get
			{
				// UserId 0 means no user; this gives null here and an empty UserName.
				if (UserId == 0)
					return null;
				return KB.Users.Get(UserId);
			}
		}

        [KmwElement(Name = KMWUser, Type = KmwElementType.Attribute)]
		public string UserName
		{
			get
			{
				if (User == null)
					return string.Empty;
				return User.Name;
			}
		}

		public string Comment
		{
			get { return EntityVersion.Comment; }
		}

        protected bool IsReady
        {
            // True once data deserialization has started, not only once it has finished.
            get { return m_DeserializedData != DeserializationStatus.NotDeserialized; }
        }

		/// <summary>
		/// This method is called when the public data (not properties) start to be used.
		/// </summary>
		protected void EnsureDeserialization()
		{
			// Fast path without the lock; the check is repeated under m_Lock.
			if (m_DeserializedData == DeserializationStatus.Deserialized)
				return;

			lock (m_Lock)
			{
				// Deserializing here means a nested call on the thread that holds the lock, since
				// Monitor locks are reentrant; it returns instead of recursing.
				if (m_DeserializedData != DeserializationStatus.NotDeserialized)
					return;

				// Locked so that values set by InitializeData or DeserializeData do not mark the
				// entity modified.
				m_PreserveMode.Lock();
				try
				{
					// Read before the status is set, because resolving EntityVersion for the first
					// time resets m_DeserializedData to NotDeserialized.
					IEntityVersion entityVersion = EntityVersion;
					// In the first place, set status to preserve CPU time.
					m_DeserializedData = DeserializationStatus.Deserializing;

					if (Mode == Mode.New)
					{
						// A new entity has no stored data; InitializeData sets its starting values
						// instead.
						InitializeData();
					}
					else
					{
						// FromStore checks the header and decompresses; a null or empty result
						// skips DeserializeData.
						byte[] rawData = FromStore(entityVersion.Data);

						if (rawData != null && rawData.Length > 0)
							DeserializeData(rawData);

						// The raw bytes are not kept on the version; SaveVersion rebuilds Data
						// from SerializeData.
						entityVersion.Data = BinaryStream.FromCapacity(0);
					}
				}
				catch (Exception ex)
				{
					// The message names the type, or the type Guid when no type is known, with the
					// Id and Name; the exception is logged and thrown with the original as its
					// inner exception.
					UdmException rex = new UdmException(string.Format(Jalnora.Udm.Framework.Resources.Messages.UnabletoDeserializeData, UdmType != null ? UdmType.Name : Type.ToString(), Id, Name), ex);
					ExceptionManager.LogException(rex);
					throw rex;
				}
				finally
				{
					m_DeserializedData = DeserializationStatus.Deserialized;
					m_PreserveMode.Unlock();
				}
			}
		}

		/// <summary>
		/// Initializes the data when a non versioned entity is created.
		/// </summary>
		protected virtual void InitializeData()
		{
		}

		/// <summary>
		/// Will be called to deserialize the binary data.
		/// Called only once when any data-related property is accessed.
		/// </summary>
		protected virtual void DeserializeData(byte[] data)
		{
		}

		/// <summary>
		/// Will be called to deserialize Entity Properties from EntityVersion
		/// Overriden by LOs to use the XmlSerializer instead of standard code.
		/// </summary>
		virtual protected void DeserializeProperties()
		{
			DeserializeFromXml(EntityVersion.Properties);
			// Clearing the dirty flags after loading keeps stored values from being reported as
			// pending changes.
			ClearDirtyProperties();
		}

		#endregion Properties

		/// <summary>
		/// Writes only when the entity is not Unchanged or the preferences force a save; the
		/// composition link and the resolver cache invalidation happen in either case.
		/// </summary>
		internal virtual void Save(SavePreferences preferences)
		{
			if (Mode != Mode.Unchanged || preferences.ForceSave)
			{
				// Raised before anything is written and outside the try, so a throwing handler
				// does not reach the failed-save hook.
				OnBeforeSaveEntity(new EntityEventArgs(this, preferences));
				try
				{
					KB.BeforeSaveEntity(this);

					// SaveVersion runs first and sets the header Id and the version before the
					// model-level saves.
					SaveVersion(preferences);
					this.Model.SaveEntity(this, preferences);

					// When asked, each ancestor model saves the entity too.
					if (preferences.UpdateParentModels)
					{
						foreach (var parentModel in this.Model.GetAncestorsModels())
							parentModel.SaveEntity(this, preferences);
					}
				}
				catch
				{
					// Subclasses get OnAfterSaveEntityFailed; the exception is rethrown unchanged
					// and AfterSave is not raised.
					OnAfterSaveEntityFailed(new EntityEventArgs(this, preferences));
					throw;
				}
				OnAfterSaveEntity(new EntityEventArgs(this, preferences));
			}
			// A composition is recorded only for a stored entity with a parent, and only when the
			// entity is New, or when a new version was requested and the parent's model wants one.
			if (m_Parent != null && Id > 0 && VersionId > 0 && (Mode == Mode.New || (m_Parent.Model.ShouldCreateNewVersion(this) && preferences.CreateNewVersion)))
				SaveInComposition(this, m_Parent);

			// Runs even when nothing was written.
			ResolversCache.Instance.InvalidateCache();
		}

		internal void SaveCrossReferences()
		{
			this.Model.SaveCrossReferences(this);
		}

		/// <summary>
		/// Validate the object name using the default property name regular expression.
		/// </summary>
		public static bool ValidateStandardName(string name)
		{
			// Does not throw itself: the exception goes to ExceptionManager.HandleException and
			// false is returned.
			if (MatchesNameRegEx(name))
				return true;

			Exception ex = new EntityInvalidNameException(Resources.Messages.MMInvalidCharacters);
			ExceptionManager.HandleException(ex);
			return false;
		}

		public static bool MatchesNameRegEx (string name)
		{
			return s_RegexValidateName.IsMatch(name);
		}

		/// <summary>
		/// Validates the object name.
		/// If the validation fails , an exception will be raised!
		/// </summary>
		public void ValidateName()
		{
			// Checks run in order: empty, longer than MaxNameLength, invalid characters, then
			// uniqueness. The first failure throws and marks Name as in error; passing, or
			// skipping validation, clears the mark.
			if (ShouldValidateName())
			{
				string name = Name;
				try
				{
					if (string.IsNullOrEmpty(name))
						throw new EntityInvalidNameException(Resources.Messages.MMEmptyName, EntityInvalidNameException.Reason.Empty);

					if (name.Length > MaxNameLength)
						throw new EntityInvalidNameException(Resources.Messages.MMNameTooLong, EntityInvalidNameException.Reason.MaxLength);

					if (!ValidateNameString(name))
						throw new EntityInvalidNameException(Resources.Messages.MMInvalidCharacters, EntityInvalidNameException.Reason.InvalidChars);

					Entity conflictingEntity;
					// The base ValidateUniqueName always reports the name as unique, so this
					// branch is reached only through an override.
					if (!ValidateUniqueName(name, out conflictingEntity))
					{
						string reasonMessage;
						// The message depends on whether the conflicting entity has the same type
						// and whether the names are equal ignoring case; unequal names get a
						// message that includes SignificantNameLength.
						if (conflictingEntity.Type == Type)
						{
							if (string.Compare(conflictingEntity.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0)
							{
								reasonMessage = Jalnora.Udm.Framework.Resources.Messages.FormatNameAlreadyExistsSameType (GetFullName ());
							}
							else
							{
								reasonMessage = Jalnora.Udm.Framework.Resources.Messages.FormatNameConflictSameType(GetFullName(), conflictingEntity.Name, SignificantNameLength);
							}
						}
						else
						{
							if (string.Compare(conflictingEntity.Name, name, StringComparison.InvariantCultureIgnoreCase) == 0)
							{
								reasonMessage =  Jalnora.Udm.Framework.Resources.Messages.FormatNameAlreadyExistsDifferentType(name, conflictingEntity.GetFullName());
							}
							else
							{
								reasonMessage = Jalnora.Udm.Framework.Resources.Messages.FormatNameConflictDifferentType(name, conflictingEntity.GetFullName(), SignificantNameLength);
							}
						}
						throw new EntityInvalidNameException(reasonMessage, EntityInvalidNameException.Reason.Duplicated);
					}
					
				}
				catch (EntityInvalidNameException)
				{
					SetPropertyError(NAME_PROP, true);
					throw;
				}
				catch (Exception ex)
				{
					// Unexpected failures, such as one from an overridden check, are also logged
					// besides marking the error.
					SetPropertyError(NAME_PROP, true);
					ExceptionManager.LogException(ex);
					throw;
				}
			}
			SetPropertyError(NAME_PROP, false);
		}

		protected virtual bool ShouldValidateName()
		{
			// Names of unchanged stored entities, and of types without a namespace, are not
			// validated.
			return (Mode == Mode.New || IsNamePossiblyModified()) && !string.IsNullOrEmpty(UdmType.Namespace);
		}

		/// <summary>
		/// Hook called from ValidateName to validate the entity name using 
		/// app model that this entity belongs to.
		/// Default implementation uses the default regular expression.
		/// </summary>
		protected virtual bool ValidateNameString(string name)
		{
			// An override that returns null from RegexValidateName accepts any characters.
			return RegexValidateName == null || RegexValidateName.IsMatch(name);
		}

        /// <summary>
        /// Returns the significant part of the name of this entity.
        /// </summary>
        /// <returns>The significant part of the name</returns>
        public string GetSignificantName()
        {
            return GetSignificantName(this);
        }

		/// <summary>
		/// Returns the significant part of the name of this entity.
		/// </summary>
		/// <returns>The significant part of the name</returns>
		public static string GetSignificantName(Entity entity)
		{
			return GetSignificantName(entity.SignificantNameLength, entity.Name);
		}

		public static string GetSignificantName(int significantLength, string name)
		{
			// Cuts the name to significantLength characters: with 3, Customer gives Cus. Null,
			// empty and shorter names are returned unchanged.
			if (!string.IsNullOrEmpty(name) && name.Length > significantLength)
				return name.Substring(0, significantLength);
			else
				return name;
		}

		public virtual int SignificantNameLength
		{
			// Equal to MaxNameLength, so by default a valid name is its own significant name.
			get { return Entity.MaxNameLength; }
		}

		/// <summary>
		/// Checks against the namespace of this entity's type with the given length; the
		/// conflicting entity is discarded.
		/// </summary>
		public bool IsValidPartialName(string name, int significantLength)
		{
			Entity conflict;
			return ValidateUniqueName(name, UdmType.Namespace, significantLength, out conflict);
		}

		protected bool ValidateUniqueName(string name, out Entity conflictingEntity)
		{
			return ValidateUniqueName(name, this.UdmType.Namespace, SignificantNameLength, out conflictingEntity);
		}

		/// <summary>
		/// Validates the entity name in the containing namespace.
		/// </summary>
		/// <param name="name">The name</param>
		/// <param name="namespace">The namespace</param>
		protected virtual bool ValidateUniqueName(string name, string @namespace, int significantLength, out Entity conflictingEntity)
		{
			// This is only necessary for entities with a namespace.
			conflictingEntity = null;
			// Always reports the name as unique, with no conflicting entity.
			return true;
		}

		protected virtual Regex RegexValidateName { get { return s_RegexValidateName; } }

		public static Regex GetValidateNameRegEx()
		{
			return s_RegexValidateName;
		}

		private bool IsNamePossiblyModified()
		{
			// Without a descriptor, or without a previous value, the name counts as changed;
			// otherwise it is compared with the string form of the previous value.
			var schema = GetPropertyDescriptor(NAME_PROP);
			if (schema == null)
				return true;

			return schema.PreviousValue == null || Name != schema.PreviousValue.ToString();
		}

		#region Save

		private static void SaveInComposition(Entity entity, Entity parent)
		{
			// Links this entity's version, as a component, to the parent's version.
			IEntityVersionComposition composition = EntityVersionCompositionFactory.CreateEntityVersionComposition(entity.EntityVersion, parent.EntityVersion);
			composition.Save();
		}

		protected void SaveInComposition(Entity component)
		{
			SaveInComposition(component, this);
		}

		protected virtual void OnBeforeSaveEntity(EntityEventArgs args)
		{
			if (BeforeSave != null)
				BeforeSave(this, args);
		}

		/// <summary>
		/// Saves the entity's data to the data store without labeling this save as a new version.
		/// </summary>
		public virtual void SaveHeader()
		{
			SaveHeader(new SavePreferences());
		}

		/// <summary>
		/// Saves the entity's data to the data store without labeling this save as a new version.
		/// </summary>
		/// <param name="preferences">Additional parameters needed for internal purposes</param>
		public virtual void SaveHeader(SavePreferences preferences)
		{
			// Checked in debug builds only; release builds go on regardless.
			System.Diagnostics.Debug.Assert(preferences.AllowUpdateHeader, "Save preferences not configured");

			KB.BeforeSaveEntity(this);

			// Writes the header and version as Save does, but the model saves only the header row,
			// and no save events are raised.
			SaveVersion(preferences);
			this.Model.SaveEntityHeader(this);

			if (preferences.UpdateParentModels)
			{
				foreach (var parentModel in this.Model.GetAncestorsModels())
					parentModel.SaveEntityHeader(this);
			}

			// Sets the field directly, so m_Modifications is not cleared as it would be by the
			// Mode setter.
			m_Mode = Mode.Unchanged;
		}

		/// <summary>
		/// Saves the entity's data to the data store.
		/// </summary>
		private void SaveVersion(SavePreferences preferences)
		{
			// A requested new version is kept only when this model, or the parent's model, says
			// the entity needs one.
			if (preferences.CreateNewVersion)
				preferences.CreateNewVersion = this.Model.ShouldCreateNewVersion(this) || (m_Parent != null && m_Parent.Model.ShouldCreateNewVersion(this));

			// A forced save of an unchanged entity goes on as if it were modified.
			if (preferences.ForceSave && m_Mode == Mode.Unchanged)
				m_Mode = Mode.Modified;

			// Validation comes before any write, so an invalid name leaves the store as it was.
			ValidateName();

			//=============================================
			// 1. Create or update the Entity Header
			//=============================================
			if (m_Entity.Id == 0)
			{
				// For a header not yet stored, the Guid must be set and must not be used by
				// another entity of this model.
				if (Guid == Guid.Empty)
					throw new UdmException(Jalnora.Udm.Framework.Resources.Messages.FormatEmptyEntityGuid(GetFullName()));

				if (KB.GetEntityByModelGuid(Model, Guid) != null)
					throw new UdmException(Jalnora.Udm.Framework.Resources.Messages.FormatDuplicateModelEntityGuid(GetFullName(), Guid));

				// A header with the same Guid found in the KB is taken over; otherwise the header
				// is saved with the Id from preferences.HeaderId.
				if (!ImpersonateDeletedEntity(preferences))
				{
					m_Entity.Id = preferences.HeaderId;
					SetUdmEntityGuid();
					m_Entity.Save();
				}

				// The key takes the header's Id, and Mode New marks the header as just created,
				// including a header that was taken over.
				m_Key.Id = m_Entity.Id;
				m_Mode = Mode.New;
			}
			else
			{
				// For an existing header, the GUID string is refreshed before checking whether the
				// header needs saving.
				SetUdmEntityGuid();

				// Entity Header is only saved when needed.
				if (m_Entity.Mode != Mode.Unchanged)
				{
					// Another header in the KB with this GUID is an error; finding this same
					// header is not.
					IUdmEntity duplicatedEntity = UdmEntityLoader.GetByKB_EntityGuid(KB.Location, m_Entity.GUID);
					if ((duplicatedEntity != null) && (duplicatedEntity.Key != m_Entity.Key))
						throw new UdmException(Jalnora.Udm.Framework.Resources.Messages.FormatDuplicateModelEntityGuid(GetFullName(), Guid));

					// The stored LastVersionId is copied, so the save keeps the store's value
					// rather than one read earlier.
					IUdmEntity existingEntity = UdmEntityLoader.Get(m_Entity.Key);
					if (existingEntity != null)
						m_Entity.LastVersionId = existingEntity.LastVersionId;

					m_Entity.Save();
				}

				// A header created by an earlier save moves from New to Modified.
				if (m_Mode == Mode.New)
					m_Mode = Mode.Modified;
			}

			//==============================================
			// 2. Save the new entity version
			//==============================================
			EntityVersion.Name = Name ?? "";
			// Name and Description are copied into version columns, which the getters read before
			// properties are deserialized.
			EntityVersion.Description = Description ?? "";

			// Usar el usuario de la KB si hay uno y no se seteo un usuario específico
			if (this.Model.KB.User != null && !UseSettedUser)
				EntityVersion.UserId = this.Model.KB.User.Id;
			
			// An explicit user applies to one save only.
			UseSettedUser = false;

			// Data
			EntityVersion.Data = ToStore(SerializeData()) ?? BinaryStream.FromCapacity(0);

			// Categories
			EntityVersion.Categories = SerializeCategories();

			// Properties (xml data)
			EntityVersion.Properties = base.SerializeToXml();

			// Each save stamps the version with the KB's current time and the comment from the
			// preferences.
			EntityVersion.Timestamp = Framework.Helpers.UdmTimestamp.Now(KB);
			EntityVersion.Comment = preferences.SaveComments;

			if (preferences.CreateNewVersion)
			{
				// The new version records the current version as its parent, and marking it New
				// has Save store it as another version.
				EntityVersion.ParentVersionId = m_EntityVersion.Id;
				m_EntityVersion.Mode = Mode.New;
			}

			EntityVersion.Save();

			// A pinned entity follows the version just saved.
			if (SpecificVersion != 0)
				SpecificVersion = EntityVersion.Id;
		}

		/// <summary>
		/// Set EntityGuid proper on the UdmEntity
		/// </summary>
		internal virtual void SetUdmEntityGuid()
		{
			// The header's GUID is assigned only when it differs.
			string guid = Guid.ToString();
			if (m_Entity.GUID != guid)
				m_Entity.GUID = guid;
		}

		/// <summary>
		/// Horrible hack: follow me, no way back.
		/// </summary>
		private bool ImpersonateDeletedEntity(SavePreferences preferences)
		{
			// Looks for a header in the KB with this Guid; when one is found, this entity takes it
			// over, and the next version write goes over that header's last version.
			IUdmEntity dbEntity = UdmEntityLoader.GetByKB_EntityGuid(KB.Location, Guid.ToString());

			if (dbEntity == null)
				return false;

			Guid entityType = KB.GetTypeGlobalId(dbEntity.TypeKey.Id);
			// The found header must have the same type, and must match preferences.HeaderId when
			// one is given.
			if (entityType != Type)
				throw new UdmException(Jalnora.Udm.Framework.Resources.Messages.FormatDuplicateEntityGuidDifferentType(GetFullName(), Guid, entityType));

			if (preferences.HeaderId != 0 && preferences.HeaderId != dbEntity.Id)
				throw new UdmException(Jalnora.Udm.Framework.Resources.Messages.FormatCannotUseSpecifiedHeaderId(preferences.HeaderId, GetFullName(), Guid, dbEntity.Id));

			UdmEntity = dbEntity;

			// Cached version objects are pointed at the adopted header.
			if (m_EntityVersion != null)
				m_EntityVersion.UdmEntity = UdmEntity;
			if (m_ModelEntityVersion != null)
				m_ModelEntityVersion.UdmEntity = UdmEntity;

			// Seta la version para que se salve encima de esa con los nuevos datos
			EntityVersion.Id = dbEntity.LastVersionId;

			return true;
		}

		protected virtual byte[] SerializeData()
		{
			// No binary data by default; ToStore still wraps the empty array.
			return new byte[0];
		}

		protected virtual void OnAfterSaveEntity(EntityEventArgs args)
		{
			if (AfterSave != null)
				AfterSave(this, args);
		}

		protected virtual void OnAfterSaveEntityFailed(EntityEventArgs args)
		{
		}

		#endregion Save

		/// <summary>
		/// Salva la entidad utilizando las preferencias por defecto del ModelManager.
		/// </summary>
		public virtual void Save()
		{
			EntityManager.Save(this);
		}

		public virtual void Delete()
		{
			EntityManager.Delete(this);
		}

		#region Categories

		/// <summary>
		/// Gets the categories that this object is stored in.
		/// </summary>
		public IEnumerable<Entity> Categories
		{
			// Read-only view; AddCategory and RemoveCategory change the list behind it.
			get { return InternalCategories.AsReadOnly(); }
		}

		protected virtual Entity Create(Entity from)
		{
			// Builds a plain Entity over the same model and header.
			return new Entity(from.Model, from.UdmEntity);
		}

		public Entity Compound
		{
			get
			{
				// Search for the parent model entity
				if (m_Parent == null)
				{
					// Uses the first composition in which this version is a component. The
					// compound comes from its row in this model when one exists, otherwise from
					// the composition's version.
					IEnumerable<IEntityVersionComposition> entityCompositions = EntityVersionCompositionLoader.GetByComponentEntityVersion(EntityVersionKey);

					foreach (IEntityVersionComposition composition in entityCompositions)
					{
						IModelEntityVersion modelEntityVersion = ModelEntityVersionLoader.Get(new ModelEntityVersionKey(this.Model.UdmModel.Key, composition.CompoundEntityVersionKey.UdmEntityKey));
						if (modelEntityVersion != null)
						{
							m_Parent = new Entity(this.Model, modelEntityVersion);
							break;
						}
						else
						{
							m_Parent = new Entity(this.Model, composition.CompoundEntityVersion);
							break;
						}
					}
				}

				return m_Parent;
			}
			set
			{
				// Setting null makes the next read search again.
				m_Parent = value;
			}
		}

		protected virtual bool GetIsCurrentVersion(bool allowNotUnchanged)
		{
			// Checks only stored entities, Unchanged unless allowNotUnchanged is set, and still
			// believed current. For example, CurrentStoredVersion 5 and VersionId 5 give true,
			// while 5 and 4 give false, and that false then sticks for this instance.
			if ((Id != 0) && (allowNotUnchanged || Mode == Mode.Unchanged) && m_WasCurrentVersion)
				return m_WasCurrentVersion = ((CurrentStoredVersion == VersionId));

			return false;
		}

		public bool IsCurrentVersion
		{
			get { return GetIsCurrentVersion(false); }
		}

		private void LoadCategories()
		{
			// The empty list exists before parsing, so DeserializeCategories, which adds through
			// InternalCategories, finds it non-null and does not recurse.
			if (m_Categories == null)
			{
				m_Categories = new List<Entity>();
				DeserializeCategories(EntityVersion.Categories);
			}
		}

		#endregion Categories

		public IEnumerable<EntityReference> GetReferences()
		{
			return GetReferences(0);
		}
		/// <summary>
		/// The references of the given kind (a kind and the names that share its value alike).
		/// </summary>
		public IEnumerable<EntityReference> GetReferences(References.ReferenceType referenceType)
		{
			// Filters all references, of any link type, by kind.
			return GetReferences().Where(reference => reference.ReferenceType == referenceType);
		}
		public IEnumerable<EntityReference> GetReferences(int linkType)
		{
			// An unchanged entity at the current version reads the references stored in the model;
			// otherwise they are computed from in-memory data, categories and external references.
			if (Mode == Mode.Unchanged && this.Model != null && IsCurrentVersion)
				return this.Model.GetReferencesFrom(Key, linkType);
			
			return GetEntityReferences(ReferenceSource.All, linkType);
		}

		/// <summary>
		/// Returns references saved in data, categories or externals.
		/// </summary>
		/// Used internally to save externals.
		internal IEnumerable<EntityReference> GetEntityReferences(ReferenceSource source)
		{
			return GetEntityReferences(source, 0);
		}

		internal IEnumerable<EntityReference> GetEntityReferences(ReferenceSource source, int linkType)
		{
			// linkType 0 means any link type.
			if ((source & ReferenceSource.Data) == ReferenceSource.Data)
				foreach (EntityReference reference in GetReferencesFromData())
					if (linkType == 0 || reference.LinkType == linkType)
						yield return reference;

			// Categories are reported as weak references with link type 3, so a request for any
			// other non-zero link type skips them.
			if ((source & ReferenceSource.Categories) == ReferenceSource.Categories &&
				(linkType == 0 || linkType == 3))
				foreach (Entity category in this.Categories)
					yield return new EntityReference(this.Model, this.Key, category.Key, 3, ReferenceType.Weak);

			// Of the references stored in the model, only external ones are added.
			if ((source & ReferenceSource.External) == ReferenceSource.External)
				foreach (EntityReference reference in this.Model.GetReferencesFrom(this.Key, linkType))
					if (reference.IsExternal())
						yield return reference;
		}

		public IEnumerable<EntityReference> GetReferencesTo()
		{
			return GetReferencesTo(0);
		}
		public IEnumerable<EntityReference> GetReferencesTo(References.ReferenceType referenceType)
		{
			return GetReferencesTo().Where(reference => reference.ReferenceType == referenceType);
		}
		public IEnumerable<EntityReference> GetReferencesTo(int linkType)
		{
			// Modified entities are allowed here, but new entities and older versions get an empty
			// list.
			if ((this.Model != null) && GetIsCurrentVersion(true))
				return this.Model.GetReferencesTo(Key, linkType);

			return new List<EntityReference>();
		}

		/// <summary>
		/// Subclasses have to implement this method to properly provide references from the data for LO.
		/// </summary>
		protected virtual IEnumerable<EntityReference> GetReferencesFromData()
		{
			yield break;
		}

		/// <summary>
		/// This method is called to save external references (references from outside the model).
		/// </summary>
		public void SaveExternalReferences(IEnumerable<EntityReferenceTo> references)
		{
			SaveExternalReferences(references, System.Linq.Enumerable.Empty<ReferenceType>());
		}

		/// <summary>
		/// This method is called to save external references (references from outside the model).
		/// </summary>
		/// <param name="references">New references to add</param>
		/// <param name="deleteOldRefsOfType">Old refefences from external entities of the specified reference types will be deleted.</param>
		public void SaveExternalReferences(IEnumerable<EntityReferenceTo> references, IEnumerable<ReferenceType> deleteOldRefsOfType)
		{
			// Nothing is saved when the entity has no model.
			if (this.Model != null)
				this.Model.SaveEntityExternalReferences(this, references, deleteOldRefsOfType);
		}

		public virtual bool AddCategory(Entity category)
		{
			// Only entities of the built-in Category type are accepted.
			if (category.Type != EntityType.BuiltInType.Category)
				throw new ArgumentException("Only categories allowed");

			// A category already present, matched by Id, returns false without recording a change.
			if (InternalCategories.Any(otherCategory => otherCategory.Id == category.Id))
				return false;

			InternalCategories.Add(category);
			SetModeModified(Modification.Category, category);
			return true;
		}

		public bool RemoveCategory(Entity category)
		{
			// Removes the first entry with the same Id and passes the removed category as change
			// data.
			for (int i = 0; i < InternalCategories.Count; i++)
			{
				if (InternalCategories[i].Id == category.Id)
				{
					InternalCategories.RemoveAt(i);
					SetModeModified(Modification.Category, category);
					return true;
				}
			}
			return false;
		}

		internal bool HasParent()
		{
			// True when the model has a cross-reference from this entity to an existing entity of
			// the built-in Category type.
			return ModelCrossReferenceLoader.GetByUdmModel_FromEntity(new UdmModelKey(this.Model.KB.Location, this.Model.Id), m_Entity.Key).Where(reference => reference.ToEntity != null && reference.ToEntityKey.TypeId == this.Model.KB.GetTypeLocalId(EntityType.BuiltInType.Category)).Any();
		}

		string SerializeCategories()
		{
			List<Entity> categories = InternalCategories;

			// With categories 7 and 9, the result is a Categories element holding two Category
			// elements with Id 7 and Id 9; with no categories, it is an empty string.
			if (categories != null && categories.Any())
			{
				StringBuilder sb = new StringBuilder();
				StringWriter sw = new StringWriter(sb);

				// Disposing the writer flushes the XML into sb before sb is read.
				using (XmlTextWriter writer = new XmlTextWriter(sw))
				{
					writer.WriteStartElement("Categories");

					foreach (Entity category in categories)
					{
						writer.WriteStartElement("Category");
						writer.WriteAttributeString("Id", category.Id.ToString());
						writer.WriteEndElement();
					}

					writer.WriteEndElement();
				}
				return sb.ToString();
			}

			return string.Empty;
		}

		private void DeserializeCategories(string categoriesStream)
		{
			if (string.IsNullOrEmpty(categoriesStream))
				return;

			XmlDocument document = new XmlDocument();
			// With no resolver, the categories XML cannot pull in external DTDs or entities.
			document.XmlResolver = null;
			document.LoadXml(categoriesStream);

			foreach (XmlNode categoryNode in document.SelectNodes("/Categories/Category"))
			{
				string id = categoryNode.Attributes["Id"].Value;
				// Categories no longer found in the KB are skipped; an Id that is not a number
				// makes int.Parse throw.
				Entity category = KB.GetEntity(Model, EntityType.BuiltInType.Category, int.Parse(id));

				if (category != null)
					InternalCategories.Add(Model.ConstructCategory(category));
			}
		}

        #region Overriden virtual methods

		protected override void OnBeforePropertyAccess()
		{
			base.OnBeforePropertyAccess();

			// Only deserialize once!
			if (!ShouldDeserializeProperties())
				return;

			// Same double-checked pattern as EnsureDeserialization, with m_PreserveMode locked so
			// the values filled in do not count as edits.
			lock (m_Lock)
			{
				if (m_DeserializedProperties != DeserializationStatus.NotDeserialized)
					return;

				m_PreserveMode.Lock();
				try
				{
					m_DeserializedProperties = DeserializationStatus.Deserializing;
					DeserializeProperties();

					// When the XML has no Name or Description, the version columns supply them,
					// without raising change events.
					if (GetPropertyValue(NAME_PROP) == null)
						SilentSetPropertyValue(NAME_PROP, EntityVersion.Name);
					if (GetPropertyValue("Description") == null)
						SilentSetPropertyValue("Description", EntityVersion.Description); // Feed the obsolete property
					// Only reached on success; after an exception the status returns to
					// NotDeserialized, so a later access tries again.
					m_DeserializedProperties = DeserializationStatus.Deserialized;
				}
				catch (Exception ex)
				{
					// Errors are logged and rethrown, so property access does not continue with
					// partially read properties.
					m_DeserializedProperties = DeserializationStatus.NotDeserialized;
					ExceptionManager.LogException(ex);
					throw;
				}
				finally
				{
					m_PreserveMode.Unlock();
				}
			}
		}

		protected bool ShouldDeserializeProperties()
		{
			// New entities have no stored properties to read.
			return m_DeserializedProperties != DeserializationStatus.Deserialized && Mode != Mode.New;
		}

		#endregion

		public void SetStoredPropertyValue(string propName, object propValue)
		{
			// Stored properties are kept apart from the version and need a stored entity; values
			// are converted with StringStorage.
			if (Id == 0)
				throw new InvalidOperationException(Resources.Messages.CannotSaveEntityProperty);

			Model.SaveEntityProperty(this, propName, ConvertPropertyValueToString<StringStorage>(propName, propValue));
		}

		public object GetStoredPropertyValue(string propName)
		{
			// Null for an unsaved entity, or for a property with no stored value.
			if (Id != 0)
			{
				IEntityProperty entityProperty = Model.LoadEntityProperty(this, propName);
				if (entityProperty == null)
					return null;

				return ConvertPropertyValueFromString<StringStorage>(propName, entityProperty.PropertyValue);
			}

			return null;
		}

		public T GetStoredPropertyValue<T>(string propName)
		{
			object value = null;
			if (Id != 0)
			{
				IEntityProperty entityProperty = Model.LoadEntityProperty(this, propName);
				if (entityProperty != null)
					value = ConvertPropertyValueFromString<StringStorage, T>(propName, entityProperty.PropertyValue);
			}

			// A missing value gives default(T), for example 0 for int.
			if (value == null)
				return default(T);

			// Any anomalies here indicates a mistake in your code: value must be typeof(T).
			return (T)value;
		}

		public static void LoadFrom(Entity dest, Entity source)
		{
			// Copies the header, the model row and the identity, and pins the source's version
			// when it had one. Model and KB are not copied, and setting Mode to Unchanged clears
			// the modifications.
			dest.UdmEntity = source.UdmEntity;
			dest.m_ModelEntityVersion = source.m_ModelEntityVersion;
			if (source.UdmVersion != null)
				dest.SpecificVersion = source.UdmVersion.Id;

			dest.Key = source.Key;
			dest.Guid = source.Guid;
			dest.Mode = Mode.Unchanged;
		}

		public static TEntity LoadFrom<TEntity>(TEntity dest, Entity source)
			where TEntity : Entity
		{
			Entity.LoadFrom((Entity)dest, source);
			return dest;
		}

		#region Full Name

		public virtual string GetFullName()
		{
			// With a type named Folder and the name Main, the result is Folder 'Main'; without a
			// type, it is just the name.
			if (UdmType != null)
				return string.Format("{0} '{1}'", UdmType.Name, Name);
			else
				return Name;
		}

		/// <summary>Internal use only</summary>
		public void SaveVersionIndependentDate(int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp)
		{
			Entity.SaveEntityIndependentDate(this.Model, Key, outputTypeId, outputTypeVersion, outputTimestamp);
		}
		/// <summary>Internal use only</summary>
		public void SaveVersionIndependentOutput(int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp, byte[] data)
		{
			Entity.SaveEntityIndependentOutput(this.Model, Key, outputTypeId, outputTypeVersion, outputTimestamp, data);
		}
		/// <summary>Internal use only</summary>
		public static void SaveEntityIndependentDate(Model model, EntityKey key, int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp)
		{
			Entity.SaveEntityIndependentOutput(model, key, outputTypeId, outputTypeVersion, outputTimestamp, new byte[0]);
		}

		/// <summary>Internal use only</summary>
		public static void SaveEntityIndependentOutput(Model model, EntityKey key, int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp, byte[] data)
		{
			if (model == null)
                throw new GxException(Jalnora.Udm.Framework.Resources.Messages.ModelEntityOutputNeedModelable);

			// Version-independent outputs are kept under version 1 of the entity.
			EntityVersionKey versionKey = new EntityVersionKey(EntityKey.ToUdmKey(model, key), 1);
			model.SaveEntityOutput(versionKey, outputTypeId, outputTypeVersion, outputTimestamp, data);
		}

		public void SaveModelEntityDate(int outputTypeId, int outputTypeVersion, DateTime outputTimestamp)
		{
			SaveModelEntityOutput(outputTypeId, outputTypeVersion, outputTimestamp, new byte[0]);
		}
		/// <summary>Internal use only</summary>
		public void SaveEntityDate(EntityKey entity, int outputTypeId, int outputTypeVersion, DateTime outputTimestamp)
		{
			if (this.Model == null)
				throw new GxException(Jalnora.Udm.Framework.Resources.Messages.ModelEntityOutputNeedModelable);

			this.Model.SaveEntityDate(entity, outputTypeId, outputTypeVersion, outputTimestamp);
		}
		public void SaveModelEntityOutput(int outputTypeId, int outputTypeVersion, DateTime outputTimestamp, byte[] data)
		{
			if (this.Model == null)
				throw new GxException(Jalnora.Udm.Framework.Resources.Messages.ModelEntityOutputNeedModelable);

			// Unlike the version-independent outputs, this uses the entity's current version key.
			this.Model.SaveEntityOutput(EntityVersionKey, outputTypeId, outputTypeVersion, outputTimestamp, data);
		}

		public bool LoadVersionIndependentDate(int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp)
		{
			return Entity.LoadEntityIndependentDate(this.Model, Key, outputTypeId, outputTypeVersion, out outputTimestamp);
		}
		public DateTime? LoadVersionIndependentDate(int outputTypeId, int outputTypeVersion)
		{
			return Entity.LoadEntityIndependentDate(this.Model, Key, outputTypeId, outputTypeVersion);
		}
		public bool LoadVersionIndependentOutput(int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp, out byte[] data)
		{
			return Entity.LoadEntityIndependentOutput(this.Model, Key, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		/// <summary>
		/// Loads an output for the first version (starting from the most recent one).
		/// </summary>
		[Obsolete]
		public bool LoadModelEntityDateAnyVersion(int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp)
		{
			if (this.Model == null)
				throw new GxException(Jalnora.Udm.Framework.Resources.Messages.ModelEntityOutputNeedModelable);

			outputTimestamp = DateTime.MinValue;
			byte[] data;

			// Walks down from the current version. With version 4 and an output stored only for
			// version 2, versions 4, 3 and 2 are tried and true is returned; if no version has it,
			// Id reaches 0 and the result is false.
			EntityVersionKey entityVersionKey = new EntityVersionKey(EntityVersionKey);
			entityVersionKey.Id = EntityVersionKey.Id;
			while (entityVersionKey.Id > 0 && !this.Model.LoadEntityOutput(entityVersionKey, outputTypeId, outputTypeVersion, out outputTimestamp, out data))
				entityVersionKey.Id--;

			return entityVersionKey.Id > 0;
		}

		public bool LoadModelEntityDate(int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp)
		{
			byte[] data;
			return LoadModelEntityOutput(outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		public DateTime? LoadModelEntityDate(int outputTypeId, int outputTypeVersion)
		{
			DateTime udmTimestamp;

			if (LoadModelEntityDate(outputTypeId, outputTypeVersion, out udmTimestamp))
				return udmTimestamp;

			return null;
		}

		public bool LoadModelEntityOutput(int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp, out byte[] data)
		{
			// Uses the current version's number, unlike LoadEntityIndependentOutput, which uses 1.
			return Entity.LoadEntityOutput(this.Model, Key, EntityVersionKey.Id, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		public static bool LoadEntityDate(Model model, EntityKey key, int versionId, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp)
		{
			byte[] data;
			return LoadEntityOutput(model, key, versionId, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		public static DateTime? LoadEntityDate(Model model, EntityKey key, int versionId, int outputTypeId, int outputTypeVersion)
		{
			DateTime udmTimestamp;

			if (LoadEntityDate(model, key, versionId, outputTypeId, outputTypeVersion, out udmTimestamp))
				return udmTimestamp;

			return null;
		}

		public static bool LoadEntityOutput(Model model, EntityKey key, int versionId, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp, out byte[] data)
		{
			if (model == null)
				throw new GxException(Jalnora.Udm.Framework.Resources.Messages.ModelEntityOutputNeedModelable);

			EntityVersionKey entityVersionKey = new EntityVersionKey(EntityKey.ToUdmKey(model, key), versionId);
			return model.LoadEntityOutput(entityVersionKey, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		public static bool LoadEntityIndependentDate(Model model, EntityKey key, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp)
		{
			byte[] data;
			return LoadEntityIndependentOutput(model, key, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		public static DateTime? LoadEntityIndependentDate(Model model, EntityKey key, int outputTypeId, int outputTypeVersion)
		{
			DateTime udmTimestamp;

			if (LoadEntityIndependentDate(model, key, outputTypeId, outputTypeVersion, out udmTimestamp))
				return udmTimestamp;

			return null;
		}

		public static bool LoadEntityIndependentOutput(Model model, EntityKey key, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp, out byte[] data)
		{
			// Version 1, as in SaveEntityIndependentOutput.
			return Entity.LoadEntityOutput(model, key, 1, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		public static IEnumerable<EntityOutput> LoadEntitiesOutput(Model model, int outputTypeId)
		{
			if (model == null)
				throw new GxException(Jalnora.Udm.Framework.Resources.Messages.ModelEntityOutputNeedModelable);

			return model.LoadEntitiesOutput(outputTypeId);
		}

		public void SaveModelEntityToTable(int mappedTableId, string mappedTablePK)
		{
			if (this.Model == null)
				throw new GxException(Jalnora.Udm.Framework.Resources.Messages.ModelEntityToTableNeedModelable);

			string currentMappedTablePK;
			IModelEntityToTable modelEntityToTable = GetModelEntityToTable(mappedTableId, out currentMappedTablePK);

			// An existing mapping with the same key is left alone; one with a different key is
			// deleted and replaced.
			if (modelEntityToTable != null)
			{
				// Check if it's already correct
				if (currentMappedTablePK == mappedTablePK)
					return;

				// Delete the existing one to insert the proper one
				modelEntityToTable.Delete();
			}

			// Create a new one
			modelEntityToTable = ModelEntityToTableFactory.CreateModelEntityToTable(Model.UdmModel.Key, UdmEntity.Key, mappedTableId, mappedTablePK);
			ModelEntityToTableManager.Insert(modelEntityToTable);
		}

		public IModelEntityToTable GetModelEntityToTable(int mappedTableId, out string mappedTablePK)
		{
			if (this.Model == null)
				throw new GxException(Resources.Messages.ModelEntityToTableNeedModelable);

			IEnumerable<IModelEntityToTable> modelsEntityToTable = ModelEntityToTableLoader.GetByUdmModelUdmEntity(Model.UdmModel.Key, UdmEntity.Key);

			mappedTablePK = String.Empty;
			// Only the first mapping for the table is returned; with none, the result is null and
			// an empty key.
			foreach (var modelEntityToTable in modelsEntityToTable)
				if (modelEntityToTable.TableId == mappedTableId)
				{
					mappedTablePK = modelEntityToTable.TablePK;
					return modelEntityToTable;
				}

			return null;
		}
		#endregion Full Name

		#region Reload

		protected internal virtual void Reload()
		{
			// Reloading needs a stored entity that is not New.
			if (Id == 0 || m_Mode == Mode.New)
				throw new InvalidOperationException();

			m_Mode = Mode.Unchanged;
			m_Modifications = Modification.None;
			// After Reset, every cached row and deserialization status is cleared, so the next
			// access resolves the version and unpacks data and properties again.
			Reset();
			InternalCategories = null;
			m_DeserializedData = DeserializationStatus.NotDeserialized;
			m_DeserializedProperties = DeserializationStatus.NotDeserialized;
			m_EntityVersion = null;
			m_ModelEntityVersion = null;

			// Only the header is reloaded now; everything else loads on demand.
			UdmEntity = UdmEntityLoader.Get(EntityKey.ToUdmKey(this.Model, this.Key));
		}

		#endregion

		#region IEntityDeserializationStatus impl

		bool IEntityDeserializationStatus.DeserializedData
		{
			get { return m_DeserializedData == DeserializationStatus.Deserialized; }
		}

		bool IEntityDeserializationStatus.DeserializedProperties
		{
			get { return m_DeserializedProperties == DeserializationStatus.Deserialized; }
		}

		#endregion

		public override int GetHashCode()
		{
			// Built from the same Guid and VersionId that Equals compares.
			int ownerHashCode = this.Model != null ? this.Model.GetHashCode() : 0;
			return Guid.GetHashCode() ^ VersionId.GetHashCode() ^ ownerHashCode;
		}

		public override bool Equals(object obj)
		{
			if (Object.ReferenceEquals(this, obj))
				return true;

			if (obj == null)
				return false;

			// The exact runtime types must match, so a subclass instance never equals a plain
			// Entity.
			if (GetType() != obj.GetType())
				return false;

			Entity other = (Entity)obj;


			// Models are compared with Model.AreUnderlyingModelsEqual rather than by reference.
			if (!Model.AreUnderlyingModelsEqual(this.Model, other.Model))
				return false;

			return Guid.Equals(other.Guid) && VersionId.Equals(other.VersionId);
		}

		#region IEntityInternals impl

		void IEntityInternals.SetId(int entityId)
		{
			this.Id = entityId;
		}

		int IEntityInternals.SpecificVersion
		{
			get { return SpecificVersion; }
			set { SpecificVersion = value; }
		}

		#endregion

		#region Compression
		
		/// <summary>
		/// The handler table is created on first use.
		/// </summary>
		private static Compression CompressionHandlers {
			get { return m_CompressionHandlers ?? (m_CompressionHandlers = new Compression()); }
		}

		internal static byte[] DATA_HEADER = new byte[] { 1, 2, 3, 4 }; // DO NOT CHANGE!
		/// <summary>
		/// DATA_HEADER followed by the two version bytes that select StoreCompressionV1.
		/// </summary>
		internal static byte[] DATA_HEADER_V1 = Common.Collections.ArrayUtils.Concat(DATA_HEADER, new byte[] { 0, 1 }); // DO NOT CHANGE!
		private static Compression m_CompressionHandlers = null;

		internal static BinaryStream ToStore(byte[] data)
		{
			// Always compresses with the handler that DATA_HEADER_V1 selects.
			return CompressionHandlers[DATA_HEADER_V1].Compress(data);
		}

		internal static byte[] FromStore(BinaryStream cmpData)
		{
			// A null stream skips the header check and yields an empty array.
			if (cmpData != null)
			using (Stream data = cmpData.GetStream())
			{
				int i;
				// Stops at the first byte that differs; i reaches DATA_HEADER.Length only when
				// every header byte matches.
				for (i = 0; i < DATA_HEADER.Length && data.ReadByte() == DATA_HEADER[i]; i++);

				// The next two bytes choose the handler, which is given the whole stored stream;
				// for example, the header followed by 0 and 1 selects StoreCompressionV1.
				if (i == DATA_HEADER.Length)
					return CompressionHandlers[(byte)data.ReadByte(), (byte)data.ReadByte()].Decompress(cmpData);
			}

			// Without the header, the stored bytes are returned as they are.
			return (cmpData ?? BinaryStream.FromCapacity(0)).GetBytes();
		}

		#endregion
	}
}
