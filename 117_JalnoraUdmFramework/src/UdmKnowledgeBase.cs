/*
 * Keeps an open knowledge base's connection, its loaded models and the mapping between global type
 * GUIDs and the database's local integer type ids, and answers entity, model and revision queries
 * against that store. Open must run before anything else. It connects, clears the caches, rebuilds
 * the type map (root type, built-in types, then user types) and fills the model cache. Most other
 * methods turn public GUID-based keys into local keys through that map, then call the loaders,
 * managers or the command engine. Model copies and entity copies first try a single command-engine
 * call and, if that fails, copy the data row by row through the managers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Collections;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Common.Helpers.Mapping;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Framework.Helpers;
using Jalnora.Udm.Framework.Resources;
using Jalnora.Common.Exceptions;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using System.Threading;
using System.Xml.Linq;
using Jalnora.Common.Collections.Generic;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.BL;
using Jalnora.Udm.Architecture.Common.Factories;
using System.Text;
using Jalnora.Udm.Architecture.Common.Statistics;

namespace Jalnora.Udm.Framework
{
	public class UdmKnowledgeBase : IDisposable
	{
		/// <summary>
		/// Status codes returned by GetEntityKeyStatus for each key compared between two models.
		/// </summary>
		private const int ENTITY_EQUAL = 0;
		private const int ENTITY_ADDED = 1;
		private const int ENTITY_DELETED = 2;
		private const int ENTITY_MODIFIED = 3;
		/// <summary>
		/// Thresholds passed unchanged to the command engine by CheckIndexesFragmentation and
		/// FixIndexesFragmentation, as the reorganize and rebuild limits.
		/// </summary>
		private const int MIN_FRAGMENTATION_TO_REORGANIZE = 5;
		private const int MIN_FRAGMENTATION_TO_REBUILD = 30;
		private Model m_DesignModel;
		// this lock is to be used when playing with member m_Models
		readonly object m_ModelsLock = new object();
		/// <summary>
		/// Cache of loaded models keyed by model id. Every read and write goes through
		/// m_ModelsLock, and the lock is re-entrant, so methods already holding it may call
		/// AddModel and TryGetModel.
		/// </summary>
		readonly Dictionary<int, Model> m_Models = new Dictionary<int, Model>();
		/// <summary>
		/// Bidirectional map from a type's global GUID to its local id in this knowledge base. It
		/// is rebuilt by AddBuiltInTypes and LoadUserTypes, and GetTypeLocalId and GetTypeGlobalId
		/// throw when an entry is absent.
		/// </summary>
		readonly TwoWayMapping<Guid, int> m_GlobalToInternalMap = new TwoWayMapping<Guid, int>();
		readonly EntityTypeLoader m_TypeLoader;
		readonly UserLoader m_UserLoader;
		readonly ModelPropertyLoader m_Properties;
		readonly IModelFactory m_ModelFactory;
		string m_Location;
		/// <summary>
		/// Local id of the root entity. AddRootType creates the root with this id, and the root
		/// type itself always maps to local id 1.
		/// </summary>
		internal int InternalRootId { get; set; }
		IUdmConnection m_Connection;
		internal IUdmCommandEngine CommandEngine { get; private set; }
		/// <summary>
		/// Process-wide flag so the static connection-manager events are hooked only once, however
		/// many knowledge bases are constructed.
		/// </summary>
		static bool s_SubscribedToKBEvents = false;


		/// <summary>
		/// Forwards the connection manager's before-create and before-open events to this class's
		/// static events. The flag check keeps a second instance from adding duplicate handlers.
		/// </summary>
		private static void SubscribeToKBEvents()
		{
			if(!s_SubscribedToKBEvents)
			{
				UdmConnectionManager.Connection.BeforeCreateKB += ConnectionBeforeCreateKB;
				UdmConnectionManager.Connection.BeforeOpenKB += ConnectionBeforeOpenKB;
				s_SubscribedToKBEvents = true;
			}
		}

		/// <summary>
		/// Loaders are created here with a back reference to this instance, but they hold no data
		/// until Open resets their caches and loads types.
		/// </summary>
		public UdmKnowledgeBase(IModelFactory modelFactory)
		{
			InternalRootId = 1;
			SubscribeToKBEvents();

			m_ModelFactory = modelFactory;
			m_TypeLoader = new EntityTypeLoader(this);
			m_UserLoader = new UserLoader(this);
			m_Properties = new ModelPropertyLoader(this);
		}

		/// <summary>
		/// The order of steps matters. Caches and the type map are cleared first. ModelNone,
		/// built-in types and user types come next, because loading models needs the type map. Any
		/// failure closes the connection and rethrows, so a half-opened instance is never left
		/// connected.
		/// </summary>
		public void Open(IKBConnectionInfo info, bool createDB)
		{
			try
			{
				m_Connection = ConnectionManager.Connect(info, createDB);
				if (m_Connection == null)
				{
					// A null connection means the connection manager could not connect or create
					// the database; the message chosen depends on createDB.
					throw new GxException(createDB ? Messages.CouldNotCreateKB : Messages.CouldNotConnectKB);
				}
				CommandEngine = m_Connection.CommandEngine;

				this.m_Location = info.Location;
				// Models from a previously opened knowledge base are dropped before the new one's
				// are loaded.
				lock (m_ModelsLock)
				{
					m_Models.Clear();
				}
				Types.ResetCache();
				m_Properties.ResetCache();
				m_GlobalToInternalMap.Reset();
				// ModelNone must exist before any built-in type is added, because the entity
				// queries that are not tied to a model use it as their model.
				CreateModelNone();
				AddBuiltInTypes();
				LoadUserTypes();
				LoadModels();
			}
			catch (Exception)
			{
				// Close only acts when a connection was set, so it is harmless if Connect itself
				// threw.
				Close();
				throw;
			}
		}

		/// <summary>
		/// Static, so subscribers receive the before-create and before-open notifications of every
		/// knowledge base, relayed from the connection manager.
		/// </summary>
		public static event EventHandler<BeforeCreateKBEventArgs> BeforeCreateKB;
		public static event EventHandler<BeforeOpenKBEventArgs> BeforeOpenKB;
        
		public IUdmConnection Connection
		{ get { return m_Connection; } }

		static void ConnectionBeforeCreateKB(object sender, BeforeCreateKBEventArgs args)
		{
			OnEventHappened(BeforeCreateKB, sender, args);
		}

		static void ConnectionBeforeOpenKB(object sender, BeforeOpenKBEventArgs args)
		{
			OnEventHappened(BeforeOpenKB, sender, args);
		}

		/// <summary>
		/// Raises the event only when it has subscribers; with none, the notification is dropped.
		/// </summary>
		static void OnEventHappened<TEventArgs>(EventHandler<TEventArgs> handler, object sender, TEventArgs args) where TEventArgs:EventArgs
		{
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		ModelNone m_ModelNone;

		/// <summary>
		/// Briefly maps the built-in model type to local id 1 so that ModelNone can be constructed,
		/// then clears the map again. The real map is built afterwards by AddBuiltInTypes.
		/// </summary>
		void CreateModelNone()
		{
			m_GlobalToInternalMap.Add(EntityType.BuiltInType.Model, 1);
			m_ModelNone = new ModelNone(this);
			m_GlobalToInternalMap.Reset();
		}

		public void Connect(IKBConnectionInfo info, bool create)
		{
			Open(info, create);
		}

		public void Close()
		{
			if (m_Connection != null)
			{
				m_Connection.Close();
			}
		}

		/// <summary>
		/// Converts a public key (type GUID plus id) into a storage key for this location. It
		/// throws GxException when the type GUID is not in the type map.
		/// </summary>
		internal UdmEntityKey ToUdmKey(EntityKey key)
		{
			EntityTypeKey eKey = new EntityTypeKey(Location, GetTypeLocalId(key.Type));
			return new UdmEntityKey(eKey, key.Id);
		}

		/// <summary>
		/// A null storage key becomes EntityKey.Empty rather than null.
		/// </summary>
		internal EntityKey FromUdmKey(UdmEntityKey udmKey)
		{
			if (udmKey != null)
			{
				System.Guid type = GetTypeGlobalId(udmKey.TypeKey.Id);
				return new EntityKey(type, udmKey.Id);
			}
			else
			{
				return EntityKey.Empty;
			}
		}

		/// <summary>
		/// Builds a storage key from a result row whose type-id and entity-id columns are named by
		/// the caller. The casts require both values to be boxed ints.
		/// </summary>
		UdmEntityKey GetUdmKeyFromData(EntityValue data, string entityTypeIdProp, string entityIdProp)
		{
			return new UdmEntityKey(new EntityTypeKey(Location, (int)data.Properties[entityTypeIdProp]), (int)data.Properties[entityIdProp]);
		}

		internal EntityTypeLoader Types { get { return m_TypeLoader; } }
		internal string Location { get { return m_Location; } }

		public Entity User { get; set; }

		public DateTime MaximumStoredDate { get { return CommandEngine.MaximumStoredDate(); } }

		/// <summary>
		/// Wraps an existing stored model record. The factory builds the model from the record's
		/// id, and the record is attached afterwards.
		/// </summary>
		internal Model CreateModel(IUdmModel udmModel)
		{
			Model model = m_ModelFactory.ConstructModel(udmModel.Id);
			model.UdmModel = udmModel;
			return model;
		}

		public Model CreateModel(string modelName)
		{
			Model model = m_ModelFactory.ConstructModel(modelName);
			return model;
		}

		public Model CloneModel(Model source)
		{
			return m_ModelFactory.CloneModel(source);
		}

		/// <summary>
		/// Models with id 0 are rejected. If a different instance with the same id is already
		/// cached, the cached instance is reloaded and kept, and the argument is not stored; the
		/// same instance is left untouched.
		/// </summary>
		public void AddModel(Model model)
		{
			if (model.Id == 0)
				throw new GxException("Add model with Id 0");

			lock (m_ModelsLock)
			{
				Model temp;
				if (TryGetModel(model.Id, out temp))
				{
					if (!ReferenceEquals(temp, model))
					{
						ReloadModel(temp);
					}
				}
				else
				{
					m_Models.Add(model.Id, model);
				}
			}
		}

		/// <summary>
		/// Removes only the cache entry by the model's id; nothing is deleted from the database.
		/// </summary>
		public void RemoveModel(Model model)
		{
			lock (m_ModelsLock)
			{
				m_Models.Remove(model.Id);
			}
		}

		private static bool HasChangesAfter(Model model, DateTime startDate)
		{
			return model.GetChangesStartingAt(startDate).Any();
		}

		private static bool HasObjectModifiedAfter(Model model, DateTime startDate)
		{
			return Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByStartUdmModel_Timestamp(model.UdmKey, startDate).Any();
		}

		private static bool HasAnyChangesAfter(Model model, DateTime startDate)
		{
			return HasChangesAfter(model, startDate) || HasObjectModifiedAfter(model, startDate);
		}

		/// <summary>
		/// The target records when it was last copied and from which source. If there is no record
		/// or the source differs, the models count as different. Otherwise any change in either
		/// model at or after the copy date makes them different.
		/// </summary>
		public static bool ModelsAreDifferent(Model source, Model target)
		{
			DateTime copyDate;
			int sourceId;
			if (!target.ReadCopyModelDate(out copyDate, out sourceId) || source.Id != sourceId)
			{
				return true;
			}			
			return HasAnyChangesAfter(source, copyDate) || HasAnyChangesAfter(target, copyDate);
		}

		private static bool CanOptimizeCopyModel(Model target)
		{
			return Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmModel(target.UdmKey).Any();
		}

		/// <summary>
		/// If the source already shows changes at the current time, waits two seconds and samples
		/// the clock again. The recorded copy date then falls after those changes, so
		/// ModelsAreDifferent does not see them as newer than the copy.
		/// </summary>
		private static DateTime GetCopyModelDate(Model source)
		{
			DateTime copyModelDate = DateTime.UtcNow;
			if (NeedCopyModelDelay(source, copyModelDate))
			{
				Thread.Sleep(2000);
				copyModelDate = DateTime.UtcNow;
			}
			return copyModelDate;
		}

		private static bool NeedCopyModelDelay(Model model, DateTime startDate)
		{
			return HasChangesAfter(model, startDate);
		}


		/// <summary>
		/// The models must be distinct and belong to the same location. The copy-history update and
		/// the optimized copy each log their failures instead of propagating them. If the optimized
		/// copy is skipped or fails, the row-by-row copy runs and the bulk-copy date is saved.
		/// Outputs are copied either way, and the copy date is saved last.
		/// </summary>
		public void CopyModel(Model source, Model target, CopyModelOptions options, IEnumerable<Guid> objectTypes, IEnumerable<int> copyOutputIds)
		{
			if (source == null || target == null || source.Id == target.Id || source.KB.Location != target.KB.Location)
			{
				throw new GxException(Messages.InvalidModelsForCopy);
			}
			using (ScopedMeasureTime.Begin("UdmKnowledgeBase.CopyModel"))
			{
				// A single whole-second timestamp is used for every row written by this copy.
				DateTime timestamp = GetCopyTimestamp();
				
				//Keep track of the copy for checkout
				if ((options & CopyModelOptions.UpdateUpdatesTable) == CopyModelOptions.UpdateUpdatesTable)
				{
					try
					{
						using (ScopedMeasureTime.Begin("CommandEngine.UpdateCopyModelHistory"))
						{
							CommandEngine.UpdateCopyModelHistory(source.Id, target.Id, KBStateManager.StateGuid.ToString(), timestamp);
						}
					}
					catch (Exception exception)
					{
						ExceptionManager.LogException(exception);
					}
				}

				//try optimized copy model
				bool optimizedSucceed = false;
				try
				{
					// The optimized command-engine copy is attempted only when the target already
					// holds model entity versions; an empty target always goes through
					// BatchCopyModel.
					if (CanOptimizeCopyModel(target))
					{
						using (ScopedMeasureTime.Begin("CommandEngine.CopyModel"))
						{
							CommandEngine.CopyModel(source.Id, target.Id, options, timestamp, 2, GetTypesLocalIds(objectTypes));
						}
						optimizedSucceed = true;
					}
				}
				catch (Exception exception)
				{
					ExceptionManager.LogException(exception);
				}

				if (!optimizedSucceed)
				{
					BatchCopyModel(source, target);
					target.SaveBulkCopyDate(DateTime.UtcNow);
				}

				using (ScopedMeasureTime.Begin("CommandEngine.CopyModelOutput"))
				{
					CommandEngine.CopyModelOutput(source.Id, target.Id, copyOutputIds);
				}
			}

			// Runs after the measured block, so the possible two-second wait in GetCopyModelDate
			// is not included in the timing.
			target.SaveCopyModelDate(GetCopyModelDate(source), source.Id);
		}

		private static DateTime GetCopyTimestamp()
		{
			DateTime now = DateTime.UtcNow;
			// There are 10,000,000 ticks per second, so the remainder is the sub-second part. For
			// example, 12:00:03.4567 becomes 12:00:03.0000.
			DateTime timestamp = now.AddTicks(-(now.Ticks % 10000000L)); //cut off the fraction of a second to leave gaps between timestamps.
			return timestamp;
		}

		/// <summary>
		/// For each of the four per-model tables, the target's rows are deleted before the source's
		/// rows are copied in, so the target ends up an exact replica of the source for those
		/// tables.
		/// </summary>
		private static void BatchCopyModel(Model source, Model target)
		{
			Jalnora.Udm.Architecture.Common.Managers.Managers.ModelEntityVersionManager.DeleteByUdmModel(target.UdmModel.Key);
			Jalnora.Udm.Architecture.Common.Managers.Managers.ModelEntityVersionManager.CopyByUdmModel(source.UdmModel.Key, target.UdmModel.Key);

			Jalnora.Udm.Architecture.Common.Managers.Managers.ModelCrossReferenceManager.DeleteByUdmModel(target.UdmModel.Key);
			Jalnora.Udm.Architecture.Common.Managers.Managers.ModelCrossReferenceManager.CopyByUdmModel(source.UdmModel.Key, target.UdmModel.Key);

			Jalnora.Udm.Architecture.Common.Managers.Managers.EntityPropertyManager.DeleteByUdmModel(target.UdmModel.Key);
			Jalnora.Udm.Architecture.Common.Managers.Managers.EntityPropertyManager.CopyByUdmModel(source.UdmModel.Key, target.UdmModel.Key);

			Jalnora.Udm.Architecture.Common.Managers.Managers.ModelEntityToTableManager.DeleteByUdmModel(target.UdmModel.Key);
			Jalnora.Udm.Architecture.Common.Managers.Managers.ModelEntityToTableManager.CopyByUdmModel(source.UdmModel.Key, target.UdmModel.Key);
		}

		/// <summary>
		/// Validates the models as CopyModel does, then copies only the given entities. The command
		/// engine is tried first; a false result or an exception falls back to BatchCopyEntities.
		/// </summary>
		public void CopyEntities(Model source, Model target, IEnumerable<EntityKey> entities)
		{
			if (source == null || target == null || source.Id == target.Id || source.KB.Location != target.KB.Location)
			{
				throw new GxException(Messages.InvalidModelsForCopy);
			}

			
			
			// Materialized once, so the emptiness check and whichever copy path runs see the same
			// keys and the caller's sequence is enumerated only once.
			List<EntityKey> keys = entities.ToList();
			if (keys.Count == 0)
				throw new GxException("No entity to copy");

			DateTime timestamp = GetCopyTimestamp();

			//try optimized copy entities
			bool optimizedSucceed;
			try
			{
				optimizedSucceed = CommandEngine.CopyEntities(source.Id, target.Id, keys.Select(key => EntityKey.ToUdmKey(source, key)), timestamp);
			}
			catch (Exception)
			{
				optimizedSucceed = false;
			}

			if (!optimizedSucceed)
			{
				BatchCopyEntities(source, target, keys, timestamp);
			}
		}

		/// <summary>
		/// Processes each key independently. Whatever the target holds for the entity, with its
		/// cross references, properties and table mappings, is deleted first. The source's data is
		/// then copied. An entity missing from the source is therefore just removed from the
		/// target.
		/// </summary>
		private void BatchCopyEntities(Model source, Model target, IEnumerable<EntityKey> entities, DateTime timestamp)
		{
			UdmModelKey sourceKey = source.UdmModel.Key;
			UdmModelKey targetKey = target.UdmModel.Key;

			foreach (EntityKey entityKey in entities)
			{
				UdmEntityKey udmKey = ToUdmKey(entityKey);
				//Delete Target
				IModelEntityVersion targetVersion = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.Get(new ModelEntityVersionKey(targetKey, udmKey));
				// Dependants are deleted only when the target actually had a version of the
				// entity.
				if (targetVersion != null)
				{
					targetVersion.Delete();
					//Delete Dependants
					Jalnora.Udm.Architecture.Common.Managers.Managers.ModelCrossReferenceManager.DeleteByUdmModel_FromEntity(targetKey, udmKey);
					Jalnora.Udm.Architecture.Common.Managers.Managers.EntityPropertyManager.DeleteByUdmModel_UdmEntity(targetKey, udmKey);
					Jalnora.Udm.Architecture.Common.Managers.Managers.ModelEntityToTableManager.DeleteByUdmModel_UdmEntity(targetKey, udmKey);
				}

				//Copy Source
				IModelEntityVersion version = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.Get(new ModelEntityVersionKey(sourceKey, udmKey));
				if (version != null)
				{
					//Copy entity version
					CopyEntityVersion(sourceKey, targetKey, version, timestamp);
					//Copy Cross Reference
					CopyEntityCrossReference(sourceKey, targetKey, udmKey);
					//Copy Properties
					CopyEntityProperties(sourceKey, targetKey, udmKey);
					//Copy Mapping
					CopyEntityMapping(sourceKey, targetKey, udmKey);
				}
			}
		}

		/// <summary>
		/// The loaded source record itself is retargeted to the target model and stamped with the
		/// copy timestamp. After this call the object no longer describes the source row.
		/// </summary>
		private static void CopyEntityVersion(UdmModelKey sourceKey, UdmModelKey targetKey, IModelEntityVersion version, DateTime timestamp)
		{
			version.Key.UdmModelKey = targetKey;
			version.Timestamp = timestamp;
			version.Mode = Mode.New; //To avoid changes on the source.
			version.Save();
		}

		private static void CopyEntityCrossReference(UdmModelKey sourceKey, UdmModelKey targetKey, UdmEntityKey entityKey)
		{
			IEnumerable<IModelCrossReference> crossReferences = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelCrossReferenceLoader.GetByUdmModel_FromEntity(sourceKey, entityKey);

			foreach (IModelCrossReference dataItem in crossReferences)
			{
				dataItem.Key.UdmModelKey = targetKey;
				dataItem.Mode = Mode.New; //To avoid changes on the source.
				dataItem.Save();
			}
		}

		private static void CopyEntityProperties(UdmModelKey sourceKey, UdmModelKey targetKey, UdmEntityKey entityKey)
		{
			IEnumerable<IEntityProperty> entityProperties = Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityPropertyLoader.GetByUdmModelUdmEntity(sourceKey, entityKey);

			foreach (IEntityProperty dataItem in entityProperties)
			{
				dataItem.Key.UdmModelKey = targetKey;
				dataItem.Mode = Mode.New; //To avoid changes on the source.
				dataItem.Save();
			}
		}

		private static void CopyEntityMapping(UdmModelKey sourceKey, UdmModelKey targetKey, UdmEntityKey entityKey)
		{
			IEnumerable<IModelEntityToTable> EntityMapping = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityToTableLoader.GetByUdmModelUdmEntity(sourceKey, entityKey);

			foreach (IModelEntityToTable dataItem in EntityMapping)
			{
				dataItem.Key.UdmModelKey = targetKey;
				dataItem.Mode = Mode.New; //To avoid changes on the source.
				dataItem.Save();
			}
		}

		/// <summary>
		/// Looks the type up by GUID in this location; if it exists, the existing type is updated
		/// rather than duplicated. The name is set only while empty, so a stored name survives, but
		/// the description, provider, namespace and hierarchy flag are always overwritten. The type
		/// is always marked modelable.
		/// </summary>
		public void AddType(Guid typeGuid, string name, string description, bool isHierarchy, string nspace, Guid providerId, string providerName)
		{
			IUdmEntity udmEntity = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmEntityLoader.GetByKB_EntityGuid(Location, typeGuid.ToString());
			var type = (udmEntity == null) ? new EntityType(this, typeGuid) : Types.GetType(udmEntity.Id);
			if (string.IsNullOrEmpty(type.Name))
			{
				type.Name = name;
			}
			type.Description = description;
			type.ProviderId = providerId;
			type.ProviderName = providerName;
			type.Namespace = nspace;
			type.IsHierarchy = isHierarchy;
			type.IsModelable = true;
			type.Save();
			// Duplicate additions are ignored, because the GUID may already be mapped from
			// LoadUserTypes or an earlier call.
			if (!m_GlobalToInternalMap.ContainsKey1(typeGuid))
			{
				m_GlobalToInternalMap.Add(typeGuid, type.Id);
			}
		}

		/// <summary>
		/// Adds every modelable type known to the type loader, skipping GUIDs already mapped by
		/// AddBuiltInTypes.
		/// </summary>
		void LoadUserTypes()
		{
			foreach (EntityType uType in Types.GetModelables())
			{
				if (!m_GlobalToInternalMap.ContainsKey1(uType.Guid))
				{
					m_GlobalToInternalMap.Add(uType.Guid, uType.UdmEntity.Id);
				}
			}
		}

		/// <summary>
		/// Clears the caches and the map again, so calling it twice rebuilds from scratch. The root
		/// is mapped first, then each built-in descriptor is either found or created, so every
		/// built-in GUID ends up mapped.
		/// </summary>
		void AddBuiltInTypes()
		{
			Types.ResetCache();
			m_Properties.ResetCache();
			m_GlobalToInternalMap.Reset();
			AddRootType();

			foreach (EntityTypeDescriptor descriptor in EntityType.BuiltInType.Descriptors)
			{
				if (descriptor.Id == EntityType.BuiltInType.Root)
				{
					// The root was already handled by AddRootType and must not be added to the map
					// twice.
					continue;
				}
				IEntityType typeAux = Types.GetInternalType(descriptor.Id);

				if (typeAux == null)
				{
					// Missing built-in types are created with their name prefixed through
					// GetFullTypeName. For example, the short name "Model" is stored as
					// "Udm.Types.Model".
					EntityType type = new EntityType(this, descriptor.Id)
					{
						Name = GetFullTypeName(descriptor.Name),
						Description = descriptor.Description,
						ProviderId = descriptor.ProviderId,
						ProviderName = descriptor.ProviderName,
						Namespace = descriptor.Namespace,
						IsModelable = descriptor.IsModelable
					};
					type.Save();
					m_GlobalToInternalMap.Add(descriptor.Id, type.Id);
				}
				else
				{
					m_GlobalToInternalMap.Add(descriptor.Id, typeAux.Id);
				}
			}
		}

		/// <summary>
		/// A null sequence is treated as empty. The lookup is lazy, so an unknown GUID throws only
		/// when the result is enumerated.
		/// </summary>
		internal IEnumerable<int> GetTypesLocalIds(IEnumerable<Guid> globalIds)
		{
			return (globalIds ?? System.Linq.Enumerable.Empty<Guid>()).Select(globalId => GetTypeLocalId(globalId));
		}
		/// <summary>
		/// Throws GxException naming the GUID when the type is not mapped, instead of returning a
		/// default id.
		/// </summary>
		internal int GetTypeLocalId(Guid globalId)
		{
			int typeId;
			if (m_GlobalToInternalMap.GetKey2FromKey1(globalId, out typeId))
			{
				return typeId;
			}
			else
				throw new GxException(string.Format(Messages.METypeNotFound, globalId));
		}

		internal Guid GetTypeGlobalId(int localId)
		{
			Guid type;
			if (m_GlobalToInternalMap.GetKey1FromKey2(localId, out type))
			{
				return type;
			}
			else
				throw new GxException(string.Format(Messages.METypeNotFound, localId));
		}

		/// <summary>
		/// The root type lives at local id 1. When it is absent, both the type and a root entity
		/// with InternalRootId are created. The map entry for the root GUID is added whether or not
		/// the type already existed.
		/// </summary>
		void AddRootType()
		{
			IEntityType typeInfo = Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityTypeLoader.Get(new EntityTypeKey(Location, 1));
			if (typeInfo == null)
			{
				typeInfo = Jalnora.Udm.Architecture.Common.Factories.Factories.EntityTypeFactory.CreateEntityType(Location);
				typeInfo.Name = "Root";
				typeInfo.Namespace = "";
				typeInfo.Save();
				InternalRootId = 1;
				// create ROOT entity
				IUdmEntity root = Jalnora.Udm.Architecture.Common.Factories.Factories.UdmEntityFactory.CreateUdmEntity(typeInfo);
				root.GUID = EntityType.BuiltInType.Root.ToString();
				root.Id = InternalRootId;
				root.Save();
			}
			RootType = typeInfo;
			m_GlobalToInternalMap.Add(EntityType.BuiltInType.Root, 1);
		}


		internal IEntityType RootType { get; private set; }

		public IEnumerable<IEntityDescriptor> GetTypesInUse()
		{
			return this.EntityDescriptors(CommandEngine.GetTypesInUse());
		}

		/// <summary>
		/// Lazy sequence that skips local ids for which the type loader returns no type.
		/// </summary>
		private IEnumerable<IEntityDescriptor> EntityDescriptors(IEnumerable<int> localTypeIds)
		{
			foreach(int localTypeId in localTypeIds)
			{
				EntityType typeInfo = Types.GetType(localTypeId);
				if (typeInfo != null)
				{
					yield return new EntityTypeDescriptor(typeInfo);
				}
			}
		}

		/// <summary>
		/// Rebuilds the cache from the database. The design model is the first loaded model whose
		/// parent key is null; if none has a null parent, m_DesignModel keeps its previous value.
		/// </summary>
		public void LoadModels()
		{
			lock (m_ModelsLock)
			{
				m_Models.Clear();
				// read all knowledge base models and create Model objects for each of them
				bool designModelLoaded = false;
				IEnumerable<IUdmModel> dataModels = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmModelLoader.GetByKB(Location);
				foreach (IUdmModel dataModel in dataModels)
				{
					Model model = CreateModel(dataModel);
					AddModel(model);
					if (!designModelLoaded && dataModel.ParentIdKey == null)
					{
						// design model is the model that has a null parent
						designModelLoaded = true;
						this.m_DesignModel = model;
					}
				}
			}
		}

		/// <summary>
		/// Reconciles the cache with the database. Models still present are reloaded in place, new
		/// ones are added, and cached ids that are no longer stored are removed afterwards.
		/// </summary>
		public void ReloadModels()
		{
			lock (m_ModelsLock)
			{
				// Copied into a list so entries can be removed while the dictionary keys are no
				// longer being enumerated.
				List<int> keysToRemove = new List<int>(m_Models.Keys);
				
				IEnumerable<IUdmModel> dataModels = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmModelLoader.GetByKB(Location);
				foreach (IUdmModel dataModel in dataModels)
				{
					Model model;
					if (TryGetModel(dataModel.Id, out model))
					{
						ReloadModel(model);
						keysToRemove.Remove(dataModel.Id);
					}
					else
					{
						AddModel(CreateModel(dataModel));
					}
				}

				foreach (int key in keysToRemove)
				{
					m_Models.Remove(key);
				}
			}
		}

		public void ReloadModel(Model model)
		{
			model.Reload();
		}

		static string GetFullTypeName(string shortName)
		{
			return "Udm.Types." + shortName;
		}

		public Model DesignModel
		{
			get
			{
				return m_DesignModel;
			}
			set
			{
				m_DesignModel = value;
			}
		}

		public ModelNone ModelNone
		{
			get
			{
				return m_ModelNone;
			}
		}

		public Model WorkingModel { get; set; }

		public IEnumerable<Model> Models
		{
			get
			{
				IEnumerable<Model> models;
				lock (m_ModelsLock)
				{
					// Returns a snapshot list taken under the lock, so callers can enumerate
					// without holding the lock while other threads change the cache.
					models = this.m_Models.Values.ToList();
				}
				return models;
			}
		}

		/// <summary>
		/// Walks parent ids upward lazily, yielding only cached parents. A parent missing from the
		/// cache leaves parent null, which ends the walk.
		/// </summary>
		public IEnumerable<Model> GetAncestorsModels(Model source)
		{
			while (source!=null && source.ParentId != 0)
			{
				Model parent;
				if (TryGetModel(source.ParentId, out parent))
				{
					yield return parent;
				}
				source = parent;
			}
		}

		internal bool TryGetModel(int internalId, out Model model)
		{
			bool exists;
			lock (m_ModelsLock)
			{
				exists = m_Models.TryGetValue(internalId, out model);
			}
			return exists;
		}

		internal Model GetModel(int modelId)
		{
			return GetModel(new EntityKey(EntityType.BuiltInType.Model, modelId));
		}

		/// <summary>
		/// A cache miss falls back to the stored model record and caches it. Null comes back when
		/// the key is null or no record exists.
		/// </summary>
		public Model GetModel(EntityKey modelKey)
		{
			if (modelKey != null)
			{
				Model model;
				if (!TryGetModel(modelKey.Id, out model))
				{
					IUdmModel iModel = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmModelLoader.Get(new UdmModelKey(Location, modelKey.Id));
					if (iModel != null)
					{
						model = CreateModel(iModel);
						AddModel(model);
					}
				}
				return model;
			}
			return null;
		}

		/// <summary>
		/// Matches names case-insensitively among cached models first, then takes only the first
		/// stored model with that name. Null or empty names return null.
		/// </summary>
		public Model GetModel(string name)
		{
			if (!string.IsNullOrEmpty(name))
			{
				foreach (Model model in Models)
				{
					if (string.Equals(model.Name, name, StringComparison.InvariantCultureIgnoreCase))
					{
						return model;
					}
				}

				foreach (IUdmModel item in Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmModelLoader.GetByKB_ModelName(Location, name))
				{
					Model newModel = CreateModel(item);
					AddModel(newModel);
					return newModel;
				}
			}
			return null;
		}

		/// <summary>
		/// Lazy: each stored version row is turned into its model through GetModel, which may load
		/// and cache models.
		/// </summary>
		public IEnumerable<Model> GetModelsByEntityVersion(Guid entityType, int entityId, int versionId)
		{
			return Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmEntity_EntityVersionId(new UdmEntityKey(new EntityTypeKey(Location, GetTypeLocalId(entityType)), entityId), versionId)
				.Select(entityVersion => GetModel(new EntityKey(EntityType.BuiltInType.Model, entityVersion.UdmModelKey.Id)));
		}

		/// <summary>
		/// For each key row from the command engine, builds the public key and pairs it with the
		/// status code computed by GetEntityKeyStatus.
		/// </summary>
		public IEnumerable<KeyValuePair<EntityKey, int>> GetKeysStatusBetweenModels(Model source, Model target, IEnumerable<Guid> entityTypes, KeyStatus status)
		{
			return 
				CommandEngine.GetKeysVersionInModels(source.Id, target.Id, GetTypesLocalIds(entityTypes), status).Select(data => new { data, udmKey = GetUdmKeyFromData(data, "EntityTypeId", "EntityId") }).
				Select(h => new { h, key = EntityKey.FromUdmKey(source, h.udmKey) }).
				Select(h => new KeyValuePair<EntityKey, int>(h.key, GetEntityKeyStatus(h.h.data)));
		}

		/// <summary>
		/// A source version of 0 reports ENTITY_ADDED and a target version of 0 reports
		/// ENTITY_DELETED. Otherwise different versions report ENTITY_MODIFIED. With equal
		/// versions, any difference in parent id or parent type also counts as modified. For
		/// example, source 3 and target 3 with equal parents gives ENTITY_EQUAL (0), while source 0
		/// and target 4 gives ENTITY_ADDED (1).
		/// </summary>
		static int GetEntityKeyStatus(EntityValue data)
		{
			int sourceVersionId = (int)data.Properties["SourceVersionId"];
			int targetVersionId = (int)data.Properties["TargetVersionId"];

			if (sourceVersionId == 0)
			{
				return ENTITY_ADDED;
			}
			else if (targetVersionId == 0)
			{
				return ENTITY_DELETED;
			}
			else if (sourceVersionId != targetVersionId)
			{
				return ENTITY_MODIFIED;
			}
			else
			{
				//Check Parent change

				int sourceParentId = (int)data.Properties["SourceParentId"];
				int targetParentId = (int)data.Properties["TargetParentId"];
				int sourceParentType = (int)data.Properties["SourceParentTypeId"];
				int targetParentType = (int)data.Properties["TargetParentTypeId"];
				if (sourceParentId != targetParentId || sourceParentType != targetParentType)
					return ENTITY_MODIFIED;
				else
					return ENTITY_EQUAL;
			}
		}

		/// <summary>
		/// Each Select wraps the previous anonymous object in another h, so the final projection
		/// reaches the row through h.h.h.h.h. Changing the number of steps changes that depth.
		/// </summary>
		public IEnumerable<EntityReference> GetModelCrossReference(Model model, IEnumerable<Guid> fromEntityTypes, IEnumerable<Guid> toEntityTypes)
		{
			return CommandEngine.GetModelCrossReference(model.Id, GetTypesLocalIds(fromEntityTypes), GetTypesLocalIds(toEntityTypes)).
				Select(data => new { data, fromKey = GetUdmKeyFromData(data, "FromEntityTypeId", "FromEntityId")}).
				Select(h => new { h, toKey = GetUdmKeyFromData(h.data, "ToEntityTypeId", "ToEntityId") }).
				Select(h => new { h, linkType = (int)h.h.data.Properties["LinkType"] }).
				Select(h => new { h, linkTypeInfo = (string)h.h.h.data.Properties["LinkTypeInfo"]}).
				Select(h => new { h, refType = (ReferenceType)h.h.h.h.data.Properties["ReferenceType"]}).
				Select(h => new EntityReference(model, EntityKey.FromUdmKey(model, h.h.h.h.h.fromKey), EntityKey.FromUdmKey(model, h.h.h.h.toKey), h.h.h.linkType, h.h.linkTypeInfo, h.refType));
		}

		internal UserLoader Users { get { return m_UserLoader; } }

		void IDisposable.Dispose()
		{
			Close();
		}

		public IEnumerable<Entity> GetEntitiesByModelType(Model model, Guid type)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmModel_EntityType(new UdmModelKey(Location, model.Id), new EntityTypeKey(Location, GetTypeLocalId(type))));
		}

		public IEnumerable<Entity> GetEntitiesByModelTypeOrderByName(Model model, Guid type)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmModelEntityTypeOrderByName(new UdmModelKey(Location, model.Id), new EntityTypeKey(Location, GetTypeLocalId(type))));
		}

		public IEnumerable<Entity> GetEntitiesByModelTypeName(Model model, Guid type, string name)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmModel_EntityType_ModelEntityVersionName(new UdmModelKey(Location, model.Id), new EntityTypeKey(Location, GetTypeLocalId(type)), name));
		}

		/// <summary>
		/// Iterator method, so every query runs lazily per enumeration. Each version is pinned to
		/// its own version id, and its model is the model of the history entry with the lowest
		/// timestamp for that version. When there is no history, the entity keeps ModelNone.
		/// </summary>
		public IEnumerable<Entity> GetEntitiesByTypeId(Guid type, int id)
		{
			foreach (Entity entity in LoadEntities(ModelNone, Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionLoader.GetByUdmEntity(new UdmEntityKey(new EntityTypeKey(Location, GetTypeLocalId(type)), id))))
			{
				entity.SpecificVersion = entity.VersionId;

				// The aggregate starts from null and keeps whichever entry has the earlier
				// timestamp.
				var history = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityHistoryLoader.GetByUdmEntity_EntityVersionId(entity.UdmEntity.Key, entity.VersionId).Aggregate<IModelEntityHistory, IModelEntityHistory, IModelEntityHistory>(null, (s, h) => s == null || h.Timestamp < s.Timestamp ? h : s /*get lower timestamp to retrieve model when entity is created.*/, s => s);

				if (history != null)
				{
					entity.Model = GetModel(new EntityKey(EntityType.BuiltInType.Model, history.UdmModelKey.Id));
				}

				yield return entity;
			}
		}

		public IEnumerable<Entity> GetEntitiesByTypeIdOrderByVersionDesc(Guid type, int id)
		{
			return LoadEntities(ModelNone, Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionLoader.GetByUdmEntityVersionOrderByVersionDesc(new UdmEntityKey(new EntityTypeKey(Location, GetTypeLocalId(type)), id)));
		}

		internal IEnumerable<EntityVersionKey> GetComponentEntities(EntityVersionKey compound)
		{
			if (compound == null)
			{
				throw new ArgumentNullException("compound");
			}

			IEnumerable<IEntityVersionComposition> components = Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionCompositionLoader.GetByCompoundEntityVersion(compound);
			return components.Select(component => component.ComponentEntityVersionKey);
		}

		public IEnumerable<Entity> GetComponentEntities(Entity compound)
		{
			if (compound == null)
			{
				throw new ArgumentNullException("compound");
			}

			IEnumerable<IEntityVersionComposition> components = Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionCompositionLoader.GetByCompoundEntityVersion(compound.EntityVersionKey);
			return components.Select(component => LoadEntity(compound.Model, component.ComponentEntityVersion));
		}

		public Entity GetComponentEntity(Entity compound, Guid componentType)
		{
			return GetComponentEntity(compound, componentType, 0);
		}

		/// <summary>
		/// A componentId of 0 matches any component of the given type. Only the first match is
		/// loaded, and null is returned when there is none.
		/// </summary>
		public Entity GetComponentEntity(Entity compound, Guid componentType, int componentId)
		{
			if (compound == null)
			{
				throw new ArgumentNullException("compound");
			}

			int localType = GetTypeLocalId(componentType);
			return Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionCompositionLoader.GetByCompoundEntityVersion(compound.EntityVersionKey).
				Where(component => component.Key.ComponentEntityTypeId == localType && (componentId == 0 || component.Key.ComponentEntityId == componentId)).
				Select(component => LoadEntity(compound.Model, component.ComponentEntityVersion)).FirstOrDefault();
		}

		public Entity GetEntity(Guid type, int id)
		{
			IUdmEntity iEntity = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmEntityLoader.Get(new UdmEntityKey(new EntityTypeKey(Location, GetTypeLocalId(type)), id));
			if (iEntity == null)
				return null;
			return new Entity(ModelNone, iEntity);
		}

		public Entity GetEntity(Guid guid)
		{
			IUdmEntity udmEntity = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmEntityLoader.GetByKB_EntityGuid(Location, guid.ToString());
			if (udmEntity == null)
				return null;
			return new Entity(ModelNone, udmEntity);
		}

		public Entity GetEntity(Model model, Guid type, int id)
		{
			UdmEntityKey udmKey = new UdmEntityKey(new EntityTypeKey(Location, GetTypeLocalId(type)), id);
			// search the modelEntityVersion
			IModelEntityVersion iModelEntity = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.Get(new ModelEntityVersionKey(model.UdmKey, udmKey));
			if (iModelEntity != null)
				return this.LoadEntity(model, iModelEntity);

			return null;
		}

		public Entity GetEntityByModelTypeIdTimestamp(Model model, Guid type, int id, DateTime timestamp, bool evenIfDeleted)
		{
			UdmEntityKey udmKey = EntityKey.ToUdmKey(model, new EntityKey(type, id));
			return GetEntityByModelUdmKeyTimestamp(model, udmKey, timestamp, evenIfDeleted);
		}

		/// <summary>
		/// Tries three sources in turn. The first is the model's history entry nearest the
		/// timestamp; a delete entry yields null unless evenIfDeleted. The second is the model's
		/// current version, used when there is no history. The last is the entity's version nearest
		/// the timestamp, used when the entity is not in the model.
		/// </summary>
		private Entity GetEntityByModelUdmKeyTimestamp(Model model, UdmEntityKey udmKey, DateTime timestamp, bool evenIfDeleted)
		{
			IModelEntityHistory history = GetNearestModelEntityHistory(model, udmKey, timestamp);
			if (history != null)
			{
				if (!evenIfDeleted && history.Operation == HistoryOperation.Delete)
					return null;

				return LoadEntity(model, udmKey, history);
			}

			//Entity has no changes in model after timestamp, get current entity.
			IModelEntityVersion udmEntityVersion = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.Get(new Jalnora.Udm.Architecture.Common.Keys.ModelEntityVersionKey(model.UdmKey, udmKey));
			if (udmEntityVersion != null)
			{
				return LoadEntity(model, udmEntityVersion);
			}

			//Entity is not in model, get max version before timestamp
			IEntityVersion specificVersion = GetNearestEntityVersion(udmKey, timestamp);

			return LoadSpecificEntityVersion(model, specificVersion);
		}

		public IEnumerable<EntityOutput> GetEntityOutputsByModelOutputTypeEntityKeyTimestamp(Model model, Guid type, int entityId, int outputTypeId, DateTime timestamp, Func<byte[], bool> filterByData)
		{
			var outputs = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityOutputLoader.GetByUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(model.UdmModel.Key, outputTypeId, GetTypeLocalId(type), entityId, timestamp);
			return LoadOutput(model, outputs, filterByData);
		}

		public IEnumerable<EntityOutput> GetEntitiesOutputsByModelOutputTypeTimestamp(Model model, int outputTypeId, DateTime timestamp, Func<byte[], bool> filterByData)
		{
			var outputs = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityOutputLoader.GetByUdmModel_OutputTypeId_OutputTimestamp(model.UdmModel.Key, outputTypeId, timestamp);
			return LoadOutput(model, outputs, filterByData);
		}

		/// <summary>
		/// An output is kept when there is no filter or when the filter returns false for its
		/// bytes; a filter returning true excludes that output.
		/// </summary>
		private static IEnumerable<EntityOutput> LoadOutput(Model model, IEnumerable<IModelEntityOutput> outputs, Func<byte[], bool> filterByData)
		{
			return outputs.Where(output => filterByData == null || !filterByData(output.Data.GetBytes())).Select(output => new EntityOutput()
			{
				Key = EntityKey.FromUdmKey(model, output.EntityVersionKey.UdmEntityKey),
				VersionId = output.EntityVersionKey.Id,
				OutputTypeId = output.OutputTypeId,
				OutputTypeVersion = output.OutputTypeVersion,
				OutputTimestamp = output.OutputTimestamp,
				Data = output.Data
			});
		}

		/// <summary>
		/// Loads the exact version asked for, so the result is pinned to that version id. Null
		/// comes back if the version or its entity does not exist.
		/// </summary>
		public Entity GetEntityByModelTypeIdVersionId(Model model, Guid type, int id, int versionId)
		{
			UdmEntityKey udmKey = EntityKey.ToUdmKey(model, new EntityKey(type, id));
			IEntityVersion specificVersion = Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionLoader.Get(new EntityVersionKey(udmKey, versionId));
			return LoadSpecificEntityVersion(model, specificVersion);
		}

		/// <summary>
		/// Queries entries up to five seconds past the timestamp. Entries later than the timestamp
		/// are remembered as the candidate. The first entry at or before the timestamp is returned
		/// if it is at least as close as that candidate. For example, with a timestamp of 10:00:00,
		/// an entry at 10:00:02 followed by one at 09:59:59 gives 09:59:59, since 1 s is no more
		/// than 2 s.
		/// </summary>
		private static IModelEntityHistory GetNearestModelEntityHistory(Model model, UdmEntityKey udmKey, DateTime timestamp)
		{
			IModelEntityHistory best = null;
			foreach (IModelEntityHistory history in Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityHistoryLoader.GetByUdmModel_UdmEntity_HistoryTimestamp(model.UdmKey, udmKey, ApproximateTimestamp(timestamp)))
			{
				if (history.Timestamp > timestamp) //Saved after Timestamp
				{
					best = history;
					continue;
				}
				
				// The loader's order decides which later entry was kept as best before this
				// comparison is reached.
				if (history.Timestamp == timestamp || (best == null) || (timestamp - history.Timestamp <= best.Timestamp - timestamp)) //The closest before Timestamp
					return history;
				else
					return best;
			}

			return best;
		}

		/// <summary>
		/// Same nearest-match rule as GetNearestModelEntityHistory, applied to the entity's own
		/// versions rather than one model's history.
		/// </summary>
		private static IEntityVersion GetNearestEntityVersion(UdmEntityKey udmKey, DateTime timestamp)
		{
			IEntityVersion best = null;
			foreach (IEntityVersion version in Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionLoader.GetByUdmEntity_VersionTimestamp(udmKey, ApproximateTimestamp(timestamp)))
			{
				if (version.Timestamp > timestamp) //Saved after Timestamp
				{
					best = version;
					continue;
				}

				if (version.Timestamp == timestamp || (best == null) || (timestamp - version.Timestamp <= best.Timestamp - timestamp)) //The closest before Timestamp
					return version;
				else
					return best;
			}

			return best;
		}

		/// <summary>
		/// Add seconds to timestamp, because timestamps for the same udm operation can differ some miliseconds
		/// </summary>
		private static DateTime ApproximateTimestamp(DateTime timestamp)
		{
			// For example, a timestamp of 10:00:00 becomes a query bound of 10:00:05.
			return timestamp.AddSeconds(5);
		}

		/// <summary>
		/// Gets all the "kbobjects" of a certain type
		/// </summary>
		/// <param name="typeId">Type GUID of the objects to load</param>
		/// <returns>A collection of "kbobjects"</returns>
		public IEnumerable<Entity> GetEntitiesByType(Guid typeId)
		{
			return Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmEntityLoader.GetByType(new EntityTypeKey(Location, GetTypeLocalId(typeId))).Select(iEntity => new Entity(ModelNone, iEntity));
		}

		/// <summary>
		/// Gets all the "kbobjects" inside a given model
		/// </summary>
		public IEnumerable<Entity> GetEntitiesByModel(Model model)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmModel(new UdmModelKey(Location, model.Id)));
		}

		public IEnumerable<Entity> GetEntitiesByModel_Type(Model model, Guid type)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmModel_EntityType(new UdmModelKey(Location, model.Id), new EntityTypeKey(Location, GetTypeLocalId(type))));
		}

		/// <summary>
		/// Gets all entities that belongs to a model and have an specific name.
		/// </summary>
		/// <param name="model">The model where the entities are.</param>
		/// <param name="entityNamespace">The namespace of the entities to retrieve.</param>
		/// <param name="name">The name of the entities to retrieve.</param>
		public IEnumerable<Entity> GetEntitiesByModelName(Model model, string entityNamespace, string name)
		{
			// Keys whose entity is not in the model return null from GetEntity and are filtered
			// out by LoadEntities.
			return LoadEntities(model.GetKeys(entityNamespace, name), key => GetEntity(model, key.Type, key.Id));
		}

		/// <summary>
		/// Converts each item into a storage key with the caller's selector, then into a public key
		/// through the type map.
		/// </summary>
		IEnumerable<EntityKey> KeysLoader<T>(IEnumerable<T> collection, Func<T, UdmEntityKey> loader)
		{
			return collection.Select(item => new { item, key = loader(item) }).Select(h => EntityKey.FromUdmKey(this, (h.key)));
		}

		internal int GetPropertyId(string name, bool createIfMissing)
		{
			return m_Properties.GetPropertyId(name, createIfMissing);
		}

		/// <summary>
		/// Iterator method, so the null check and the query run only when the result is first
		/// enumerated. The value is turned into a string in order of preference: StringStorage
		/// conversion, then string conversion, then ToString. An unknown property name gives id 0,
		/// and then nothing is yielded, because the property is never created here.
		/// </summary>
		public IEnumerable<Entity> GetEntitiesByPropertyValue(Model model, string propertyName, object propertyValue)
		{

			if (propertyValue == null)
			{
				throw new ArgumentNullException("propertyValue");
			}

			string propertyStoreOrNormal = null;
			TypeConverter propertyConverter = TypeDescriptor.GetConverter(propertyValue);
			if (propertyConverter != null && propertyConverter.CanConvertTo(typeof(StringStorage)))
			{
				StringStorage sStorage = (StringStorage)propertyConverter.ConvertTo(propertyValue, typeof(StringStorage));
				if (sStorage != null)
				{
					propertyStoreOrNormal = sStorage.Data;
				}
			}
			else if (propertyConverter != null && propertyConverter.CanConvertTo(typeof(string)))
			{
				propertyStoreOrNormal = (string)propertyConverter.ConvertTo(propertyValue, typeof(string));
			}

			if (propertyStoreOrNormal == null)
			{
				propertyStoreOrNormal = propertyValue.ToString();
			}

			int propertyId = m_Properties.GetPropertyId(propertyName, false);
			if (propertyId != 0)
			{
				var coll = Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityPropertyLoader.GetByUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(model.UdmKey, propertyId, propertyStoreOrNormal);
				foreach (var item in coll)
				{
					yield return new Entity(model, item.UdmEntity);
				}
			}
		}

		public IEnumerable<Entity> GetEntitiesByPartialModelName(Model model, IEnumerable<string> namespaces, string name)
		{
			var collection = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByPartialUdmModel_ModelEntityVersionName(new UdmModelKey(Location, model.Id), name);
			return FilterCollection(model, namespaces, collection);
		}

		/// <summary>
		/// An empty namespace set accepts every namespace, but entities whose type has a null
		/// namespace are always excluded. Namespaces compare case-insensitively.
		/// </summary>
		private IEnumerable<Entity> FilterCollection(Model model, IEnumerable<string> focusInNamespaces, IEnumerable<IModelEntityVersion> collection)
		{
			var namespacesList = new HashSet<string>(focusInNamespaces, StringComparer.InvariantCultureIgnoreCase);
			var result = collection
				.Select(entityVersion => new { entityVersion, type = Types.GetUdmType(entityVersion) })
				.Where(h => h.type.Namespace != null && (namespacesList.Count == 0 || namespacesList.Contains(h.type.Namespace)))
				.Select(h => h.entityVersion);
			return LoadEntities(result, entityVersion => LoadEntity(model, entityVersion));
		}

		public IEnumerable<Entity> GetEntitiesByModelName(Model model, string name)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByUdmModel_ModelEntityVersionName(new UdmModelKey(Location, model.Id), name));
		}

		public IEnumerable<Entity> GetEntitiesByPartialModelName(Model model, string name)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByPartialUdmModel_ModelEntityVersionName(new UdmModelKey(Location, model.Id), name));
		}

		public IEnumerable<Entity> GetEntitiesByPartialModelName(Model model, string name, int count)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByPartialUdmModel_ModelEntityVersionName(new UdmModelKey(Location, model.Id), name), count);
		}

		public IEnumerable<Entity> GetEntityByPartialModelTypeName(Model model, Guid type, string name)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByPartialUdmModel_EntityType_ModelEntityVersionName(new UdmModelKey(Location, model.Id), new EntityTypeKey(Location, GetTypeLocalId(type)), name));
		}

		public IEnumerable<Entity> GetEntityByPartialModelTypeName(Model model, Guid type, string name, int count)
		{
			return LoadEntities(model, Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityVersionLoader.GetByPartialUdmModel_EntityType_ModelEntityVersionName(new UdmModelKey(Location, model.Id), new EntityTypeKey(Location, GetTypeLocalId(type)), name), count);
		}

		public IEnumerable<Entity> GetEntitiesByParent(Model model, EntityKey parent)
		{
			IEnumerable<EntityKey> childKeys = GetKeysByParent(model, parent);
			return LoadEntities(childKeys, childKey => GetEntity(model, childKey.Type, childKey.Id));
		}

		public IEnumerable<EntityKey> GetKeysByParent(Model model, EntityKey parent)
		{
			UdmEntityKey udmParentKey = ToUdmKey(parent);
			// Children are the from-side of the link-type 2 cross references that point to the
			// parent in this model.
			IEnumerable<IModelCrossReference> crossManyRefs = Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelCrossReferenceLoader.GetByUdmModel_ToEntity(model.UdmKey, udmParentKey).Where(crossRef => crossRef.LinkType == 2);
			return KeysLoader(crossManyRefs, crossRef => crossRef.FromEntityKey);
		}

		public IEnumerable<Entity> GetEntityByTypeName(Guid type, string name)
		{
			return LoadEntities(ModelNone, Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionLoader.GetByEntityType_EntityVersionName(new EntityTypeKey(Location, GetTypeLocalId(type)), name));
		}

		public IEnumerable<Entity> GetEntityByPartialTypeName(Guid type, string name)
		{
			return LoadEntities(ModelNone, Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionLoader.GetByPartialEntityType_EntityVersionName(new EntityTypeKey(Location, GetTypeLocalId(type)), name));
		}

		/// <summary>
		/// Returns a key of the same type with the id that the loader finds when starting at the
		/// given entity, or null when none is found.
		/// </summary>
		public EntityKey GetKeyStartingAt(EntityKey fromEntity)
		{
			var entity = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmEntityLoader.GetByStartEntity(ToUdmKey(fromEntity));
			if (entity != null)
			{
				return new EntityKey(fromEntity.Type, entity.Id);
			}
			return null;
		}

		public Entity GetEntityByModelGuid(Model model, Guid guid)
		{
			IUdmEntity iKBEntity = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmEntityLoader.GetByKB_EntityGuid(Location, guid.ToString());
			if (iKBEntity == null)
				return null;
			EntityKey key = EntityKey.FromUdmKey(model, iKBEntity.Key);
			return GetEntity(model, key.Type, key.Id);
		}

		/// <summary>
		/// Resolves the GUID to a storage key and applies the same timestamp fallback as
		/// GetEntityByModelTypeIdTimestamp. Null comes back when the GUID is unknown.
		/// </summary>
		public Entity GetEntityByModelGuidTimestamp(Model model, Guid guid, DateTime timestamp, bool evenIfDeleted)
		{
			IUdmEntity iKBEntity = Jalnora.Udm.Architecture.Common.Loaders.Loaders.UdmEntityLoader.GetByKB_EntityGuid(Location, guid.ToString());
			if (iKBEntity != null)
			{
				return GetEntityByModelUdmKeyTimestamp(model, iKBEntity.Key, timestamp, evenIfDeleted);
			}
			
			return null;
		}

		/// <summary>
		/// Only history strictly before the timestamp is included, and each entry loads its
		/// recorded version.
		/// </summary>
		public IEnumerable<Entity> GetEntityVersionsByKeyModelTimestamp(EntityKey key, Model model, DateTime timestamp)
		{
			UdmEntityKey udmKey = EntityKey.ToUdmKey(model, key);
			return Jalnora.Udm.Architecture.Common.Loaders.Loaders.ModelEntityHistoryLoader.GetByUdmModelUdmEntity(model.UdmKey, udmKey).
				Where(modelEntityHistory => modelEntityHistory.Timestamp < timestamp).
				Select(modelEntityHistory => LoadEntity(model, udmKey, modelEntityHistory));
		}

		public IEnumerable<Entity> GetRevisionsBy(Model model, DateTime? after, DateTime? before, int pageSize, int pageNumber, IEnumerable<RevisionsQuery> queries)
		{
			foreach (RevisionsQuery query in queries)
			{
				// Fills each query's local type ids in place from its GUIDs, so the caller's query
				// objects are changed by this call.
				query.objectTypesIds = GetTypesLocalIds(query.objectTypesGuids);
			}

			return CommandEngine.GetRevisionsBy(model.Id,
					GetTypeLocalId(EntityType.BuiltInType.KnowledgeBaseRevision),
					GetTypeLocalId(EntityType.BuiltInType.User),
					after,
					before,
					pageSize,
					pageNumber,
					queries).
				Select(keyData => new { keyData, revisionKey = EntityKey.FromUdmKey(model, keyData) }).
				Select(h => GetEntity(model, h.revisionKey.Type, h.revisionKey.Id));
		}

		public void DeleteRevisions(Model model)
		{
			Jalnora.Udm.Architecture.Common.Managers.Managers.ModelEntityVersionManager.DeleteByUdmModel_EntityType(model.UdmKey, new Jalnora.Udm.Architecture.Common.Keys.EntityTypeKey(model.KB.Location, model.KB.GetTypeLocalId(EntityType.BuiltInType.KnowledgeBaseRevision)));
		}

		public IEnumerable<Entity> GetRevisionsBy(Model model, EntityKey key, int pageSize, int pageNumber, IEnumerable<Guid> operations)
		{
			return CommandEngine.GetRevisionsBy(model.Id,
				GetTypeLocalId(EntityType.BuiltInType.KnowledgeBaseRevision),
				GetTypeLocalId(key.Type),
				key.Id,
				pageSize,
				pageNumber,
				operations).
				Select(keyData => new { keyData, revisionKey = EntityKey.FromUdmKey(model, keyData) }).
				Select(h => GetEntity(model, h.revisionKey.Type, h.revisionKey.Id));
		}

		public EntityKey GetRootCompoundKey(Model model, EntityKey key, Guid ofType)
		{
			// Guid.Empty for ofType is passed as type id 0 rather than looked up, because the
			// empty GUID is not in the type map.
			return FromUdmKey(CommandEngine.GetRootCompoundKey(model.Id, GetTypeLocalId(key.Type), key.Id, (ofType != Guid.Empty) ? GetTypeLocalId(ofType) : 0));
		}

		/// <summary>
		/// Applies the loader to each item and drops null results, so entities that fail to load
		/// never appear in the output.
		/// </summary>
		private static IEnumerable<Entity> LoadEntities<T>(IEnumerable<T> collection, Func<T, Entity> loader)
		{
			return collection.Select(item => new { item, entity = loader(item) }).Where(h => h.entity != null).Select(h => h.entity);
		}

		private IEnumerable<Entity> LoadEntities(Model model, IEnumerable<IModelEntityVersion> modelEntities)
		{
			return LoadEntities(modelEntities, modelEntity => LoadEntity(model, modelEntity));
		}

		private IEnumerable<Entity> LoadEntities(Model model, IEnumerable<IModelEntityVersion> modelEntities, int count)
		{
			// A count of 0 means no limit. Otherwise the first count non-null entities are
			// returned; with count 3, the fourth and later are skipped.
			return LoadEntities(model, modelEntities).TakeWhile((Entity _, int i) => count == 0 || i < count);
		}

		/// <summary>
		/// A model entry whose entity is missing is logged and then deleted from the store; a
		/// failure of that delete is only logged. Null is then returned, which LoadEntities filters
		/// out.
		/// </summary>
		private Entity LoadEntity(Model model, IModelEntityVersion modelEntity)
		{
			if (modelEntity == null)
			{
				return null;
			}
			if (modelEntity.UdmEntity == null)
			{
				// Falls back to the local type id text when the GUID lookup throws, so the log
				// message can always be built.
				string expectedTypeGlobalId = modelEntity.Key.UdmEntityKey.TypeKey.Id.ToString();
				try
				{
					expectedTypeGlobalId = GetTypeGlobalId(modelEntity.Key.UdmEntityKey.TypeKey.Id).ToString();
				}
				catch (GxException)
				{ }
				ExceptionManager.LogException(new GxException(Messages.FormatMissingEntityForModelEntity(model.Id, expectedTypeGlobalId, modelEntity.Key.UdmEntityKey.Id, modelEntity.Name, modelEntity.EntityVersionId)));
				try
				{
					//If the entity does not exists, then the model_entity should be removes because is an invalid state
					Jalnora.Udm.Architecture.Common.Managers.Managers.ModelEntityVersionManager.Delete(modelEntity);
				}
				catch (Exception exception)
				{
					ExceptionManager.LogException(exception);
				}
				return null;
			}
			return new Entity(model, modelEntity.UdmEntity) { UdmModelVersion = modelEntity };
		}

		private static IEnumerable<Entity> LoadEntities(Model model, IEnumerable<IEntityVersion> entityVersions)
		{
			return LoadEntities(entityVersions, entityVersion => LoadEntity(model, entityVersion));
		}

		private static Entity LoadEntity(Model model, IEntityVersion entityVersion)
		{
			if (entityVersion == null)
			{
				return null;
			}
			if (entityVersion.UdmEntity == null)
			{
				return null;
			}
			return new Entity(model, entityVersion);
		}

		private static Entity LoadEntity(Model model, UdmEntityKey udmKey, IModelEntityHistory modelEntityHistory)
		{
			IEntityVersion specificVersion = Jalnora.Udm.Architecture.Common.Loaders.Loaders.EntityVersionLoader.Get(new EntityVersionKey(udmKey, modelEntityHistory.EntityVersionId));
			return LoadSpecificEntityVersion(model, specificVersion);
		}

		/// <summary>
		/// Marks a successfully loaded entity as pinned to the loaded version's id; a null version
		/// or missing entity gives null.
		/// </summary>
		private static Entity LoadSpecificEntityVersion(Model model, IEntityVersion specificVersion)
		{
			Entity entity = LoadEntity(model, specificVersion);
			if (entity != null) 
				entity.SpecificVersion = specificVersion.Id;
			return entity;
		}

		public IEnumerable<EntityKey> GetMostReferencedEntities(Model model)
		{
			return KeysLoader(CommandEngine.GetMostReferencedEntities(model.Id), data => GetUdmKeyFromData(data, "ToEntityTypeId", "ToEntityId"));
		}

		public IEnumerable<EntityValue> GetEntitiesByDate(Model model, Guid typeId, int count)
		{
			return CommandEngine.GetEntitiesByDate(model.Id, GetTypeLocalId(typeId), count);
		}

		public IEnumerable<EntityValue> GetEntitiesByDate(Model model, Guid typeId, string name, int count)
		{
			return CommandEngine.GetEntitiesByDate(model.Id, GetTypeLocalId(typeId), name, count);
		}

		/// <summary>
		/// Builds a map from each row's EntityGuid to its Value; if a GUID repeats, the last row
		/// wins.
		/// </summary>
		public Dictionary<Guid, int> GetEntitiesTypeCount(Model model, List<Guid> types)
		{
			Dictionary<Guid, int> typeCounts = new Dictionary<Guid, int>();
			foreach (var entityType in CommandEngine.GetEntitiesTypeCount(model.Id, types))
			{
				typeCounts[new Guid(entityType.Properties["EntityGuid"].ToString())] = (int)entityType.Properties["Value"];
			}
			return typeCounts;
		}

		public int GetEntitiesCount(Model model)
		{
			return CommandEngine.GetEntitiesCount(model.Id);
		}

		public IEnumerable<EntityKey> GetLessReferencedEntities(Model model)
		{
			return KeysLoader(CommandEngine.GetLessReferencedEntities(model.Id), data => GetUdmKeyFromData(data, "ToEntityTypeId", "ToEntityId"));
		}

		public IEnumerable<EntityKey> GetUnReferencedEntities(Model model)
		{
			return KeysLoader(CommandEngine.GetNoReferencedEntities(model.Id), data => GetUdmKeyFromData(data, "EntityTypeId", "EntityId"));
		}

		public void DeleteModelEntityOutput(int modelId, int outputTypeId)
		{
			CommandEngine.DeleteModelEntityOutput(modelId, outputTypeId);
		}

		public IUdmConnectionManager ConnectionManager
		{
			get { return UdmConnectionManager.Connection; }
		}

		public IUdmTimestampProvider TimestampProvider
		{
			get;
			set;
		}

		#region Transaction

		public void BeginTransaction()
		{
			m_Connection.BeginTransaction();
		}

		/// <summary>
		/// Records the entity's current state in the open transaction before it is saved.
		/// </summary>
		internal void BeforeSaveEntity(Entity entity)
		{
			m_Connection.SaveMementoInTransaction(new EntityMemento(entity));
		}

		public void Commit()
		{
			m_Connection.Commit();
		}

		/// <summary>
		/// The property cache is reset after the rollback, so later property lookups reload from
		/// the database instead of reusing ids recorded during the undone transaction.
		/// </summary>
		public void Rollback()
		{
			m_Connection.Rollback();
			m_Properties.ResetCache();
		}

		#endregion

		#region Analyze Model

		/// <summary>
		/// Appends the offending keys to the caller's list rather than returning a new one; the
		/// identity selector passes the engine's storage keys through unchanged.
		/// </summary>
		public void CheckModelRedundancy(int modelId, IEnumerable<Guid> types, List<EntityKey> errors)
		{
			errors.AddRange(this.KeysLoader(this.CommandEngine.GetEntitiesWithWrongComponentVersionInModelEntityVersion(modelId, this.GetTypesLocalIds(types)), key => key));
		}

		public void CheckModelEntityPropertyRedundancy(int modelId, IEnumerable<Guid> types, List<EntityKey> errors)
		{
			errors.AddRange(this.KeysLoader(this.CommandEngine.GetEntitiesWithInvalidModelEntityProperties(modelId, this.GetTypesLocalIds(types)), key => key));
		}

		/// <summary>
		/// Adds one entry per duplicate: the compound's key and version, paired with the GUID of
		/// the duplicated component type.
		/// </summary>
		public void CheckEntityVersionCompositionDuplicates(IEnumerable<Guid> types, MultiDictionary<EntityKeyVersion, Guid> errors)
		{
			foreach (var item in this.CommandEngine.GetEntitiesWithDuplicateComponents(this.GetTypesLocalIds(types)))
			{
				EntityKeyVersion compound = EntityKeyVersion.FromUdmKey(this, item.Key);
				Guid type = this.GetTypeGlobalId(item.Value.Id);
				errors.Add(compound, type);
			}
		}

		public IEnumerable<EntityKeyVersion> CheckEntityVersionCompositionIntegrity()
		{
			var keyStatusCollection = this.CommandEngine.GetEntitiesWithCompositionIntegrityIssues();
			return keyStatusCollection.Select(item => EntityKeyVersion.FromUdmKey(this, item));
		}

		public List<EntityKey> CheckEntityLastVersionId()
		{
			return this.KeysLoader(this.CommandEngine.GetEntitiesWithInvalidLastVersionId(), key => key).ToList();
		}

		public List<IEntityDescriptor> CheckEntityTypeLastObjectId()
		{
			return this.EntityDescriptors(this.CommandEngine.GetEntityTypesWithInvalidLastObjectId()).ToList();
		}

		public IEnumerable<EntityValue> CheckIndexesFragmentation()
		{
			return this.CommandEngine.CheckIndexesFragmentation(MIN_FRAGMENTATION_TO_REORGANIZE, MIN_FRAGMENTATION_TO_REBUILD);
		}

		public void FixEntityVersionCompositionDuplicates(IEnumerable<Guid> types)
		{
			this.CommandEngine.FixEntitiesWithDuplicateComponents(this.GetTypesLocalIds(types));
		}

		public void FixEntityVersionCompositionIntegrity()
		{
			this.CommandEngine.FixCompositionThatFailsIntegrity();
		}

		public void FixCheckoutHistoryTimestamp(DateTime checkoutTimestamp)
		{
			this.CommandEngine.FixHistoryTimestamp(checkoutTimestamp);
		}

		public void FixEntityLastVersionId()
		{
			this.CommandEngine.FixEntitiesWithInvalidLastVersionId();
		}

		public void FixIndexesFragmentation()
		{
			this.CommandEngine.FixIndexesFragmentation(MIN_FRAGMENTATION_TO_REORGANIZE, MIN_FRAGMENTATION_TO_REBUILD);
		}

		public void EntityTypeLastObjectId()
		{
			this.CommandEngine.FixEntityTypesWithInvalidLastObjectId();
		}

		#endregion

		#region Compress DB

		/// <summary>
		/// Loads every entity version in this location and writes back only those with non-empty
		/// data, after running that data through Entity.ToStore. Versions with null or empty data
		/// are left unchanged.
		/// </summary>
		public void Compress()
		{
			var allEntityData = Jalnora.Udm.Architecture.BL.Providers.BLProviders.EntityVersionProvider.GetByKB(Location);

			foreach (var entity in allEntityData)
			{
				if (entity.Data != null && (entity.Data.Length > 0))
				{
					var entityData = Entity.ToStore(entity.Data.GetBytes());
					entity.Data = entityData;
					Jalnora.Udm.Architecture.BL.Mappers.BLMappers.EntityVersionMapper.Update(entity);
				}
			}
		}

		#endregion
	}
}
