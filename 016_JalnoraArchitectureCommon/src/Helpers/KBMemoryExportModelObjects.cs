/*
 * Object collection for the in-memory export model: it answers key, compound-key and composition
 * queries by merging the base model's objects with the export items being imported. Items that the
 * knowledge manager service recognises as export items are grouped by type, and their keys and
 * objects are added to the GetKeys and GetByComposition results. When an item saves its header,
 * its entity receives a temporary id from the static KeyProvider. KeyProvider's maps are shared by
 * all instances and reference-counted: every constructor subscribes, Dispose releases, and the
 * maps are cleared when the count returns to zero. Composition links recorded through
 * SaveComposition are checked before the base class when resolving compound keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Helpers;

namespace Jalnora.Architecture.Common.Helpers
{
    public class KBMemoryExportModelObjects : KBExportModelObjects, IKBModelObjectsConfiguration, IKBModelObjectsCacheConfiguration
    {
		/// <summary>
		/// Process-wide state shared by every instance. Subscribe, Release and GetId all serialise
		/// on a lock over m_EntityTypeLastIds.
		/// </summary>
		private static class KeyProvider
		{
			/// <summary>
			/// Last id handed out for each entity type Guid.
			/// </summary>
			private static readonly IDictionary<Guid, int> m_EntityTypeLastIds = new Dictionary<Guid, int>();
			/// <summary>
			/// Entity Guid to assigned id, so an entity asked for twice keeps the same id.
			/// </summary>
			private static readonly IDictionary<Guid, int> m_EntityGuidAssignedId = new Dictionary<Guid, int>();
			/// <summary>
			/// Reverse map from (type, id) key back to the entity Guid, read by GetGuid.
			/// </summary>
			private static readonly IDictionary<EntityKey, Guid> m_GuidAssignedToKey = new Dictionary<EntityKey, Guid>();


			/// <summary>
			/// Number of live instances. The maps are kept while it is above zero.
			/// </summary>
			private static int m_ActiveSubscriptions = 0;

			internal static void Subscribe()
			{
				lock (m_EntityTypeLastIds)
				{
					m_ActiveSubscriptions++;
				}
			}

			internal static void Release()
			{
				lock (m_EntityTypeLastIds)
				{
					m_ActiveSubscriptions--;
					// When the last instance releases, all three maps are emptied, so ids restart
					// from int.MaxValue for the next instances.
					if (m_ActiveSubscriptions == 0)
					{
						m_EntityTypeLastIds.Clear();
						m_EntityGuidAssignedId.Clear();
						m_GuidAssignedToKey.Clear();
					}
				}
			}

			internal static int GetId(Entity entity)
			{
				int id;
				lock (m_EntityTypeLastIds)
				{
					if (m_EntityGuidAssignedId.TryGetValue(entity.Guid, out id))
						return id;

					// Ids count down per type. The first entity of type T gets 2147483647, the
					// next one 2147483646, and the first entity of another type starts again at
					// 2147483647.
					if (m_EntityTypeLastIds.TryGetValue(entity.Type, out id))
						id--;
					else
						id = int.MaxValue;
					m_EntityTypeLastIds[entity.Type] = id;
					m_EntityGuidAssignedId[entity.Guid] = id;
					m_GuidAssignedToKey[new EntityKey(entity.Type, id)] = entity.Guid;
				}
				return id;
			}

			/// <summary>
			/// Returns the default Guid when no id was ever assigned to the key.
			/// </summary>
			internal static Guid GetGuid(EntityKey key)
			{
				Guid result;
				m_GuidAssignedToKey.TryGetValue(key, out result);
				return result;
			}
		}

        /// <summary>
        /// Component key to compound key, filled by SaveComposition.
        /// </summary>
        private readonly Dictionary<EntityKey, EntityKey> m_Composition;
        /// <summary>
        /// Recognised export items grouped by their type Guid.
        /// </summary>
        private readonly MultiDictionary<Guid, IExportItem> m_ItemsByType;

        public KBMemoryExportModelObjects(KBModel baseModel, KBModel factoryModel, KBModel importModel, IKnowledgeManagerImport import, ICollection<IExportItem> importItems, IEnumerable<IdentityMapItem> identityMap)
            : this(baseModel, factoryModel, importModel, import, importItems, identityMap, null)
        { }

        public KBMemoryExportModelObjects(KBModel baseModel, KBModel factoryModel, KBModel importModel, IKnowledgeManagerImport import, ICollection<IExportItem> importItems, IEnumerable<IdentityMapItem> identityMap, IKBModelObjectsInitializer initializer)
            : this(baseModel, factoryModel, importModel, ImportOptions.ObjectIdentityType.IdentityOnly, import, importItems, identityMap, initializer)
        { }

        /// <summary>
        /// InitializeItems runs while the base-constructor arguments are evaluated, so the import
        /// configuration holds the items before the base constructor sees them.
        /// </summary>
        public KBMemoryExportModelObjects(KBModel baseModel, KBModel factoryModel, KBModel importModel,
            ImportOptions.ObjectIdentityType identityType, IKnowledgeManagerImport import, ICollection<IExportItem> importItems, IEnumerable<IdentityMapItem> identityMap, IKBModelObjectsInitializer initializer)
            : base(baseModel, factoryModel, importModel, InitializeItems(import, importItems), importItems, identityMap)
        {
            import.Options.IdentityType = identityType;
            importModel.Objects = this;
            m_ItemsByType = new MultiDictionary<Guid, IExportItem>();

            // If the service is not registered, no items are grouped by type, and GetKeys and
            // GetByComposition return only base-model results.
            IKnowledgeManagerService km = Services.Services.TryGetService<IKnowledgeManagerService>();
            // Paired with Release in Dispose. An instance that is never disposed keeps the shared
            // maps alive.
            KeyProvider.Subscribe();
            foreach (IExportItem item in importItems)
            {                
                if (km != null && km.IsExportItem(item))
                {
                    m_ItemsByType.Add(item.Type, item);
                }
            }
            m_Composition = new Dictionary<EntityKey, EntityKey>();
            // Runs last, after m_Composition exists, so the initializer can call SaveComposition.
            if (initializer != null)
            {
                initializer.Initialize(this, baseModel, factoryModel, importModel, importItems, identityMap);
            }
        }

        /// <summary>
        /// Static because it is called from the base-constructor argument list. It returns the
        /// import unchanged so that it can be passed straight through.
        /// </summary>
        private static IKnowledgeManagerImport InitializeItems(IKnowledgeManagerImport import, IEnumerable<IExportItem> importItems)
        {
            IKnowledgeManagerImportConfiguration cfg = import as IKnowledgeManagerImportConfiguration;
            if (cfg != null)
            {
                cfg.SetItems(importItems);
            }
            return import;
        }

        /// <summary>
        /// The copy shares m_Composition and m_ItemsByType with its source, so compositions saved
        /// through either instance are visible to both. It still subscribes on its own, so its own
        /// Dispose keeps the count balanced.
        /// </summary>
        protected KBMemoryExportModelObjects(KBMemoryExportModelObjects fromModel)
            : base(fromModel, fromModel.ImportModel)
        {
            KeyProvider.Subscribe();
            m_Composition = fromModel.m_Composition;
            m_ItemsByType = fromModel.m_ItemsByType;
        }

        /// <summary>
        /// Hooks this collection's SaveHeader into each configurable item before the base class
        /// decides whether it is known.
        /// </summary>
        protected override bool ConsiderAsKnownItem(IExportItem item)
        {
            IExportItemConfiguration config = item as IExportItemConfiguration;
            if (config != null)
            {
                config.SetSaveHeaderHandler(SaveHeader);
            }

            return base.ConsiderAsKnownItem(item);
        }

        /// <summary>
        /// The cast throws InvalidCastException for objects that are not entities. The id is
        /// assigned first, and obj.Key is read only afterwards for AddHeader.
        /// </summary>
        private void SaveHeader(IExportItem sender, KBObject obj)
        {
            SaveHeader((Entity)obj);
			((IExportModelObjects)this).AddHeader(obj.Key, sender, true);
        }

        private void SaveHeader(Entity entity)
        {
            SetEntityId(entity);
        }

        private void SetEntityId(Entity entity)
        {
            int assignedId = KeyProvider.GetId(entity);
            ((IEntityInternals)entity).SetId(assignedId);
        }

        /// <summary>
        /// ReturnObjectFrom is called first for its effect, and its result is discarded before the
        /// key is obtained.
        /// </summary>
        protected override EntityKey ReturnKeyFrom(IExportItem item)
        {
            ReturnObjectFrom(item);
            return item.GetOrCreateKey();
        }

        /// <summary>
        /// Releases the KeyProvider subscription taken in the constructor. It must run exactly once
        /// per instance for the count to reach zero.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);
            KeyProvider.Release();
        }

        /// <summary>
        /// A composition recorded locally takes precedence over the base lookup.
        /// </summary>
        public override EntityKey GetCompoundKey(EntityKey key)
        {
            EntityKey cKey;
            return (m_Composition.TryGetValue(key, out cKey)) ? cKey : base.GetCompoundKey(key);
        }

        public override EntityKey GetRootCompoundKey(EntityKey key, Guid ofType)
        {
            return BaseModel.KB.GetRootCompoundKey(ImportModel, key, ofType);
        }

        /// <summary>
        /// Union drops keys already present in the base model. ReturnKeyFrom may create keys for
        /// items that have none yet.
        /// </summary>
        public override IEnumerable<EntityKey> GetKeys(Guid type)
        {
			return BaseModel.Objects.GetKeys(type).Union(m_ItemsByType[type].Select(ReturnKeyFrom));
        }

        /// <summary>
        /// A component whose Id is 0 gets a temporary id first, so its key is distinct.
        /// Dictionary.Add throws ArgumentException if the component already has a recorded
        /// compound.
        /// </summary>
        public void SaveComposition(Entity compound, Entity component)
        {
            if (component.Id == 0)
            {
                SaveHeader(component);
            }
            m_Composition.Add(component.Key, compound.Key);
        }

        /// <summary>
        /// Matching in-memory items come first, followed by base results. No duplicates are
        /// removed.
        /// </summary>
        public override IEnumerable<KBObject> GetByComposition(Guid type, Guid keysType, IEnumerable<int> keys)
        {
            return (from item in m_ItemsByType.Values where item.Type == type && item.IsComposedBy(keysType, keys) select item.Object).Concat(base.GetByComposition(type, keysType, keys));
        }

        #region IKBModelObjectsConfiguration Members

        void IKBModelObjectsConfiguration.SetObjectFactoryModel(KBModel model)
        {
            ((IKBModelObjectsConfiguration)BaseModel.Objects).SetObjectFactoryModel(model);
        }

		/// <summary>
		/// Unlike the neighbouring members, this sets the base model's Guid directly instead of
		/// forwarding to its object collection.
		/// </summary>
		void IKBModelObjectsConfiguration.SetObjectFactoryGuid(Guid guid)
		{
			BaseModel.Guid = guid;
		}

        void IKBModelObjectsConfiguration.ResetObjectFactoryModel()
        {
            ((IKBModelObjectsConfiguration)BaseModel.Objects).ResetObjectFactoryModel();
        }

        #endregion

        #region IKBModelObjectsCacheConfiguration Members

        void IKBModelObjectsCacheConfiguration.ResetCaches()
        {
            ((IKBModelObjectsCacheConfiguration)BaseModel.Objects).ResetCaches();
        }

        void IKBModelObjectsCacheConfiguration.RemoveFromCaches(KBObject obj)
        {
            ((IKBModelObjectsCacheConfiguration)BaseModel.Objects).RemoveFromCaches(obj);
        }

        void IKBModelObjectsCacheConfiguration.Invalidate(KBObject obj)
        {
            ((IKBModelObjectsCacheConfiguration)BaseModel.Objects).Invalidate(obj);
        }

        #endregion

        /// <summary>
        /// The factoryModel argument is not used. The copy shares this instance's state through the
        /// protected constructor.
        /// </summary>
        IKBModelObjects IKBModelObjectsConfiguration.Clone(KBModel factoryModel)
        {
            return new KBMemoryExportModelObjects(this);
        }

		/// <summary>
		/// Only keys assigned through KeyProvider.GetId resolve to a Guid here.
		/// </summary>
		protected override Guid GetGuid(EntityKey key)
		{
			return KeyProvider.GetGuid(key);
		}
    }
}
