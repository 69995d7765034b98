using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Defaults;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Factories;
using Jalnora.Architecture.Common.Handlers;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Loaders;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects.Collections;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Xml;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Common.Xml;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Attributes;
using Jalnora.Udm.Framework.Events;
using Jalnora.Udm.Framework.Helpers;
using Jalnora.Udm.Framework.ModelBuilder;
using Jalnora.Udm.Framework.References;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Base class of all objects of the knowledge (KB).
	/// </summary>
	[KmwElement(Name = "Object", CustomPropertyFilterType = typeof(KmwObjectSerializer))]
	public class KBObject : Entity, IDescriptive, IApplyDefaultTarget, IKBObject, IPropertyBag, ISerializableToTextWriter, IPartContainer
	{
		#region Fields

		public const string KBOBJECT_PROPERTY_DEFINITION = "KBObject";

		private static IKBObjectLoader m_Loader;
		private KBObjectPartCollection m_Parts;
		private readonly object m_LockParts = new object();
		private readonly HashSet<Guid> m_LockedParts = new HashSet<Guid>();
		private readonly KBObjectFlags m_Flags;
		private KBObject m_Parent;

		private readonly object m_LockDefault = new object();
		private readonly EntityDefault m_Default;
		private readonly StackedFlag m_PreserveDefault;

		private IOutputMessages m_SaveOutput;

		private bool m_IsReadOnly;
		private bool m_WasCurrentVersion = true;
		private int m_LastSaveToken;

		internal static IKBObjectFactory Factory;

		public enum SaveType
		{
			Normal,
			SetParent,
			SetCategories,
			// Names the managers use for the kinds above.
			FullSave = Normal,
			FolderSave = SetParent,
			CategorySave = SetCategories,
		// Names the callers also use (values of their own).
		Save = 1000,
	}

		private bool m_EnablePropertyAccess = true;

		#endregion

		private static readonly List<ICacheManager> m_CacheManagers = new List<ICacheManager>();
		/// <summary>
		/// Creates one cache from every manager registered so far and disposes them together.
		/// Calling CreateCaches again adds another set, and all sets are disposed by the same
		/// Dispose.
		/// </summary>
		public class CompositeCache : IDisposable
		{
			private readonly List<IDisposable> m_Caches = new List<IDisposable>();
			public CompositeCache()
			{
				CreateCaches();
			}
			public IDisposable CreateCaches()
			{
				foreach (var manager in m_CacheManagers)
				{
					m_Caches.Add(manager.CreateCache());
				}
				return this;
			}
			public void Dispose()
			{
				foreach (var cache in m_Caches)
				{
					cache.Dispose();
				}
			}
		}

		private class ParentGuidDefaultResolver : IDefaultResolver
		{
			/// <summary>
			/// Always resolves: to the parent's Guid, or to Guid.Empty when there is no parent or
			/// the owner is not a KBObject. The bag must be a PropertyManager, or the cast throws.
			/// </summary>
			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				KBObject kbObject = ((PropertyManager)properties).Owner as KBObject;
				if (kbObject != null && kbObject.Parent.IsNotNull())
					value = kbObject.Parent.Guid;
				else
					value = Guid.Empty;
				return true;
			}

			public string[] GetDependencies()
			{
				// Declares Folder as the property this default depends on.
				return new string[] { "Folder" };
			}
		}

		internal static class CurrentType
		{
			/// <summary>
			/// Per thread, so constructions on different threads do not overwrite each other's
			/// type.
			/// </summary>
			[ThreadStatic]
			private static Guid m_Current;

			/// <summary>
			/// Returns its argument so it can run inline in the base constructor call. This records
			/// the type on this thread before Entity's constructor runs.
			/// </summary>
			public static Guid Set(Guid type)
			{
				m_Current = type;
				return type;
			}

			public static Guid Get()
			{
				return m_Current;
			}
		}

		#region KBObject's Constructor

		/// <summary>
		/// Primary constructor
		/// </summary>
		protected KBObject(KBModel model, Guid guidType)
			: base(model, CurrentType.Set(guidType))
		{
			// Runs only after the base constructor has already received model.
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}

			// Does nothing unless ExtendObjectPropertyDefinition has already set
			// CanUpdatePropertiesDefinition.
			UpdatePropertiesDefinition();

			m_Flags = new KBObjectFlags();
			m_Default = EntityDefault.CreateEntityDefault(this);
			m_PreserveDefault = new StackedFlag(-1, PreserveMode);

			PropertyContextHelper.SetModelProperty(InternalBag, model);

			// Modules skip this; other module-using types start in the root module.
			if (Type != KBObjectClasses.Module)
			{
				if (ObjectModuleHelper.UsesModule(this))
					Module = Model.RootModule;
			}
		}
		#endregion

		#region Properties

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			CanUpdatePropertiesDefinition = true;
			base.ExtendObjectPropertyDefinition(propDefinition);

			PropertiesObjectExtensibility.ExtendPropertyDefinition(KBOBJECT_PROPERTY_DEFINITION, propDefinition);
			PropertiesObjectExtensibility.ExtendPropertyDefinition(propDefinition, this.GetType());

			// FolderType, FolderId and IgnoreOnCommit are hidden from property grids and marked
			// not to export.
			KeyValuePair<string, string>[] propFlags = new[] { new KeyValuePair<string, string>("FlagExport", "false") };
			Attribute[] propAttributes = new Attribute[] { BrowsableAttribute.No };

			propDefinition.AddDefinition("FolderType", typeof(Guid), Guid.Empty, propAttributes, propFlags);
			propDefinition.AddDefinition("FolderId", typeof(int), 0, propAttributes, propFlags);

			PropDefinition folderGuid = new PropDefinition("FolderGuid", typeof(Guid));
			folderGuid.Attributes = propAttributes;
			folderGuid.AddFlag("OnlyDefault", String.Empty);
			folderGuid.Resolvers.Add(new ParentGuidDefaultResolver());

			propDefinition.Add(folderGuid);

			// Each Contains check lets a definition added earlier by the base or by an extension
			// take precedence.
			if (!propDefinition.Contains("Name"))
			{
				propDefinition.Add(new PropDefinition("Name", typeof(string),
					"General"));
			}

			if (!propDefinition.Contains("Description"))
			{
				PropDefinition description = new PropDefinition("Description", typeof(string),
					"General");
				description.Resolvers.Add(new ObjectDescriptionResolver());
				propDefinition.Add(description);
			}

			ParentReference.DefineProperty(propDefinition);

			if (!propDefinition.Contains("FullyQualifiedName"))
			{
				PropDefinition fullName = new PropDefinition("FullyQualifiedName", typeof(string),
					"General");
				fullName.DisplayName = Jalnora.Architecture.Common.Resources.Messages.QualifiedName;
				// Read-only, and excluded from both export and import.
				fullName.Resolvers.Add(new ReadOnlyResolver(true));
				fullName.Resolvers.Add(new FullyQualifiedNameDefaultResolver());
				fullName.Resolvers.Add(new FullyQualifiedNameVisibleResolver());
				fullName.AddFlag("FlagExport", "false");
				fullName.AddFlag("FlagImport", "false");
				propDefinition.Add(fullName);
			}

			if (!propDefinition.Contains("IsGeneratedObject"))
			{
				propDefinition.AddDefinition("IsGeneratedObject", typeof(bool), false, propAttributes);
			}

			if (!propDefinition.Contains("IsObjectComponent"))
			{
				propDefinition.AddDefinition("IsObjectComponent", typeof(bool), false, propAttributes);
			}

			if (!propDefinition.Contains("IgnoreOnCommit"))
			{
				propDefinition.AddDefinition("IgnoreOnCommit", typeof(bool), false, propAttributes, propFlags);
			}

			if (!propDefinition.Contains("ObjectVisibility"))
			{
				PropDefinition prop = new PropDefinition("ObjectVisibility", typeof(ObjectVisibility),
					"General");
				prop.DisplayName = Jalnora.Architecture.Common.Resources.Messages.ObjectVisibility;
				prop.Resolvers.Add(new ObjectVisibilityDefaultResolver());
				prop.Resolvers.Add(new ObjectVisibilityVisibleResolver());
				prop.Resolvers.Add(new ObjectVisibilityReadonlyResolver());
				propDefinition.Add(prop);
			}
		}

		private bool CanUpdatePropertiesDefinition { get; set; }

		private void UpdatePropertiesDefinition()
		{
			if (CanUpdatePropertiesDefinition)
			{
				KBObjectDescriptor descriptor = KBObjectDescriptor.Get(Type);

				// Types flagged NoFolder show their Folder property under the Module caption.
				if ((descriptor.Flags & ObjectTypeFlags.NoFolder) == ObjectTypeFlags.NoFolder)
				{
					PropDefinition prop = GetPropertyDefinition("Folder");
					if (prop != null)
						prop.DisplayName = Jalnora.Architecture.Common.Resources.Messages.Module;
				}
			}
		}

		/// <summary>
		/// Reference to the Knowledge Base to which this object belongs.
		/// </summary>
		public KnowledgeBase KB
		{
			get
			{
				return Model.KB;
			}
		}

		/// <summary>
		/// Reference to the Model to which this object belongs.
		/// </summary>
		public KBModel Model
		{
			get
			{
				return base.Model as KBModel;
			}
		}

		/// <summary>
		/// Returns the KBObjectDescriptor of this object.
		/// </summary>
		public virtual KBObjectDescriptor TypeDescriptor
		{
			get
			{
				return PackageManager.Manager.GetKBObjectDescriptor(this);
			}
		}

		/// <summary>
		/// Validate if object is Public or not
		/// </summary>
		public bool IsPublic
		{
			get
			{
				// Own stored visibility wins. Without it, the nearest ancestor that stores a value
				// decides; if none does, the object counts as public. Example: no own value,
				// parent stores none, grandparent stores Private, so the object is not public.
				object visibilityObj = GetStoredPropertyValue("ObjectVisibility");
				if (visibilityObj == null)
				{
					//Get visibility from parent
					HashSet<EntityKey> blackList = new HashSet<EntityKey>();
					// blackList ends the walk if the parent chain loops back to a key already
					// seen.
					for (KBObject parent = Parent; parent != null && !blackList.Contains(parent.Key); parent = parent.Parent)
					{
						object parentVisibility = parent.GetStoredPropertyValue("ObjectVisibility");
						if (parentVisibility != null)
						{
							visibilityObj = (ObjectVisibility)parentVisibility;
							break;
						}
						else
							blackList.Add(parent.Key);
					}
				}

				return visibilityObj == null || ((ObjectVisibility)visibilityObj) == ObjectVisibility.Public;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether this element has changed since it was read.
		/// </summary>
		protected override bool GetIsCurrentVersion(bool allowNotUnchanged)
		{
			//If it is a new object then it's not current.
			if (Id == 0)
				return false;

			//if we are not allowing the object to change then check if it is unchanged.
			if (!allowNotUnchanged && base.Mode != Jalnora.Common.Mode.Unchanged)
				return false;

			//This object version was already checked at least once and it is
			//not the current version.

			if (!m_WasCurrentVersion)
				return false;

			//Check if it is the same current version as the last save. If it is,
			//we don't need to go to the database.

			int lastSaveToken = KB.ObjectManager.LastSaveOf(Type);
			// A token of 0 means no check has succeeded yet. If the type's last save token has not
			// moved since the last successful check, no save of this type happened in between, so
			// the stored version is not read again.
			if (m_LastSaveToken != 0 && lastSaveToken == m_LastSaveToken)
				return true;

			//Check if the versions are the same

			if (VersionId != CurrentStoredVersion)
			{
				//Forget the versions
				m_WasCurrentVersion = false;
				// m_WasCurrentVersion stays false from here on, so every later call returns false
				// without reading the store.
				return false;
			}

			//Remember the token
			m_LastSaveToken = lastSaveToken;
			return true;
		}

		/// <summary>
		/// Gets or sets the parent of the object.
		/// </summary>
		[KmwElement(Type = KmwElementType.Reference, Name = "parent")]
		public KBObject Parent
		{
			get
			{
				EntityKey parentKey = ParentKey;

				// The cached parent is refetched whenever ParentKey no longer matches it, so
				// changes made through ParentKey show up here.
				if (Model != null && parentKey != null && (m_Parent.IsNull() || m_Parent.Key != parentKey))
				{
					m_Parent = Model.Objects.Get(parentKey);
				}

				if (parentKey == null && m_Parent.IsNotNull())
					m_Parent = null;

				// A cached parent that is no longer the current version is replaced by a fresh
				// load of the same key.
				if (m_Parent.IsNotNull() && !m_Parent.IsCurrentVersion)
				{
					m_Parent = Model.Objects.Get(m_Parent.Key);
				}

				return m_Parent;
			}
			set
			{
				// Assigning one of this object's descendants would form a cycle. The call is
				// ignored without an error, and the parent stays as it was.
				if (value.IsNotNull() && IsDescendant(value))
					return;

				// Assigning this object itself gets past the descendant check and reaches the
				// ParentKey setter, which throws ArgumentException.
				m_Parent = value;
				ParentKey = value.IsNull() ? null : value.Key;
			}
		}

		/// <summary>
		/// Gets the parent guid of the object.
		/// </summary>
		[KmwElement(Type = KmwElementType.String, Name = "parentGuid")]
		public Guid ParentGuid
		{
			get
			{
				return (Parent.IsNotNull()) ? Parent.Guid : Guid.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the parent of the object.
		/// </summary>
		public virtual EntityKey ParentKey
		{
			get
			{
				EntityKey parentKey = EntityParentKey;
				// A module-using object whose stored parent key is its own key reports the root
				// module's key instead.
				if (parentKey == Key && ObjectModuleHelper.UsesModule(this))
				{
					parentKey = Module.GetRoot(Model).Key;
				}

				return parentKey;
			}
			set
			{
				// Checked before anything changes, so a rejected value leaves the stored parent
				// intact.
				if (value != null && !ObjectModuleHelper.IsValidParent(Type, value.Type))
					throw new InvalidOperationException(Jalnora.Architecture.Common.Resources.Messages.FormatObjectTypeWithNoModuleCannotHaveParent(TypeDescriptor.Description));

				// Only a direct self-reference is rejected here; longer cycles are blocked in the
				// Parent setter.
				if (value != null && value == Key)
					throw new ArgumentException(Jalnora.Architecture.Common.Resources.Messages.FormatObjectParentCycle(GetFullName(), value));

				if (value == null)
				{
					m_Parent = null;
				}

				Guid parentType = value != null ? value.Type : Guid.Empty;
				int parentId = value != null ? value.Id : 0;

				EntityParentType = parentType;
				EntityParentId = parentId;

				// Drops a cached parent that no longer matches, so the next Parent read loads the
				// new one.
				if (m_Parent.IsNotNull() && m_Parent.Key != value)
				{
					m_Parent = null;
				}
			}
		}

		internal StackedFlag PreserveDefault
		{
			get
			{
				return m_PreserveDefault;
			}
		}

		/// <summary>
		/// Gets or sets the user who created the object.
		/// </summary>
		[KmwElement(Name = "user", Type = KmwElementType.String)]
		public string UserName
		{
			get
			{
				return base.UserName;
			}
			set
			{
				// Stored as the user's id, so the name must resolve to a user of this KB.
				KBUser user = Model.KB.LoadKBUser(value);
				base.UserId = user.Id;
			}
		}

		/// <summary>
		/// Gets the version date of the object.
		/// </summary>
		[KmwElement(Name = "versionDate", Type = KmwElementType.DateTime)]
		public DateTime VersionDate
		{
			get
			{
				DateTime versionDate;

				if (!LoadVersionIndependentDate(502, 0, out versionDate))
				{
					// MinValue marks a date that could not be loaded.
					versionDate = DateTime.MinValue;
				}

				return versionDate;
			}
		}

		/// <summary>
		/// Gets the last commited date of the object.
		/// </summary>
		public DateTime LastCommitedDate
		{
			get
			{
				DateTime lastCommitDate;

				if (!LoadVersionIndependentDate(501, 0, out lastCommitDate))
				{
					lastCommitDate = DateTime.MinValue;
				}

				return lastCommitDate;
			}
		}

		/// <summary>
		/// Gets the last update of the object.
		/// </summary>
		[KmwElement(Name = "lastUpdate", Type = KmwElementType.DateTime)]
		public DateTime LastUpdate
		{
			get
			{
				DateTime lastUpdate;

				if (!LoadModelEntityDate(301, 0, out lastUpdate))
				{
					// Falls back to the entity Timestamp.
					lastUpdate = Timestamp;
				}

				return lastUpdate;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this object is read only.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				// A read-only model makes every object read-only, whatever m_IsReadOnly holds.
				return m_IsReadOnly || Model.IsReadOnly;
			}
			set
			{
				m_IsReadOnly = value;
			}
		}

		[KmwElement(Name = "checksum", Type = KmwElementType.String)]
		internal string Checksum
		{
			get { return Jalnora.Architecture.Common.Helpers.Checksum.LoadString(this); }
		}

		[KmwElement(Name = "server_checksum", Type = KmwElementType.String)]
		internal string ServerChecksum
		{
			get
			{
				DateTime checksumDate;
				byte[] binChecksum;

				if (LoadVersionIndependentOutput(552, 0, out checksumDate, out binChecksum))
				{
					return Jalnora.Architecture.Common.Helpers.Checksum.ToString(binChecksum);
				}

				// Empty when no server checksum is stored.
				return string.Empty;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether the object is a component.
		/// </summary>
		public bool IsComponent
		{
			get
			{
				// While properties are not yet deserialized and the object is unchanged, the
				// stored value is read directly instead of through the property bag.
				if (ShouldReadStoredProperies(this))
					return GetStoredPropertyValue<bool>("IsObjectComponent");
				else
					return GetPropertyValue<bool>("IsObjectComponent");
			}
		}
		bool ShouldReadStoredProperies(Jalnora.Udm.Framework.Helpers.IEntityDeserializationStatus defaultStatus)
		{
			return !defaultStatus.DeserializedProperties && Mode == Jalnora.Common.Mode.Unchanged;
		}

		#endregion
		#region Objects and Parts

		/// <summary>
		/// Builds m_Parts in the order of descriptor.Parts, using the stored parts plus fresh
		/// instances for any part not stored. New objects never read stored parts.
		/// </summary>
		private void InitializeParts()
		{
			//Don't save parts of non initialized objects
			PreserveMode.Lock();
			//The bag of the object should not be accessible at this point,
			//since its properties are being changed.
			m_EnablePropertyAccess = false;

			// PreserveMode stays locked and ReadProperties events stay off until the finally
			// block, which restores both even when loading throws.
			try
			{
				m_Parts = new KBObjectPartCollection(this);

				KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(Type);

				if (descriptor != null)
				{
					KBObjectPartCollection kbObjectPartsStored = new KBObjectPartCollection(this);

					if (Mode != Jalnora.Common.Mode.New)
					{
						kbObjectPartsStored = m_Loader.GetParts(this);

						//Check the separately all parts not in the known for the package
						IList<KBObjectPart> unknownParts = new List<KBObjectPart>();
						IList<KBObjectPart> unknownDefaultParts = new List<KBObjectPart>();

						foreach (KBObjectPart part in kbObjectPartsStored.Values)
						{
							if (!descriptor.Parts.Contains(part.Type))
							{
								// Unknown default parts are dropped outright. Unknown non-default
								// parts are kept in UnknownPartsList. Both are removed from the
								// working set.
								if (part.IsDefault)
									unknownDefaultParts.Add(part);
								else
									unknownParts.Add(part);
							}
						}

						foreach (KBObjectPart part in unknownDefaultParts)
						{
							kbObjectPartsStored.Remove(part.Type);
						}

						//Store the unknown parts in the UnknownPartList property.
						if (unknownParts.Count > 0)
						{
							UnknownPartsList.Set(this, unknownParts);
							//Remove the unknown parts so we keep the known parts only
							foreach (KBObjectPart part in unknownParts)
							{
								kbObjectPartsStored.Remove(part.Type);
							}
						}
					}


					foreach (Guid guid in descriptor.Parts)
					{
						KBObjectPartDescriptor partDescriptor = PackageManager.Manager.GetKBObjectPartDescriptor(guid);

						// A part type listed by the descriptor but not registered stops loading
						// with ArgumentNullException.
						if (partDescriptor == null)
							throw new ArgumentNullException(Format.StringFormat("Unknown part descriptor '{0}'", new object[] { guid }));

						KBObjectPart part;
						if (!kbObjectPartsStored.TryGetValue(guid, out part))
						{
							part = partDescriptor.CreateInstance(this);

							// Only freshly created parts get the default template; stored parts
							// keep their content.
							if (part.TypeDescriptor.SupportDefault)
								DefaultManager.Manager.InitializeTemplate(part);
						}

						m_Parts.Add(part);
					}
				}
			}
			finally
			{
				m_EnablePropertyAccess = true;
				PreserveMode.Unlock();
			}
		}

		/// <summary>
		/// Gets all the parts of the object.
		/// </summary>
		[KmwCollection(CustomEnumeratorType = typeof(KmwPartsEnumerator), UseRoot = false)]
		public KBObjectPartCollection Parts
		{
			get
			{
				if (!IsPartsLoaded)
				{
					try
					{
						// Ensure that parts are loaded only one time.
						lock (m_LockParts)
						{
							// Checked again inside the lock so concurrent callers load the parts
							// only once.
							if (m_Parts == null)
							{
								using (new Jalnora.Architecture.Common.Cache.ScopedModelObjectCache())
								{
									EnsureDeserialization();

									InitializeParts();

									if (Mode != Jalnora.Common.Mode.New)
									{
										//Before raising the PartRead event, the parts are marked as unchanged.
										//After that event executes, it may happen that some part changes.
										//For example: A part gets a nonempty value for the first time.

										m_Parts.Dirty = false;
									}

									// PartsPartRead is attached only after loading finishes, so
									// part reads during InitializeParts do not apply defaults.
									m_Parts.PartRead += PartsPartRead;
								}
							}
						}
					}
					finally
					{
						IsPartsLoaded = true;
					}
				}
				return m_Parts;
			}
		}

		/// <summary>
		/// Reloads the parts associated with the KBObject.
		/// </summary>
		/// <remarks>
		/// Should be run within synchronization mechanism locking the kbobject (OutputLock, or could be avoided if in CommitPacket).
		/// </remarks>
		protected void ReloadParts()
		{
			// Ensure that parts are loaded only one time.
			lock (m_LockParts)
			{
				// Only drops the collection; the next Parts read rebuilds it. Detaching the
				// handler keeps the old collection from calling back into this object.
				IsPartsLoaded = false;
				if (m_Parts != null)
				{
					m_Parts.PartRead -= PartsPartRead;
					m_Parts = null;
				}
			}
		}

		private void PartsPartRead(object sender, KBObjectPartEventArgs e)
		{
			IApplyDefaultTarget del = e.Part;

			lock (del.LockObject)
			{
				// m_LockedParts guards against re-entry: a read of the same part raised while its
				// handler runs is skipped. The entry is removed in finally, so a throwing handler
				// does not block later reads.
				if (!m_LockedParts.Contains(e.Part.Guid))
				{
					m_LockedParts.Add(e.Part.Guid);
					try
					{
						OnObjectAction(KBObjectActionType.ReadPart, e.Part);

						// Virtual parts, and reads made while a default key is being set, raise
						// ReadPart but get no OnPartRead and no defaults.
						if (!e.Part.IsVirtualPart() && !Flags.SettingDefaultKey)
						{
							using (new Jalnora.Architecture.Common.Cache.ScopedModelObjectCache())
							{
								e.Part.OnPartRead();

								// Existing content is preserved only when defaults are not being
								// refreshed and neither the object nor the part is new.
								bool preserve = !Flags.RefreshingDefaults && Mode != Jalnora.Common.Mode.New && e.Part.Mode != Jalnora.Common.Mode.New;
								DefaultManager.Manager.ApplyDefault(e.Part, preserve);
							}
						}
					}
					finally
					{
						m_LockedParts.Remove(e.Part.Guid);
					}
				}
			}
		}

		protected override void OnBeforePropertyAccess()
		{
			// A scoped object cache is opened only when properties still need deserializing; with
			// null the using block does nothing.
			using (ShouldDeserializeProperties() ? (IDisposable)new Jalnora.Architecture.Common.Cache.ScopedModelObjectCache() : null)
			{
				base.OnBeforePropertyAccess();
			}
			// Suppressed while InitializeParts rebuilds the parts.
			if (m_EnablePropertyAccess)
				OnObjectAction(KBObjectActionType.ReadProperties, this);
		}

		protected bool IsPartsLoaded { get; private set; }

		#endregion

		#region Names, Modules and special properties

		/// <summary>
		/// Gets the qualified name of this object.
		/// </summary>
		[KmwElement(Type = KmwElementType.String, Name = "fullyQualifiedName")]
		public virtual QualifiedName QualifiedName
		{
			get
			{
				return new QualifiedName(this);
			}
		}

		public string GetSignificantQualifiedNameString()
		{
			string name = GetSignificantName(this);
			string module = QualifiedName.ModuleName;
			// No module name means the significant name alone; otherwise the module name, a dot,
			// then the significant name.
			if (!String.IsNullOrEmpty(module))
				return QualifiedName.ModuleName + "." + name;
			else
				return name;
		}

		/// <summary>
		/// Walks up the parent chain to the first Module. Returns None when there is no parent, a
		/// visited object's type does not use modules, or a parent is missing from the model. A
		/// loop in the chain falls back to the root module.
		/// </summary>
		private static Module GetModule(KBObject obj)
		{
			KBModel model = obj.Model;
			EntityKey key = obj.Key;
			EntityKey keyParent = obj.ParentKey;
			HashSet<EntityKey> blackList = new HashSet<EntityKey>();
			blackList.Add(key);
			do
			{
				if (keyParent == null || !ObjectModuleHelper.UsesModule(key.Type))
					return Module.GetNone(model);

				if (!model.Objects.Exists(keyParent))
				{
					KBObject failedChild = model.Objects.Get(key);
					if (failedChild.IsNotNull())
					{
						string qualifiedParentName = failedChild.Name;
						//Folder contains an incorrect parent reference. At this moment there isn't a way to recover this
						//		 error. File a bug to do the corresponding fix of the model.
					}
					return Module.GetNone(model);
				}

				if (keyParent.Type == typeof(Module).GUID)
				{
					Module module = (Module)model.Objects.Get(keyParent);
					if (module.IsNotNull())
						return module;
				}

				// blackList.Add in the loop condition fails on a key already visited; that is how
				// a cyclic chain ends the loop.
				key = keyParent;
				keyParent = model.Objects.GetParentKey(key);
			} while (blackList.Add(key));

			KBObject error = model.Objects.Get(key);
			if (error.IsNotNull())
			{
				string aux = error.Name;
				//Folder contains a cyclic parent reference. At this moment there isn't a way to recover this
				//		 error. File a bug to do the corresponding fix of the model.
			}
			return model.RootModule;
		}

		/// <summary>
		/// Validates if an object is a descendant of the current one.
		/// </summary>
		/// <param name="obj">
		/// Reference to an object to be verified.
		/// </param>
		/// <returns>
		/// true if obj is a descendant.
		/// </returns>
		public bool IsDescendant(KBObject obj)
		{
			// Starts at obj's parent, so obj equal to this object is not a descendant. blackList
			// ends the walk on a looping parent chain.
			HashSet<EntityKey> blackList = new HashSet<EntityKey>();

			for (EntityKey key = obj.Key; blackList.Add(key); key = obj.ParentKey)
			{
				EntityKey parent = obj.ParentKey;

				if (parent == null)
					return false;

				if (parent.Equals(Key))
					return true;

				KBObject parentkbObject = obj.Parent;

				if (parentkbObject.IsNull())
					return false;

				obj = parentkbObject;
			}

			return false;
		}

		/// <summary>
		/// Gets the parent module of this object.
		/// </summary>
		public virtual Module Module
		{
			get
			{
				Module module = GetModule(this);
				// A module loaded through another model instance is swapped for the module with
				// the same Id in this object's model, when one exists there.
				if (module.IsNotNull() && !ReferenceEquals(Model, module.Model))
				{
					Module moduleInModel = Module.Get(Model, module.Id);
					if (moduleInModel != null)
						module = moduleInModel;
				}
				return module;
			}
			set
			{
				// Null throws; the module is stored as the parent.
				if (value.IsNull())
					throw new ArgumentNullException("value");

				Parent = value;
			}
		}

		/// <summary>
		/// The key of the module that holds the object; null when it has none.
		/// </summary>
		public EntityKey ModuleKey
		{
			get
			{
				Module module = Module;
				return (object)module == null ? null : module.Key;
			}
		}

		/// <summary>
		/// The keys of the modules from the root module down to the one that holds the object.
		/// </summary>
		public IList<EntityKey> ModulePath
		{
			get
			{
				var path = new List<EntityKey>();
				KBObject current = Module;
				while ((object)current != null && current.Type == KBObjectClasses.Module && !path.Contains(current.Key))
				{
					path.Insert(0, current.Key);
					if (current is Module module && module.IsRoot)
						break;
					current = current.Parent;
				}
				return path;
			}
		}

		protected override bool ValidateNameString(string name)
		{
			bool valid = base.ValidateNameString(name);
			if (valid && ObjectModuleHelper.UsesModule(this))
			{
				//Modules and objects which use modules can not have dots
				return !name.Contains(".");
			}
			return valid;
		}

		protected override bool ValidateUniqueName(string name, string @namespace, int significantLength, out Jalnora.Udm.Framework.Entity conflictingEntity)
		{
			IEnumerable<Jalnora.Udm.Framework.Entity> entitiesWithName;
			// Names of at least significantLength characters are matched on their significant form
			// through a partial lookup. Two long names that share it conflict even when the full
			// names differ.
			if (name.Length >= significantLength)
			{
				string significantName = GetSignificantName(significantLength, name);
				entitiesWithName = KB.GetEntitiesByPartialModelName(Model, new string[] { @namespace }, significantName);
			}
			else
			{
				entitiesWithName = KB.GetEntitiesByModelName(Model, @namespace, name);
			}

			foreach (Jalnora.Udm.Framework.Entity entity in entitiesWithName)
			{
				//Not the same object
				if (entity.Key == Key) continue;

				// Set before the checks below so a false result always names the entity that
				// caused it.
				conflictingEntity = entity;

				// An object with a global name conflicts with any other entity of that name
				// wherever it is, even one that cannot be loaded.
				if (ObjectModuleHelper.UsesGlobalName(this))
				{
					return false;
				}

				KBObject kbObject = Model.Objects.Get(entity.Key);

				//We know it's not a different type, we asked by type.
				if (kbObject == null) continue;

				//If it's Global Name, return true (It'll be wrong only if we are a global name node)
				if (ObjectModuleHelper.UsesGlobalName(kbObject))
				{
					return false;
				}

				//Same level: return false (an object in same level, but different object within node).
				//(It could also be self, but we exclude that earlier) 
				//Child: return true (an object has a child with the same name)

				if (this.Module == kbObject.Module)
				{
					return false;
				}
			}
			conflictingEntity = null;
			return true;
		}

		/// <summary>
		/// Validates if this object (instance) can access the passed object (other)
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public virtual bool CanAccess(KBObject other)
		{
			// A Module is treated as its own module, not as the module that contains it.
			Module thisModule = this.Module;
			if (this is Module)
				thisModule = this as Module;

			Module otherModule = other.Module;
			if (other is Module)
				otherModule = other as Module;

			// Check order: root module, same module, public object, then nesting.
			if (otherModule.IsRoot)
				return true;

			if (thisModule.Id == otherModule.Id)
				return true;

			if (other.IsPublic)
				return true;

			QualifiedName otherModuleName = new QualifiedName(otherModule);
			QualifiedName thisModuleName = new QualifiedName(thisModule);

			// Gives a submodule access to its ancestors' private objects: "Sales.Billing" starts
			// with "Sales.", so it may use private objects of Sales. The trailing dot keeps
			// "SalesX" from matching "Sales".
			return thisModuleName.ToString().StartsWith(otherModuleName + ".");
		}

		#endregion

		#region Create methods

		public static KBObject Create(KBModel model, Guid type)
		{
			// Factory must be set before any object is created.
			return Factory.Create(model, type);
		}

		public static TKBObject Create<TKBObject>(KBModel model)
			where TKBObject : KBObject
		{
			// The type's GUID selects the kind; a factory result of another class becomes null.
			return Factory.Create(model, typeof(TKBObject).GUID) as TKBObject;
		}

		#endregion

		internal static IKBObjectLoader Loader
		{
			get
			{
				return m_Loader;
			}
			set
			{
				m_Loader = value;
			}
		}

		#region Save related methods

		/// <summary>
		/// Saves this object.
		/// </summary>
		public override void SaveHeader()
		{
			KB.ObjectManager.SaveHeader(this, new SavePreferences());
		}

		/// <summary>
		/// Saves this object header.
		/// </summary>
		/// <param name="preferences"></param>
		public void SaveHeader(SavePreferences preferences)
		{
			KB.ObjectManager.SaveHeader(this, preferences);
		}

		/// <summary>
		/// Saves this object.
		/// </summary>
		public override void Save()
		{
			Save(new KBObjectSavePreferences());
		}

		/// <summary>
		/// Registers a Cache Manager to be created on KBObject.Save, and destroyed when object save is finished
		/// </summary>
		public static void RegisterCacheManager(ICacheManager manager)
		{
			// Managers registered after a CompositeCache was built are not part of it. Registering
			// one manager twice creates two caches per save.
			m_CacheManagers.Add(manager);
		}

		/// <summary>
		/// Save the object according to the preferences that are recieved.
		/// </summary>
		/// <param name="preferences">Preferences with which the save is made.</param>
		public virtual void Save(KBObjectSavePreferences preferences)
		{
			// These checks run before any cache is opened. The model must allow saves unless the
			// preferences override it. A module-using object other than the root module needs a
			// real module. Root-only types must sit in the root module.
			if (!Model.AllowSave && !preferences.AllowSaveInNoDesign)
			{
				throw new InvalidOperationException(Jalnora.Architecture.Common.Resources.Messages.FormatCannotSaveInNonDesignModel(GetFullName(), ((Jalnora.Udm.Framework.Entity)Model).Name));
			}

			if (ObjectModuleHelper.UsesModule(this) && Guid != Module.ROOT_GUID && Module.IsNone)
			{
				throw new InvalidOperationException(Jalnora.Architecture.Common.Resources.Messages.FormatObjectTypeNeedsModule(KBObjectDescriptor.Get(this.Type).Description));
			}

			if (ObjectModuleHelper.OnlyRootModule(this) && !ObjectModuleHelper.IsRootModule(this.Module))
			{
				throw new InvalidOperationException(Jalnora.Architecture.Common.Resources.Messages.FormatObjectTypeIsOnlyAllowedInRootModule(KBObjectDescriptor.Get(this.Type).Description));
			}

			// CompositeCache creates one cache per registered manager for the duration of the
			// save.
			using (var objectCache = new Jalnora.Architecture.Common.Cache.ScopedModelObjectCache(Jalnora.Architecture.Common.Cache.CacheOptions.Exclude(this)))
			using (new ScopedValuesCache())
			using (new CompositeCache())
			{
				// The object is kept out of the scoped cache while saving, so no stale copy is
				// used, and is invalidated again afterwards.
				objectCache.Delete(this);

				// always refresh default
				m_Default.RefreshDefault();
				// Checks only parts already loaded. Both default steps run before
				// ObjectManager.Save, so the stored default state matches the content.
				RefreshDefaultDependentParts();

				KB.ObjectManager.Save(this, preferences);
				//ClearDirtyProperties is needed if is not new (mode/iscurrentversion changed)
				ClearDirtyProperties();

				objectCache.Invalidate(this);
			}
		}

		protected override bool ShouldValidateName()
		{
			if (base.ShouldValidateName())
				return true;
			if (!ObjectModuleHelper.UsesModule(this))
				return false;

			// Name uniqueness is per module, so a change of module forces validation even with an
			// unchanged name. The previous Folder reference is compared with the current module
			// key.
			PropertyManager.PropertySpecDescriptor propFolder = GetPropertyDescriptor("Folder");
			if (propFolder == null && Module != null ||
				propFolder != null && Module == null)
			{
				return true;
			}
			//Validate name if:
			//  The new folder is null and the previous was not
			//  The new folder is not null and the previous was null or different from new
			return propFolder != null && Module != null &&
				(!(propFolder.PreviousValue is KBObjectReference) || ((KBObjectReference)propFolder.PreviousValue).EntityKey != Module.Key);
		}

		/// <summary>
		/// This methods walks through all references made by this object and
		/// saves the cross reference.
		/// </summary>
		public void SaveCrossReference()
		{
			using (new Jalnora.Architecture.Common.Cache.ScopedModelObjectCache())
			{
				KB.ObjectManager.SaveCrossReferences(this);
			}
		}

		/// <summary>
		/// Re-validates default state for parts that have extra dependencies to Default, and structure definition change
		/// </summary>
		public void RefreshDefaultDependentParts()
		{
			// Holding m_LockParts keeps ReloadParts from dropping the collection during the loop.
			lock (m_LockParts)
			{
				if (IsPartsLoaded) //NEVER LOAD PARTS FOR THIS METHOD (this will be called on save)
				{
					foreach (KBObjectPart part in Parts)
					{
						if (part.Dependencies != null && part.Dependencies.Count > 0)
						{
							part.CheckDefault();
						}
					}
				}
			}
		}

		/// <summary>
		/// Output messages created during a save.
		/// </summary>
		public IOutputMessages SaveOutput
		{
			get
			{
				// When unset, each read returns a new empty collection, so messages added to it
				// are not kept.
				return m_SaveOutput ?? new OutputMessages();
			}
			internal set
			{
				m_SaveOutput = value;
			}
		}

		#endregion

		#region Delete methods

		/// <summary>
		/// Deletes this object.
		/// </summary>
		public override void Delete()
		{
			KB.ObjectManager.Delete(this);
		}

		/// <summary>
		/// Deletes a collection of objects.
		/// </summary>
		/// <param name="kbObjects">
		/// Collection of objects to delete.
		/// </param>
		static public void Delete(ICollection<KBObject> kbObjects)
		{
			// An empty collection does nothing; otherwise all objects go through the KB of the
			// first one.
			if (kbObjects.Count > 0)
			{
				KnowledgeBase KB = kbObjects.First().KB;
				KB.ObjectManager.Delete(kbObjects);
			}
		}

		/// <summary>
		/// Converts a module to a folder.
		/// </summary>
		/// <param name="module">
		/// Reference to the {@link Module} that will be converted.
		/// </param>
		/// <returns></returns>
		static public Folder ConvertModuleToFolder(Module module)
		{
			if (module.IsRoot)
			{
				throw new Exception(Jalnora.Architecture.Common.Resources.Messages.InvalidConversionRootModule);
			}
			// A module with submodules is left untouched and null is returned.
			if (module.Submodules.Any())
			{
				return null;
			}

			Folder newFolder;

			using (KnowledgeBase.Transaction transaction = module.KB.BeginTransaction())
			{
				newFolder = Create<Folder>(module.Model);
				newFolder.Name = module.Name;
				newFolder.Parent = module.Parent;
				// Inside one transaction, the folder is saved before objects move into it, and the
				// module is deleted only after it is emptied.
				newFolder.Save();

				foreach (KBObject obj in module.Objects)
				{
					obj.Parent = newFolder;
					obj.Save();
				}
				module.Delete();

				transaction.Commit();
			}
			return newFolder;
		}

		/// <summary>
		/// Converts a folder to a module.
		/// </summary>
		/// <param name="folder">
		/// Reference to the {@link Folder} that will be converted.
		/// </param>
		/// <returns></returns>
		static public Module ConvertFolderToModule(Folder folder)
		{
			Module newModule;

			using (KnowledgeBase.Transaction transaction = folder.KB.BeginTransaction())
			{
				newModule = Create<Module>(folder.Model);
				newModule.Name = folder.Name;
				newModule.Parent = folder.Parent;
				newModule.Save();

				bool objrefused = false;

				foreach (KBObject obj in folder.Objects)
				{
					// An object that fails to move stays in the folder. Any failure keeps the
					// folder, but the transaction still commits the module and the objects that
					// did move.
					try
					{
						obj.Parent = newModule;
						obj.Save();
					}
					catch
					{
						objrefused = true;
					}
				}
				if (!objrefused)
				{
					folder.Delete();
				}

				transaction.Commit();
			}
			return newModule;
		}

		#endregion
		#region Validations

		/// <summary>
		/// Validates the Object
		/// Uses onObjectValidationPartsTemplate.xml and then onObjectValidation
		/// if you need a specific validation you have to override the Validate method
		/// this method is preserved for backwards compatibility
		/// </summary>
		/// <returns>weather it was valid or not</returns>
		public bool Validate()
		{
			OutputMessages output = new OutputMessages();
			return Validate(output);
		}

		/// <summary>
		/// Validates the Object
		/// Uses onObjectValidationPartsTemplate.xml and then onObjectValidation
		/// if you need a specific validation you have to override the Validate method
		/// this method is preserved for backwards compatibility
		/// </summary>
		/// <param name="output"> to withdraw error and warning information.</param>
		/// <returns>weather it was valid or not</returns>

		public bool Validate(OutputMessages output)
		{
			if (output == null)
			{
				throw new ArgumentNullException("output");
			}

			// Any exception from validation is recorded as an OutputError and reported as invalid.
			try
			{
				return KB.ObjectManager.Validate(this, output);
			}
			catch (System.Exception e)
			{
				output.Add(new OutputError(e.ToString()));
			}
			return false;
		}

		public virtual bool ValidateData(OutputMessages output)
		{
			return true;
		}

		#endregion

		#region Get methods

		/// <summary>
		/// Gets an instance of an object knowing its guid and name.
		/// </summary>
		/// <param name="model">
		/// Reference to the KBModel from which the object will be fetched
		/// </param>
		/// <param name="key">
		/// The object's key to be returned.
		/// </param>
		/// <returns></returns>
		static public KBObject Get(KBModel model, EntityKey key)
		{
			return model.Objects.Get(key);
		}

		/// <summary>
		/// Gets an instance of an object knowing its guid and name.
		/// </summary>
		/// <param name="model">
		/// Reference to the KBModel from which the object will be fetched
		/// </param>
		/// <param name="type">
		/// Object's type.
		/// </param>
		/// <param name="name">
		/// The object's key.
		/// </param>
		/// <returns></returns>
		static public KBObject Get(KBModel model, Guid type, QualifiedName name)
		{
			return model.Objects.Get(type, name);
		}

		/// <summary>
		/// Get the object key knowing its guid.
		/// </summary>
		/// <param name="model">
		/// Reference to the KBModel from which the key will be fetched
		/// </param>
		/// <param name="guid">
		/// The object's guid.
		/// </param>
		/// <returns></returns>
		static public EntityKey GetKey(KBModel model, Guid guid)
		{
			return model.Objects.GetKey(guid);
		}

		/// <summary>
		/// Gets an instance of an object from its history.
		/// </summary>
		/// <param name="model">
		/// Reference to the KBModel from which the object will be fetched
		/// </param>
		/// <param name="history">
		/// The history to retrieve.
		/// </param>
		/// <returns></returns>
		static public KBObject GetFromEntityHistory(KBModel model, EntityHistory history)
		{
			return model.Objects.GetVersion(history.Key, history.Version);
		}

		/// <summary>
		/// Resolves a name to its matching object, if any, using the naming resolution rules.
		/// </summary>
		/// <param name="fromModule">
		/// Specifies the module from which the resolution should be made.
		/// </param>
		/// <param name="type">
		/// Specifies which type to compare the name to, without limiting it to this {@link KBObject}'s type.
		/// </param>
		/// <param name="name">
		/// Specifies the name to be compared, in an in-scope unqualified or qualified form.
		/// </param>
		/// <returns></returns>
		static public KBObject ResolveName(Module fromModule, Guid? type, string name)
		{
			ResolveResult result;

			if (fromModule.Model.Objects.ResolveName(fromModule, type, name, out result))
			{
				return result.Match;
			}

			return null;
		}

		/// <summary>
		/// Retrieves all the versions of the object
		/// </summary>
		/// <returns>Returns a collection of KBObjects that contains all the versions of the 
		/// object</returns>
		public IEnumerable<KBObject> GetVersions()
		{
			return Model.Objects.GetVersions(Key);
		}

		/// <summary>
		/// Retrieves all the versions of the object in descending order
		/// </summary>
		/// <returns>Returns a collection of KBObjects that contains all the versions of the 
		/// object in descending order</returns>
		public IEnumerable<KBObject> GetVersionsDescendent()
		{
			return Model.Objects.GetVersionsDesc(Key);
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Serializes this object.
		/// </summary>
		/// <param name="writer">Writer used to store this object in XML format.</param>
		public void Serialize(TextWriter writer)
		{
			Serialize(writer, SerializationMode.Default);
		}

		/// <summary>
		/// Serializes this object.
		/// </summary>
		/// <param name="writer">Writer used to store this object in XML format.</param>
		/// <param name="mode">Specifies the serialization mode.</param>
		public void Serialize(TextWriter writer, SerializationMode mode)
		{
			SerializationContext context = new SerializationContext
			{
				{ "KBObjectSerializationMode", mode }
			};

			IKnowledgeManagerService knowledgeManagerService = Services.Services.TryGetService<IKnowledgeManagerService>();
			// Without a registered IKnowledgeManagerService nothing is written.
			if (knowledgeManagerService != null)
			{
				knowledgeManagerService.Serialize(Model, this, writer, context);
			}
		}

		#endregion

		#region References of an Object

		protected override IEnumerable<EntityReference> GetReferencesFromData()
		{
			// Iterator: nothing runs until enumerated, and enumerating loads the parts.
			EntityReference parentReference = GetParentReference();

			if (parentReference != null)
				yield return parentReference;

			foreach (KBObjectPart part in Parts)
			{
				foreach (EntityReference reference in part.GetPartReferences())
				{
					// Part references come without a source; it is set here.
					reference.From = Key;

					// References of parts in default state are adjusted first, and those that end
					// as TypeNone are dropped.
					if (part.IsDefault)
					{
						DefaultManager.Manager.UpdateReference(part, reference);
					}

					if (reference.ReferenceType != ReferenceType.TypeNone)
					{
						yield return reference;
					}
				}

			}

			foreach (EntityReference reference in GetPropertiesReferences(Model, Key, this))
			{
				yield return reference;
			}
		}

		internal EntityReference GetParentReference()
		{
			// Null when there is no parent key or the parent cannot be loaded.
			if (ParentKey != null && Parent.IsNotNull())
			{
				return Parent.CreateParentReference(this);
			}

			return null;
		}

		internal IEnumerable<EntityReference> GetCategoryReferences()
		{
			return Categories.Cast<KBCategory>().Select(category => new EntityReference(Model, Key, category.Key, CrossKinds.EntityCategory, ReferenceType.TypeBinary));
		}

		protected virtual EntityReference CreateParentReference(KBObject kbObject)
		{
			// The reference goes from the child (kbObject) to this parent. It is built by the
			// parent, so parent types can override it.
			return new EntityReference(Model, kbObject.Key, Key, CrossKinds.EntityParent, ReferenceType.TypeChild);
		}

		/// <summary>
		/// Method to get all references, from a starting node and retrieving all childs following a reference type.
		/// <param name="model">KBModel</param>
		/// <param name="rootObjKey">EntityKey</param>
		/// <param name="linkType">CrossKinds</param>
		/// </summary>
		static public IEnumerable<EntityKey> GetReferences(KBModel model, EntityKey rootObjKey, int linkType)
		{
			return GetReferences(null, model, rootObjKey, linkType);
		}

		/// <summary>
		/// Method to get all references, from a starting node and retrieving all childs following a reference type.
		/// <param name="returnFilter">Predicate&lt;EntityKey&gt; the method allows to specify a condition for the nodes to return</param>
		/// <param name="model">KBModel</param>
		/// <param name="rootObjKey">EntityKey</param>
		/// <param name="linkType">CrossKinds</param>
		/// </summary>
		static public IEnumerable<EntityKey> GetReferences(Predicate<EntityKey> returnFilter, KBModel model, EntityKey rootObjKey, int linkType)
		{
			return GetReferences(returnFilter, null, model, rootObjKey, linkType);
		}

		/// <summary>
		/// Method to get all references, from a starting node and retrieving all childs following a reference type.
		/// <param name="returnFilter">Predicate&lt;EntityKey&gt; the method allows to specify a condition for the nodes to return</param>
		/// <param name="referenceFilter">Predicate&lt;EntityKey&gt; the method allows to specify a condition for the nodes to navigate through</param>
		/// <param name="model">KBModel</param>
		/// <param name="rootObjKey">EntityKey</param>
		/// <param name="linkType">CrossKinds</param>
		/// </summary>
		static public IEnumerable<EntityKey> GetReferences(Predicate<EntityKey> returnFilter, Predicate<EntityKey> referenceFilter, KBModel model, EntityKey rootObjKey, int linkType)
		{
			return GetReferences(returnFilter, referenceFilter, model, Enumerable.Repeat(rootObjKey, 1), linkType);
		}

		/// <summary>
		/// Method to get all references, from a starting node and retrieving all childs following a reference type.
		/// <param name="returnFilter">Predicate&lt;EntityKey&gt; the method allows to specify a condition for the nodes to return</param>
		/// <param name="model">KBModel</param>
		/// <param name="rootObjKey">EntityKey[]</param>
		/// <param name="linkType">CrossKinds</param>
		/// </summary>
		static public IEnumerable<EntityKey> GetReferences(Predicate<EntityKey> returnFilter, KBModel model, IEnumerable<EntityKey> rootObjKeys, int linkType)
		{
			return GetReferences(returnFilter, null, model, rootObjKeys, linkType, null);
		}

		/// <summary>
		/// Method to get all references, from a starting node and retrieving all childs following a reference type.
		/// <param name="returnFilter">Predicate&lt;EntityKey&gt; the method allows to specify a condition for the nodes to return</param>
		/// <param name="referenceFilter">Func&lt;EntityReference, uint, uint, bool&gt; allows to specify a condition for the reference to navigate and can use the masks
		/// value comming from the getMask function.</param>
		/// <param name="model">KBModel</param>
		/// <param name="rootObjKey">EntityKey[]</param>
		/// <param name="linkType">CrossKinds</param>
		/// <param name="getMask">Func&lt;EntityKey, uint, uint&gt; allows to specify how to calculate the mask per node that will be used later for the referenceFilter. The values are comming from the reference and argument value("spread value")</param>
		/// </summary>
		static public IEnumerable<EntityKey> GetReferences(Predicate<EntityKey> returnFilter, Func<EntityReference, uint, uint, bool> referenceFilter, KBModel model, IEnumerable<EntityKey> rootObjKeys, int linkType, Func<EntityKey, uint, uint> getMask)
		{
			// Lazy: nothing is read from the model until the result is enumerated. returnFilter
			// only hides keys; the walk still passes through them.
			return FlattenReferences(referenceFilter, model, rootObjKeys, linkType, getMask)
				.Where(refFrom => returnFilter == null || returnFilter(refFrom) == true);
		}

		/// <summary>
		/// Method to get all references, from a starting node and retrieving all childs following a reference type.
		/// <param name="returnFilter">Predicate&lt;EntityKey&gt; the method allows to specify a condition for the nodes to return</param>
		/// <param name="referenceFilter">Predicate&lt;EntityKey&gt; allows to specify a condition for the nodes to navigate through</param>
		/// <param name="model">KBModel</param>
		/// <param name="rootObjKey">EntityKey[]</param>
		/// <param name="linkType">CrossKinds</param>
		/// </summary>
		static public IEnumerable<EntityKey> GetReferences(Predicate<EntityKey> returnFilter, Predicate<EntityKey> referenceFilter, KBModel model, IEnumerable<EntityKey> rootObjKeys, int linkType)
		{
			// Adapts a key predicate to the mask-aware form by testing only the reference target;
			// masks are ignored on this path.
			Predicate<EntityReference> refFilter = null;
			if (referenceFilter != null)
			{
				refFilter = entityref => referenceFilter(entityref.To);
			}

			return GetReferences(returnFilter, (r, m1, m2) => refFilter == null || refFilter(r), model, rootObjKeys, linkType, null);
		}

		/// <summary>
		/// Breadth-first walk over references of kind linkType, starting from rootObjKeys. Each key
		/// is yielded at most once. A key can be expanded again when it is reached with mask bits
		/// it did not have yet. Masks only grow by OR, so the walk ends once no reference adds new
		/// bits.
		/// </summary>
		private static IEnumerable<EntityKey> FlattenReferences(Func<EntityReference, uint, uint, bool> referenceFilter, KBModel model, IEnumerable<EntityKey> rootObjKeys, int linkType, Func<EntityKey, uint, uint> getMask)
		{
			if (getMask == null)
			{
				// With no getMask every mask is 0, and 0 is always contained in a known mask. So
				// each reachable object is expanded only once.
				getMask = (r, m) => 0;
			}

			var mask = new Dictionary<EntityKey, uint>();
			var nodes = new Queue<EntityKey>();
			foreach (EntityKey objKey in rootObjKeys)
			{
				// A root listed twice keeps the mask of its last entry and is queued twice, yet
				// yielded once.
				mask[objKey] = getMask(objKey, 0);
				nodes.Enqueue(objKey);
			}

			var alreadyReturned = new HashSet<EntityKey>();

			while (nodes.Any())
			{
				EntityKey node = nodes.Dequeue();

				uint nodeMask = mask[node];

				if (alreadyReturned.Add(node))
				{
					yield return node;
				}

				foreach (EntityReference reference in model.GetReferencesFrom(node, linkType))
				{
					EntityKey to = reference.To;

					// Targets without an object descriptor are neither followed nor yielded.
					if (KBObjectDescriptor.Get(to.Type) == null)
					{
						//its a udm entity(property) so we dont want to navigate
						continue;
					}

					uint referenceMask = getMask(reference.To, nodeMask);
					//iterate only if we have this one in the mask.
					uint aux;
					// Skips a target that already holds every bit of referenceMask. Example:
					// target mask 0b01 and referenceMask 0b10 give 0b01 & 0b10 = 0, so the target
					// is visited again and its mask becomes 0b11. A later arrival with 0b01 or
					// 0b10 is then skipped.
					if (mask.TryGetValue(reference.To, out aux) && (aux & referenceMask) == referenceMask)
					{
						continue;
					}

					// The filter runs before the mask is stored. A refused reference leaves the
					// target's mask unchanged, and the target may still be reached through another
					// path.
					if (referenceFilter != null)
					{
						if (!referenceFilter(reference, nodeMask, referenceMask))
						{
							continue;
						}
					}

					// aux is 0 when the target had no mask yet, so a first visit stores
					// referenceMask as it is.
					mask[reference.To] = (referenceMask | aux);

					// A key already waiting in the queue is not added twice; its merged mask is
					// read when it is dequeued.
					if (!nodes.Contains(to))
					{
						nodes.Enqueue(to);
					}
				}
			}
		}

		/// <summary>
		/// Method to get all reference List of the Property Object
		/// </summary>
		public static IEnumerable<EntityReference> GetPropertiesReferences(KBModel model, EntityKey objKey, PropertiesObject objProps)
		{
			return PropertyReferences.GetReferences(model, objKey, objProps);
		}
		public override bool AddCategory(Jalnora.Udm.Framework.Entity category)
		{
			KBCategory kbCategory = category as KBCategory;

			// Anything that is not a KBCategory, including null, throws ArgumentNullException.
			// Dynamic categories cannot be added here.
			if (kbCategory == null)
			{
				throw new ArgumentNullException("category");
			}

			if (kbCategory.IsDynamic)
			{
				throw new ArgumentException(Jalnora.Architecture.Common.Resources.Messages.FormatCategoryCannotAddDynamic(GetFullName(), category.Name));
			}

			return base.AddCategory(category);
		}

		#endregion

		#region Overrides and other Methods

		public override string GetFullName()
		{
			if (TypeDescriptor != null)
				return string.Format("{0} '{1}'", TypeDescriptor.Description, QualifiedName);
			else
				return base.GetFullName();
		}


		internal Jalnora.Common.Mode EntityMode
		{
			get { return base.Mode; }
			set { base.Mode = value; }
		}

		Jalnora.Common.Mode IApplyDefaultTarget.EntityMode
		{
			get { return base.Mode; }
			set { base.Mode = value; }
		}

		/// <summary>
		/// Get/Set this object internal state.
		/// </summary>
		public override Jalnora.Common.Mode Mode
		{
			get
			{
				Jalnora.Common.Mode mode = base.Mode;
				// An unchanged header with changed parts reports Changed.
				return (mode == Jalnora.Common.Mode.Unchanged && PartsMode != Jalnora.Common.Mode.Unchanged) ? Jalnora.Common.Mode.Changed : mode;
			}

			set
			{
				// Setting Unchanged also clears the dirty flag and mode of loaded parts. Setting
				// Changed drops IsDefault.
				if (value == Jalnora.Common.Mode.Unchanged && IsPartsLoaded)
				{
					PartsMode = Jalnora.Common.Mode.Unchanged;
				}
				if (value == Jalnora.Common.Mode.Changed)
					IsDefault = false;
				base.Mode = value;
			}
		}

		internal Jalnora.Common.Mode PartsMode
		{
			get
			{
				// Unloaded parts count as unchanged, so reading Mode never loads parts.
				if (!IsPartsLoaded)
				{
					return Jalnora.Common.Mode.Unchanged;
				}
				else if (Parts.Dirty)
				{
					return Jalnora.Common.Mode.Changed;
				}
				else
				{
					// PartRead is suppressed while scanning, so enumerating parts to check their
					// mode does not apply defaults.
					Parts.SupressPartRead.Lock();
					try
					{
						foreach (KBObjectPart part in Parts)
						{
							if (part.Mode != Jalnora.Common.Mode.Unchanged)
								return Jalnora.Common.Mode.Changed;
						}
					}
					finally
					{
						Parts.SupressPartRead.Unlock();
					}
				}
				return Jalnora.Common.Mode.Unchanged;
			}
			private set
			{
				if (value == Jalnora.Common.Mode.Unchanged && IsPartsLoaded)
				{
					Parts.Dirty = false;
					foreach (KBObjectPart part in Parts)
					{
						part.Mode = Jalnora.Common.Mode.Unchanged;
					}
				}
			}
		}

		/// <summary>
		/// Resets all properties to its original default values and restores
		/// parts.
		/// </summary>
		public override void Reset()
		{
			// Name is captured before base.Reset and set back with SilentSetPropertyValue, so a
			// reset keeps the object's name.
			string name = Name;

			base.Reset();

			PropertyContextHelper.SetModelProperty(InternalBag, Model);
			if (name != null)
				SilentSetPropertyValue("Name", name);

			// The root module itself is never reassigned; other module-using objects go back to
			// the root module.
			if (Guid != Module.ROOT_GUID)
			{
				if (ObjectModuleHelper.UsesModule(this))
					Module = Model.RootModule;
			}
		}

		public KBObjectFlags Flags
		{
			get { return m_Flags; }
		}

		#region Equality Operators

		public static bool operator ==(KBObject left, KBObject right)
		{
			if (ReferenceEquals(left, null) && ReferenceEquals(right, null))
				return true;

			// Null on the left with an object on the right is unequal; otherwise Equals decides.
			if (ReferenceEquals(left, null))
				return false;

			return left.Equals(right);
		}

		public static bool operator !=(KBObject left, KBObject right)
		{
			return !(left == right);
		}

		#endregion

		#endregion

		#region Action events
		/// <summary>
		/// Used to control actions. Mainly read action.
		/// </summary>
		public event EventHandler<KBActionEventArgs> ObjectAction;
		/// <summary>
		/// Occurs after the object has been saved.
		/// </summary>
		public event EventHandler<KBObjectEventArgs> AfterSave;
		/// <summary>
		/// Occurs before the object is saved.
		/// </summary>
		public event EventHandler<KBObjectEventArgs> BeforeSave;

		private void OnObjectAction(KBObjectActionType actionType, object source)
		{
			if (ObjectAction != null)
				ObjectAction(this, new KBActionEventArgs(actionType, source));
		}

		protected internal virtual void OnBeforeSaveKBObject(KBObjectEventArgs args)
		{
			if (BeforeSave != null)
				BeforeSave(this, args);
		}

		protected internal virtual void OnAfterSaveKBObject(KBObjectEventArgs args)
		{
			if (AfterSave != null)
				AfterSave(this, args);
		}

		#endregion

		protected override void InternalSetModeModified(Modification modification, object data)
		{
			// Modifications made while PreserveDefault is locked keep the object in default state.
			if (!PreserveDefault.Locked) IsDefault = false;

			base.InternalSetModeModified(modification, data);
		}

		#region Implementation of IApplyDefaultTarget

		/// <summary>
		/// States that the object is currently using its default values.
		/// </summary>
		public bool IsDefault
		{
			get
			{
				return m_Default.IsDefault;
			}
			set
			{
				m_Default.IsDefault = value;
			}
		}

		/// <summary>
		/// Gets the applied default target instance.
		/// </summary>
		public IApplyDefaultTarget Default
		{
			get
			{
				return this;
			}
		}

		IList<string> IApplyDefaultTarget.GetProviders()
		{
			return m_Default.GetProviders();
		}

		string IApplyDefaultTarget.GetProviderData(string provider)
		{
			return m_Default.GetDefaultKeys(provider);
		}

		void IApplyDefaultTarget.SetProviderData(string provider, string data)
		{
			m_Default.AddDefaultKey(provider, data);
		}

		void IApplyDefaultTarget.RemoveProviderData(string provider)
		{
			m_Default.RemoveDefaultKeys(provider);

			// Forgets the current provider when its data is removed.
			if (m_CurrentProvider == provider)
				m_CurrentProvider = null;
		}

		void IApplyDefaultTarget.SilentSetIsDefault(bool value)
		{
			m_Default.SilentSetIsDefault(value);
		}

		string m_CurrentProvider;

		/// <summary>
		/// Gets or sets the default provider.
		/// </summary>
		string IApplyDefaultTarget.CurrentProvider
		{
			get { return m_CurrentProvider; }
			set { m_CurrentProvider = value; }
		}

		protected override void DeserializeProperties()
		{
			base.DeserializeProperties();

			// Default state is recomputed from the freshly loaded properties.
			m_Default.RefreshDefault();
		}

		bool IApplyDefaultTarget.CanCalculateDefault()
		{
			return m_Default.CanCalculateDefault();
		}

		void IApplyDefaultTarget.CalculateDefault()
		{
			((IApplyDefaultTarget)this).IsDefaultCalculated = false;
			// Clearing IsDefaultCalculated first forces a full recalculation, and existing values
			// are not preserved.
			DefaultManager.Manager.ApplyDefault(this, false);
		}

		bool IApplyDefaultTarget.IsDefaultCalculated
		{
			get
			{
				return m_Default.IsDefaultCalculated;
			}
			set
			{
				m_Default.IsDefaultCalculated = value;
			}
		}

		bool IApplyDefaultTarget.IsCalculatingDefault
		{
			get
			{
				return m_Default.IsCalculatingDefault;
			}
			set
			{
				m_Default.IsCalculatingDefault = value;
			}
		}

		KBObject IApplyDefaultTarget.Object
		{
			get { return this; }
		}

		KBObjectPart IApplyDefaultTarget.Part
		{
			get { return null; }
		}

		object IApplyDefaultTarget.LockObject
		{
			get { return m_LockDefault; }
		}

		void IApplyDefaultTarget.PreserveDefaultLock()
		{
			PreserveDefault.Lock();
		}

		void IApplyDefaultTarget.PreserveDefaultUnlock()
		{
			PreserveDefault.Unlock();
		}

		void IApplyDefaultTarget.Import(XmlReader streamReader)
		{
			Services.Services.GetService<IKnowledgeManagerService>().ImportInObject(streamReader, this);
		}

		#endregion

		#region IDescriptive Members

		string IDescriptive.Type
		{
			get
			{
				// Falls back to the CLR type name when no descriptor is registered.
				if (TypeDescriptor == null)
					return GetType().Name;
				else
					return TypeDescriptor.Description;
			}
		}

		string IDescriptive.Description
		{
			get { return Name; }
		}

		bool IDescriptive.IsReadOnly
		{
			get { return IsReadOnly; }
		}


		#endregion

		#region IKBObject Members

		KBObject IKBObject.Object
		{
			get { return this; }
		}

		string IKBObject.Namespace
		{
			get { return TypeDescriptor.Namespace; }
		}

		EntityKey IKBObject.ModuleKey { get { return (Module == null) ? null : Module.Key; } }
		IList<EntityKey> IKBObject.ModulePath
		{
			get
			{
				List<EntityKey> ret = new List<EntityKey>();
				for (Module m = Module; m != null && !m.IsNone; m = m.Module)
				{
					// Inserting at the front lists the outermost module first: an object in
					// Billing inside Sales yields Sales before Billing. None is never included.
					ret.Insert(0, m.Key);
				}
				return ret;
			}
		}

		bool IApplyDefaultTarget.Dirty { get { return Dirty; } set { Dirty = value; } }

		Guid Jalnora.Architecture.Common.Objects.IKBObject.Type
		{
			get { return Type; }
		}

		int Jalnora.Architecture.Common.Objects.IKBObject.Id
		{
			get { return this.Id; }
		}

		#endregion
	}
}
