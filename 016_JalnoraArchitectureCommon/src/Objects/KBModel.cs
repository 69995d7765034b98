/*
 * Extends a UDM model with knowledge-base behaviour: it lazily builds its parts and facade
 * providers from the package manager's descriptors, and resolves its KB version and environment
 * through the design model at the root of its parent chain. It rewrites cross references that pass
 * through missing objects so callers see the real endpoints, and keeps dates, checksums and
 * version links in stored properties or version-independent outputs. Parts, facades, version,
 * environment and the parsed version-id arrays are cached in fields. Reload and the related
 * setters clear these caches. The static Loader must be assigned before Parts is read on a model
 * that is not new.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Loaders;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Architecture.Common;

namespace Jalnora.Architecture.Common.Objects
{
	[ObjectPropertyDefinition("MODEL", DefinitionLoader = "CaldaTro.Resolvers.MODELDefinitionLoader, CaldaTro.Resolvers")]
	[KBModelDescriptor("MODEL", "Jalnora.Architecture.Common.Resources.Icons, Environment", typeof(Icons), Namespace = "Models")]
	[Guid("00000000-0000-0000-0000-000000000002")]
	[KmwElement(Name="Environment")]
	public class KBModel : Model, IDescriptive, IDescriptive2, ISerializableToTextWriter
	{
		
		#region Fields

		/// <summary>
		/// Property name that stores the id of the KB version linked to a design model; defined as
		/// hidden and not exported in ExtendObjectPropertyDefinition.
		/// </summary>
		private const string KBVERSION_PROPERTY = "KBVersion";
		/// <summary>
		/// Guards the cached m_Version so that concurrent reads of KBVersion reload it at most once
		/// per id change.
		/// </summary>
		private readonly object m_VersionLock = new object();
		private readonly object m_EnvironmentLock = new object();

		#endregion

		#region Variables
			
		/// <summary>
		/// Shared by every KBModel instance; the Parts getter calls it for any model whose Mode is
		/// not New.
		/// </summary>
		private static IKBModelLoader m_Loader;
		/// <summary>
		/// Lazily filled by Parts and reset to null by Reload; IsPartsLoaded and Mode test it
		/// directly so that they never trigger a load.
		/// </summary>
		private KBModelPartCollection m_Parts;
		/// <summary>
		/// Facade providers keyed by provider Id, built once by LoadFacades from the part
		/// descriptors.
		/// </summary>
		private Dictionary<Guid, IModelFacadeProvider> m_Facades;
		/// <summary>
		/// Weak reference, so a model does not keep its knowledge base alive; KB returns null once
		/// the target is gone.
		/// </summary>
		private readonly Jalnora.Common.WeakReference<KnowledgeBase> m_KB;
		private Jalnora.Common.WeakReference<KBModel> m_ParentRef;
		private IKBModelObjects m_Objects;
		private bool m_AllowSave;
		private Func<object, string, bool> m_PropertyReadOnlyResolver;
		/// <summary>
		/// Cached parse of the comma-separated "ReferrerVersions" property; null means the next
		/// read parses it again.
		/// </summary>
		private int[] m_Referrer;
		/// <summary>
		/// Cached parse of the comma-separated "RelatedVersions" property; the setter nulls it so
		/// the next read reflects the stored string.
		/// </summary>
		private int[] m_Related;
		private KBVersion m_Version;
		/// <summary>
		/// Set once by the Environment getter and then returned on every later read, even if the
		/// model stops being treated as a design model.
		/// </summary>
		private KBEnvironment m_Environment;
		
		#endregion
		
		#region Constructors
	
		/// <summary>
		/// Every constructor ends up storing the KB in m_KB; this one and the next create a new
		/// named model under the KB's ModelNone root.
		/// </summary>
		internal KBModel(KnowledgeBase kb, Model modelNone, string name) : base(kb.UdmKB, modelNone, name)
		{
			m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
		}

		public KBModel(KnowledgeBase kb, string name) : this(kb, kb.ModelNone, name)
		{
		}

		/// <summary>
		/// Binds to an existing model by its numeric id instead of creating one by name.
		/// </summary>
		public KBModel(KnowledgeBase kb, int modelId) : base(kb.UdmKB, kb.ModelNone, modelId)
		{
			m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
		}

		/// <summary>
		/// Builds a wrapper over the source's underlying model and uses the same KB; Clone, by
		/// contrast, asks the KB to create a copy.
		/// </summary>
		public KBModel(KBModel source) : this(source.KB, source)
		{
		}

		internal KBModel(KnowledgeBase kb, Model model) : base(kb.UdmKB, kb.ModelNone, model)
		{
			m_KB = new Jalnora.Common.WeakReference<KnowledgeBase>(kb);
		}

		public KBModel Clone()
		{
			KBModel clone = KB.CloneModel(this);
			return clone;
		}
		#endregion
		#region Public Properties
		
		/// <summary>
		/// Gets the KnowledgeBase object if the current model instance is
		/// associated.
		/// </summary>
		public KnowledgeBase KB
		{
			get
			{
				if (m_KB == null)
					return null;

				return m_KB.Target;
			}
		}

		/// <summary>
		/// Gets the type descriptor pair for this entity. This can also be used
		/// to identify the entity based on its MOF classification.
		/// </summary>
		public KBModelDescriptor TypeDescriptor
		{
			get
			{
				return PackageManager.Manager.GetKBModelDescriptor(this);
			}
		}
		
		#endregion

		#region Public Methods

		/// <summary>
		/// Makes sure the facade providers are loaded, keeps those that report support for
		/// TFacade's type GUID, and returns what the first of them produces. That result may itself
		/// be null. It is also null when no provider supports the type.
		/// </summary>
		public TFacade GetAs<TFacade>() where TFacade : class
		{
			LoadFacades();
			var q = from provider in m_Facades.Values where provider.Support(typeof(TFacade).GUID) select provider;
			TFacade facade = (from provider in q select provider.Get<TFacade>(this)).FirstOrDefault();
			return facade;
		}

		private void AddFacade(IModelFacadeProvider provider)
		{
			// Indexer assignment, so a later provider with the same Id replaces an earlier one
			// instead of throwing.
			m_Facades[provider.Id] = provider;
		}
		#endregion

		#region Public Static Properties

		internal static IKBModelLoader Loader
		{
			get { return m_Loader; }
			set
			{
				m_Loader = value;
			}
		}		

		#endregion
		#region Parts

		/// <summary>
		/// Gets the root folder of KBModel part.
		/// </summary>
		public Module RootModule
		{
			get
			{
				return Module.GetRoot(this);
			}
		}

		public IKBModelObjects Objects
		{
			get
			{
				return m_Objects;
			}
			set
			{
				m_Objects = value;
			}
		}

		/// <summary>
		/// Returns a new typed view over this model's objects on each call; nothing is cached.
		/// </summary>
		public IKBModelObjects<TKBObject> GetObjects<TKBObject>() where TKBObject: KBObject
		{
			return new KBModelObjects<TKBObject>(this);
		}

		/// <summary>
		/// Adds an instance for every registered part descriptor that the collection lacks, so
		/// loaded parts are kept and only missing ones are created. Facade providers are loaded as
		/// well.
		/// </summary>
		protected virtual void InitializeParts(KBModelPartCollection parts)
		{
			foreach (KBModelPartDescriptor partDescriptor in PackageManager.Manager.GetKBModelPartDescriptors())
			{
				if (!parts.ContainsKey(partDescriptor.Id))
				{
					parts.Add(partDescriptor.CreateInstance(this));
				}
			}
			LoadFacades();
		}

		/// <summary>
		/// Runs its body only once: the dictionary is created on the first call and later calls
		/// return straight away. Only descriptors whose Provider implements IModelFacadeProvider
		/// contribute.
		/// </summary>
		private void LoadFacades()
		{
			if (m_Facades != null)
				return;

			m_Facades = new Dictionary<Guid, IModelFacadeProvider>();
			foreach (KBModelPartDescriptor descriptor in PackageManager.Manager.GetKBModelPartDescriptors())
			{
				IModelFacadeProvider provider = descriptor.Provider as IModelFacadeProvider;
				if (provider != null)
				{
					AddFacade(provider);
				}
			}
		}
		#endregion

		/// <summary>
		/// Allow to save Design models and models with ReadOnly property setted to true.
		/// </summary>
		/// <remarks>
		/// Models with ReadOnly property setted to true can't be saved.
		/// To allow to save use this property
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool AllowSave
		{
			// Design models are always saveable, whatever the flag; for other types the stored
			// flag decides.
			get { return m_AllowSave || this.Type == ModelType.Design; }
			set { m_AllowSave = value; }
		}

		/// <summary>
		/// Specifies if it is possible to save a read only model
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool AllowSaveInReadOnly { get; set; }

		/// <summary>
		/// Gets or sets the environment type
		/// </summary>
		public ModelType Type
		{
			get
			{
				// Stored under the "ModelType" property; CopyConfiguration saves and restores it
				// around a copy because deserialization overwrites it.
				return GetPropertyValue<ModelType>("ModelType");
			}
			set
			{
				this["ModelType"] = value;
			}
		}
		
		[KmwCollection(UseRoot=false,CustomEnumeratorType=typeof(KmwEnvironmentPartsEnumerator))]
		public KBModelPartCollection Parts
		{ 
			// Builds the collection on first read. Models in New mode start empty, while others
			// copy in what the static loader returns and are then marked clean. m_Parts is
			// assigned before InitializeParts, so any read of Parts during initialization gets
			// this collection and does not start a second load.
			get
			{ 
				KBModelPartCollection parts = m_Parts;
				if (parts == null)
				{
					parts = new KBModelPartCollection();
					if (Mode != Jalnora.Common.Mode.New)
					{
						KBModelPartCollection loadedParts = m_Loader.GetParts(this);
						foreach (KBModelPart part in loadedParts)
						{
							parts.Add(part);
						}
						parts.Dirty = false;
					}
					m_Parts = parts;
					InitializeParts(m_Parts);
				}
				return m_Parts;
			}
		}

		internal class KmwEnvironmentPartsEnumerator : KmwDefaultCollectionEnumerator
		{
			public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
			{
				// Emits no parts for the KB's design model or for a container that is not a
				// KBModel; any other model yields the default items.
				if (!(container is KBModel kbModel) || kbModel == kbModel.KB.DesignModel)
					yield break;

				var baseItems = GetItemsBase(container, collection, context);
				foreach (var baseItem in baseItems)
					yield return baseItem;
			}
			private IEnumerable<object> GetItemsBase(object container, object collection, SerializationContext context)
			{
				return base.GetItems(container, collection, context);
			}
		}

		protected bool IsPartsLoaded
		{
			get
			{
				return this.m_Parts != null;
			}
		}

		#region Implementation

		/// <summary>
		/// For each part of this model, finds the source part of the same Type and clones its
		/// contents into it. Reading Parts on both models may trigger their lazy load first.
		/// </summary>
		protected void CopyParts(KBModel fromModel)
		{
			foreach (KBModelPart part in Parts)
			{
				KBModelPart fromPart = fromModel.Parts[part.Type];
				fromPart.CloneTo(part);
			}
		}
		#endregion

		private IEnumerable<EntityReference> GetBaseReferencesTo(EntityKey entityKey, int linkType)
		{
			return base.GetReferencesTo(entityKey, linkType);
		}

		/// <summary>
		/// Each base reference goes through FixMissingRefFrom, which may replace it with zero, one
		/// or many references, and the results are flattened into one sequence.
		/// </summary>
		public override IEnumerable<EntityReference> GetReferencesTo(EntityKey entityKey, int linkType)
		{
			return GetBaseReferencesTo(entityKey, linkType).SelectMany(r => FixMissingRefFrom(linkType, r), (r, fixedRef) => fixedRef);
		}

		/// <summary>
		/// When the source of r is a missing object whose inner reference has a non-empty key, r is
		/// replaced by the references that point at that missing object, re-aimed at r.To and
		/// keeping their own link and reference types. For example, A→M plus M→B yields A→B. In
		/// every other case r is returned unchanged. If nothing points at the missing object, r
		/// disappears.
		/// </summary>
		private IEnumerable<EntityReference> FixMissingRefFrom(int linkType, EntityReference r)
		{
			if (r.From.Type == KBObjectClasses.MissingKBObject)
			{
				MissingKBObject obj = MissingKBObject.Get(this, r.From.Id);
				if (obj != null)
				{
					KBObjectReference innerRef = obj.InnerReference;
					if (innerRef != null && innerRef.EntityKey != null && innerRef.EntityKey != EntityKey.Empty)
					{
						return from referenceFrom in obj.GetReferencesTo(linkType)
							   select new EntityReference(r.Model, referenceFrom.From, r.To, referenceFrom.LinkType, referenceFrom.ReferenceType);
					}
					else
						return new EntityReference[1] { r };
				}
				else
					return new EntityReference[1] { r };
			}
			return new EntityReference[1] { r };
		}

		private IEnumerable<EntityReference> GetBaseReferencesFrom(EntityKey entityKey, int linkType)
		{
			return base.GetReferencesFrom(entityKey, linkType);
		}

		/// <summary>
		/// Uses the base lookup directly, so missing-object targets are kept and not rewritten, and
		/// only references whose target is a missing object are returned.
		/// </summary>
		public IEnumerable<EntityReference> GetMissingObjectReferencesFrom(EntityKey entityKey)
		{
			return GetBaseReferencesFrom(entityKey, 0).Where(r =>
				r.To.Type == KBObjectClasses.MissingKBObject);
		}

		public override IEnumerable<EntityReference> GetReferencesFrom(EntityKey entityKey, int linkType)
		{
			return GetBaseReferencesFrom(entityKey, linkType).SelectMany(r => FixMissingRefTo(linkType, r), (r, fixedRef) => fixedRef);
		}

		/// <summary>
		/// Mirror of FixMissingRefFrom for the target side: A→M with M's outgoing M→X becomes A→X.
		/// It keeps r's From, link type and reference type, and takes only the new target from M's
		/// references.
		/// </summary>
		private IEnumerable<EntityReference> FixMissingRefTo(int linkType, EntityReference r)
		{
			if (r.To.Type == KBObjectClasses.MissingKBObject)
			{
				MissingKBObject obj = MissingKBObject.Get(this, r.To.Id);
				if (obj != null)
				{
					KBObjectReference innerRef = obj.InnerReference;
					if (innerRef != null && innerRef.EntityKey != null && innerRef.EntityKey != EntityKey.Empty)
					{
						return from referenceTo in obj.GetReferences(linkType)
							   select new EntityReference(r.Model, r.From, referenceTo.To, r.LinkType, r.ReferenceType);
					}
					else
						return new EntityReference[1] { r };
				}
				else
					return new EntityReference[1] { r };
			}
			return new EntityReference[1] { r };
		}

		/// <summary>
		/// Gets the KB-wide cross references for the given entity types, keeps those matching
		/// linkType (0 keeps all), then rewrites the missing source and then the missing target. A
		/// reference with missing objects at both ends can therefore expand on both sides.
		/// </summary>
		public IEnumerable<EntityReference> GetReferences(int linkType, IEnumerable<Guid> fromEntityTypes, IEnumerable<Guid> toEntityTypes)
		{
			IEnumerable<EntityReference> crossReferences = KB.GetModelCrossReference(this, fromEntityTypes, toEntityTypes);
			return crossReferences.Where(r => linkType == 0 || r.LinkType == linkType).SelectMany(r => FixMissingRefFrom(linkType, r), (r, fixedFrom) => new { r, fixedFrom }).SelectMany(a => FixMissingRefTo(linkType, a.fixedFrom), (a, fixedFromTo) => fixedFromTo);
		}

		/// <summary>
		/// Yields the non-implicit references of every part, with From overwritten on the reference
		/// object to this model's key, followed by the references found in the model's own
		/// properties. Reading Parts here can trigger their load.
		/// </summary>
		protected override IEnumerable<EntityReference> GetReferencesFromData()
		{
			foreach (KBModelPart part in Parts)
			{
				foreach (var partReference in part.GetPartReferences())
				{
					if (partReference.ReferenceType != EntityReferenceType.Implicit)
					{
						partReference.From = this.Key;
						yield return partReference;
					}
				}
			}

			foreach (var propReference in KBObject.GetPropertiesReferences(this, this.Key, this))
			{
				yield return propReference;
			}
		}

		/// <summary>
		/// Snapshots the settings that identify this model (type, path, read-only flag, version id,
		/// version links and team link data), then overwrites everything from the source's XML and
		/// parts, and puts the snapshot back. Without the restore, the model would take the
		/// source's identity. Remote version data is captured only for linked design models. Other
		/// linked models are relinked with id 0 and an empty name.
		/// </summary>
		public void CopyConfiguration(KBModel fromModel)
		{
			ModelType type = Type;
			string path = TargetPath;
			bool isReadOnly = IsReadOnly;
			int kbVersionId = KBVersionId;
			int[] referrer = ReferrerVersionsIds;
			int[] versionsRelated = RelatedVersionsIds;
			bool isLinkedVersion = false;
			int remoteVersion = 0;
			string remoteVersionName = string.Empty;
			var teamDevService = Services.Services.TryGetService<ITeamDevClientService>();
			if (teamDevService != null)
			{
				isLinkedVersion = teamDevService.IsLinkedVersion(this);
				if (type == ModelType.Design)
				{
					if (isLinkedVersion)
					{
						remoteVersion = teamDevService.RemoteVersionId(this);
						remoteVersionName = teamDevService.RemoteVersionName(this);
					}
				}
			}

			DeserializeFromXml(fromModel.SerializeToXml());
			CopyParts(fromModel);

			RelatedVersionsIds = versionsRelated;
			ReferrerVersionsIds = referrer;
			// Clears the cached version so that the next KBVersion read reloads it from the
			// restored id.
			m_Version = null;
			KBVersionId = kbVersionId;

			IsReadOnly = isReadOnly;
			TargetPath = path;
			Type = type;
			if (teamDevService != null)
			{
				if (isLinkedVersion)
				{
					teamDevService.SetLinkedModelProperties(this, remoteVersionName, remoteVersion);
				}
				else
				{
					// A model that was not linked before the copy is explicitly disconnected, so
					// that any link data copied from the source is dropped.
					teamDevService.DisconnectModel(this);
				}
			}
		}

		/// <summary>
		/// Save this model instance.
		/// </summary>
		/// <param name="preferences">Specifies saving preferences.</param>
		public void Save(SavePreferences preferences)
		{
			KB.ModelManager.Save(this, preferences);
			// Dirty properties are cleared only after the manager's save returns; if it throws,
			// they stay dirty.
			ClearDirtyProperties();
		}

		public override void Save()
		{
			this.Save(new SavePreferences());
		}
		public override void Delete()
		{
			KB.ModelManager.Delete(this);
		}

		/// <summary>
		/// Validates into a fresh message list that the caller never sees; only the boolean result
		/// remains.
		/// </summary>
		public bool Validate()
		{
			OutputMessages output = new OutputMessages();
			return this.Validate(output);
		}

		public bool Validate(OutputMessages output)
		{
			if (output == null)
				throw new ArgumentNullException("output");

			// Any exception from validation is turned into an OutputError holding the exception
			// text, and false is returned, so callers get no exception apart from the null-output
			// check.
			try
			{
				return KB.ModelManager.Validate(this, output);
			}
			catch (Exception ex)
			{
				output.Add(new OutputError(ex.ToString()));
				return false;
			}
		}

		public override Mode Mode
		{
			get
			{
				// The base Original mode is overridden to Dirty when loaded parts have changed:
				// either the collection's own flag is set or any part is not Original. When parts
				// are not loaded, the base mode is returned without loading them.
				if (base.Mode == Jalnora.Common.Mode.Original && IsPartsLoaded)
				{
					if (Parts.Dirty)
						return Jalnora.Common.Mode.Dirty;
					else
					{
						foreach (KBModelPart part in Parts)
							if (part.Mode != Jalnora.Common.Mode.Original)
								return Jalnora.Common.Mode.Dirty;
					}
				}
				return base.Mode;
			}
			set
			{
				// Marking the model Original also clears the collection flag and marks every
				// loaded part Original, so that the getter above reports Original afterwards.
				if (value == Jalnora.Common.Mode.Original && IsPartsLoaded)
				{
					Parts.Dirty = false;
					foreach (KBModelPart part in Parts)
						part.Mode = Jalnora.Common.Mode.Original;
				}
				base.Mode = value;
			}
		}

		/// <summary>
		/// Gets or sets the guid for this entity. The key is the Guid.
		/// </summary>
		[KmwElement(Name = "guid", Type = KmwElementType.Data)]
		public override Guid Guid
		{
			get
			{
				return base.Guid;
			}
			set
			{
				Guid oldValue = this.Guid;
				base.Guid = value;
				if (oldValue != value)
				{
					//Update ObjectFactory guid. This must be done when model guid is changed because the 
					//objectFacory is created from an hardcode guid (00...0)
					IKBModelObjectsConfiguration itf = this.Objects as IKBModelObjectsConfiguration;
					if (itf != null)
					{
						itf.SetObjectFactoryGuid(value);
					}
				}
			}
		}

		/// <summary>
		/// Determines whether two KBModel instances are equal. Note that some information may
		/// be lost in a cast to Entity. See the base class for details.
		/// </summary>
		/// <param name="left">The left value of the expression.</param>
		/// <param name="right">The right value of the expression.</param>
		/// <returns>
		/// true if the operation is valid; otherwise, false.
		/// </returns>
		public static bool operator ==(KBModel left, KBModel right)
		{
			// Two null references are equal. A null left side with a non-null right side is
			// unequal. Otherwise the result comes from left.Equals(right).
			if ((object)left == null && (object)right == null)
				return true;

			if ((object)left == null)
				return false;

			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether two KBModel instances are not equal. Note that some information may
		/// be lost in a cast to Entity. See the base class for details.
		/// </summary>
		/// <param name="left">The left value of the expression.</param>
		/// <param name="right">The right value of the expression.</param>
		/// <returns>
		/// true if the operation is valid; otherwise, false.
		/// </returns>
		public static bool operator !=(KBModel left, KBModel right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Returns the name of the model preceded by its type.
		/// </summary>
		/// <returns></returns>
		public override string GetFullName()
		{
			// A design model is named after its KB version when one resolves, and after its own
			// name otherwise; every other type uses the prototype format with the model name.
			if (Type == ModelType.Design)
			{
				KBVersion version = KBVersion;
				if (version != null)
					return Messages.FormatDesignModelName(version.Name);
				else
					return Messages.FormatDesignModelName(this.Name);
			}
			else
				return Messages.FormatPrototypeModelName(Name);
		}

		/// <summary>
		/// Loads a KBModel instance based on its key.
		/// </summary>
		/// <param name="kb">The model knowledge base instance.</param>
		/// <param name="modelKey">The model entity key.</param>
		/// <returns>The loaded model instance.</returns>
		public static KBModel Get(KnowledgeBase kb, Jalnora.Udm.Framework.EntityKey modelKey)
		{
			return kb.GetModel(modelKey);
		}

		/// <summary>
		/// Gets a Model that matches the specified Guid or the specified name.
		/// The specified name comparison ignores character case.
		/// </summary>
		/// <param name="kb">The needed KB.</param>
		/// <param name="guid">The GUID the model must match.</param>
		/// <param name="name">The path the model must match. 
		/// The specified name is compared in an case insensitive way.</param>
		/// <returns>A model that matches the criteria or null.</returns>
		public static KBModel GetByGuidOrName(KnowledgeBase kb, Guid guid, string name)
		{
			// Returns the first model in KB order matching either criterion, so an earlier model
			// with a matching name wins over a later one with a matching Guid.
			return kb.Models.FirstOrDefault(model => model.Guid == guid || String.Equals(model.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		#region Entity Category

		/// <summary>
		/// Returns a custom category owned by the model.
		/// </summary>
		/// <param name="innerCategory">The inner category.</param>
		/// <returns>Category entity.</returns>
		public override Entity ConstructCategory(Entity innerCategory)
		{
			return GetKBCategory(innerCategory);
		}

		/// <summary>
		/// Wraps the UDM category in a KBCategory owned by this model by loading its data into a
		/// new instance.
		/// </summary>
		private KBCategory GetKBCategory(Entity entity)
		{
			KBCategory kbCategory = new KBCategory(this);
			Entity.LoadFrom(kbCategory, entity);
			return kbCategory;
		}

		#endregion

		protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
		{
			base.ExtendObjectPropertyDefinition(propDefinition);
			Attribute[] notVisibleAttribues = new Attribute[] { BrowsableAttribute.No };
			// Name is added only if absent, with three resolvers covering its visibility,
			// read-only state and default value.
			if (!propDefinition.Contains("Name"))
			{
				PropDefinition name = new PropDefinition("Name", typeof(string), "General");
				name.Resolvers.Add(new ModelNameVisibleResolver());
				name.Resolvers.Add(new DesignModelReadonlyResolver());
				name.Resolvers.Add(new ModelNameDefaultResolver());
				propDefinition.Add(name);
			}
			var flagExportExtendedProperty = new[]
			{
				new KeyValuePair<string, string>("FlagExport","false")
			};
			//KBVersion must not be exported because it is a dinamic property that is
			//assigned when the KBVersion object is loaded.
			if (!propDefinition.Contains(KBVERSION_PROPERTY))
			{
				propDefinition.AddDefinition(KBVERSION_PROPERTY, typeof(int), 0, notVisibleAttribues, flagExportExtendedProperty);
			}

			PropertiesObjectExtensibility.ExtendPropertyDefinition(propDefinition, this.GetType());

			// Both version-link lists are hidden, not exported, and default to an empty string,
			// which RelatedVersionsIds and ReferrerVersionsIds read as no ids.
			propDefinition.AddDefinition("RelatedVersions", typeof(string), string.Empty, notVisibleAttribues, flagExportExtendedProperty);
			propDefinition.AddDefinition("ReferrerVersions", typeof(string), string.Empty, notVisibleAttribues, flagExportExtendedProperty);
		}

		public DateTime CopyModelDate
		{
			get
			{
				DateTime date;
				// DateTime.MinValue means no copy-model date was stored.
				if (!LoadVersionIndependentDate((int)ModelEntityOutputType.CopyModelUpdate, 0, out date))
					return DateTime.MinValue;
				return date;
			}
		}

		#region Framework

		private int KBVersionId
		{
			get
			{
				return GetPropertyValue<int>(KBVERSION_PROPERTY);
			}
			set
			{
				SetPropertyValue(KBVERSION_PROPERTY, value);
			}
		}

		public KBVersion KBVersion
		{
			get
			{
				// Only a design-like model (see TreatAsDesignModel) keeps its own version; other
				// models return their design model's version. The cache is checked before and
				// after taking the lock. For example, a cached version with Id 3 while the stored
				// id is 5 causes a reload.
				if (TreatAsDesignModel(this))
				{
					if ((m_Version == null) || (m_Version.Id != this.KBVersionId))
					{
						lock (m_VersionLock)
						{
							if ((m_Version == null) || (m_Version.Id != this.KBVersionId))
							{
								int kbvid = KBVersionId;
								// A stored id of 0 means no link is recorded yet: the version
								// whose ModelVersion is this model is looked up, and its id is
								// stored silently. A nonzero id loads through the setter, which
								// also writes the id back, as 0 if the lookup returns null.
								if (kbvid == 0)
								{
									m_Version = GetKBVersion();
									if (m_Version != null)
									{
										SilentSetPropertyValue(KBVERSION_PROPERTY, m_Version.Id);
									}
								}
								else
								{
									KBVersion = KBVersion.Get(KB, KBVersionId);
								}
							}
						}
					}
					return m_Version;
				}
				else
				{
					return GetDesignModel().KBVersion;
				}
			}
			internal set
			{
				// On design-like models, the cached version and the stored id are updated together
				// under the lock; other models forward the value to their design model.
				if (TreatAsDesignModel(this))
				{
					lock (m_VersionLock)
					{
						m_Version = value;
						this.KBVersionId = value == null ? 0 : value.Id;
					}
				}
				else
					GetDesignModel().KBVersion = value;
			}
		}
		
		public void SetNullKBVersion()
		{
			KBVersion = null;
		}

		private KBVersion GetKBVersion()
		{
			// Loads all KB versions and returns the first whose ModelVersion id equals this
			// model's id, or null.
			return KBVersion.GetAll(KB, true).FirstOrDefault(kbv => kbv.ModelVersion.Id == this.Id);
		}
		#endregion

		public KBEnvironment Environment
		{
			get
			{
				// Once an environment has been created it is always returned from the cache.
				// Before that, only design-like models create one, and other models use their
				// design model's environment.
				if ((m_Environment != null) || TreatAsDesignModel(this))
				{
					if (m_Environment == null)
					{
						lock (m_EnvironmentLock)
						{
							// CompareExchange keeps whichever instance was stored first, so a
							// KBEnvironment created when the field is already set is discarded.
							Interlocked.CompareExchange(ref m_Environment, new KBEnvironment(this, true), null);
						}
					}
					return m_Environment;
				}
				else
				{
					return GetDesignModel().Environment;
				}
			}
		}

		#region Utility methods

		internal void SetProperties(
			Jalnora.Architecture.Common.Templates.Definition.PropertiesProperty[] propertiesProperty)
		{
			// Each template property is applied as a string value; a GxException is logged and the
			// loop goes on with the next property, while other exception types propagate.
			foreach (Jalnora.Architecture.Common.Templates.Definition.PropertiesProperty property
				in propertiesProperty)
			{
				try
				{
					((Entity)this).SetPropertyValueString<KMString>(property.Name, property.Value);
				}
				catch (GxException ex)
				{
					Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
				}
			}
		}

		#endregion

		#region Kmw
		[KmwElement(Name = "user", Type = KmwElementType.Data)]
		public string UserName
		{
			get
			{
				return base.UserName;
			}
			set
			{
				// The setter resolves the user by name through the KB and stores only the user id;
				// the getter returns the base name.
				KBUser user = KB.LoadKBUser(value);
				base.UserId = user.Id;
			}
		}
		#endregion Kmw

		#region Methods

		[KmwElement(Name = "versionDate", Type = KmwElementType.Data)]
		public DateTime VersionDate
		{
			get
			{
				DateTime date;
				// Reads the objects-update date stored on the design model under this model's key,
				// and returns MinValue when none is stored.
				if (!GetDesignModel().LoadVersionIndependentEntityDate(this.Key, (int)ModelEntityOutputType.ObjectsUpdate, 0, out date))
					date = DateTime.MinValue;
				return date;
			}
		}

		/// <summary>
		/// Get last environment update date (model independent).
		/// If this field is not set then checkout date is returned.
		/// </summary>
		public DateTime LastUpdateDate
		{
			get
			{
				DateTime date;
				// Falls back to CheckoutDate when no last-update date is stored for this model's
				// key.
				if (!Entity.LoadEntityIndependentDate(this.Model, this.Key, (int)ModelEntityOutputType.LastModelUpdate, 0, out date))
				{
					Services.Services.TryGetService<ITeamDevClientService>();
					date = CheckoutDate;
				}
				return date;
			}
		}
		/// <summary>
		/// Gets last model commit date (model independent).
		/// If this field is not set then checkout date is returned.
		/// </summary>
		public DateTime LastCommitDate
		{
			get
			{
				DateTime date;
				if (!this.LoadVersionIndependentDate((int)ModelEntityOutputType.LastModelCommit, 0, out date))
					date = CheckoutDate; //Backward compatibility. (Previous version didn't set CheckoutDate).
				return date;
			}
			set
			{
				// Each setter in this group traces the value and then persists it as a
				// version-independent date under its own output type.
				Jalnora.Common.Tracing.TraceManager.Debug(string.Format("Saving LastCommitDate({0}):{1} for model {2}", ModelEntityOutputType.LastModelCommit, value, this.Name));
				this.SaveVersionIndependentDate((int)ModelEntityOutputType.LastModelCommit, 0, value);
			}
		}
		[KmwElement(Name = "checksum", Type = KmwElementType.Data)]
		internal string Checksum
		{
			get
			{
				return Helpers.Checksum.LoadString(this);
			}
		}

		[KmwElement(Name = "server_checksum", Type = KmwElementType.Data)]
		internal string ServerChecksum
		{
			get
			{
				DateTime date;
				byte[] checksum;
				// Returns an empty string when no server commit checksum has been stored.
				if (LoadVersionIndependentOutput((int)ModelEntityOutputType.LastServerCommitChecksum, 0, out date, out checksum))
				{
					return Helpers.Checksum.ToString(checksum);
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Gets the last version date. Version date is updated on objects save operation 
		/// (see UdmSaveEntities), so in remote databases this value could change without 
		/// modification made to the model.
		/// </summary>
		/// <remarks>
		/// A typical usage is to compare with VersionDate to know if asynchronous operations are needed 
		/// (if VersionDate is lower than LastObjectsVersionDate, an async operation is enqueued).
		/// </remarks>
		public DateTime LastObjectsVersionDate
		{
			get
			{
				DateTime date;
				if (!this.LoadVersionIndependentDate((int)ModelEntityOutputType.ObjectsUpdate, 0, out date))
					date = CheckoutDate; //Backward compatibility. (Previous version didn't set CheckoutDate).
				return date;
			}
			set
			{
				Jalnora.Common.Tracing.TraceManager.Debug(string.Format("Saving LastObjectsVersionDate({0}):{1} for model {2}", ModelEntityOutputType.ObjectsUpdate, value, this.Name));
				this.SaveVersionIndependentDate((int)ModelEntityOutputType.ObjectsUpdate, 0, value);
			}
		}

		/// <summary>
		/// Gets the environment checkout date (model independent).
		/// </summary>
		public DateTime CheckoutDate
		{
			get
			{
				DateTime date;
				// When no checkout date is stored, the creation time of a "kb.data" file in the KB
				// folder is used as a UTC date and the file is deleted. The result, MinValue if
				// the file is absent, is then saved, so later reads find it stored and do not
				// check the file again.
				if (!this.LoadVersionIndependentDate((int)ModelEntityOutputType.CheckoutDate, 0, out date))
				{
					date = DateTime.MinValue;

					string dbFile = Path.Combine(this.KB.Location, "kb.data");
					if (File.Exists(dbFile))
					{
						date = Directory.GetCreationTime(dbFile).ToUniversalTime();
						File.Delete(dbFile); //kb.data is not longer used as knowledge base file
					}

					this.CheckoutDate = date;
				}
				return date;
			}
			set
			{
				Jalnora.Common.Tracing.TraceManager.Debug(string.Format("Saving CheckoutDate({0}):{1} for model {2}", ModelEntityOutputType.CheckoutDate, value, this.Name));
				this.SaveVersionIndependentDate((int)ModelEntityOutputType.CheckoutDate, 0, value);
			}
		}

		/// <summary>
		/// Indicates if the model has a valid structure.
		/// </summary>
		public bool IsValid
		{
			get { return !GetPropertyValue<bool>("InvalidState"); }
		}

		/// <summary>
		/// Allow to control if the model is Read Only or not.
		/// A model is Read Only if it is not modifiable.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				// AllowSaveInReadOnly masks the stored ReadOnly flag, so the getter can return
				// false while the property stays true; the setter always writes the raw flag.
				return !AllowSaveInReadOnly && GetPropertyValue<bool>("ReadOnly");
			}
			set
			{
				SetPropertyValue("ReadOnly", value);
			}
		}
		
		/// <summary>
		/// Allow to control if the model was created because generator resource file is not present in KB.eNV folder.
		/// A model is virtual if it is a pseudomodel used to run the generator.
		/// </summary>
		[Browsable(false)]
		public bool IsVirtual
		{
			get;
			set;
		}

		/// <summary>
		/// Converts between the stored comma-separated string and an id array, for example "3,7" ⇄
		/// [3, 7]. An empty or null string reads as an empty array, and an empty array is written
		/// as an empty string. An item that is not an integer makes int.Parse throw a
		/// FormatException.
		/// </summary>
		private int[] RelatedVersionsIds
		{
			get
			{
				if (m_Related == null)
				{
					string related = GetPropertyValue<string>("RelatedVersions");
					if (string.IsNullOrEmpty(related))
					{
						m_Related = new int[0];
					}
					else
					{
						string[] versions = related.Split(new char[] { ',' });
						m_Related = new int[versions.Length];
						for (int i = 0; i < versions.Length; i++)
						{
							m_Related[i] = int.Parse(versions[i]);
						}
					}
				}
				return m_Related;
			}
			set
			{
				string related;
				if (value.Length > 0)
				{
					StringBuilder str = new StringBuilder();
					str.Append(value[0]);
					for (int i = 1; i < value.Length; i++)
					{
						str.Append(',');
						str.Append(value[i]);
					}
					related = str.ToString();
				}
				else
					related = String.Empty;
				SetPropertyValue("RelatedVersions", related);
				m_Related = null;
			}
		}

		internal int[] ReferrerVersionsIds
		{
			get
			{
				if (m_Referrer == null)
				{
					string referrers = GetPropertyValue<string>("ReferrerVersions");
					if (string.IsNullOrEmpty(referrers))
					{
						m_Referrer = new int[0];
					}
					else
					{
						string[] versions = referrers.Split(new char[] { ',' });
						m_Referrer = new int[versions.Length];
						for (int i = 0; i < versions.Length; i++)
						{
							m_Referrer[i] = int.Parse(versions[i]);
						}
					}
				}
				return m_Referrer;
			}
			// Private, but AddRelated and RemoveRelated also write it on the design model of
			// another version.
			private set
			{
				string referrers;
				if (value.Length > 0)
				{
					StringBuilder str = new StringBuilder();
					str.Append(value[0]);
					for (int i = 1; i < value.Length; i++)
					{
						str.Append(',');
						str.Append(value[i]);
					}
					referrers = str.ToString();
				}
				else
					referrers = String.Empty;
				SetPropertyValue("ReferrerVersions", referrers);
				m_Referrer = null;
			}
		}

		public IEnumerable<KBVersion> RelatedVersions
		{
			get
			{
				// Ids whose version cannot be loaded are skipped, so the result can be shorter
				// than the stored id list; loading is deferred until enumeration.
				return RelatedVersionsIds.Select(kbvId => new { id = kbvId, related = KBVersion.Get(KB, kbvId) }).Where(a => a.related != null).Select(a => a.related);
			}
		}

		public IEnumerable<KBVersion> ReferrerVersions
		{
			get
			{
				return ReferrerVersionsIds.Select(kbvId => new { id = kbvId, referrer = KBVersion.Get(KB, kbvId) }).Where(a => a.referrer != null).Select(a => a.referrer);
			}
		}

		/// <summary>
		/// Keeps both sides of the link: the target version's id goes into this model's related
		/// list, and this model's version id goes into the target version's referrer list. Nothing
		/// happens if the id is already related.
		/// </summary>
		internal void AddRelated(KBVersion version)
		{
			List<int> related = new List<int>(RelatedVersionsIds);
			if (!related.Contains(version.Id))
			{
				related.Add(version.Id);
				RelatedVersionsIds = related.ToArray();

				List<int> referrers = new List<int>(version.ModelVersion.ReferrerVersionsIds);
				if (!referrers.Contains(KBVersion.Id))
				{
					referrers.Add(KBVersion.Id);
					version.ModelVersion.ReferrerVersionsIds = referrers.ToArray();
				}
			}
		}

		/// <summary>
		/// Unlike AddRelated, the referrer side is cleaned even when the version was not in this
		/// model's related list; each list is rewritten only if something was removed.
		/// </summary>
		internal void RemoveRelated(KBVersion version)
		{
			List<int> related = new List<int>(RelatedVersionsIds);
			if (related.RemoveAll(obj => obj == version.Id) > 0)
			{
				RelatedVersionsIds = related.ToArray();
			}
			List<int> referrers = new List<int>(version.ModelVersion.ReferrerVersionsIds);
			if (referrers.RemoveAll(obj => obj == KBVersion.Id) > 0)
			{
				version.ModelVersion.ReferrerVersionsIds = referrers.ToArray();
			}
		}

		#endregion
		
		#region IDescriptive Members

		string IDescriptive.Type
		{
			get
			{
				// Design and Generic models describe themselves as versions, and any other type as
				// an environment.
				if (Type == ModelType.Design || Type == ModelType.Generic)
				{
					return "Version";
				}
				else
				{
					return "Environment";
				}
			}
		}

		string IDescriptive.Description
		{
			get
			{
				if (Type == ModelType.Design || Type == ModelType.Generic)
				{
					KBVersion version = KBVersion;
					// A design model without a resolved KB version is described as "Trunk".
					return version == null ? "Trunk" : version.Name;
				}
				else
				{
					return this.Name;
				}
			}
		}

		bool IDescriptive.IsReadOnly
		{
			get
			{
				// Read-only when the model flag is set, when its KB version is frozen, or when the
				// KB state recorded for the design model is "CopyModel".
				return IsReadOnly ||
					(KBVersion != null && KBVersion.IsFrozen) ||
					KBStateManager.GetCurrentState(KB.Location, GetDesignModel().Id) == "CopyModel";
			}
		}

		#endregion

		[KBEventPublication("event://KnowledgeBase/AfterReloadKBModel")]
		private event EventHandler<KBModelEventArgs> AfterReloadKBModel;
		/// <summary>
		/// After the base reload, the objects caches are reset, and each loaded part is notified
		/// before the collection is dropped, since afterwards those parts are no longer reachable.
		/// The next Parts read then reloads from the loader. Subscribers to AfterReloadKBModel are
		/// invoked inside the KB's scoped event participation for this model.
		/// </summary>
		protected internal override void Reload()
		{
			base.Reload();

			IKBModelObjectsConfiguration objectsConfig = m_Objects as IKBModelObjectsConfiguration;
			if (objectsConfig != null)
			{
				objectsConfig.ResetCaches();
			}

			if (m_Parts != null)
			{
				foreach (KBModelPart part in m_Parts)
				{
					part.BeforeResetModel();
				}
			}

			m_Parts = null;

			using (KB.Events.ScopedParticipation(this))
			{
				EventHandler<KBModelEventArgs> afterReloadKBModel = AfterReloadKBModel;
				if (afterReloadKBModel != null)
				{
					afterReloadKBModel(this, new KBModelEventArgs(this));
				}
			}
		}

		/// <summary>
		/// Weak reference to a parent model; it gives GetDesignModel a shortcut and keeps no parent
		/// alive.
		/// </summary>
		internal KBModel ParentModelRef
		{
			get
			{
				if (m_ParentRef == null)
					return null;

				return m_ParentRef.Target;
			}
			set
			{
				m_ParentRef = new Jalnora.Common.WeakReference<KBModel>(value);
			}
		}

		/// <summary>
		/// Uses the cached parent when it is design-like and this model is not. Otherwise it climbs
		/// ParentModel links, loading each by key, until it reaches a design-like model. If a
		/// parent cannot be loaded, it stops and returns the last model reached, which may not be
		/// design-like.
		/// </summary>
		public KBModel GetDesignModel()
		{
			KBModel parent = ParentModelRef;
			if (parent != null && !TreatAsDesignModel(this) && TreatAsDesignModel(parent))
			{
				return parent;
			}

			KBModel parentModel = this;
			while (!TreatAsDesignModel(parentModel))
			{
				KBModel model = Get(this.KB, parentModel.ParentModel.Key);
				if (model != null)
				{
					parentModel = model;
				}
				else
				{
					break;
				}
			}
			return parentModel;
		}

		internal static bool TreatAsDesignModel(KBModel model)
		{
			// A model with no parent counts as a design model even if its Type says otherwise;
			// this rule decides where KBVersion and Environment are kept.
			return model.Type == ModelType.Design || model.ParentModel == null;
		}

		internal void SaveEntityRedundancy(Entity entity)
		{
			SaveEntity(entity, new SavePreferences());
		}

		/// <summary>
		/// For KB objects, the objects cache is told to drop this object before the base save
		/// writes it, so later lookups do not return a stale cached entry.
		/// </summary>
		protected internal override void SaveEntity(Entity entity, SavePreferences preferences)
		{
			KBObject kbObject = entity as KBObject;
			if (!kbObject.IsNull())
			{
				IKBModelObjectsConfiguration objectsConfig = m_Objects as IKBModelObjectsConfiguration;
				if (objectsConfig != null)
				{
					objectsConfig.Invalidate(kbObject);
				}
			}
			base.SaveEntity(entity, preferences);
		}

		internal void SaveCrossReference(Entity entity, IEnumerable<EntityReference> references)
		{
			SaveCrossReferences(entity, references);
		}

		/// <summary>
		/// Replaces the reference of link type 2 from the object: the first existing one found is
		/// deleted, and the object's current parent reference, if any, is added.
		/// </summary>
		public void SaveParentReference(KBObject kbObject)
		{
			EntityReference designParentRef = kbObject.GetParentReference();

			EntityReference prevParentRef = GetReferencesFrom(kbObject.Key, 2).FirstOrDefault();
			if (prevParentRef != null)
			{
				DeleteReference(prevParentRef);
			}

			if (designParentRef != null)
			{
				AddReference(designParentRef);
			}
		}

		public void Serialize(TextWriter writer)
		{
			Serialize(writer, SerializationMode.Default);
		}

		/// <summary>
		/// The mode travels in the context under "KBObjectSerializationMode"; if no knowledge
		/// manager service is registered, nothing is written.
		/// </summary>
		public void Serialize(TextWriter writer, SerializationMode mode)
		{
			SerializationContext context = new SerializationContext();
			context.Add("KBObjectSerializationMode", mode);

			IKnowledgeManagerService serv = Services.Services.TryGetService<IKnowledgeManagerService>();
			if (serv != null)
			{
				serv.Serialize(this, this, writer, context);
			}
		}

		/// <summary>
		/// Replaces all link-type-3 references from the object with its current category
		/// references. Both lists are collected before any deletion, so the deletes do not affect
		/// what is being enumerated.
		/// </summary>
		internal void SaveCategoryReferences(KBObject kbObject)
		{
			List<EntityReference> refs = new List<EntityReference>(kbObject.GetCategoryReferences());
			List<EntityReference> existing = new List<EntityReference>(GetReferencesFrom(kbObject.Key, 3));
			foreach (var r in existing)
			{
				DeleteReference(r);
			}
			foreach (var r in refs)
			{
				AddReference(r);
			}
		}

		/// <summary>
		/// Each revision row is loaded into a new KBVersionRevision bound to this model; the
		/// projection is deferred until the result is enumerated.
		/// </summary>
		internal IEnumerable<KBVersionRevision> GetRevisionsBy(DateTime? after, DateTime? before, int pageSize, int pageNumber, IEnumerable<RevisionsQuery> queries)
		{
			return base.KB.GetRevisionsBy(this, after, before, pageSize, pageNumber, queries).Select(revision => Entity.LoadFrom(new KBVersionRevision(this), revision));
		}

		internal IEnumerable<KBVersionRevision> GetRevisionsBy(EntityKey key, int pageSize, int pageNumber, IEnumerable<Guid> operations)
		{
			return base.KB.GetRevisionsBy(this, key, pageSize, pageNumber, operations).Select(revision => Entity.LoadFrom(new KBVersionRevision(this), revision));
		}

		/// <summary>
		/// Returns false when no resolver is subscribed.
		/// </summary>
		public bool IsPropertyReadOnly(string propertyName)
		{
			return m_PropertyReadOnlyResolver != null ? m_PropertyReadOnlyResolver(this, propertyName) : false;
		}

		/// <summary>
		/// Holds a single resolver, so a new subscription replaces the previous one; passing null
		/// turns the check off.
		/// </summary>
		public void SubscribePropertyReadOnlyResolver(Func<object, string, bool> resolver)
		{
			m_PropertyReadOnlyResolver = resolver;
		}
	}

	
}
