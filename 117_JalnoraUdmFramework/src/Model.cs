/*
 * Stores and reads the per-model view of entities: which version of each entity is current in this
 * model, the entity's property values, cross-references between entities, output records (a
 * timestamp plus bytes per entity version and output type), and history rows. Saving runs through
 * SaveEntity or SaveEntityHeader: the version row is written first, then the properties, then
 * cross-references when the preferences ask for them, and a history row last. DeleteEntity removes
 * the same kinds of rows and then writes a Delete history row. Every lookup is keyed by the
 * underlying model record m_Model, or by UdmKey (KB location plus Key.Id). Both must refer to the
 * same id, so the UdmModel setter, Save and Reload keep them in step. SummaryHistory folds raw
 * history rows into one change entry per entity for the change and pending-commit queries.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework.Resources;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework.Helpers;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.DataObjects;
using static Jalnora.Udm.Architecture.Common.Factories.Factories;
using static Jalnora.Udm.Architecture.Common.Loaders.Loaders;
using static Jalnora.Udm.Architecture.Common.Managers.Managers;
using Jalnora.Udm.Framework.Multiuser;

namespace Jalnora.Udm.Framework
{
	/// <summary>
	/// Abstract base for models. A model is itself an entity of the built-in Model type, it serves
	/// as an IKBModel, and it answers IInternalObjectProperties by returning itself from
	/// InternalObjectProperties.
	/// </summary>
	[System.Runtime.InteropServices.Guid("00000000-0000-0000-0000-000000000002")]
	public abstract class Model : Entity, IKBModel, IInternalObjectProperties
	{
		/// <summary>
		/// Output type id under which the copy-model date and source model id are stored as a
		/// version-independent output with output type version 0. It is protected so subclasses can
		/// read the same record.
		/// </summary>
		protected const int c_CopyModelDate = 302;
		/// <summary>
		/// Output type id for the bulk-copy date, stored the same way with output type version 0.
		/// </summary>
		private const int c_BulkCopyDate = 303;

		#region Constructors

		/// <summary>
		/// Builds a new, unsaved model. A fresh underlying record is created at the KB location and
		/// the model gets a new Guid, but the record has no id until Save.
		/// </summary>
		protected Model(UdmKnowledgeBase kb, Model modelNone, string name) :
			base(kb, modelNone, EntityType.BuiltInType.Model)
		{
			m_Model = UdmModelFactory.CreateUdmModel(kb.Location);
			this.Guid = System.Guid.NewGuid();
			this.Name = name;
		}

		/// <summary>
		/// Wraps an existing Model so that both objects share the same entity row, version,
		/// underlying record and key object. Key is assigned after UdmModel, so the final key is
		/// the source model's key and not the one the UdmModel setter touched.
		/// </summary>
		protected Model(UdmKnowledgeBase kb, Model modelNone, Model model) :
			base(kb, modelNone, EntityType.BuiltInType.Model)
		{
			this.UdmEntity = model.UdmEntity;
			this.UdmVersion = model.UdmVersion;
			this.UdmModel = model.UdmModel;
			this.Key = model.Key;
			this.Mode = Mode.Unknown;
			this.Guid = model.Guid;
		}

		/// <summary>
		/// Loads the entity row by the record's id through the chained constructor, then uses the
		/// given record as m_Model.
		/// </summary>
		internal Model(UdmKnowledgeBase kb, Model modelNone, IUdmModel model) :
			this(kb, modelNone, model.Id)
		{
			m_Model = model;
		}

		/// <summary>
		/// Loads an existing model's entity row by id; m_Model is not set here. If no row exists
		/// for the id, UdmEntity is null and Guid keeps its default.
		/// </summary>
		protected Model(UdmKnowledgeBase kb, Model modelNone, int modelId) :
			base(modelNone, EntityType.BuiltInType.Model)
		{
			// The entity-type key pairs the KB location with the local id of the built-in Model
			// type, so model rows are looked up like any other entity type.
			this.UdmEntity = UdmEntityLoader.Get(new UdmEntityKey(new EntityTypeKey(kb.Location, this.GetInternalId(EntityType.BuiltInType.Model)), modelId));
			this.Key = EntityKey.CreateKey<Model>(modelId);
			this.Mode = Mode.Unknown;
			if (this.UdmEntity != null)
				this.Guid = new System.Guid(this.UdmEntity.GUID);
		}

		/// <summary>
		/// Builds a new child model whose record points to parentModel by id at the same KB
		/// location. Like the name-only constructor, the record has no id of its own until Save.
		/// </summary>
		protected Model(UdmKnowledgeBase kb, Model modelNone, string name, Model parentModel) :
			base(modelNone, EntityType.BuiltInType.Model)
		{
			m_Model = UdmModelFactory.CreateUdmModel(kb.Location);
			UdmModelKey udmModelKey = new UdmModelKey(kb.Location, parentModel.Id);
			m_Model.ParentIdKey = udmModelKey;
			this.Name = name;
		}

		/// <summary>
		/// Wraps an existing record and then overwrites its parent key with parentModel's id.
		/// </summary>
		internal Model(UdmKnowledgeBase kb, Model modelNone, IUdmModel model, Model parentModel) :
			this(kb, modelNone, model)
		{
			UdmModelKey udmModelKey = new UdmModelKey(kb.Location, parentModel.Id);
			m_Model.ParentIdKey = udmModelKey;
		}
		
		#endregion

		#region Model
		/// <summary>
		/// Built fresh on each access from the KB location and Key.Id, so it follows the current
		/// key even when the record's own Key differs.
		/// </summary>
		internal UdmModelKey UdmKey
		{
			get
			{
				return new UdmModelKey(KB.Location, Key.Id);
			}
		}

		internal IUdmModel UdmModel
		{
			get
			{
				return m_Model;
			}
			// Replacing the record also moves Key.Id to the record's id, so UdmKey and m_Model.Key
			// keep naming the same model.
			set
			{
				m_Model = value;
				Key.Id = value.Id;
			}
		}
		#endregion

		#region Public Methods
		
		public virtual IEnumerable<Model> GetAncestorsModels()
		{
			return KB.GetAncestorsModels(this);
		}

		/// <summary>
		/// Virtual hook. The base model returns true for every entity.
		/// </summary>
		public virtual bool ShouldCreateNewVersion(Entity entity)
		{
			return true;
		}

		/// <summary>
		/// Creates an entity of the given type that belongs to this model. Nothing is stored until
		/// the entity is saved.
		/// </summary>
		public Entity CreateEntity(System.Guid typeGuid)
		{
			Entity entity = new Entity(this, typeGuid);
			return entity;
		}
		
		/// <summary>
		/// Get version of an entity in the current model.
		/// </summary>
		internal bool TryGetEntityVersionInModel(Entity entity, out int entityVersionId)
		{
			// Set before the lookup so that the false path always leaves 0 in the out value.
			entityVersionId = 0;

			ModelEntityVersionKey modelEntityVersionKey = CreateModelEntityVersionKey(entity);
			IModelEntityVersion modelEntityVersion = ModelEntityVersionLoader.Get(modelEntityVersionKey);
			if (modelEntityVersion == null)
				return false;

			entityVersionId = modelEntityVersion.EntityVersionId;

			return true;
		}

		/// <summary>
		/// Key of the per-model version row: this model's record key plus an entity key made from
		/// the entity's KB location, type id and entity id.
		/// </summary>
		private ModelEntityVersionKey CreateModelEntityVersionKey(Entity entity)
		{
			UdmEntityKey udmEntityKey = new UdmEntityKey(new EntityTypeKey(entity.Model.KB.Location, entity.TypeId), entity.Id);
			return new ModelEntityVersionKey(this.m_Model.Key, udmEntityKey);
		}
		
		/// <summary>
		/// History is derived from entity.Mode through ToHistoryOperation. Cross-references are
		/// rewritten only when preferences.UpdateCrossReference is set, and preferences is
		/// dereferenced, so it must not be null. Subclasses may override and call
		/// InternalSaveEntity to route through the KB's ModelNone.
		/// </summary>
		protected internal virtual void SaveEntity(Entity entity, SavePreferences preferences)
		{
			this.SaveEntityVersion(entity);
			this.SaveEntityProperties(entity);
			if (preferences.UpdateCrossReference)
				this.SaveCrossReferences(entity);
						
			this.UpdateEntityHistory(entity, entity.Mode);
		}

		/// <summary>
		/// Same as SaveEntity except that cross-references are never touched.
		/// </summary>
		internal void SaveEntityHeader(Entity entity)
		{
			this.SaveEntityVersion(entity);
			this.SaveEntityProperties(entity);
						
			this.UpdateEntityHistory(entity, entity.Mode);
		}
							
		/// <summary>
		/// Upserts the model's version row for the entity. It loads the existing row or creates one
		/// for the key, copies the entity's current version id, name, description, user, timestamp
		/// and parent onto it, saves it, and keeps the row on entity.UdmModelVersion.
		/// </summary>
		private void SaveEntityVersion(Entity entity)
		{
			IModelEntityVersion modelEntityVersion = ModelEntityVersionLoader.Get(CreateModelEntityVersionKey(entity));
			if (modelEntityVersion == null)
			{
				ModelEntityVersionKey modelEntityVersionKey = CreateModelEntityVersionKey(entity);
				modelEntityVersion = ModelEntityVersionFactory.CreateModelEntityVersion(this.m_Model.Key, modelEntityVersionKey.UdmEntityKey);
			}

			modelEntityVersion.EntityVersionId = entity.UdmVersion.Id;
			modelEntityVersion.Name = entity.Name;
			modelEntityVersion.Description = entity.Description;
			modelEntityVersion.ModelUserId = entity.EntityVersion.UserId;
			modelEntityVersion.Timestamp = entity.EntityVersion.Timestamp;
			modelEntityVersion.ModelParentEntityId = entity.EntityParentId;
			modelEntityVersion.ModelParentEntityTypeId = entity.GetEntityParentTypeId();				 
			modelEntityVersion.Save();
			entity.UdmModelVersion = modelEntityVersion;
		}
						
		/// <summary>
		/// Replaces all stored properties. Every property row of the entity in this model is
		/// deleted first, then one row per serialized property is inserted in a single batch. If no
		/// property passes the filter, the entity ends with no property rows in this model.
		/// </summary>
		internal void SaveEntityProperties(Entity entity)
		{
			EntityPropertyManager.DeleteByUdmModel_UdmEntity(m_Model.Key, entity.UdmEntity.Key);
			List<IEntityProperty> list = new List<IEntityProperty>();
			UdmEntityKey udmEntityKey = new UdmEntityKey(new EntityTypeKey(entity.Model.KB.Location, entity.TypeId), entity.Id);
			int internalPropertyId;
			IEntityProperty entityProperty; 
			// PropertiesSerializedFilter keeps a property when its value should be serialized or
			// when it carries the RedundantValue flag.
			foreach (StringProperty prop in entity.SerializedProperties(new PropertiesSerializedFilter()))
			{
				// The second argument is true here. In LoadEntityProperty it is false, and a
				// result of 0 there means the name is not known.
				internalPropertyId = KB.GetPropertyId(prop.Name, true);
				entityProperty = EntityPropertyFactory.CreateEntityProperty(m_Model.Key, udmEntityKey, internalPropertyId);
				// A property set to no value is kept as an empty text (the table takes no null value).
				entityProperty.PropertyValue = prop.Value ?? string.Empty;
				list.Add(entityProperty);
			}
			EntityPropertyManager.Insert(list);
		}

		internal void SaveCrossReferences(Entity entity)
		{
			this.SaveCrossReferences(entity, entity.GetEntityReferences(ReferenceSource.Internal));
		}

		/// <summary>
		/// Rewrites the entity's outgoing references. For any entity not in Insert mode, its
		/// existing outgoing rows in this model are deleted first; incoming rows stay. The given
		/// references are then merged by key and inserted in one batch.
		/// </summary>
		protected internal void SaveCrossReferences(Entity entity, IEnumerable<EntityReference> entityReferences)
		{
			if (entity.Mode != Mode.Insert)
				DeleteCrossReference(entity, false);

			var dictionaryAct = new Dictionary<ModelCrossReferenceKey, EntityReference>();

			foreach (EntityReference entityReference in entityReferences)
			{
				// A target with id 0 stops the save with ArgumentException. This happens after the
				// old outgoing rows were deleted and before anything is inserted.
				if (entityReference.To.Id == 0)
					throw new ArgumentException(Messages.InvalidEntityIdCrossReference);

				ModelCrossReferenceKey xrefKey = EntityReference.ToUdmReferenceKey(entityReference);
				// Two references with the same key, for example the same from, to and link type,
				// collapse into one. The first reference object is kept and its ReferenceType
				// becomes the harder of the two, as chosen by EntityReference.Hardest.
				if (dictionaryAct.ContainsKey(xrefKey))
				{
					dictionaryAct[xrefKey].ReferenceType = EntityReference.Hardest(dictionaryAct[xrefKey], entityReference);
				}
				else
				{
					dictionaryAct[xrefKey] = entityReference;
				}
			}

			// One cross-reference row per distinct key, built from the merged reference objects.
			var list =
				dictionaryAct.Values.Select(entityReference =>
					this.GetModelCrossReference(entityReference)).ToList();
			ModelCrossReferenceManager.Insert(list);
		}
		/// <summary>
		/// Builds an unsaved row from the reference's key parts. A null LinkTypeInfo is stored as
		/// empty text and ReferenceType is stored as its int value.
		/// </summary>
		private IModelCrossReference GetModelCrossReference(EntityReference entityReference)
		{
			ModelCrossReferenceKey udmXRefKey = EntityReference.ToUdmReferenceKey(entityReference);

			IModelCrossReference xRef = ModelCrossReferenceFactory.CreateModelCrossReference(this.UdmModel.Key, udmXRefKey.ToEntityKey, udmXRefKey.FromEntityKey, udmXRefKey.LinkType, udmXRefKey.LinkTypeDetailId);
			xRef.LinkTypeInfo = entityReference.LinkTypeInfo ?? string.Empty;
			xRef.ReferenceType = (int)entityReference.ReferenceType;
			return xRef;
		}

		/// <summary>
		/// Saves a single reference row immediately instead of batching it. It neither checks for
		/// an existing row nor merges duplicates.
		/// </summary>
		protected void AddReference(EntityReference entityReference)
		{
			ModelCrossReferenceKey udmXRefKey = EntityReference.ToUdmReferenceKey(entityReference);
			IModelCrossReference xRef = ModelCrossReferenceFactory.CreateModelCrossReference(this.UdmModel.Key, udmXRefKey.ToEntityKey, udmXRefKey.FromEntityKey, udmXRefKey.LinkType, udmXRefKey.LinkTypeDetailId);
			xRef.LinkTypeInfo = entityReference.LinkTypeInfo ?? string.Empty;
			xRef.ReferenceType = (int)entityReference.ReferenceType;
			xRef.Save();
		}

		/// <summary>
		/// Deletes the row matching the reference's key. If no row exists, nothing happens.
		/// </summary>
		protected static void DeleteReference(EntityReference entityReference)
		{
			ModelCrossReferenceKey udmXRefKey = EntityReference.ToUdmReferenceKey(entityReference);
			IModelCrossReference item = ModelCrossReferenceLoader.Get(udmXRefKey);
			if (item != null)
				item.Delete();
		}
				
		/// <summary>
		/// Appends references from the entity to external targets. All rows are built first. Old
		/// external references of the listed types are removed only when at least one type is
		/// given, and then the new rows are inserted in one batch. With an empty type list,
		/// existing rows are kept and the new ones are added.
		/// </summary>
		internal void SaveEntityExternalReferences(Entity entity, IEnumerable<EntityReferenceTo> externalReferences, IEnumerable<ReferenceType> deleteOldRefsOfType)
		{
			List<IModelCrossReference> list = new List<IModelCrossReference>();

			foreach (EntityReferenceTo entityReferenceTo in externalReferences)
			{
				EntityReference entityReference = new EntityReference(entity, entityReferenceTo);
				list.Add(this.GetModelCrossReference(entityReference));
			}

			if (deleteOldRefsOfType.Any())
			{
				this.DeleteEntityExternalReferences(entity, deleteOldRefsOfType);
			}

			ModelCrossReferenceManager.Insert(list);
		}

		private void DeleteEntityExternalReferences(Entity entity, IEnumerable<ReferenceType> deleteOldRefsOfType)
		{
			UdmEntityKey udmEntityKey = KB.ToUdmKey(entity.Key);
			// Runs through the KB's command engine with this model's id, the entity's type and
			// entity ids, and the reference types as int values.
			entity.KB.CommandEngine.DeleteExternalReferences(Id, udmEntityKey.TypeKey.Id, udmEntityKey.Id, deleteOldRefsOfType.Cast<int>());
		}

		/// <summary>
		/// Removes the entity from this model in order: references in both directions, property
		/// rows, the version row and the table mapping rows. Only then is the Delete history row
		/// written, using the entity's values.
		/// </summary>
		protected internal virtual void DeleteEntity(Entity entity)
		{
			this.DeleteCrossReference(entity, true);
			this.DeleteEntityProperties(entity);
			this.DeleteEntityVersion(entity);
			this.DeleteEntityMapping(entity);
			this.UpdateEntityHistory(entity, HistoryOperation.Delete);
		}

		/// <summary>
		/// Removes the rows that map the entity to tables in this model.
		/// </summary>
		private void DeleteEntityMapping(Entity entity)
		{
			ModelEntityToTableManager.DeleteByUdmModel_UdmEntity(this.UdmModel.Key, entity.UdmEntity.Key);
		}

		private void DeleteEntityVersion(Entity entity)
		{
			ModelEntityVersionKey modelEntityVersionKey = CreateModelEntityVersionKey(entity);
			IModelEntityVersion modelEntityVersion = ModelEntityVersionLoader.Get(modelEntityVersionKey);
			if (modelEntityVersion != null)
				modelEntityVersion.Delete();
		}

		private void DeleteEntityProperties(Entity entity)
		{
			EntityPropertyManager.DeleteByUdmModel_UdmEntity(this.UdmModel.Key, entity.UdmEntity.Key);
		}

		/// <summary>
		/// With deletingEntity true, both incoming and outgoing references are removed. With false,
		/// only outgoing ones are removed, which is what SaveCrossReferences needs before it
		/// re-inserts them.
		/// </summary>
		internal void DeleteCrossReference(Entity entity, bool deletingEntity)
		{
			UdmEntityKey udmEntityKey = EntityKey.ToUdmKey(this, entity.Key);
			if (deletingEntity)
			{
				ModelCrossReferenceManager.DeleteByUdmModel_ToEntity(this.UdmModel.Key, udmEntityKey);
			}
			ModelCrossReferenceManager.DeleteByUdmModel_FromEntity(this.UdmModel.Key, udmEntityKey);
		}
		#endregion

		#region HISTORY

		#region Save Entity Output

		/// <summary>
		/// Save entities date
		/// </summary>
		public void SaveEntitiesDate(IEnumerable<System.Guid> entityTypes, int outputTypeId, int outputTypeVersion, DateTime outputTimestamp, bool versionDependant)
		{
			// One bulk insert covers all entities of the given types, converted to local type ids.
			// Each record gets the same output type, version and timestamp, and empty data.
			ModelEntityOutputManager.BulkInsertModelEntityOutput(UdmKey.KB,
																 this.Id,
																 KB.GetTypesLocalIds(entityTypes), 
																 outputTypeId,
																 outputTypeVersion,
																 outputTimestamp,
																 new Byte[0],
																 versionDependant);
		}
		
		/// <summary>
		/// Save entity date
		/// </summary>
		/// <param name="outputTimestamp">Set null for delete output</param>
		public void SaveEntityDate(EntityKey entityKey, int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp)
		{
			// Stores the timestamp with empty data against the entity's current version in this
			// model. Passing null deletes the record instead.
			SaveEntityOutput(entityKey, outputTypeId, outputTypeVersion, outputTimestamp, new Byte[0]);
		}
				
		/// <summary>
		/// Uses an explicit entity version id rather than the version current in this model.
		/// </summary>
		public void SaveEntityOutput(EntityKey entityKey, int versionId, int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp, Byte[] data)
		{
			UdmEntityKey udmEntityKey = this.KB.ToUdmKey(entityKey);
			SaveEntityOutput(udmEntityKey, versionId, outputTypeId, outputTypeVersion, outputTimestamp, data);
		}

		internal void SaveEntityOutput(UdmEntityKey udmEntityKey, int versionId, int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp, Byte[] data)
		{
			EntityVersionKey entityVersionKey = new EntityVersionKey(udmEntityKey, versionId);
			SaveEntityOutput(entityVersionKey, outputTypeId, outputTypeVersion, outputTimestamp, data);
		}

		/// <summary>
		/// Resolves the entity's current version id from this model's version row and then stores
		/// the output against that version. It throws GxException when the entity has no version
		/// row in this model.
		/// </summary>
		internal void SaveEntityOutput(EntityKey entityKey, int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp, Byte[] data)
		{
			UdmEntityKey udmEntityKey = this.KB.ToUdmKey(entityKey);

			//Accedo directo a la table ModelEntityVersion para evitar el overhead del UdmUpdateVersion
			IModelEntityVersion modelEntityVersion = ModelEntityVersionLoader.Get(new ModelEntityVersionKey(this.UdmModel.Key, udmEntityKey));
			if (modelEntityVersion == null)
				throw new GxException(Messages.ModelEntityVersionDoesNotExist);

			SaveEntityOutput(udmEntityKey, modelEntityVersion.EntityVersionId, outputTypeId, outputTypeVersion, outputTimestamp, data);
		}

		/// <summary>
		/// Upserts or deletes one output record keyed by model, entity version, output type and
		/// output type version. A null timestamp deletes the record if it exists; any other value
		/// creates the record if missing and overwrites its timestamp and data.
		/// </summary>
		internal void SaveEntityOutput(EntityVersionKey versionKey, int outputTypeId, int outputTypeVersion, DateTime? outputTimestamp, Byte[] data)
		{
			ModelEntityOutputKey modelEntityOutputKey = new ModelEntityOutputKey(UdmModel.Key, versionKey, outputTypeId, outputTypeVersion);
			IModelEntityOutput modelEntityOutput = ModelEntityOutputLoader.Get(modelEntityOutputKey);
			if (outputTimestamp != null)
			{
				if (modelEntityOutput == null)
					modelEntityOutput = ModelEntityOutputFactory.CreateModelEntityOutput(this.UdmModel.Key, versionKey, outputTypeId, outputTypeVersion);
				// A Local or Utc time is stored as UTC, while an Unspecified time is stored
				// unchanged. For example, 10:00 Local on a machine at UTC+2 is stored as 08:00.
				modelEntityOutput.OutputTimestamp = outputTimestamp.Value.Kind == DateTimeKind.Unspecified ? outputTimestamp.Value : outputTimestamp.Value.ToUniversalTime();
				modelEntityOutput.Data = BinaryStream.FromBytes(data);
				modelEntityOutput.Save();
			}
			else 
			{
				if (modelEntityOutput != null)
					modelEntityOutput.Delete();
			}
		}

		#endregion
		#region Load Entity Output

		/// <summary>
		/// Load Entity Date
		/// </summary>
		public bool LoadEntityDate(EntityKey entityKey, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp)
		{
			// The output's data is read and then discarded, so only the timestamp and the found
			// flag reach the caller.
			byte[] data;
			return LoadEntityOutput(entityKey, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		/// <summary>
		/// Reads the timestamp of the record stored under version id 1, which
		/// LoadVersionIndependentEntityOutput uses for every entity.
		/// </summary>
		public bool LoadVersionIndependentEntityDate(EntityKey entityKey, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp)
		{
			byte[] data;
			return LoadVersionIndependentEntityOutput(entityKey, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		/// <summary>
		/// Looks the output up under the entity's current version in this model. When the entity
		/// has no version row, it returns false with DateTime.MinValue and null data.
		/// </summary>
		internal bool LoadEntityOutput(EntityKey entityKey, int outputTypeId, int outputTypeVersion, 
										out DateTime outputTimestamp, out byte[] data)
		{
			UdmEntityKey udmEntityKey = this.KB.ToUdmKey(entityKey);

			IModelEntityVersion modelEntityVersion = ModelEntityVersionLoader.Get(new ModelEntityVersionKey(this.UdmModel.Key, udmEntityKey));
			if (modelEntityVersion == null)
			{
				outputTimestamp = DateTime.MinValue;
				data = null;
				return false;
			}

			EntityVersionKey versionKey = new EntityVersionKey(udmEntityKey, modelEntityVersion.EntityVersionId);            
			
			return LoadEntityOutput(versionKey, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}
		
		/// <summary>
		/// Takes the entity's latest output of the given type across its versions and any output
		/// type version. It returns false with MinValue and null data when none exists.
		/// </summary>
		public bool LoadLastEntityOutput(EntityKey entityKey, int outputTypeId, out DateTime outputTimestamp, out byte[] data)
		{
			UdmEntityKey udmEntityKey = this.KB.ToUdmKey(entityKey);

			ModelEntityOutputData entityOutput = ModelEntityOutputManager.GetLastEntityOutput(this.KB.Location, this.Id, outputTypeId, 
																							udmEntityKey);
			if (entityOutput == null)
			{
				outputTimestamp = DateTime.MinValue;
				data = null;
				return false;
			}

			outputTimestamp = entityOutput.OutputTimestamp;
			data = entityOutput.Data.GetBytes();

			return true;
		}

		/// <summary>
		/// Reports the highest entity version id that has an output of the type for the entity in
		/// this model.
		/// </summary>
		public bool LoadMaxModelEntityOuptutEntityVersionId(EntityKey entityKey, int outputTypeId, out int maxEntityVersionid)
		{
			UdmEntityKey udmEntityKey = this.KB.ToUdmKey(entityKey);
			return ModelEntityOutputManager.GetMaxEntityVersionId(this.KB.Location, this.Id, outputTypeId, udmEntityKey, out maxEntityVersionid);
		}

		/// <summary>
		/// Returns the latest output of the type for the entity from GetLastEntityOutput as a
		/// timestamp and bytes. It returns false with MinValue and null data when none exists.
		/// </summary>
		public bool LoadLastEntityOutputByEntityVersionId(EntityKey entityKey, int outputTypeId, out DateTime outputTimestamp, out byte[] data)
		{
			UdmEntityKey udmEntityKey = this.KB.ToUdmKey(entityKey);

			ModelEntityOutputData entityOutput = ModelEntityOutputManager.GetLastEntityOutput(this.KB.Location, this.Id, outputTypeId,
																							udmEntityKey);
			if (entityOutput == null)
			{
				outputTimestamp = DateTime.MinValue;
				data = null;
				return false;
			}

			outputTimestamp = entityOutput.OutputTimestamp;
			data = entityOutput.Data.GetBytes();

			return true;
		}

		internal bool LoadVersionIndependentEntityOutput(EntityKey entityKey, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp, out byte[] data)
		{
			UdmEntityKey udmEntityKey = this.KB.ToUdmKey(entityKey);
			// Version-independent outputs are read under version id 1, whatever the entity's
			// current version is.
			EntityVersionKey versionKey = new EntityVersionKey(udmEntityKey, 1); //VersionId = 1
			return LoadEntityOutput(versionKey, outputTypeId, outputTypeVersion, out outputTimestamp, out data);
		}

		internal bool LoadEntityOutput(EntityVersionKey versionKey, int outputTypeId, int outputTypeVersion, out DateTime outputTimestamp, out byte[] data)
		{
			// Defaults are set first so that a missing record yields MinValue, null and false.
			outputTimestamp = DateTime.MinValue;
			data = null;
			EntityOutput entityOutput = LoadEntityOutput(versionKey, outputTypeId, outputTypeVersion);

			if (entityOutput == null)
				return false;

			data = data = entityOutput.Data.GetBytes();
			outputTimestamp = entityOutput.OutputTimestamp;

			return true;
		}

		/// <summary>
		/// Returns null when no record matches. Otherwise the stored row is copied into an
		/// EntityOutput whose key is converted back to an EntityKey of this model.
		/// </summary>
		public EntityOutput LoadEntityOutput(EntityVersionKey versionKey, int outputTypeId, int outputTypeVersion)
		{
			ModelEntityOutputKey modelEntityOutputKey = new ModelEntityOutputKey(this.UdmModel.Key, versionKey, outputTypeId, outputTypeVersion);
			IModelEntityOutput modelEntityOutput = ModelEntityOutputLoader.Get(modelEntityOutputKey);
			if (modelEntityOutput == null)
				return null;

			return new EntityOutput
			{
				Data = modelEntityOutput.Data,
				Key = EntityKey.FromUdmKey(this, modelEntityOutput.EntityVersionKey.UdmEntityKey),
				OutputTimestamp = modelEntityOutput.OutputTimestamp, 
				OutputTypeId = modelEntityOutput.OutputTypeId, 
				OutputTypeVersion = modelEntityOutput.OutputTypeVersion,
				VersionId = modelEntityOutput.EntityVersionKey.Id
			};
		}

		/// <summary>
		/// The loader is called when this method runs, but the projection to EntityOutput is
		/// deferred and repeats on each enumeration.
		/// </summary>
		internal IEnumerable<EntityOutput> LoadEntitiesOutput(int outputTypeId)
		{
			return ModelEntityOutputLoader.GetByUdmModel_OutputTypeId(this.UdmKey, outputTypeId).
											Select(output => 
														new EntityOutput { Key = EntityKey.FromUdmKey(this, output.EntityVersionKey.UdmEntityKey), 
																		VersionId = output.EntityVersionKey.Id, 
																		OutputTypeId = output.OutputTypeId, 
																		OutputTypeVersion = output.OutputTypeVersion, 
																		OutputTimestamp = output.OutputTimestamp, 
																		Data = output.Data });
		}
		#endregion
				
		/// <summary>
		/// The source model id is stored as its decimal text converted to bytes. For example, 12 is
		/// stored as the bytes of "12" under c_CopyModelDate with output type version 0.
		/// </summary>
		public void SaveCopyModelDate(DateTime copyModelDate, int sourceModelId)
		{
			byte[] data = Jalnora.Common.Helpers.Convert.ToByteArray(sourceModelId.ToString());
			this.SaveVersionIndependentOutput(c_CopyModelDate, 0, copyModelDate, data);
		}

		public void SaveBulkCopyDate(DateTime bulkCopyDate)
		{
			this.SaveVersionIndependentDate(c_BulkCopyDate, 0, bulkCopyDate);
		}

		/// <summary>
		/// Returns false, with sourceModelId 0, when no record exists, the record has no data, or
		/// the stored text does not parse as an int. copyModelDate then holds whatever the load
		/// left in it.
		/// </summary>
		public bool ReadCopyModelDate(out DateTime copyModelDate, out int sourceModelId)
		{
			sourceModelId = 0;
			byte[] data;
			if (!this.LoadVersionIndependentOutput(c_CopyModelDate, 0, out copyModelDate,  out data))
				return false;
			
			if (data == null)
				return false;
			if (!int.TryParse(Jalnora.Common.Helpers.Convert.ToString(data), out sourceModelId))
				return false;
			
			return true;
		}
		
		public bool ReadBulkCopyDate(out DateTime bulkCopyDate)
		{
			return this.LoadVersionIndependentDate(c_BulkCopyDate, 0, out bulkCopyDate);
		}
		
		#region Entity Properties

		internal IEntityProperty LoadEntityProperty(Entity entity, string propertyName)
		{
			return this.LoadEntityProperty(entity.Key, propertyName);
		}

		/// <summary>
		/// When the property name has no id, this returns null without querying the store.
		/// </summary>
		internal IEntityProperty LoadEntityProperty(EntityKey entityKey, string propertyName)
		{
			int propertyId = this.KB.GetPropertyId(propertyName, false);
			if (propertyId != 0)
			{
				EntityPropertyKey key = new EntityPropertyKey(this.UdmKey, EntityKey.ToUdmKey(this, entityKey), propertyId);
				return EntityPropertyLoader.Get(key);
			}
			return null;
		}

		/// <summary>
		/// Upserts one property row. Other rows are left alone, and the value is stored as given,
		/// with no conversion of null to empty text as SaveEntityProperties does.
		/// </summary>
		internal void SaveEntityProperty(Entity entity, string propertyName, string propertyValue)
		{
			IEntityProperty entityProperty = this.LoadEntityProperty(entity, propertyName);
			if (entityProperty == null)
			{
				int internalPropertyId = this.KB.GetPropertyId(propertyName, true);
				EntityPropertyKey udmEntityPropertyKey = new EntityPropertyKey(this.UdmKey, EntityKey.ToUdmKey(this, entity.Key), internalPropertyId);
				entityProperty = EntityPropertyFactory.CreateEntityProperty(udmEntityPropertyKey.UdmModelKey, udmEntityPropertyKey.UdmEntityKey, udmEntityPropertyKey.PropertyId);
			}
			entityProperty.PropertyValue = propertyValue;
			entityProperty.Save();
		}
		#endregion

		#region Update History
		/// <summary>
		/// Writes one new history row per call; save and delete paths both call this as their last
		/// step so history follows the stored state.
		/// </summary>
		/// <summary>
		/// The history operation that records a save of an entity in the given mode: deleted
		/// entities a Delete, modified or unchanged ones an Update, new ones an Insert.
		/// </summary>
		internal static HistoryOperation ToHistoryOperation(Mode mode)
		{
			// Every mode not listed, such as Insert, maps to an Insert operation.
			switch (mode)
			{
				case Mode.Deleted:
					return HistoryOperation.Delete;
				case Mode.Modified:
				case Mode.Unchanged:
					return HistoryOperation.Update;
				default:
					return HistoryOperation.Insert;
			}
		}

		private void UpdateEntityHistory(Entity entity, Mode mode)
		{
			UpdateEntityHistory(entity, ToHistoryOperation(mode));
		}

		/// <summary>
		/// Creates a new history row for this model's record and the entity's row, so every call
		/// adds an entry rather than updating one.
		/// </summary>
		private void UpdateEntityHistory(Entity entity, HistoryOperation operation)
		{
			IModelEntityHistory modelEntityHistory = ModelEntityHistoryFactory.CreateModelEntityHistory(UdmModel, entity.UdmEntity);
			UpdateEntityHistory(modelEntityHistory, entity, operation);
		}

		internal void UpdateEntityHistory(IModelEntityHistory history, Entity entity, HistoryOperation operation)
		{
			// A SpecificVersion of 0 records the entity's current VersionId; otherwise the id of
			// the loaded EntityVersion is recorded.
			history.EntityVersionId = entity.SpecificVersion == 0 ? entity.VersionId : entity.EntityVersion.Id;
			history.Operation = operation;
			// Stamps the row with the current KB state guid. GetChangesStartingAt filters by this
			// value when IgnoreLocalChanges is set.
			history.HistoryOperationSource = KBStateManager.StateGuid.ToString();

			// when the operation is a Delete, and the entity was not checked out before (the user didn't know it exists)
			// we change the user so that it may always be checked out on merge
			history.HistoryUserId = (operation == HistoryOperation.Delete) && !entity.UseSettedUser ? KB.User.Id : entity.UserId;

			// A Delete row takes the current KB time; every other operation takes the entity's own
			// timestamp.
			history.Timestamp = operation != HistoryOperation.Delete ? entity.Timestamp : UdmTimestamp.Now(entity.KB);
			history.Save();
		}
		#endregion

		/// <summary>
		/// Removes one history entry identified by model, entity and entry id. If the entry is
		/// missing, nothing happens.
		/// </summary>
		public void DeleteHistoryEntry(EntityHistory item)
		{
			UdmEntityKey udmEntityKey = EntityKey.ToUdmKey(this, item.Key);
			IModelEntityHistory modelEntityHistory = ModelEntityHistoryLoader.Get(new ModelEntityHistoryKey(UdmModel.Key, udmEntityKey, item.EntryId));
			if (modelEntityHistory != null)
				modelEntityHistory.Delete();
		}
		#endregion

		#region Load Entities
		/// <summary>
		/// Wraps a version row as an Entity of this model without further loading.
		/// </summary>
		internal Entity GetEntity(IModelEntityVersion version)
		{
			Entity entity = new Entity(this, version);
			
			return entity;
		}
		#endregion

		public IEnumerable<EntityReference> GetReferencesFrom(Entity entity)
		{
			return this.GetReferencesFrom(entity.Key);
		}

		public IEnumerable<EntityReference> GetReferencesFrom(EntityKey entityKey)
		{
			return this.GetReferencesFrom(entityKey, 0);
		}

		/// <summary>
		/// A linkType of 0 means all link types; any other value is filtered in the loader query.
		/// Being an iterator, it queries nothing until enumerated.
		/// </summary>
		public virtual IEnumerable<EntityReference> GetReferencesFrom(EntityKey entityKey, int linkType)
		{
			UdmEntityKey udmKey = this.KB.ToUdmKey(entityKey);

			IEnumerable<IModelCrossReference> crossReferences;
			if (linkType == 0)
			{
				crossReferences = ModelCrossReferenceLoader.GetByUdmModel_FromEntity(this.m_Model.Key, udmKey);
			}
			else
			{
				crossReferences = ModelCrossReferenceLoader.GetByUdmModel_FromEntity_LinkType(this.m_Model.Key, udmKey, linkType);
			}

			foreach (var reference in crossReferences)
			{
				EntityKey toKey = KB.FromUdmKey(reference.ToEntityKey);
				yield return new EntityReference(this, entityKey, toKey, reference.LinkType, reference.LinkTypeInfo, (ReferenceType)reference.ReferenceType);
			}
		}

		public IEnumerable<EntityReference> GetReferencesTo(Entity entity)
		{
			return GetReferencesTo(entity.Key);
		}

		public IEnumerable<EntityReference> GetReferencesTo(EntityKey entityKey)
		{
			return this.GetReferencesTo(entityKey, 0);
		}

		/// <summary>
		/// Unlike GetReferencesFrom, this loads every incoming reference and filters by link type
		/// in memory. A linkType of 0 again means all link types.
		/// </summary>
		public virtual IEnumerable<EntityReference> GetReferencesTo(EntityKey entityKey, int linkType)
		{
			UdmEntityKey udmKey = this.KB.ToUdmKey(entityKey);
			foreach (var reference in ModelCrossReferenceLoader.GetByUdmModel_ToEntity(this.m_Model.Key, udmKey))
			{
				if (linkType == 0 || reference.LinkType == linkType)
				{
					EntityKey fromKey = KB.FromUdmKey(reference.FromEntityKey);
					yield return new EntityReference(this, fromKey, entityKey, reference.LinkType, reference.LinkTypeInfo, (ReferenceType)reference.ReferenceType);
				}
			}
		}

		/// <summary>
		/// Converts the type Guid to its local id and wraps every matching version row as an
		/// Entity. Wrapping is deferred until enumeration.
		/// </summary>
		public IEnumerable<Entity> GetEntitiesByType(System.Guid typeId)
		{
			return
				ModelEntityVersionLoader.GetByUdmModel_EntityType(m_Model.Key,
					new EntityTypeKey(KB.Location, GetInternalId(typeId))).Select(
					entityReference => GetEntity(entityReference));
		}
		
		/// <summary>
		/// When preferences are given and the record has no id yet, the id comes from
		/// preferences.HeaderId before the entity save. After base.Save the record id is forced to
		/// the entity row's id, so model record and entity share one id, and only then is the
		/// record saved.
		/// </summary>
		internal override void Save(SavePreferences preferences)
		{
			if (preferences != null && m_Model.Id == 0)
				m_Model.Id = preferences.HeaderId;

			m_Model.Name = base.Name;
			base.Save(preferences);
			m_Model.Id = UdmEntity.Id;
			m_Model.Save();
		}

		/// <summary>
		/// Returns 0 when the record has no parent key.
		/// </summary>
		public int ParentId
		{
			get
			{
				if (m_Model.ParentIdKey != null)
					return m_Model.ParentIdKey.Id;
				return 0;
			}
		}

		public override string ToString()
		{
			return this.Name;
		}

		internal int GetInternalId(System.Guid guid)
		{
			return KB.GetTypeLocalId(guid);
		}
		private IUdmModel m_Model;

		public string TargetPath
		{
			// A stored string value wins. Otherwise the default is "Data" plus the key id padded
			// to three digits, for example 7 gives "Data007" and 1234 gives "Data1234".
			get { return (this["TargetPath"] as string) ?? "Data" + string.Format("{0:D3}", Key.Id); }
			set { this["TargetPath"] = value; }
		}

		/// <summary>
		/// Parent model.  Can be both a model and a KBModel like module or distribuited model
		/// </summary>
		/// <value>The parent Model object.</value>
		public IKBModel ParentModel
		{
			get
			{
				// Resolves the parent through the KB by the parent key's id.
				if (m_Model.ParentId != null || m_Model.ParentIdKey != null)
					return this.KB.GetModel(m_Model.ParentIdKey.Id);
				return null;
			}
			set
			{
				// A null value clears the record's ParentId. Any other model becomes the parent by
				// its key id at this KB's location.
				if (value == null)
					m_Model.ParentId = null;
				else
					m_Model.ParentIdKey = new UdmModelKey(this.KB.Location, value.Key.Id);
			}
		}

		#region IKBModel Members

		/// <summary>
		/// True when any reference in this model points at the given entity.
		/// </summary>
		public bool HasReferencesTo(EntityKey folder)
		{
			return ModelCrossReferenceLoader.HasRowsUdmModel_ToEntity(UdmKey, KB.ToUdmKey(folder));
		}

		public bool HasEntities(System.Guid entityType)
		{
			return ModelEntityVersionLoader.HasRowsUdmModel_EntityType(UdmKey, new EntityTypeKey(KB.Location, KB.GetTypeLocalId(entityType)));
		}

		public IEnumerable<Entity> GetCategories()
		{
			// Each category version row is wrapped as an Entity and passed through
			// ConstructCategory, so subclasses can return their own category objects.
			return ModelEntityVersionLoader.GetByUdmModel_EntityType(UdmKey, new EntityTypeKey(KB.Location, KB.GetTypeLocalId(EntityType.BuiltInType.Category))).Select(version => new { version, category = new Entity(this, version) }).Select(h => ConstructCategory(h.category));
		}

		/// <summary>
		/// Virtual hook. The base model returns the entity unchanged.
		/// </summary>
		public virtual Entity ConstructCategory(Entity innerCategory)
		{
			return innerCategory;
		}

		public IEnumerable<Entity> GetRootCategories()
		{
			// Root categories are filtered in memory from all categories of the model.
			return GetCategories().Where(category => !category.HasParent());
		}

		public Entity GetCategory(string name)
		{
			// Returns the first category with the name after ConstructCategory, or null when none
			// matches.
			return KB.GetEntitiesByModelTypeName(this, EntityType.BuiltInType.Category, name).Select(entity => ConstructCategory(entity)).FirstOrDefault();
		}

		#endregion
		#region IKBModel Members



		public IEnumerable<EntityKey> GetKeys()
		{
			// Keys of every entity that has a version row in this model.
			return ModelEntityVersionLoader.GetByUdmModel(this.UdmKey).Select(objVersion => EntityKey.FromUdmKey(this, objVersion.UdmEntityKey));
		}

		public IEnumerable<EntityKey> GetKeys(System.Guid objType, string name)
		{
			// Matches by type and version-row name. The returned keys take their type from objType
			// rather than from the row.
			return ModelEntityVersionLoader.GetByUdmModel_EntityType_ModelEntityVersionName(this.UdmKey,
																				new EntityTypeKey(this.KB.Location, this.KB.GetTypeLocalId(objType)),
																				name).Select(objVersion => new EntityKey(objType, objVersion.Key.UdmEntityKey.Id));

		}

		public IEnumerable<EntityKey> GetKeys(string objNamespace, string name)
		{
			// Loads rows by name across all types, then keeps those whose type namespace equals
			// objNamespace, ignoring case. Rows whose type has no namespace are always excluded.
			return ModelEntityVersionLoader.GetByUdmModel_ModelEntityVersionName(UdmKey, name).
				Select(entityVersion => new { entityVersion, type = KB.Types.GetUdmType(entityVersion) })
				.Where(h => h.type.Namespace != null && string.Equals(h.type.Namespace, objNamespace, StringComparison.OrdinalIgnoreCase))
				.Select(h => EntityKey.FromUdmKey(this, h.entityVersion.UdmEntityKey));
		}

		public IEnumerable<EntityKey> GetKeys(System.Guid objType)
		{
			return ModelEntityVersionLoader.GetByUdmModel_EntityType(this.UdmKey,
																				new EntityTypeKey(this.KB.Location, this.KB.GetTypeLocalId(objType))).
																				Select(objVersion =>
																				new EntityKey(objType,
																				objVersion.Key.UdmEntityKey.Id));
		}

		// Current Version Keys
		public EntityKey GetKeyStartingAt(EntityKey fromEntity)
		{
			// Returns fromEntity's type with the id of the row the loader returns when starting
			// from fromEntity's key, or null when the loader returns no row.
			UdmModelKey udmModelKey = UdmKey;
			IModelEntityVersion objVersion = ModelEntityVersionLoader.GetByStartModelEntityVersion(new ModelEntityVersionKey(udmModelKey, KB.ToUdmKey(fromEntity)));
			if (objVersion != null)
			{
				return new EntityKey(fromEntity.Type, objVersion.Key.UdmEntityKey.Id);
			}
			return null;
		}

		public IEnumerable<EntityKey> GetKeysStartingAt(DateTime timestamp)
		{
			return GetKeysStartingAt(timestamp, 0);
		}

		public IEnumerable<EntityKey> GetKeysStartingAt(DateTime timestamp, int count)
		{
			// A count of 0 means no limit; a count of 3 stops after the third key. Each key's type
			// is the KB's global id for the row's local type id, and nothing is loaded until
			// enumeration.
			IEnumerable<IModelEntityVersion> objs = ModelEntityVersionLoader.GetByStartUdmModel_Timestamp(new UdmModelKey(this.KB.Location, this.Id), timestamp);
			int rec = 0;
			foreach (var objVersion in objs)
			{
				yield return new EntityKey(this.KB.GetTypeGlobalId(objVersion.Key.UdmEntityKey.TypeKey.Id), objVersion.Key.UdmEntityKey.Id);
				rec += 1;
				if ((count != 0) && (rec == count))
					break;
			}
		}

		public IEnumerable<EntityKey> GetKeysDescendingStartingAt(DateTime timestamp)
		{
			return GetKeysDescendingStartingAt(timestamp, 0);
		}

		public IEnumerable<EntityKey> GetKeysDescendingStartingAt(DateTime timestamp, int count)
		{
			// Same as GetKeysStartingAt, using the loader's descending query.
			IEnumerable<IModelEntityVersion> objs = ModelEntityVersionLoader.GetByDescendingStartUdmModel_Timestamp(new UdmModelKey(this.KB.Location, this.Id), timestamp);
			int rec = 0;
			foreach (var objVersion in objs)
			{
				yield return new EntityKey(this.KB.GetTypeGlobalId(objVersion.Key.UdmEntityKey.TypeKey.Id), objVersion.Key.UdmEntityKey.Id);
				rec += 1;
				if ((count != 0) && (rec == count))
					break;
			}
		}

		#region History
		/// <summary>
		/// Folds history rows into change entries, starting a new entry whenever the entity key
		/// changes, so rows of one entity must arrive together. The LastChange, Version, Username
		/// and EntryId fields are overwritten by each row, so an entry ends with its last row's
		/// values.
		/// </summary>
		private IEnumerable<EntityHistory> SummaryHistory(IEnumerable<IModelEntityHistory> history, EntityHistoryOptions options)
		{
			EntityHistory current = null;
			foreach (IModelEntityHistory item in history)
			{
				// History entries without an entity key are removed
				if (item.UdmEntityKey.Id == 0)
				{
					// Rows with entity id 0 are deleted from the store and skipped. Any failure of
					// that delete is ignored and the row is still skipped.
					try
					{
						ModelEntityHistoryManager.Delete(item);
					}
					catch (Exception)
					{
					}
					continue;
				}

				// Get new version
				if (current != null && current.Key != EntityKey.FromUdmKey(this, item.UdmEntityKey))
				{
					yield return current;
					current = null;
				}

				// Flush on verbose mode
				if ((options & EntityHistoryOptions.Verbose) != 0 && current != null && current.Operation == Mode.Insert && item.Operation == HistoryOperation.Delete)
				{
					yield return current;
					current = null;
				}

				// Changes entry
				if (current == null)
				{
					current = new EntityHistory(EntityKey.FromUdmKey(this, item.UdmEntityKey));
				}
				current.KB = this.KB;
				// Removes the millisecond part, for example 10:15:30.750 becomes 10:15:30.000.
				current.LastChange = item.Timestamp.AddMilliseconds(-item.Timestamp.Millisecond);
				current.Version = item.EntityVersionId;
				Entity user = this.KB.Users.Get(item.HistoryUserId);
				// Uses an empty name when the user id no longer resolves to a user.
				current.Username = user == null ? string.Empty : user.Name;
				current.EntryId = item.HistoryEntryId;
				// Merge rules: Delete followed by Insert becomes Update. An entry not at Insert
				// takes the row's operation. An entry at Insert stays Insert, and a later Delete
				// drops it, so outside Verbose an entity inserted and deleted within the range
				// produces no entry.
				if (current.Operation == Mode.Delete && item.Operation == HistoryOperation.Insert)
				{
					current.Operation = Mode.Update;
				}
				else if (current.Operation != Mode.Insert)
				{
					current.Operation = (Mode)item.Operation;
				}
				else if (item.Operation == HistoryOperation.Delete)
				{
					current = null;
				}
			}
			if (current != null)
				yield return current;
		}

		public IEnumerable<EntityHistory> GetPendingCommits(DateTime checkoutTime)
		{
			// Summarizes this model's history rows from checkoutTime onward, selected through
			// output type 501, with default options.
			return SummaryHistory(ModelEntityHistoryLoader.GetByKB_ModelId_OutputTypeId_CheckOutDate(this.KB.Location, this.Id, 501, checkoutTime), EntityHistoryOptions.Default);
		}

		public IEnumerable<EntityHistory> GetEntityPendingCommits(Model model, EntityKey key, DateTime checkoutTime)
		{
			// Same as GetPendingCommits, restricted to one entity of this model.
			return SummaryHistory(ModelEntityHistoryLoader.GetByKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(this.KB.Location, this.Id, 501, checkoutTime, EntityKey.ToUdmKey(this, key)), EntityHistoryOptions.Default);
		}

		public IEnumerable<EntityHistory> GetChangesStartingAt(DateTime timestamp)
		{
			return this.GetChangesStartingAt(timestamp, EntityHistoryOptions.Default);
		}

		public IEnumerable<EntityHistory> GetChangesStartingAt(DateTime timestamp, EntityHistoryOptions options)
		{
			IEnumerable<IModelEntityHistory> history;
			// With IgnoreLocalChanges, rows are loaded by the model record's KB, the current state
			// guid as operation source, and the timestamp. Otherwise they are loaded by this model
			// and the timestamp.
			if ((options & EntityHistoryOptions.IgnoreLocalChanges) != 0)
			{
				history = ModelEntityHistoryLoader.GetByKB_HistoryOperationSource_HistoryTimestamp(this.UdmModel.KB, KBStateManager.StateGuid.ToString(), timestamp);
			}
			else
			{
				history = ModelEntityHistoryLoader.GetByUdmModel_HistoryTimestamp(this.UdmModel.Key, timestamp);
			}
			return this.SummaryHistory(history, options);
		}
		#endregion

		/// <summary>
		/// Finds the entity's current version in this model, using 0 when it has no version row
		/// there. It returns the key of the first compound that lists that version as a component,
		/// or null when none does.
		/// </summary>
		public EntityKey GetCompoundKey(EntityKey item)
		{
			UdmEntityKey udmEntityKey = KB.ToUdmKey(item);

			int entityVersionId = 0;
			IModelEntityVersion modelEntityVersion = ModelEntityVersionLoader.Get(new ModelEntityVersionKey(this.UdmKey, udmEntityKey));
			if (modelEntityVersion != null)
				entityVersionId = modelEntityVersion.EntityVersionId;
  
			IEnumerable<IEntityVersionComposition> list = EntityVersionCompositionLoader.GetByComponentEntityVersion(new EntityVersionKey(udmEntityKey, entityVersionId));
			IEntityVersionComposition result = list.FirstOrDefault();
			if (result != null)
			{
				UdmEntityKey udmKey = result.CompoundEntityVersionKey.UdmEntityKey;
				return KB.FromUdmKey(udmKey);
			}
			return null;
		}

		public EntityKey GetByTableIdTablePK(int mappedTableId, string mappedTablePK)
		{
			// Returns the first entity mapped to the table id and primary key text in this model,
			// or null.
			return ModelEntityToTableLoader.GetByUdmModel_TableId_TablePK(this.UdmKey, mappedTableId, mappedTablePK).Select(toTable => KB.FromUdmKey(toTable.UdmEntityKey)).FirstOrDefault();
		}

		/// <summary>
		/// Scans the entity's table mappings for the given table id. On a miss it returns false and
		/// leaves mappedTablePK as empty text.
		/// </summary>
		public bool GetEntityToTable(EntityKey udmTable, int mappedTableId, out string mappedTablePK)
		{
			IEnumerable<IModelEntityToTable> modelEntityToTables = ModelEntityToTableLoader.GetByUdmModelUdmEntity(this.UdmKey, KB.ToUdmKey(udmTable));
			mappedTablePK = string.Empty;
			foreach (IModelEntityToTable modelEntityToTable in modelEntityToTables)
			{
				if (modelEntityToTable.TableId == mappedTableId)
				{
					mappedTablePK = modelEntityToTable.TablePK;
					return true;
				}
			}
			return false;
		}

		#endregion

		#region Model API contract
		/// <summary>
		/// Virtual hook. The base model reports history support.
		/// </summary>
		protected internal virtual bool SupportHistory()
		{
			return true;
		}
		#endregion

		#region IInternalObjectsProperties members

		public IInternalObjectProperties InternalObjectProperties
		{
			get { return this; }
		}

		/// <summary>
		/// Only non-zero key ids are looked up. The result is true exactly when a property row
		/// exists, and the stored text is converted to T with T's TypeConverter in a context that
		/// carries this model. When nothing is stored or the conversion yields null, default(T) is
		/// returned.
		/// </summary>
		bool IInternalObjectProperties.GetStoredObjectValue<T>(EntityKey key, string propName, out T storedValue)
		{
			object val = null;
			bool stored = false;
			if (key.Id != 0)
			{
				IEntityProperty entityProperty = this.LoadEntityProperty(key, propName);
				if (entityProperty != null)
				{
					stored = true;
					Type type = typeof(T);
					TypeConverter converter = TypeDescriptor.GetConverter(type);
					TypeDescriptorContext context = new TypeDescriptorContext(null, this);
					val = PropertiesObject.ConvertPropertyValueFromString<StringStorage>(type, converter, context, propName, entityProperty.PropertyValue);
				}
			}

			storedValue = (val == null) ? default(T) : (T)val;
			return stored;
		}


		#endregion
		
		/// <summary>
		/// Equal when both are the same reference, including both null, or when both have the same
		/// runtime type, id and KB location. A single null gives false.
		/// </summary>
		internal static bool AreUnderlyingModelsEqual(Model left, Model right)
		{
			if (ReferenceEquals(left, right))
				return true;

			if (left == null || right == null)
				return false;

			return (left.GetType() == right.GetType() && left.Id == right.Id 
						&& left.KB.Location == right.KB.Location);
		}

		/// <summary>
		/// Saves through the KB's ModelNone rather than through the entity's own model.
		/// </summary>
		protected static void InternalSaveEntity(Entity entity, SavePreferences preferences)
		{
			entity.KB.ModelNone.SaveEntity(entity, preferences);
		}

		internal override int GetCurrentStoredVersion()
		{
			// Reads the version from the KB's model instance for this key rather than from this
			// object.
			return KB.GetModel(Key).VersionId;
		}

		protected internal override void Reload()
		{
			// Copies the key id onto the record key before reloading, so the reload and later
			// record lookups use the same id.
			this.UdmModel.Key.Id = this.Key.Id;
			base.Reload();
		}

		/// <summary>
		/// Serializer filter used by SaveEntityProperties to choose which properties get rows.
		/// </summary>
		internal class PropertiesSerializedFilter : ISerializerFilter
		{
			public bool ShouldSerialize(System.ComponentModel.PropertyDescriptor pd, IPropertyBag bag)
			{
				if (pd.ShouldSerializeValue(bag))
					return true;

				PropertyManager.PropertySpecDescriptor psd = pd as PropertyManager.PropertySpecDescriptor;

				// A property flagged RedundantValue is written even when ShouldSerializeValue
				// reports nothing to save.
				if (psd != null && psd.HasFlag("RedundantValue"))
					return true;

				return false;
			}
		}
		
	}
}
