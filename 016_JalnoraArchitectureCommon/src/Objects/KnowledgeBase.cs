/*
 * Wraps one UdmKnowledgeBase and adds the knowledge-base lifecycle on top of its model and entity
 * queries, most of which are direct pass-throughs. The static Create and Open build an instance
 * through KBFactory, connect it in InternalOpen, load models, run CheckBeforeOpen, and then call
 * OnOpenKB, which raises the open events, starts the remote-changes agent, writes the lock file
 * and imports startup files. Close undoes these steps and sets the wrapped store to null. Once
 * that has happened, every member that goes through UdmKB throws. Events are routed through a
 * per-instance events service that only accepts arguments naming this instance. The nested
 * Transaction brackets store writes and rolls back on dispose unless committed. A static
 * constructor hooks the store's create and open events to stamp product version information.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics.CodeAnalysis;

using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Dates;
using Jalnora.Common.Helpers.Identity;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Tracing;

using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Multiuser;

using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Layers.Common;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Managers;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.RemoteChanges;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Templates.Definition;

using Microsoft.Practices.CompositeUI.EventBroker;

using Exceptions = Jalnora.Common.Exceptions.ExceptionManager;
using Environment = System.Environment;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Each instance owns one UdmKnowledgeBase from construction until Close sets m_KB to null.
	/// After that, IsOpen reports false without throwing, while anything reached through UdmKB
	/// throws InvalidOperationException.
	/// </summary>
	public class KnowledgeBase
	{
		/// <summary>
		/// Marked obsolete with error set to true, so any use fails to compile. The getter returns
		/// the design model's environment. The setter replaces DesignModel with that environment's
		/// design model, so the DesignModel setter's checks still apply.
		/// </summary>
		[Obsolete("WorkingEnvironment is an unsafe property. Use DesignModel.Environment instead.", true)]
		public KBEnvironment WorkingEnvironment
		{
			get { return this.DesignModel.Environment; }
			set { this.DesignModel = value.DesignModel; }
		}

		/// <summary>
		/// Null until InitializeModels assigns it. The setter rejects null with
		/// ArgumentNullException and rejects any model that KBModel.TreatAsDesignModel does not
		/// accept with ArgumentException.
		/// </summary>
		public KBModel DesignModel
		{
			get { return this.m_DesignModel; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", "DesignModel must not be null");
				}

				if (!KBModel.TreatAsDesignModel(value))
				{
					throw new ArgumentException("DesignModel must be a design model");
				}

				m_DesignModel = value; 
			}
		}

		/// <summary>
		/// Also a compile-time error to use. It resolves to the target model currently chosen in
		/// the design model's environment.
		/// </summary>
		[Obsolete("WorkingModel is an unsafe property. Use DesignModel.Environment.TargetModel instead.", true)]
		public KBModel WorkingModel
		{
            get { return this.DesignModel.Environment.TargetModel; }
		}

		/// <summary>
		/// Returns the first loaded model whose "ModelType" property equals ModelType.Base, or null
		/// if there is none. Select and FirstOrDefault are lazy, so only that first match passes
		/// through GetModel and raises CreatingModel. Each call repeats the scan and the event.
		/// </summary>
		private KBModel GetDesignModel()
		{
			return UdmKB.Models.Where(model => model.GetPropertyValue<ModelType>("ModelType") == ModelType.Base).Select(model => GetModel(model)).FirstOrDefault();
		}

		/// <summary>
		/// CreateModel alone returns an unsaved model. This overload saves it immediately, so it is
		/// stored before the caller sees it.
		/// </summary>
		public KBModel AddModel(string name)
		{
			KBModel model = CreateModel(name);
			model.Save();
			return model;
		}

		internal void AddModel(Model model)
		{
			UdmKB.AddModel(model);
		}

		internal void RemoveModel(Model model)
		{
			UdmKB.RemoveModel(model);
		}

		/// <summary>
		/// The as cast yields null when the store's factory produces a model that is not a KBModel.
		/// </summary>
		public KBModel CreateModel(string name)
		{
			return UdmKB.CreateModel(name) as KBModel;
		}

		internal KBModel CloneModel(KBModel model)
		{
			return UdmKB.CloneModel(model) as KBModel;
		}

		/// <summary>
		/// Deferred projection: every enumeration calls GetModel for each stored model, so
		/// CreatingModel is raised again each time the sequence is walked.
		/// </summary>
		public IEnumerable<KBModel> Models
		{
			get
			{
				return UdmKB.Models.Select(model => GetModel(model));
			}
		}

		#region CreatingModel event

		/// <summary>
		/// Occurs when a model its created from this knowledge base.
		/// </summary>
		[KBEventPublication("event://KnowledgeBase/CreatingModel")]
		public event EventHandler<KBModelEventArgs> CreatingModel;

		/// <summary>
		/// Handlers run inside a scoped participation obtained from EventsService.Events for this
		/// instance, and the scope is disposed once they return. The sender passed to handlers is
		/// the model, not the knowledge base.
		/// </summary>
		protected void FireCreatingModel(KBModel model)
		{
			using (IParticipation scope = Jalnora.Architecture.Common.Events.EventsService.Events.ScopedParticipation(this))
			{
				var handler = CreatingModel;
				if (handler != null)
				{
					handler(model, new KBModelEventArgs(model));
				}
			}
		}

		#endregion

		/// <summary>
		/// Raises CreatingModel on every lookup that goes through here, not only when a model is
		/// first made. The event goes to the KB stored on the model itself, which need not be this
		/// instance since the method is static. A non-null model that is not a KBModel throws
		/// InvalidCastException; null returns null.
		/// </summary>
		private static KBModel GetModel(Model model)
		{
			if (model != null)
			{
                if (((KBModel)model).KB != null)
                {
                    ((KBModel)model).KB.FireCreatingModel(model as KBModel);
                }

				return (KBModel)model;
			}

			return null;
		}

        /// <summary>
        /// Null when the store's current user is not a KBUser, for example before LoadKBUser has
        /// run.
        /// </summary>
        public KBUser User
        {
            get { return UdmKB.User as KBUser; }
        }
		/// <summary>
		/// Name and Guid both read from Properties, so the first access loads the knowledge-base
		/// properties entity and may save a derived name.
		/// </summary>
		public string Name
		{
			get { return Properties.Name; }
		}

		public Guid Guid
		{
			get { return Properties.Guid; }
		}

		/// <summary>
		/// Strips one trailing slash or backslash so that Path.GetFileName returns the last folder
		/// name. For example, "C:\KBs\Sales\" becomes "C:\KBs\Sales", which gives "Sales". Without
		/// the trim, GetFileName would return an empty string.
		/// </summary>
		private string InitialName
		{
			get
			{
				string location = Location;
				if (Location.EndsWith("/") || Location.EndsWith("\\"))
				{
					location = Location.Substring(0, Location.Length - 1);
				}

				return Path.GetFileName(location);
			}
		}

		/// <summary>
		/// Empty until InternalOpen copies it from the connection info, which Create and Open have
		/// already made absolute.
		/// </summary>
		public string Location
		{
		    get { return m_Location; }
		}

		public IKBConnectionInfo ConnectionInfo
		{
			get { return UdmKB.Connection.ConnectionInfo; }
		}

		public RemoteChangesAgent RemoteAgent
		{
			get { return m_RemoteAgent; }
		}

		/// <summary>
		/// A per-user folder under Location, named after the operating-system user name. It is
		/// created on first access. If creation fails, the exception is logged and the path is
		/// still returned, so callers can receive a directory that does not exist.
		/// </summary>
		public string UserDirectory
		{
			get
			{
				string path = Path.Combine(this.Location, Environment.UserName);

				if (!Directory.Exists(path))
				{
					try
					{
						Directory.CreateDirectory(path);
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
					}
				}

				return path;
			}
		}

		private readonly PropertiesObject m_DynamicMembers = new PropertiesObject();
		/// <summary>
		/// First write wins: once a non-null value is stored under a name, later calls with that
		/// name are ignored. To replace a value, call RemoveMember first; it stores null, so the
		/// next SetMember succeeds.
		/// </summary>
		public void SetMember(string name, object obj)
		{
			if (m_DynamicMembers.GetPropertyValue(name) != null)
			{
				return;
			}

			m_DynamicMembers[name] = obj;
		}

		public void RemoveMember(string name)
		{
			m_DynamicMembers[name] = null;
		}

		/// <summary>
		/// Reads through the typed PropertiesObject.GetPropertyValue for the requested TType.
		/// </summary>
		public TType GetMember<TType>(string name)
		{
			return m_DynamicMembers.GetPropertyValue<TType>(name);
		}

		#region UDM wraps

		public IEnumerable<Entity> GetComponentEntities(Entity entity)
		{
			return UdmKB.GetComponentEntities(entity);
		}

		internal Entity GetComponentEntity(Entity compound, Guid componentType)
		{
			return UdmKB.GetComponentEntity(compound, componentType);
		}

		internal Entity GetComponentEntity(Entity compound, Guid componentType, int componentId)
		{
			return UdmKB.GetComponentEntity(compound, componentType, componentId);
		}

		public Entity GetEntity(Guid type, int id)
		{
			return UdmKB.GetEntity(type, id);
		}

		public Entity GetEntity(Guid guid)
		{
			return UdmKB.GetEntity(guid);
		}

		public KBModel GetModel(EntityKey modelKey)
		{
			return GetModel(UdmKB.GetModel(modelKey));
		}

		/// <summary>
		/// Looks up the model entity as it stood at timestamp, ignoring deleted versions, and
		/// returns null if none exists. It then creates a new model on the design model's KB under
		/// a random GUID name, loads the entity's stored data into it, and reloads it in the store
		/// so its contents match that point in time. Branch models are re-parented to designModel.
		/// </summary>
		public KBModel GetModel(KBModel designModel, EntityKey modelKey, DateTime timestamp)
		{
			Entity modelEntity = GetEntityByModelTypeIdTimestamp(designModel, modelKey.Type, modelKey.Id, timestamp, false);
			if(modelEntity == null)
				return null;

			var model = (designModel.KB.CreateModel(Guid.NewGuid().ToString()));
			Entity.LoadFrom(model, modelEntity);
			UdmKB.ReloadModel(model);

			if(model.Type == ModelType.Branch)
			{
				model.ParentModel = designModel;
			}

			return model;
		}

		/// <summary>
		/// Builds the model the same way as the timestamp overload, but selects the stored entity
		/// by its exact version id instead of by time.
		/// </summary>
		public KBModel GetModel(KBModel designModel, EntityKey modelKey, int versionId)
		{
			Entity modelEntity = GetEntityByModelTypeIdVersionId(designModel, modelKey.Type, modelKey.Id, versionId);
			var model = (designModel.KB.CreateModel(Guid.NewGuid().ToString()));
			Entity.LoadFrom(model, modelEntity);
			UdmKB.ReloadModel(model);

			if (model.Type == ModelType.Branch)
			{
				model.ParentModel = designModel;
			}

			return model;
		}

		public KBModel GetModel(string name)
		{
			return GetModel(UdmKB.GetModel(name));
		}

		/// <summary>
		/// The cast is deferred and runs while the caller enumerates. These models do not pass
		/// through GetModel, so no CreatingModel event is raised for them.
		/// </summary>
		public IEnumerable<KBModel> GetModelsByEntityVersion(Guid entityType, int entityId, int versionId)
		{
			return UdmKB.GetModelsByEntityVersion(entityType, entityId, versionId).Cast<KBModel>();
		}

		internal IEnumerable<Entity> GetEntitiesByModelType(KBModel model, Guid objclass)
		{
			return UdmKB.GetEntitiesByModelType(model, objclass);
		}

		public IEnumerable<Entity> GetEntitiesByModelTypeOrderByName(KBModel model, Guid objclass)
        {
            return UdmKB.GetEntitiesByModelTypeOrderByName(model, objclass);
        }

		public IEnumerable<Entity> GetEntitiesByModelTypeName(KBModel model, Guid objclass, string name)
		{
			return UdmKB.GetEntitiesByModelTypeName(model, objclass, name);
		}

		public IEnumerable<Entity> GetEntitiesByTypeId(Guid objclass, int id)
		{
			return UdmKB.GetEntitiesByTypeId(objclass, id);
		}

        public IEnumerable<Entity> GetEntitiesByTypeIdOrderByVersionDesc(Guid objclass, int id)
        {
            return UdmKB.GetEntitiesByTypeIdOrderByVersionDesc(objclass, id);
        }

		public IEnumerable<Entity> GetEntitiesByType(Guid objclass)
		{
			return UdmKB.GetEntitiesByType(objclass);
		}

		internal IEnumerable<Entity> GetEntitiesByModel(KBModel model)
		{
			return UdmKB.GetEntitiesByModel(model);
		}

		internal Entity GetEntityByModelTypeId(KBModel model, Guid entityClass, int entityId)
		{
			return UdmKB.GetEntity(model, entityClass, entityId);
		}

		/// <summary>
		/// Some entity types declare parts. If the version found at timestamp has no component
		/// entities, the method looks up the next version and prefers it when one exists. For
		/// example, if version 4 is found with no components and version 5 exists, version 5 is
		/// returned. Only one version ahead is tried; otherwise the original result stands. A null
		/// result from the store is returned unchanged.
		/// </summary>
		internal Entity GetEntityByModelTypeIdTimestamp(KBModel model, Guid type, int id, DateTime timestamp, bool evenIfDeleted)
		{
			Entity result = UdmKB.GetEntityByModelTypeIdTimestamp(model, type, id, timestamp, evenIfDeleted);
			if (null != result)
			{
				KBObjectDescriptor descriptor = KBObjectDescriptor.Get(result.Type);
				if (descriptor != null && descriptor.Parts.Count > 0)
				{
					if (!UdmKB.GetComponentEntities(result).Any())
					{
						var newResult = GetEntityByModelTypeIdVersionId(model, type, id, result.VersionId + 1);
						if (newResult != null)
						{
							result = newResult;
						}
					}
				}
			}
			return result;
		}

		internal Entity GetEntityByModelTypeIdVersionId(KBModel model, Guid type, int id, int versionId)
		{
			return UdmKB.GetEntityByModelTypeIdVersionId(model, type, id, versionId);
		}

		internal IEnumerable<Entity> GetEntitiesByModelName(KBModel model, string entityNamespace, string name)
		{
			return UdmKB.GetEntitiesByModelName(model, entityNamespace, name);
		}

		internal IEnumerable<Entity> GetEntitiesByModelName(KBModel model, string name)
		{
			return UdmKB.GetEntitiesByModelName(model, name);
		}

		internal IEnumerable<Entity> GetEntitiesByPropertyValue(KBModel model, string name, object value)
		{
			return UdmKB.GetEntitiesByPropertyValue(model, name, value);
		}

		internal IEnumerable<Entity> GetEntitiesByPartialModelName(KBModel model, IEnumerable<string> namespaces, string name)
		{
			return UdmKB.GetEntitiesByPartialModelName(model, namespaces, name);
		}

		internal IEnumerable<Entity> GetEntityByPartialModelTypeName(KBModel model, Guid type, string name)
		{
			return UdmKB.GetEntityByPartialModelTypeName(model, type, name);
		}

		internal IEnumerable<Entity> GetEntityByPartialModelTypeName(KBModel model, Guid type, string name, int count)
		{
			return UdmKB.GetEntityByPartialModelTypeName(model, type, name, count);
		}

		internal IEnumerable<EntityKey> GetKeysByParent(KBModel model, EntityKey parent)
		{
			return UdmKB.GetKeysByParent(model, parent);
		}

		internal IEnumerable<Entity> GetEntitiesByParent(KBModel model, EntityKey parent)
		{
			return UdmKB.GetEntitiesByParent(model, parent);
		}

		internal Entity GetEntityByModelGuid(KBModel model, Guid guid)
		{
			return UdmKB.GetEntityByModelGuid(model, guid);
		}

		internal Entity GetEntityByModelGuidTimestamp(KBModel model, Guid guid, DateTime timestamp, bool evenIfDeleted)
		{
			return UdmKB.GetEntityByModelGuidTimestamp(model, guid, timestamp, evenIfDeleted);
		}

		internal IEnumerable<Entity> GetEntityVersionsByKeyModelTimestamp(EntityKey key, KBModel model, DateTime timestamp)
		{
			return UdmKB.GetEntityVersionsByKeyModelTimestamp(key, model, timestamp);
		}

        public IEnumerable<Udm.Framework.EntityKey> GetMostReferencedEntities(Jalnora.Udm.Framework.Model model)
        {
            return UdmKB.GetMostReferencedEntities(model);
        }

	    public void DeleteModelEntityOutput(int modelId, int outputTypeId)
	    {
	        UdmKB.DeleteModelEntityOutput(modelId, outputTypeId);
	    }

        public IEnumerable<Udm.Framework.EntityKey> GetLessReferencedEntities(Jalnora.Udm.Framework.Model model)
        {
            return UdmKB.GetLessReferencedEntities(model);
        }

        public IEnumerable<Udm.Framework.EntityKey> GetUnReferencedEntities(Jalnora.Udm.Framework.Model model)
        {
            return UdmKB.GetUnReferencedEntities(model);
        }

        public IEnumerable<Udm.Architecture.Common.Statistics.EntityValue> GetEntitiesByDate(Jalnora.Udm.Framework.Model model, Guid typeId, int count)
        {
            return UdmKB.GetEntitiesByDate(model, typeId, count);
        }

        public IEnumerable<Udm.Architecture.Common.Statistics.EntityValue> GetEntitiesByDate(Jalnora.Udm.Framework.Model model, Guid typeId, string name, int count)
        {
            return UdmKB.GetEntitiesByDate(model, typeId, name, count);
        }

        /// <summary>
        /// The key is split into its Type and Id for the store call. filterByData receives each
        /// output's raw bytes and decides whether the output is kept.
        /// </summary>
        public IEnumerable<Udm.Framework.EntityOutput> GetEntityOutputsByModelOutputTypeEntityKeyTimestamp(Jalnora.Udm.Framework.Model model, Udm.Framework.EntityKey key, int outputTypeId, DateTime time, Func<byte[], bool> filterByData)
        {
            return UdmKB.GetEntityOutputsByModelOutputTypeEntityKeyTimestamp(model, key.Type, key.Id, outputTypeId, time, filterByData);
        }

        public IEnumerable<Udm.Framework.EntityOutput> GetEntitiesOutputsByModelOutputTypeTimestamp(Jalnora.Udm.Framework.Model model, int outputTypeId, DateTime time, Func<byte[], bool> filterByData)
        {
            return UdmKB.GetEntitiesOutputsByModelOutputTypeTimestamp(model, outputTypeId, time, filterByData);
        }

        /// <summary>
        /// Limits the comparison to the ids of registered KB object descriptors. Each status value
        /// the store returns is cast to NodeType.
        /// </summary>
        public IEnumerable<KeyValuePair<EntityKey, NodeType>> GetKeysStatusBetweenModels(Model source, Model target, KeyStatus status)
        {
            return UdmKB.GetKeysStatusBetweenModels(source, target, GetKBObjectTypes(), status).Select(pair => new KeyValuePair<EntityKey, NodeType>(pair.Key, (NodeType)pair.Value));
        }

        public IEnumerable<Jalnora.Udm.Framework.References.EntityReference> GetModelCrossReference(Jalnora.Udm.Framework.Model model, IEnumerable<System.Guid> fromEntityTypes, IEnumerable<System.Guid> toEntityTypes)
        {
            return UdmKB.GetModelCrossReference(model, fromEntityTypes, toEntityTypes);
        }

	    /// <summary>
	    /// Ids of every KB object descriptor the package manager knows. The sequence is lazy, so it
	    /// reflects the packages loaded at enumeration time.
	    /// </summary>
	    public static IEnumerable<Guid> GetKBObjectTypes()
	    {
	        return Jalnora.Architecture.Common.Packages.PackageManager.Manager.GetKBObjectDescriptors().Select(descriptor => descriptor.Id);
	    }

	    /// <summary>
	    /// Flattens every reserved output-type range flagged StateDependent into single output-type
	    /// ids. CopyModel passes these so that only those outputs are copied with the entities.
	    /// </summary>
	    private static IEnumerable<int> GetCopyableOutputTypes()
	    {
            return Jalnora.Architecture.Common.Packages.PackageManager.Manager.ReservedOutputTypes().Where(range => range.StateDependent).SelectMany(range => range.ReservedRange());
	    }

	    public Dictionary<Guid, int> GetEntitiesTypeCount(Model model, List<Guid> types)
        {
            return UdmKB.GetEntitiesTypeCount(model, types);
        }

        public int GetEntitiesCount(KBModel model)
        {
            return UdmKB.GetEntitiesCount(model);
        }

	    public IKBObjectManager ObjectManager { get; internal set; }

	    public IKBModelManager ModelManager { get; internal set; }

		/// <summary>
		/// Created lazily on first access and then kept. When created, it is registered with this
		/// instance's events service so its event publications and subscriptions are connected.
		/// </summary>
		KBVersionManager m_VersionManager;
		internal KBVersionManager VersionManager
		{
			get
			{
				if (m_VersionManager == null)
				{
					m_VersionManager = new KBVersionManager();
					this.Events.Participate(m_VersionManager);
				}
				return m_VersionManager;
			}
		}


		#endregion

		/// <summary>
		/// True from construction until Close clears m_KB. It is the only state check here that
		/// does not throw when the KB is closed.
		/// </summary>
		public bool IsOpen
        {
            get
            {
                return m_KB != null;
            }
        }

        KBProperties m_KBProperties;
        /// <summary>
        /// Loaded from the store on first access, and KBPropertiesAfterSave is attached only at
        /// that moment. Close detaches the handler and clears the cache. After Close, the next
        /// access throws from LoadKBProperties because the KB is no longer open.
        /// </summary>
        public KBProperties Properties
        {
            get
            {
                if (m_KBProperties == null)
                {

                    LoadKBProperties();

                    m_KBProperties.AfterSave += KBPropertiesAfterSave;
                }

                return m_KBProperties;
            }
        }

        /// <summary>
        /// Only saves of an entity in Mode.Edit raise KBPropertiesSaved. Saves in any other mode
        /// pass silently.
        /// </summary>
        void KBPropertiesAfterSave(object sender, EntityEventArgs e)
        {
            if (e.Entity.Mode == Mode.Edit)
            {
                EventHandler<KBEventArgs> handler = KBPropertiesSaved;

                if (handler != null)
                {
                    handler(this, new KBEventArgs(this));
                }
            }
        }

        /// <summary>
        /// Has no public accessor. It is reachable only through the publication topic in its
        /// attribute, which the events service picks up when the constructor calls Participate.
        /// </summary>
        [KBEventPublication("event://KnowledgeBase/AfterSaveKBProperties")]
        event EventHandler<KBEventArgs> KBPropertiesSaved;

        #region KBEvents

        /// <summary>
        /// Occurs before the knowledge base is being opened.
        /// </summary>
        public static event EventHandler<OpeningKBEventArgs> KBOpening;
        
        /// <summary>
        /// Occurs after the knowledge base is being attached to events.
        /// </summary>
        [EventPublication("event://KnowledgeBase/AttachToEvents")]
        public event EventHandler<KBEventArgs> AttachToKBEvents;

        /// <summary>
        /// Occurs after the knowledge base has been opened.
        /// </summary>
        [EventPublication("event://KnowledgeBase/KBOpened")]
        public event EventHandler<KBEventArgs> KBOpened;

        /// <summary>
        /// Occurs after the internal knowledge base has been fully created.
        /// </summary>
        [EventPublication("event://KnowledgeBase/Internal/InternalKBCreated")]
        public event EventHandler<KBInternalCreationArgs> OnInternalCreated;

        /// <summary>
        /// Occurs after the internal knowledge base has been fully opened.
        /// </summary>
        [EventPublication("event://KnowledgeBase/Internal/InternalKBOpened")]
        public event EventHandler<InternalKBOpenedEventArgs> InternalKBOpened;
		
        /// <summary>
        /// Occurs when the knowledge base has started loading.
        /// </summary>
        [EventPublication("event://KnowledgeBase/KBInitializing")]
        public event EventHandler<KBEventArgs> KBInitializing;

        /// <summary>
        /// Received when the knowledge base has started its configuration but the models are not yet created (the wizard has just ended).
        /// </summary>
		[KBEventPublication("event://KnowledgeBase/KBBuilding")]
		public event EventHandler<KBBuildingEventArgs> KBBuilding;

        /// <summary>
        /// Occurs before the KB Models are created.
        /// </summary>
		[KBEventPublication("event://KnowledgeBase/BeforeCreateKB")]
		public event EventHandler<KBEventArgs> BeforeCreateKB;

        /// <summary>
        /// Occurs after the KB Models are created.
        /// </summary>
		[KBEventPublication("event://KnowledgeBase/AfterCreateKB")]
		public event EventHandler<KBEventArgs> AfterCreateKB;

        /// <summary>
        /// Occurs when the knowledge base is about to close.
        /// </summary>
        [EventPublication("event://KnowledgeBase/BeforeCloseKB")]
        public event EventHandler<KBEventArgs> BeforeCloseKB;
        
        /// <summary>
        /// Occurs after the knowledge base is closed.
        /// </summary>
        [EventPublication("event://KnowledgeBase/AfterCloseKB")]
        public event EventHandler<EventArgs> AfterCloseKB;

        /// <summary>
        /// Occurs whenever a model is being copied.
        /// </summary>
        /// <remarks>
        /// Even though the event is prefixed Model, it
        /// is fired with a KB Event argument, because of
        /// the legacy function to receive it.
        /// </remarks>
		[KBEventPublication("event://KnowledgeBase/CopyingModel")]
		public event EventHandler<CopyModelEventArgs> ModelCopying;

        /// <summary>
        /// Occurs after a model is copied.
        /// </summary>
        /// <remarks>
        /// Even though the event is prefixed Model, it
        /// is fired with a KB Event argument, because of
        /// the legacy function to receive it.
        /// </remarks>
		[KBEventPublication("event://KnowledgeBase/AfterCopyModel")]
		public event EventHandler<CopyModelEventArgs> ModelCopied;

        /// <summary>
        /// Occurs after a development version is created.
        /// </summary>
		[KBEventPublication("event://KnowledgeBase/CreatingKBDevelopmentVersion")]
		public event EventHandler<KBVersionEventArgs> VersionCreated;

		/// <summary>
		/// Create passes false for fromLocalKB whenever it reports versions that came with the
		/// connection info.
		/// </summary>
		private void OnVersionCreated(KBVersion ver, bool fromLocalKB)
		{
			EventHandler<KBVersionEventArgs> handler = VersionCreated;
			if (handler != null)
			{
				handler(this, new KBVersionEventArgs(ver, fromLocalKB));
			}
		}

        /// <summary>
        /// Occurs whenever the working environment changes.
        /// </summary>
        [KBEventPublication("event://KnowledgeBase/KBEnvironmentChanged")]
        public event EventHandler<KBEnvironmentEventArgs> EnvironmentChanged;

        /// <summary>
        /// The arguments carry the design model and the target model currently selected in its
        /// environment, so DesignModel must already be set.
        /// </summary>
        internal void NotifyTargetEnvironmentChanged()
        {
            EventHandler<KBEnvironmentEventArgs> handler = EnvironmentChanged;
            if (handler != null)
            {
                handler(this, new KBEnvironmentEventArgs(DesignModel, DesignModel.Environment.TargetModel));
            }
        }

        [EventPublication("event://KnowledgeBase/MissingEntityTypeInKB")]
        public event EventHandler<KBMissingTypeEventArgs> MissingTypeEvent;

		[EventPublication("event://KnowledgeBase/After90Conversion")]
		public event EventHandler<KBEventArgs> After90Conversion;

		[KBEventPublication("event://KnowledgeBase/Internal/AfterRollback")]
		public event EventHandler<KBEventArgs> AfterRollback;

		/// <summary>
		/// Both batch-operation events are private. They are raised only through
		/// NotifyBatchOperationStarted and NotifyBatchOperationCompleted, and subscribers reach
		/// them through their publication topics.
		/// </summary>
		[KBEventPublication("event://KnowledgeBase/BeforeBatchOperation")]
		private event EventHandler<BatchOperationEventArgs> BeforeBatchOperation;

		[KBEventPublication("event://KnowledgeBase/AfterBatchOperation")]
		private event EventHandler<BatchOperationEventArgs> AfterBatchOperation;

		/// <summary>
		/// Public so that code outside this class can raise the event after a conversion.
		/// Subscribers receive this instance as sender together with the caller's arguments.
		/// </summary>
		public void OnAfter90Conversion(KBEventArgs args)
		{
			if (After90Conversion != null)
				After90Conversion(this, args);
		}

		#endregion

		#region Events manager
		public EventsService Events { get { return m_Events; } }

		readonly KnowledgeBaseEventsService m_Events;

		/// <summary>
		/// Registered under the name "KBEvents" for members carrying KBEventPublicationAttribute,
		/// with KBEventArgs as the argument type.
		/// </summary>
		class KnowledgeBaseEventsService : EventsService
		{
			private KnowledgeBase m_KB;

			public KnowledgeBaseEventsService(KnowledgeBase kb) : base("KBEvents", typeof(KBEventPublicationAttribute), typeof(KBEventArgs))
			{
				m_KB = kb;
			}

			/// <summary>
			/// Accepts an argument only when it is a KBEventArgs whose KnowledgeBase is this exact
			/// instance. With several knowledge bases open, an event carrying another instance's
			/// arguments is not matched here.
			/// </summary>
			protected override bool MatchEventArgument(EventArgs args)
			{
				var eventArgs = args as KBEventArgs;
				return (eventArgs != null) && ReferenceEquals(eventArgs.KnowledgeBase, m_KB);
			}

			/// <summary>
			/// Drops the back reference during close. From then on no argument matches, and the
			/// service no longer holds the knowledge base.
			/// </summary>
			public void Reset()
			{
				m_KB = null;
			}
		}

		#endregion

		/// <summary>
		/// In-memory only and never written to the store. Every read and write locks the dictionary
		/// itself, so callers on different threads see consistent entries.
		/// </summary>
		readonly IDictionary<Guid, object> m_SessionState = new Dictionary<Guid, object>();

		public void SetSessionVariable(Guid varId, object value)
		{
			lock (m_SessionState)
			{
				m_SessionState[varId] = value;
			}
		}

		/// <summary>
		/// Returns null both for a missing key and for a key explicitly set to null; the two cases
		/// cannot be told apart.
		/// </summary>
		public object GetSessionVariable(Guid varId)
		{
			object result;
			lock (m_SessionState)
			{
				if (m_SessionState.TryGetValue(varId, out result))
					return result;
			}

			return null;
		}

		/// <summary>
		/// Returns false for a missing key. A stored value that is not a bool, including null,
		/// makes the unboxing cast throw.
		/// </summary>
		public bool GetSessionVariableAsBool(Guid varId)
		{
			object result;
			lock (m_SessionState)
			{
				if (m_SessionState.TryGetValue(varId, out result))
					return (bool)result;
			}

			return false;
		}

        /// <summary>
        /// Static and shared by every knowledge base in the process. Create and Open both obtain
        /// new instances from it through m_KBFactory.New.
        /// </summary>
        public static IKnowledgeBaseFactory KBFactory
        {
            get { return KnowledgeBase.m_KBFactory; }
            set { KnowledgeBase.m_KBFactory = value; }
        }

        KBModelNone m_ModelNone;
        /// <summary>
        /// Created once per instance on first access and reused afterwards.
        /// </summary>
        public KBModel ModelNone
        {
            get { return m_ModelNone ?? (m_ModelNone = new KBModelNone(this)); }
        }

        /// <summary>
        /// The connection to the knowledge base's store (transactions and their mementos).
        /// </summary>
        public IUdmConnection Connection
        {
            get { return UdmKB.Connection; }
        }

        /// <summary>
        /// Every pass-through in this class goes through this getter, so all of them throw
        /// InvalidOperationException once the KB is closed.
        /// </summary>
        internal UdmKnowledgeBase UdmKB
        {
            get
            {
                if (m_KB == null)
                {
                    ThrowNoKB();
                }

                return m_KB;
            }
        }

        internal static void ThrowNoKB()
        {
            throw new InvalidOperationException("Knowledge Base is closed");
        }

        private static IKnowledgeBaseFactory m_KBFactory = new Jalnora.Layers.BL.Factories.KnowledgeBaseFactory();
        private UdmKnowledgeBase m_KB;
        private string m_Location = "";
        private KBModel m_DesignModel;
        /// <summary>
        /// Set after InternalCreate or InternalOpen has run, so code reacting to events raised
        /// during those calls still sees Converting as false.
        /// </summary>
        private bool m_ForConversion;
        private RemoteChangesAgent m_RemoteAgent;
        /// <summary>
        /// Filled by RegisterUdmTypes with every descriptor registered into the store.
        /// CheckBeforeOpen treats a type stored in the database but missing here, and not built in,
        /// as a missing type.
        /// </summary>
        private readonly IDictionary<Guid, BaseDescriptor> m_KnownTypes;
        #region Configuration

        /// <summary>
        /// Written as LastOpenGXVersionID when a KB is created, and again on every open that is not
        /// cancelled and whose stored version does not exceed the needed one.
        /// </summary>
        const int CURRENT_GX_VERSION_ID = 5;

		/// <summary>
		/// Set silently by InternalCreate and cleared as the last step of Create. A creation that
		/// throws partway through leaves it set on the stored properties.
		/// </summary>
		public const string CREATING_KB = "CREATING_KB";

        public const string DEFAULT_THEME = "GeneXusXEv2";
        public const string DEFAULT_THEME_RWD = "Flat";

        public const string DEFAULT_MASTER_PAGE = "AppMasterPage";
        public const string DEFAULT_MASTER_PAGE_RWD = "RwdMasterPage";

        /// <summary>
        /// Subscribes once per application domain. These two handlers therefore run for every store
        /// create and open, whichever KnowledgeBase instance triggered it.
        /// </summary>
        static KnowledgeBase()
        {
            UdmKnowledgeBase.BeforeCreateKB += KBBeforeCreateKB;
            UdmKnowledgeBase.BeforeOpenKB += KBBeforeOpenKB;
        }

        /// <summary>
        /// Stamps the running product's version name and build as both the last-open and the
        /// creation build. GXBuildKBCreated is written only here.
        /// </summary>
        static void KBBeforeCreateKB(object sender, Jalnora.Udm.Architecture.Common.BeforeCreateKBEventArgs args)
        {
            KBInformationProperties info = new KBInformationProperties
            {
                LastOpenGXVersionID = CURRENT_GX_VERSION_ID,
                LastOpenGXVersionName = ProductVersionHelper.Info.VersionName,
                LastOpenGXBuild = ProductVersionHelper.Info.Version,
                GXBuildKBCreated = ProductVersionHelper.Info.Version
            };

            args.KBInformationProperties = info.SerializeToXml();
        }

        /// <summary>
        /// The stored information is deserialized first so that KBOpening subscribers can inspect
        /// it and cancel, and their Cancel flag is copied back to the store's arguments. Only when
        /// the open is not cancelled and args.KBVersion is at most args.NeededVersion are the
        /// last-open fields refreshed. Because the deserialized object is reused, GXBuildKBCreated
        /// and other stored fields are kept.
        /// </summary>
        static void KBBeforeOpenKB(object sender, Jalnora.Udm.Architecture.Common.BeforeOpenKBEventArgs args)
        {
            KBInformationProperties info = new KBInformationProperties();
            info.DeserializeFromXml(args.KBInformationProperties);

            var handler = KBOpening;
            if (handler != null)
            {
                OpeningKBEventArgs e = new OpeningKBEventArgs(
                    args,
                    CURRENT_GX_VERSION_ID,
                    ProductVersionHelper.Info.VersionName,
                    ProductVersionHelper.Info.Version,
                    info);

                handler(sender, e);
                args.Cancel = e.Cancel;
            }

            if (!args.Cancel && args.KBVersion <= args.NeededVersion)
            {
                info.LastOpenGXVersionID = CURRENT_GX_VERSION_ID;
                info.LastOpenGXVersionName = ProductVersionHelper.Info.VersionName;
                info.LastOpenGXBuild = ProductVersionHelper.Info.Version;

                args.KBInformationProperties = info.SerializeToXml();
			}
        }

        #endregion

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Knowledge base is hihgly coupled with Udm package")]
		public static KnowledgeBase Create(Jalnora.Udm.Layers.Common.KBConnectionInfo connectionInfo, KbTemplate template)
		{
			return Create(connectionInfo, template, string.Empty, false, DateTime.MinValue);
		}

		public static KnowledgeBase Create(Jalnora.Udm.Layers.Common.KBConnectionInfo info, KbTemplate template, bool conversion)
		{
			return Create(info, template, string.Empty, conversion, DateTime.MinValue);
		}

        public bool Converting
        {
            get
            {
                return m_ForConversion;
            }
        }

        /// <summary>
        /// A template's Path takes precedence over location. A KBName equal to the empty string is
        /// replaced by the last segment of the resulting location; for example, "D:\Models\Demo"
        /// gives "Demo".
        /// </summary>
        private static void UpdateConnectionInfo(Jalnora.Udm.Layers.Common.KBConnectionInfo info, KbTemplate template, string location)
        {
            info.Location = template != null ? template.Path : location;
            info.KBName = info.KBName == string.Empty ? Path.GetFileName(info.Location) : info.KBName;
        }

        /// <summary>
        /// Design-model properties from the template are applied and the model is marked Dirty so
        /// that Save writes them. Each ModelTemplate then becomes a saved model parented to the
        /// design model. A null template changes nothing.
        /// </summary>
        private static void AddTemplateModels(KnowledgeBase kb, KbTemplate template)
        {
            if (template == null)
            {
                return;
            }

            if (template.DesignModelProperties != null && template.DesignModelProperties.Length > 0)
            {
                kb.GetDesignModel().SetProperties(template.DesignModelProperties);
                kb.GetDesignModel().Dirty = true;
                kb.GetDesignModel().Save();
            }

            if (template.Models != null)
            {
                foreach (ModelTemplate model in template.Models)
                {
                    kb.AddModel(model, template);
                }
            }
        }

        /// <summary>
        /// The template language is stored as "TranslateToLanguageId". When GXserverData.FromBcp is
        /// set, the KB Guid is replaced with info.NewKBGuid. Properties are saved in every case.
        /// </summary>
        private static void SetKBProperties(KnowledgeBase kb, KbTemplate template, Jalnora.Udm.Layers.Common.KBConnectionInfo info)
        {
            if (template != null && !string.IsNullOrEmpty(template.Language))
            {
                PropertiesProperty prop = new PropertiesProperty { Name = "TranslateToLanguageId", Value = template.Language };
                kb.Properties.SetProperties(prop);
            }

            if (info.GXserverData.FromBcp)
            {
                kb.Properties.Guid = info.NewKBGuid;
            }

            kb.Properties.Save();
        }

        /// <summary>
        /// With FromBcp and FullKB both set, VersionCreated is raised for every version
        /// KBVersion.GetAll returns. With FromBcp alone, it is raised only for the design model's
        /// version. Otherwise nothing is raised.
        /// </summary>
        private static void OnRemoteVersionCreated(KnowledgeBase kb, Jalnora.Udm.Layers.Common.KBConnectionInfo info)
        {
            if (info.GXserverData.FromBcp && info.GXserverData.FullKB)
            {
                foreach (KBVersion ver in KBVersion.GetAll(kb, true))
                {
                    kb.OnVersionCreated(ver, false);
                }
                return;
            }

            if (info.GXserverData.FromBcp)
            {
                kb.OnVersionCreated(kb.GetDesignModel().KBVersion, false);
            }
        }

		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Knowledge base is highly coupled with templating framework")]
        public static KnowledgeBase Create(Jalnora.Udm.Layers.Common.KBConnectionInfo info, KbTemplate template, string location, bool conversion, DateTime serverDate)
        {
            // KBStateManager stays disabled for the whole creation, and the finally block
            // re-enables it whether creation succeeds or throws.
            try
            {
                // Creation is refused while packages are still initializing, because the
                // descriptors that RegisterUdmTypes and CheckBeforeOpen read may be incomplete.
                if(PackageManager.Manager.IsInitializingPackage)
                    throw new Exception("BL not initialized");

                KBStateManager.Disable();

				UpdateConnectionInfo(info, template, location);

				// A conversion works on an existing database, so the database is created only for
				// a new KB.
				if (!conversion)
	                UdmConnectionManager.Connection.CreateDatabase(info);

				// Writes the marker file, connects, and sets up the first models before any
				// creation event is raised.
				KnowledgeBase kb = InternalCreate(info, conversion);

				kb.m_ForConversion = conversion;
				kb.OnBeforeCreateKB(new KBCreateEventArgs(kb, info));

				// KBBuilding handlers always receive a template, an empty one if none was given.
				// AddTemplateModels and AddCategories still receive the original value and do
				// nothing for null.
				var templ = template ?? new KbTemplate();
				if (kb.KBBuilding != null)
				{
					kb.KBBuilding(kb, new KBBuildingEventArgs(kb, templ));
				}

				AddTemplateModels(kb, template);

                kb.LoadKBUser();

				AddCategories(kb.DesignModel, template);
				// Models are reloaded after template models and categories have been added, so the
				// loaded set and DesignModel include them.
				kb.InitializeModels();
				
                // Versions are re-parented before OnInternalCreated is raised, so its handlers see
                // the adjusted tree. RootId is passed twice: as the root and as the trunk version
                // that becomes LocalRootId.
                kb.FixVersionsTree(info);
				kb.InternalCreated(
					info.GXserverData.Url,
					serverDate,
					info.GXserverData.KnowledgeBase,
					info.GXserverData.Versions,
					info.GXserverData.RootId,
					info.GXserverData.VersionName,
					info.GXserverData.KBGuid,
					info.GXserverData.FullKB,
					info.GXserverData.FromBcp,
					info.GXserverData.RootId);
				
				// ConversionNumber is stored only when the connection info carries a non-empty
				// value.
				if (!string.IsNullOrEmpty(info.GXserverData.Conversions))
                {
					kb.Properties.SetPropertyValue("ConversionNumber", info.GXserverData.Conversions);
				}

				// These options have no ConfirmOpen, so any warning found here goes to the output
				// pane instead of asking the user, and creation is never cancelled at this point.
				kb.CheckBeforeOpen(new KnowledgeBase.OpenOptions(location));
				kb.OnOpenKB(info.AvoidIndexing, info.AvoidStartupUpdate, true);
                // Template files are imported after OnOpenKB, so the import runs against a fully
                // opened KB with its remote agent and lock file in place.
                kb.ImportTemplateInfo(template);
				kb.OnAfterCreateKB(new KBEventArgs(kb));

				OnRemoteVersionCreated(kb, info);

				SetKBProperties(kb, template, info);
				
				// Removing the creating flag is the final step. Any exception before this line
				// leaves the flag set on the stored properties.
				kb.Properties.SilentResetProperty(CREATING_KB);

                return kb;
            }
            finally
            {
                KBStateManager.Enable();
            }
        }

        /// <summary>
        /// A null template imports nothing. A template without a language is changed to "English"
        /// before anything else, and that change is kept on the caller's object. Without an import
        /// service, nothing further happens.
        /// </summary>
        private void ImportTemplateInfo(KbTemplate template)
        {
            if (template == null)
            {
                return;
            }

            IKnowledgeManagerService service = Services.Services.TryGetService<IKnowledgeManagerService>();

            if (string.IsNullOrEmpty(template.Language))
            {
                template.Language = "English";
            }

            if (service == null)
            {
                return;
            }

            // The first language definition whose name matches the template language, ignoring
            // case and surrounding spaces, is imported from its file if that file exists. Later
            // matches are not looked at.
            foreach (ObjectTemplate langTemplate in ObjectDefinitionHelper.LoadDefinitionsFor("Language"))
            {
                if (langTemplate.Name.ToLower().Trim() == template.Language.ToLower().Trim())
                {
                    if (File.Exists(langTemplate.FileTemplate))
                    {
                        service.ImportFile(langTemplate.FileTemplate, DesignModel, ImportOptions.NoBackup);
                    }

                    break;
                }
            }
            {
                // When the template does not specify a target, both web and Windows startup
                // folders are imported; Web or Win alone imports only that folder.
                KbTemplateTarget target = template.TargetSpecified ? template.Target : KbTemplateTarget.WinAndWeb;
                if (target == KbTemplateTarget.Web || target == KbTemplateTarget.WinAndWeb)
                {
                    TryImportXpzInDirectory(Path.Combine(PathHelper.StartupPath, "Startup\\Web"), template.Language, service);
                }

                if (target == KbTemplateTarget.Win || target == KbTemplateTarget.WinAndWeb)
                {
                    TryImportXpzInDirectory(Path.Combine(PathHelper.StartupPath, "Startup\\Win"), template.Language, service);
                }

                // Each Consolidate entry resolves under the startup path. An existing file is
                // imported as is; any other path is treated as a folder of xpz files.
                if (template.Consolidate != null)
                {
                    foreach (ExportFile additionalExport in template.Consolidate)
                    {
                        var additionalPath = Path.Combine(PathHelper.StartupPath, additionalExport.Name);
                        if (File.Exists(additionalPath))
                        {
                            service.ImportFile(additionalPath, DesignModel, ImportOptions.NoBackup);
                        }
                        else
                        {
                            TryImportXpzInDirectory(additionalPath, template.Language, service);
                        }
                    }
                }
            }
        }

        private void TryImportXpzInDirectory(string path, string lngCode, IKnowledgeManagerService kmwService)
        {
            TryImportXpzInDirectory(path, lngCode, kmwService, null);
        }

        /// <summary>
        /// A missing folder is skipped. Files are keyed by their full path in a SortedList, so they
        /// are imported in the default string order of those paths. Each file is replaced by the
        /// localized file PathHelper picks for lngCode. Only objects not already present are
        /// imported, and no backup is made. When settings are given, files they do not report as
        /// newer are skipped.
        /// </summary>
        private void TryImportXpzInDirectory(string path, string lngCode, IKnowledgeManagerService kmwService, KBStartupSettings settings)
        {
            if (!Directory.Exists(path))
            {
                return;
            }

            SortedList<string, string> list = new SortedList<string, string>();
            foreach (string file in Directory.GetFiles(path, "*.xpz"))
            {
                list.Add(file, PathHelper.GetLocalizableFile(lngCode, file));
            }
            ImportOptions myOpts = ImportOptions.NoBackup;
            myOpts.ImportType = ImportType.OnlyNewObjects;
            foreach (string file in list.Values)
            {
                if ((settings != null) && !settings.IsNewer(file))
                {
                    continue;
                }

                kmwService.ImportFile(file, DesignModel, myOpts);
            }
        }


        /// <summary>
        /// One saved KBCategory is made on the design model for each template category. A non-empty
        /// Guid string is parsed with the Guid constructor, which throws FormatException on
        /// malformed text.
        /// </summary>
        private static void AddCategories(KBModel model, KbTemplate template)
        {
            if (template == null || template.Categories == null)
            {
                return;
            }

            foreach (Category categoryTemplate in template.Categories)
            {
                KBCategory newCategory = new KBCategory(model.GetDesignModel());
                newCategory.Name = categoryTemplate.Name;
                newCategory.ShowInModelTree = categoryTemplate.ShowInModelTree;
                newCategory.Query = categoryTemplate.Query;
                newCategory.PropertiesFilter = categoryTemplate.Properties;

                if (!string.IsNullOrEmpty(categoryTemplate.Guid))
                {
                    newCategory.Guid = new Guid(categoryTemplate.Guid);
                }
                newCategory.Save();
            }
        }

        private void OnBeforeCreateKB(KBEventArgs args)
        {
            if (this.BeforeCreateKB != null)
                this.BeforeCreateKB(this, args);
        }

        private void OnAfterCreateKB(KBEventArgs args)
        {
            if (this.AfterCreateKB != null)
                this.AfterCreateKB(this, args);
        }

        /// <summary>
        /// A relative location is made absolute first. The marker file is the folder name plus
        /// ".gxw" inside the folder. An existing marker file is reused only during conversion;
        /// otherwise GxException is thrown. A missing one is created empty and closed straight
        /// away.
        /// </summary>
        static KnowledgeBase InternalCreate(Udm.Layers.Common.KBConnectionInfo info, bool conversion)
        {
            if (!Path.IsPathRooted(info.Location))
            {
                info.Location = Path.GetFullPath(info.Location);
            }

            string kbFile = GetKBFile(info.Location);
            if (ExistsKB(kbFile))
            {
                if (!conversion)
                {
                    throw new GxException(Messages.FormatKnowledgeBaseAlreadyExists(kbFile));
                }
            }
            else
            {
                using (var fileStream = File.Create(kbFile))
                {
                }
            }

            // From here on, any failure logs the exception, closes the partly opened KB and
            // rethrows, so no connected instance is left behind.
            KnowledgeBase kb = m_KBFactory.New();

            try
            {
                kb.InternalOpen(info, true);

                kb.OnInitializingKB();

                // A fresh KB gets a "Design" model and the root module of that model. When FromBcp
                // is set, the stored models are loaded instead, and the KB name is sanitized; the
                // raw name is kept as Description when sanitizing changed it.
                if (!info.GXserverData.FromBcp)
                {
					KBModel model = kb.AddModel("Design");
                    kb.InitializeModels();
					Module.GetRoot(model);
                }
                else
                {
                    kb.InitializeModels();
                    
                    kb.Properties.Name = NameValidator.RemoveInvalid(info.KBName);
                    if (kb.Properties.Name != info.KBName)
                    {
                        kb.Properties.Description = info.KBName;
                    }
                    kb.Properties.Save();
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
                kb.Close();
				throw;
            }

			// Set silently only after the try block succeeds; Create clears it at its very end.
			kb.Properties.SilentSetPropertyValue(CREATING_KB, true);
            return kb;
        }

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Opening shouldn't be simplified")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Too many exceptions kind to capture")]
        public static KnowledgeBase Open(OpenOptions options)
        {
            if (options == null)
                throw new ArgumentNullException("options");
            if (String.IsNullOrEmpty(options.Location))
                throw new ArgumentNullException("options.Location");

            if(PackageManager.Manager.IsInitializingPackage)
                throw new Exception("BL not initialized");

            if (!Path.IsPathRooted(options.Location))
            {
                options.Location = Path.GetFullPath(options.Location);
            }

            KnowledgeBase kb = m_KBFactory.New();
            // Set only after CheckBeforeOpen passes, so the catch raises BeforeCloseKB only for
            // opens that had reached OnOpenKB.
            bool announced = false;

            // InternalOpen later overwrites this with info.EnableMultiUser. Combined with the
            // check below, options set to false always win, and options set to true defer to the
            // connection file.
            kb.EnableMultiuser = options.EnableMultiUser;

            try
            {
                string configFileName = Path.Combine(options.Location, "knowledgebase.connection");
                Udm.Layers.Common.KBConnectionInfo info = Udm.Layers.Common.KBConnectionInfo.FromFile(configFileName);
                if (!options.EnableMultiUser)
                {
                    info.EnableMultiUser = false;
                }

                // The caller's database credentials are used only when the file specifies SQL
                // authentication without a user id.
                if (!info.IntegratedSecurity && string.IsNullOrEmpty(info.UserId))
                {
                    info.UserId = options.DatabaseUser;
                    info.Password = options.DatabasePassword;
                }


                TraceManager.Debug(string.Format("{0} Build:{1}", ProductVersionHelper.Info.FullVersionName, ProductVersionHelper.Info.Version));
                // Used only to trace where the connection file was expected to be.
                string came_from = info.IntegratedSecurity ? info.Directory : info.UserFolder;
                string dbconnectioninfo = System.IO.Path.Combine(came_from, "knowledgebase.connection");
                TraceManager.Debug(string.Format("Config file: '{0}'", dbconnectioninfo));
                TraceManager.Debug(string.Format("DB info: '{0}'", HidePassword(info.ConnectionStringIncludeDb, info.Password)));

                // The file's stored location is replaced with the folder actually being opened, so
                // a moved KB folder is checked against its current path.
                info.Location = options.Location;
                CheckConnection(options.Location, info);
                kb.InternalOpen(info, false);
                kb.m_ForConversion = options.ForConversion;

                kb.OnInitializingKB();

                kb.InitializeModels();
                kb.CheckBeforeOpen(options);
                announced = true;
                kb.OnOpenKB(options.AvoidIndexing, info.AvoidStartupUpdate, false);

                return kb;
            }
            catch (Exception ex)
            {
                if (!(ex is CancelOpenException))
                {
                    ExceptionManager.LogException(ex);
                }

                try
                {
                    // Those told of the open (the indexer reading the KB among them) are told of its close
                    // before its connections go, as Close does.
                    if (announced)
                        kb.OnBeforeCloseKB();
                }
                catch (Exception ex2)
                {
                    ExceptionManager.LogException(ex2);
                }

                try
                {
                    if (kb.UdmKB != null)
                        kb.UdmKB.Close();
                }
                catch (Exception ex2)
                {
                    ExceptionManager.LogException(ex2);
                }

                // A cancelled open has no log entry and is reported as null rather than as an
                // exception.
                if (ex is CancelOpenException)
                {
                    return null;
                }

                throw;
            }
        }

        /// <summary>
        /// Masks every occurrence of the password text with five asterisks. For example,
        /// "...;Password=abc;" becomes "...;Password=*****;". A null or empty connection string or
        /// password returns the input unchanged.
        /// </summary>
        private static string HidePassword(string connectionString, string password)
        {
            if (string.IsNullOrEmpty(connectionString) || string.IsNullOrEmpty(password))
            {
                return connectionString;
            }

            return connectionString.Replace(password, "*****");
        }

        /// <summary>
        /// Builds one warning from two checks: a latest stored date later than now, and types used
        /// in the database that no loaded package describes. The user may previously have dismissed
        /// a date and a list of types, and these suppress the matching parts.
        /// </summary>
        private void CheckBeforeOpen(OpenOptions options)
        {
            StringBuilder warning = new StringBuilder();
            DateTime when;
            List<Guid> types;

            Properties.GetDisabledWarnings(out when, out types);

            DateTime location = UdmKB.MaximumStoredDate;
            // Dates in the future are warned about unless this exact date was dismissed earlier.
            if (location > DateTime.UtcNow && location != when)
            {
                warning.Append(Messages.FormatWarnInvalidStoredDate(options.Location, location.ToLocalString(), DateTime.UtcNow.ToLocalString()));
            }

            List<Guid> newSkipTypes = new List<Guid>();
            List<IEntityDescriptor> typesInUse = new List<IEntityDescriptor>(UdmKB.GetTypesInUse());
            foreach (IEntityDescriptor type in typesInUse)
            {
                // A type is reported only when it is not registered, not built in, not already
                // dismissed, and no MissingTypeEvent handler has cleared WarnMissingType. The
                // introduction text is added before the first reported type only.
                if (!m_KnownTypes.ContainsKey(type.Id) && !EntityType.BuiltInType.IsBuiltIn(type.Id) &&
                    !types.Contains(type.Id) && ShouldWarnAboutMissingType(type))
                {
                    if (newSkipTypes.Count == 0)
                    {
                        if (warning.Length != 0)
                        {
                            warning.AppendLine(Environment.NewLine);
                        }

                        warning.Append(
                            Messages.FormatWarnMissingTypeDescriptorIntro(
                                options.Location, ProductVersionHelper.Info.ProductName));
                    }

                    warning.AppendLine();
                    warning.Append(
                        Messages.FormatWarnMissingTypeDescriptor(
                            type.Name, type.Description, type.Id, type.ProviderName, type.ProviderId));

                    newSkipTypes.Add(type.Id);
                    // Each reported type is also registered with the package manager as missing
                    // for this KB location.
                    PackageManager.Manager.AddMissingTypeDescriptor(this.Location, type);
                }
            }

            if (newSkipTypes.Count != 0)
            {
                warning.AppendLine(Environment.NewLine);
                warning.Append(Messages.WarnMissingTypeDescriptorOutro);
            }

            if (warning.Length > 0)
            {
                ExceptionManager.LogException(new GxException(warning.ToString()), MessageLevel.Information);

                // The warning is always logged, but the user is asked only when something new
                // remains. For example, with a stored date of yesterday and no new missing types,
                // the method returns after logging. A date equal to the one already dismissed is
                // also treated as settled.
                if (location == when || location < DateTime.UtcNow)
                {
                    if (!newSkipTypes.Any())
                        return;
                }

                if (options.ConfirmOpen != null)
                {
                    bool doNotWarnAgain;
                    // A refusal aborts the whole open through CancelOpenException. Open catches it
                    // and returns null.
                    if (!options.ConfirmOpen(warning.ToString(), out doNotWarnAgain))
                    {
                        throw new CancelOpenException();
                    }

                    if (doNotWarnAgain)
                    {
                        // Records the current stored date and this open's newly reported types so
                        // they are not warned about again.
                        Properties.SetDisabledWarnings(location, newSkipTypes);
                    }
                }
                else
                {
                    CommonServices.Output.AddWarningLine(warning.ToString());
                }
            }
        }

        /// <summary>
        /// The arguments start with their own default for WarnMissingType. Each handler can change
        /// it, and the value after all handlers have run decides.
        /// </summary>
        private bool ShouldWarnAboutMissingType(IEntityDescriptor type)
        {
            var args = new KBMissingTypeEventArgs(this, type);
            var handler = MissingTypeEvent;
            if (handler != null)
            {
                handler(this, args);
            }

            return args.WarnMissingType;
        }

        /// <summary>
        /// Reads knowledgebase.connection from the folder, resolving a relative path first, and
        /// applies the same checks Open uses before connecting.
        /// </summary>
        public static void CheckConnection(string location)
        {
            if (!Path.IsPathRooted(location))
            {
                location = Path.GetFullPath(location);
            }

            string configFileName = Path.Combine(location, "knowledgebase.connection");
            Udm.Layers.Common.KBConnectionInfo info = Udm.Layers.Common.KBConnectionInfo.FromFile(configFileName);

            CheckConnection(location, info);
        }

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Refactor this complexity later")]
		private static void CheckConnection(string location, Udm.Layers.Common.KBConnectionInfo info)
        {
            bool localKB = PathHelper.IsLocal(location);

            string kbPath = Path.GetFullPath(location.TrimEnd(new char[] { Path.DirectorySeparatorChar })).ToLower();
            string dbPath = Path.GetFullPath(info.Directory.TrimEnd(new char[] { Path.DirectorySeparatorChar })).ToLower();

            if (localKB && info.CreateDbInKbFolder && (kbPath != dbPath))
            {
                TraceManager.Debug(String.Format("CheckConnection Failed: location=\"{0}\" info.Directory=\"{1}\"", kbPath, dbPath));
                throw new OpenKnowledgeBaseException(OpenKnowledgeBaseException.ErrorCode.InvalidDirectory, info);
            }

            if (localKB && info.CreateDbInKbFolder && (Environment.MachineName != info.HostName))
            {
                TraceManager.Debug(String.Format("CheckConnection Failed: MachineName=\"{0}\" info.HostName=\"{1}\"", Environment.MachineName, info.HostName));
                throw new OpenKnowledgeBaseException(OpenKnowledgeBaseException.ErrorCode.InvalidDirectory, info);
            }

            CheckConnectionResult result = UdmConnectionManager.Connection.CheckConnection(info);

            if (result.ConnectionOk && result.DbExists && result.IsValidSQLVersion)
            {
                return;
            }

            // Known connection errors map to their own error codes. Any other error is rethrown
            // with the original message and inner exception.
            if (!result.ConnectionOk)
            {
                if (result.Exception.Error == ConnectionException.ErrorCode.ServerUnavailable)
                {
                    throw new OpenKnowledgeBaseException(OpenKnowledgeBaseException.ErrorCode.ServerUnavailable, result.ConnectionInfo);
                }

                if (result.Exception.Error == ConnectionException.ErrorCode.AuthenticationFailed)
                {
                    throw new OpenKnowledgeBaseException(OpenKnowledgeBaseException.ErrorCode.AuthenticationFailed, result.ConnectionInfo);
                }

                if (result.Exception.Error == ConnectionException.ErrorCode.NoPermissionsOnDB)
                {
                    throw new OpenKnowledgeBaseException(OpenKnowledgeBaseException.ErrorCode.NoPermissionsOnDB, result.ConnectionInfo);
                }

                throw new OpenKnowledgeBaseException(result.Exception.Message, result.Exception.InnerException, result.ConnectionInfo);
            }

            if (!result.DbExists)
            {
                throw new OpenKnowledgeBaseException(OpenKnowledgeBaseException.ErrorCode.DatabaseMissing, result.ConnectionInfo);
            }
        }

        /// <summary>
        /// Read by OnOpenKB when deciding whether the remote agent runs multiuser. InternalOpen
        /// overwrites it from the connection info.
        /// </summary>
        public bool EnableMultiuser = true;
        
        public KnowledgeBase(IModelFactory factory)
            : this(new UdmKnowledgeBase(factory))
        {
        }

        /// <summary>
        /// The events service is created before Participate, which registers this instance's
        /// attributed events with it. m_KnownTypes is created here so RegisterUdmTypes can fill it.
        /// </summary>
        internal KnowledgeBase(UdmKnowledgeBase udmKb)
        {
	        m_DynamicMembers = new PropertiesObject();
	        m_KB = udmKb;
            m_KnownTypes = new Dictionary<Guid, BaseDescriptor>();
            m_Events = new KnowledgeBaseEventsService(this);
            this.Events.Participate(this);
        }

        public static bool NeedConversion(string location, out SourceKBVersion version)
        {
            // Stays SourceKBVersion.Yi whenever no conversion service is registered.
            version = SourceKBVersion.Yi;

            // Without a conversion service registered there is nothing to convert with (the null check below).
            IKBConversionService kbConverter = Services.Services.TryGetService<IKBConversionService>();

            if (kbConverter == null)
            {
                return false;
            }
            return kbConverter.NeedConversion(location, out version);
        }

        public static bool Convert(SourceKBVersion fromVersion, KBConnectionInfo info)
        {
            IKBConversionService kbConverter = Services.Services.GetService<IKBConversionService>();

            if (kbConverter == null)
            {
                return false;
            }

            return kbConverter.Convert(fromVersion, info);
        }

        /// <summary>
        /// Order matters: BeforeCloseKB subscribers run while the store is still connected. Then
        /// the remote agent stops, locks for this location are released, the properties handler is
        /// detached, the store closes and AfterCloseKB is raised. A second call throws from UdmKB
        /// because m_KB is already null.
        /// </summary>
        public void Close()
        {
            OnBeforeCloseKB();

            if (m_RemoteAgent != null)
            {
                m_RemoteAgent.KillAgent();
            }

            KBStateManager.ReleaseAllLocks(this.Location);

            if (m_KBProperties != null)
            {
                m_KBProperties.AfterSave -= KBPropertiesAfterSave;
                m_KBProperties = null;
            }

            UdmKB.Close();

            OnAfterCloseKB();

            KBStateManager.DeleteLockFile();

            m_KB = null;
        }

        void OnBeforeCloseKB()
        {
            if (this.BeforeCloseKB != null)
            {
                this.BeforeCloseKB(this, new KBEventArgs(this));
            }
        }

        /// <summary>
        /// RevokeAll and the service Reset run inside the subscriber check, so they happen only
        /// when AfterCloseKB has at least one handler.
        /// </summary>
        void OnAfterCloseKB()
        {
            if (this.AfterCloseKB != null)
            {
                this.AfterCloseKB(this, new EventArgs());
                this.Events.RevokeAll();
                m_Events.Reset();
            }
        }

        /// <summary>
        /// Loads the store's models and then resolves the design model. If no model has
        /// ModelType.Base, the DesignModel setter throws ArgumentNullException.
        /// </summary>
        void InitializeModels()
        {
			UdmKB.LoadModels();
			DesignModel = GetDesignModel();
		}

		public void ReloadModels()
		{
			UdmKB.ReloadModels();
		}

		/// <summary>
		/// Reloads the version's own model and then every model in its environment, so all of them
		/// reflect the store again.
		/// </summary>
		public void ReloadVersion(KBVersion version)
		{
			var model = (KBModel)version.ModelVersion;
			UdmKB.ReloadModel(model);
			foreach (var environmentModel in version.GetEnvironment().Models)
			{
				UdmKB.ReloadModel(environmentModel);
			}
		}

        internal void NotifyBatchOperationStarted(KBModel model, Guid guid)
        {
            OnBatchOperation(this.BeforeBatchOperation, model, guid);
        }

        internal void NotifyBatchOperationCompleted(KBModel model, Guid guid)
        {
            OnBatchOperation(this.AfterBatchOperation, model, guid);
        }

        private void OnBatchOperation(EventHandler<BatchOperationEventArgs> handler, KBModel model, Guid guid)
        {
            if (handler != null)
            {
                handler(this, new BatchOperationEventArgs(model, guid));
            }
        }

        /// <summary>
        /// For example, "C:\KBs\Sales" gives "C:\KBs\Sales\Sales.gxw".
        /// </summary>
        private static string GetKBFile(string location)
        {
            string name = Path.GetFileName(location);
            return Path.Combine(location, name + ".gxw");
        }

        private static bool ExistsKB(string kbFile)
        {
            return File.Exists(kbFile);
        }

        /// <summary>
        /// A non-zero template Id is passed as the HeaderId save preference. The model is parented
        /// to the store's design model. Only a target of exactly Web or Win sets UserInterface,
        /// converting "Web" or "Windows" through the property's converter; conversion failures are
        /// logged and ignored. Every registered model part is initialized from the template before
        /// the single save.
        /// </summary>
        public void AddModel(ModelTemplate template, KbTemplate kbTemplate)
        {
            KBModel model = CreateModel(template.Name);
            SavePreferences preferences = new SavePreferences();

            if (template.Id != 0)
            {
                preferences.HeaderId = template.Id;
            }

            model.TargetPath = template.RelativePath;
            model.ParentModel = UdmKB.DesignModel;
            model.SetProperties(template.Properties);

            if (kbTemplate.TargetSpecified)
            {
                if (kbTemplate.Target == KbTemplateTarget.Web || kbTemplate.Target == KbTemplateTarget.Win)
                {
                    try
                    {
                        string ui = kbTemplate.Target == KbTemplateTarget.Web ? "Web" : "Windows";
                        model.SilentSetPropertyValue("UserInterface",
                            model.GetPropertyDefinition("UserInterface").PropertyConverter.ConvertFromString(ui));
                    }
                    catch (Exception ex)
                    {
                        ExceptionManager.LogException(ex);
                    }
                }
            }

            InitializeParts(model, template);

            model.Save(preferences);
        }

        private static void InitializeParts(KBModel model, ModelTemplate template)
        {
            foreach (KBModelPartDescriptor descriptor in PackageManager.Manager.GetKBModelPartDescriptors())
            {
                model.Parts[descriptor.Id].Initialize(template);
            }
        }

        /// <summary>
        /// Location is recorded before connecting. The user and the descriptor types are set up
        /// right after the connection, because both read or write through the store.
        /// </summary>
        private void InternalOpen(IKBConnectionInfo info, bool newKB)
        {
            m_Location = info.Location;

            UdmKB.Connect(info, newKB);
			LoadKBUser();
	        RegisterUdmTypes();
            EnableMultiuser = info.EnableMultiUser;
        }

		/// <summary>
		/// Registers object, object-part, model-part and entity descriptors, in that order. AddType
		/// skips ids it has already seen, so when two descriptors share an id, the one registered
		/// first is kept.
		/// </summary>
		protected void RegisterUdmTypes()
		{
			m_KnownTypes.Clear();

			foreach (KBObjectDescriptor descriptor in PackageManager.Manager.GetKBObjectDescriptors())
			{
				AddType(descriptor);
			}
			foreach (KBObjectPartDescriptor descriptor in PackageManager.Manager.GetKBObjectPartDescriptors())
			{
				AddType(descriptor);
			}
			foreach (KBModelPartDescriptor descriptor in PackageManager.Manager.GetKBModelPartDescriptors())
			{
				AddType(descriptor);
			}

			foreach (KBEntityDescriptor descriptor in PackageManager.Manager.GetKBEntitiesDescriptors())
			{
				AddType(descriptor);
			}
		}

		private void AddType(BaseDescriptor descriptor)
		{
			if (m_KnownTypes.ContainsKey(descriptor.Id))
            {
                return;
            }

			// Only object descriptors carry an entity namespace; every other kind is registered
			// with an empty one.
			string entityNamespace = descriptor is KBObjectDescriptor ? ((KBObjectDescriptor)descriptor).Namespace : string.Empty;
			UdmKB.AddType(descriptor.Id, descriptor.Name, descriptor.Description, false, entityNamespace, descriptor.Package.Id, descriptor.Package.Name);
			m_KnownTypes[descriptor.Id] = descriptor;
        }

        private void OnInitializingKB()
        {
            if (this.KBInitializing != null)
                this.KBInitializing(this, new KBEventArgs(this));
        }
        
        private void InternalCreated(string url, DateTime serverDate, string remoteKB,
            List<KBConnectionInfo.GXserverInfo.Version> versions, int rootId, string remoteVersion, Guid remoteKbGuid, bool fullkb, bool fromBcp, int trunkKBVersion)
        {
            // Passes null for the lock flag, so handlers of OnInternalCreated receive no value for
            // it.
            InternalCreated(url, serverDate, remoteKB, versions, rootId, remoteVersion, remoteKbGuid, fullkb, fromBcp, null, trunkKBVersion);
        }

        private void InternalCreated(string url, DateTime serverDate, string remoteKB,
            List<KBConnectionInfo.GXserverInfo.Version> versions, int rootId, string remoteVersion, Guid remoteKbGuid, bool fullkb, bool fromBcp, bool? wwLock, int trunkKBVersion)
        {
            if (OnInternalCreated != null)
                OnInternalCreated(this, new KBInternalCreationArgs(this, url, serverDate, remoteKB, versions, rootId, remoteVersion, remoteKbGuid, fullkb, fromBcp, wwLock) { LocalRootId = trunkKBVersion });
        }

        /// <summary>
        /// For example, with a remote RootId of 7, every non-trunk version whose ParentId is 7 gets
        /// ParentId 0 and is saved. Full KBs and single-version data are left unchanged.
        /// </summary>
        public void FixVersionsTree(KBConnectionInfo info)
        {
            //replicate: mark as root the versions that refer to remote root
            if (!info.GXserverData.FullKB && info.GXserverData.Versions.Count > 1)
            {
                foreach (KBVersion v in KBVersion.GetAll(this, true))
                {
                    if (!v.IsTrunk && v.ParentId == info.GXserverData.RootId)
                    {
                        v.ParentId = 0;
                        v.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Raised in this order: AttachToKBEvents, InternalKBOpened, then KBOpened, which carries
        /// AvoidIndexing. Handlers run before built-in entity Guids are fixed and before the remote
        /// agent exists.
        /// </summary>
        private void OnOpenKB(bool avoidIndexing, bool avoidStartupUpdate, bool justCreated)
        {
            if (this.AttachToKBEvents != null)
                this.AttachToKBEvents(this, new KBEventArgs(this));

            if (InternalKBOpened != null)
            {
                InternalKBOpened(this, new InternalKBOpenedEventArgs(this, justCreated));
            }

            if (this.KBOpened != null)
                this.KBOpened(this, new KBEventArgs(this) { AvoidIndexing = avoidIndexing });
			
            BuiltInEntities.FixGuids(DesignModel);

            // Multiuser runs only when EnableMultiuser is true and the KB folder has no
            // singleuser.config file. KBStateManager is told the agent's actual mode.
            m_RemoteAgent = new RemoteChangesAgent(DesignModel, EnableMultiuser && !File.Exists(Path.Combine(this.Location, "singleuser.config")));
            KBStateManager.MultiuserSupport(m_RemoteAgent.Multiuser);


            // The lock file is created last, after the agent; Close deletes it after the store has
            // closed.
            KBStateManager.CreateLockFile(this.Location);
            // Startup objects are imported unless the caller asked to skip them or the KB has the
            // HostedKB property set, and only when the import service is registered.
            if(!avoidStartupUpdate && !DesignModel.KB.Properties.GetPropertyValue<bool>("HostedKB"))
            {
                // Only startup files that the sync settings report as newer are imported. No
                // language code is given, so files are imported as found.
                using (KBStartupSettings syncSettings = new KBStartupSettings(DesignModel.KB, PathHelper.KBStartupPath))
                {
                    string commonStartupPath = PathHelper.KBStartupPath;
                    IKnowledgeManagerService startupService = Services.Services.TryGetService<IKnowledgeManagerService>();
                    if (startupService != null)
                    {
                        TryImportXpzInDirectory(Path.Combine(commonStartupPath, ProductVersionHelper.Info.ProductSettings.StartupCommonPath), null, startupService, syncSettings);
                    }
                }
            }
        }
       
        /// <summary>
        /// Takes the first entity returned, which is the highest version of the knowledge-base
        /// entity with id 1, or an empty object when none exists. An empty name is derived from the
        /// folder name through InitialName and sanitized. If nothing survives sanitizing, "KB" is
        /// prefixed and the name is sanitized again. An empty description receives the raw folder
        /// name when the sanitized name differs, and the result is saved.
        /// </summary>
        private void LoadKBProperties()
        {
			if (!IsOpen)
				ThrowNoKB();

            foreach (Entity entity in UdmKB.GetEntitiesByTypeIdOrderByVersionDesc(EntityType.BuiltInType.KnowledgeBase, 1))
            {
                m_KBProperties = new KBProperties(this);
				Entity.LoadFrom(m_KBProperties, entity);
                break;
            }

            if (m_KBProperties == null)
            {
                m_KBProperties = new KBProperties(this);
            }

            if (String.IsNullOrEmpty(m_KBProperties.Name))
            {
                string name = InitialName;
                bool isDescEmpty = String.IsNullOrEmpty(m_KBProperties.Description);

                string kbName = NameValidator.RemoveInvalid(name);
                if (String.IsNullOrEmpty(kbName))
                {
                    kbName = NameValidator.RemoveInvalid("KB" + name);
                }

                m_KBProperties.Name = kbName;


                if (isDescEmpty && (m_KBProperties.Name != name))
                {
                    m_KBProperties.Description = name;
                }

                m_KBProperties.Save();
            }
        }

        /// <summary>
        /// The store's current user is set even when no stored user matches, in which case it
        /// becomes null.
        /// </summary>
        public KBUser LoadKBUser()
        {
            var userId = IdentityHelper.CurrentUser;

            var user = LoadKBUser(userId);
            UdmKB.User = user;
            return user; 
        }

        /// <summary>
        /// Only the first matching entity is used; with none, null is returned and nothing is
        /// created.
        /// </summary>
        public KBUser LoadKBUser(int userId)
        {
            foreach (Entity entity in UdmKB.GetEntitiesByTypeId(EntityType.BuiltInType.User, userId))
            {
                return LoadKBUser(entity);
            }
            return null;
        }

		/// <summary>
		/// Unlike the id overload, this one creates and saves a new user when no stored user has
		/// the name.
		/// </summary>
		public KBUser LoadKBUser(string userName)
		{
            foreach (Entity entity in GetEntityByTypeName(EntityType.BuiltInType.User, userName))
            {
                return LoadKBUser(entity);
            }

            KBUser user = new KBUser(this, userName);
            user.Save();
            return user;
		}

        private KBUser LoadKBUser(Entity userEntity)
        {
            var user = new KBUser(this, userEntity.Name);
            return Entity.LoadFrom(user, userEntity);
        }

        public IEnumerable<Entity> GetEntityByTypeName(Guid type, string name)
		{
			return UdmKB.GetEntityByTypeName(type, name);
		}

        public IEnumerable<Entity> GetEntityByPartialTypeName(Guid type, string name)
		{
			return UdmKB.GetEntityByPartialTypeName(type, name);
		}

        public static bool ModelsAreDifferent(KBModel fromModel, KBModel toModel)
        {
            return UdmKnowledgeBase.ModelsAreDifferent(fromModel, toModel);
        }

        /// <summary>
        /// The target model's type picks the option: a Base target updates the version, any other
        /// target strips requirements. Only KB object types and state-dependent output types are
        /// copied. ModelCopying runs inside the transaction, so handler changes commit with the
        /// copy, and a throwing handler leaves the transaction to be rolled back on dispose.
        /// ModelCopied runs after commit.
        /// </summary>
        public void CopyModel(KBModel fromModel, KBModel toModel)
        {
			using (ScopedMeasureTime.Begin("CopyModel"))
			{
				var args = new CopyModelEventArgs(fromModel, toModel);
                using (var t = BeginTransaction())
                {
					CopyModelOptions options = CopyModelOptions.None;
					if (toModel.Type == ModelType.Base)
	                    options |= CopyModelOptions.UpdateVersion;
                    else
	                    options |= CopyModelOptions.StripRequirements;

                    UdmKB.CopyModel(fromModel, toModel, options, GetKBObjectTypes(), GetCopyableOutputTypes());
                    using (ScopedMeasureTime.Begin("CopyModel.ModelCopying"))
                    {
                        if (ModelCopying != null)
                            ModelCopying(this, args);
                    }

                    t.Commit();
                }
                using (ScopedMeasureTime.Begin("CopyModel.ModelCopied"))
                {
                    if (this.ModelCopied != null)
                        this.ModelCopied(this, args);
                }
            }
        }

        /// <summary>
        /// The configuration copy and the save happen after CopyModel has committed, outside its
        /// transaction.
        /// </summary>
        public void FullCopyModel(KBModel fromModel, KBModel toModel)
        {
            CopyModel(fromModel, toModel);
            toModel.CopyConfiguration(fromModel);
            toModel.Save();
        }

        /// <summary>
        /// Copies an entity between two models
        /// </summary>
        /// <param name="fromModel">source model</param>
        /// <param name="toModel">destination model</param>
        /// <param name="key">key to copy</param>
        public void CopyEntity(KBModel fromModel, KBModel toModel, EntityKey key)
        {
            CopyEntities(fromModel, toModel, Enumerable.Repeat(key, 1));
        }

        /// <summary>
        /// If the store's copy throws, Commit is never reached and disposing the transaction rolls
        /// the copy back.
        /// </summary>
        public void CopyEntities(KBModel fromModel, KBModel toModel, IEnumerable<EntityKey> entities)
        {
            using (KnowledgeBase.Transaction t = BeginTransaction())
            {
                UdmKB.CopyEntities(fromModel, toModel, entities);
                t.Commit();
            }
        }

		public EntityKey GetKeyStartingAt(EntityKey fromEntity)
		{
			return UdmKB.GetKeyStartingAt(fromEntity);
		}

        /// <summary>
        /// Obtains the root key of a compound. If ofType is given and is
        /// found along the hierarchy, then the root key will stop at this point,
        /// without going any further.
        /// </summary>
        public EntityKey GetRootCompoundKey(EntityKey model, EntityKey item)
        {
            return GetRootCompoundKey(this.GetModel(model), item, Guid.Empty);
        }

        public EntityKey GetRootCompoundKey(EntityKey model, EntityKey item, Guid ofType)
        {
            return GetRootCompoundKey(this.GetModel(model), item, ofType);
        }

        /// <summary>
        /// Walks from item up through its containers until none remains, or until a container of
        /// type ofType is reached, which is then returned. For example, with part P in object O in
        /// folder F, the walk returns F; with ofType set to O's type, it returns O. Guid.Empty
        /// disables the stop, and an item without a container returns itself.
        /// </summary>
        public EntityKey GetRootCompoundKey(KBModel model, EntityKey item, Guid ofType)
        {
            for (EntityKey previousKey = model.Objects.GetCompoundKey(item); previousKey != null; previousKey = model.Objects.GetCompoundKey(item))
            {
                item = previousKey;

                if (ofType != Guid.Empty && ofType == previousKey.Type)
                {
                    break;
                }
            }

            return item;
        }

		/// <summary>
		/// Hands the whole walk to the store in one call instead of asking the model for each step.
		/// </summary>
		public EntityKey GetOptimizedRootCompoundKey(KBModel model, EntityKey key, Guid ofType)
		{
			return UdmKB.GetRootCompoundKey(model, key, ofType);
		}

		internal EntityKey GetCompoundKey(EntityKey model, EntityKey item)
        {
            return this.GetModel(model).GetCompoundKey(item);
        }

        /// <summary>
        /// Begins a kb transaction. Retrieve and Save operations are wrapped
        /// by this transaction until a commit or a rollback is issued.
        /// </summary> 
        public Transaction BeginTransaction()
        {
			return new Transaction(this);
		}

        public class OpenOptions
        {
            public delegate bool ConfirmOpenHandler(string message, out bool doNotWarnAgain);

            /// <summary>
            /// Multiuser defaults to on. Without a ConfirmOpen handler, open warnings go to the
            /// output pane and never cancel the open.
            /// </summary>
            public OpenOptions(string location)
            {
                this.Location = location;
                EnableMultiUser = true;
                ForConversion = false;
                ConfirmOpen = null;
                AvoidIndexing = false;
            }

            public string Location { get; internal set; }

            public bool EnableMultiUser { get; set; }

            public bool ForConversion { get; set; }

            public ConfirmOpenHandler ConfirmOpen { get; set; }

            /// <summary>
            /// Used only when the connection file asks for SQL authentication and gives no user id.
            /// </summary>
            public string DatabaseUser { get; set; }

            public string DatabasePassword { get; set; }

            public bool AvoidIndexing { get; set; }

            public bool AvoidStartupUpdate { get; set; }
        }

        /// <summary>
        /// Begins a store transaction as soon as it is constructed. Unless Commit completes,
        /// disposing it rolls back, so wrap it in a using block.
        /// </summary>
        public class Transaction : IDisposable
        {
			private enum TransactionState
			{
				None,
				Started,
				Committed,
				Canceled,
			}

			private readonly KnowledgeBase m_KB;
			private TransactionState m_State;

			internal Transaction(KnowledgeBase kb)
			{
				m_KB = kb;
				m_KB.UdmKB.BeginTransaction();
				m_State = TransactionState.Started;
			}

			/// <summary>
			/// The state changes only after the store commit returns, so a commit that throws
			/// leaves the transaction Started and dispose rolls it back.
			/// </summary>
			public void Commit()
			{
				m_KB.UdmKB.Commit();
				m_State = TransactionState.Committed;
			}

			/// <summary>
			/// AfterRollback is raised only after a successful store rollback. The state becomes
			/// Canceled even when the rollback or a handler throws, so dispose does not try again.
			/// </summary>
			public void Rollback()
			{
				try
				{
					m_KB.UdmKB.Rollback();
					if (m_KB.AfterRollback != null)
					{
						m_KB.AfterRollback(m_KB, new KBEventArgs(m_KB));
					}
				}
				finally
				{
					m_State = TransactionState.Canceled;
				}
			}


			#region IDisposable Members

			/// <summary>
			/// Runs only for a transaction that was never disposed, on the finalizer thread; an
			/// uncommitted transaction is rolled back there and exceptions are logged, not thrown.
			/// </summary>
			~Transaction()
			{
				try
				{
					((IDisposable)this).Dispose();
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}

			/// <summary>
			/// Only a Started transaction is rolled back. Dispose then resets the state and
			/// suppresses the finalizer, so repeated disposal does nothing more.
			/// </summary>
			void IDisposable.Dispose()
			{
				if (m_State == TransactionState.Started)
				{
					Rollback();
				}

				m_State = TransactionState.None;

				GC.SuppressFinalize(this);
			}

			#endregion
		}
        
        /// Executes the sql sentence to compress the bd file to the minimum size. 
		/// Used after working on the kb importing objects from xls/pdf or in replicating.
		public void Compress()
		{
			m_KB.Compress();
		}

		/// <summary>
		/// Passes the checkout date of the trunk version's model to the store and commits inside a
		/// single transaction.
		/// </summary>
		internal void FixCheckoutHistoryTimestamp()
		{
			using(var transaction = BeginTransaction())
			{
				UdmKB.FixCheckoutHistoryTimestamp(KBVersion.GetTrunk(this).ModelVersion.CheckoutDate);
				transaction.Commit();
			}
		}
    }
}
