/*
 * Builds a layered model for a knowledge-manager import. The base model is cloned into a temporary
 * copy, and that copy is cloned again into an import model. The import model's object collection
 * is then replaced by a KMModelObjects built over all three models, the import settings, the
 * export items and the identity map. Before that, some identity-map entries are turned into extra
 * export items and removed from the map: every table-composition entry, and module entries when
 * the options allow creating both parent and module objects. Every export item is then prepared
 * against the import and temporary models. Dispose unlinks the factory and restores the import
 * model's original objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using Jalnora.Packages.KnowledgeManager.Services.ExportItems;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.KnowledgeManager.Services
{
    internal class KMModel : IDisposable
    {
        #region Constructor / Destructor / Variables

        private KBModel m_BaseModel;
        private KBModel m_TempCloneModel;
        private KBModel m_ImportModel;
        private KMModelObjects m_Objects;

        private IKBModelObjects m_InitialImportModelObjects;

        public KMModel(KBModel model, IEnumerable<IExportItem> exportItems, IEnumerable<IdentityMapItem> idMap, IKnowledgeManagerImport import)
        {
            m_BaseModel = model;
            // The temporary clone's object factory is pointed at the import model just below, so
            // objects it creates belong to that model until Dispose resets the link.
            m_TempCloneModel = m_BaseModel.Clone();
            m_ImportModel = m_TempCloneModel.Clone();
            // Kept so Dispose can restore the objects collection that is replaced at the end of
            // this constructor.
            m_InitialImportModelObjects = m_ImportModel.Objects;
            ((IKBModelObjectsConfiguration)m_TempCloneModel.Objects).SetObjectFactoryModel(m_ImportModel);

            if (idMap != null)
            {
                // Extra export items are added only when exportItems is a collection. Otherwise
                // this whole block is skipped and idMap is left untouched.
                ICollection<IExportItem> exportItemsCollection = exportItems as ICollection<IExportItem>;
                if (exportItemsCollection != null)
                {
                    // Converted entries are removed from idMap only when it is itself a
                    // collection. Otherwise they stay in the map even though export items were
                    // created for them.
                    ICollection<IdentityMapItem> idsToRemoveCollection = idMap as ICollection<IdentityMapItem>;
                    // Removals are gathered in a separate list and applied after both loops,
                    // because removing entries while enumerating idMap would break that
                    // enumeration.
                    ICollection<IdentityMapItem> idsToRemove = new List<IdentityMapItem>();

                    foreach (Export.TableCompositionIdentityMap item in idMap.OfType<Export.TableCompositionIdentityMap>())
                    {
                        PromptReferenceExportItem promptItem = new PromptReferenceExportItem(item);
                        exportItemsCollection.Add(promptItem);
                        idsToRemove.Add(item);
                    }

                    if (import.Options.AllowCreateParentObjects && import.Options.AllowCreateModuleObject)
                    {
                        foreach (IdentityMapItem item in idMap.Where(item => item.Type == KBObjectClasses.Module))
                        {
                            exportItemsCollection.Add(new ModuleReferenceExportItem(item));
                            idsToRemove.Add(item);
                        }
                    }

                    if (idsToRemoveCollection != null)
                    {
                        foreach (IdentityMapItem id in idsToRemove)
                        {
                            idsToRemoveCollection.Remove(id);
                        }
                    }
                }
            }

            // Runs after the additions above, so the new prompt and module reference items are
            // prepared too.
            foreach (IExportItem item in exportItems)
            {
                item.PrepareImport(m_ImportModel, m_TempCloneModel, import);
            }

            m_Objects = new KMModelObjects(m_BaseModel, m_TempCloneModel, m_ImportModel, import, exportItems, idMap);
            // From here until Dispose, the import model serves its objects from KMModelObjects.
            m_ImportModel.Objects = m_Objects;
        }

        public void RecheckModelObjects()
        {
            m_Objects.CheckForKnownItems();
        }

#pragma warning disable 618
        internal ICollection<KBObject> UnusuedHeaders
        {
            get
            {
                // Each unused header key is looked up in the base model, and keys with no object
                // there are dropped from the result.
                return (from e in
                            (from key in m_Objects.UnusedHeaders
                             select new { key, fakeObject = m_BaseModel.Objects.Get(key) }).Where(e => e.fakeObject != null)
                        select e.fakeObject).ToList();
            }
        }
#pragma warning restore 618

        public void Dispose()
        {
            // The first call nulls m_ImportModel, so any later call does nothing.
            if (m_ImportModel != null)
            {
                ((IKBModelObjectsConfiguration)m_TempCloneModel.Objects).ResetObjectFactoryModel();
                m_Objects.Dispose();
                m_Objects = null;
                m_ImportModel.Objects = m_InitialImportModelObjects;
                m_InitialImportModelObjects = null;
                m_ImportModel = null;
                m_TempCloneModel = null;
                m_BaseModel = null;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false only for delete items and entity items; every other item counts as an
        /// object item.
        /// </summary>
        internal static bool IsObjectExportItem(IExportItem item)
        {
            if (item is DeleteObjectItem || item is EntityItem)
            {
                return false;
            }

            return true;
        }

        #endregion
    }

    internal class KMModelObjects : KBExportModelObjects
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="KMModelObjects"/> class.
        /// </summary>
        /// <param name="baseModel">The base model.</param>
        /// <param name="baseFactoryModel">The base factory model.</param>
        /// <param name="importModel">The importmodel.</param>
        /// <param name="items">The items.</param>
        /// <param name="identityMap">The identity map.</param>
        public KMModelObjects(KBModel baseModel,
            KBModel baseFactoryModel,
            KBModel importModel,
            IKnowledgeManagerImport import,
            IEnumerable<IExportItem> items,
            IEnumerable<IdentityMapItem> identityMap)
            : base(baseModel, baseFactoryModel, importModel, import, items, identityMap)
        {
        }

        #endregion

        #region Overriden Methods

        protected override bool ConsiderAsKnownItem(IExportItem item)
        {
            // Tables are never treated as known items, even when the base rule would accept them.
            return base.ConsiderAsKnownItem(item) && item.Type != ObjClass.Table;
        }

        protected override bool IsObjectExportItem(IExportItem item)
        {
            // An item counts as an object item only if both this class's filter and the base rule
            // accept it.
            return KMModel.IsObjectExportItem(item) && base.IsObjectExportItem(item);
        }

        /// <summary>
        /// Key lookup order is the item's own key, then a lookup in the KB, then the key of the
        /// item's incomplete object, and finally null. Items reaching the later steps must be
        /// ExportItem instances, since the cast would throw otherwise.
        /// </summary>
        protected override EntityKey ReturnKeyFrom(IExportItem item)
        {
            if (item.Key != null)
            {
                return item.Key;
            }
            EntityKey key = ExportItem.TryGetKeyFromKB((ExportItem)item, null);
            if (key != null)
            {
                return key;
            }
            KBObject incompleteObject = ((ExportItem)item).GetIncompleteObject();
            if (incompleteObject != null)
            {
                return incompleteObject.Key;
            }
            return null;
        }

        protected override bool MustImport(IExportItem exportItem)
        {
            ExportItem exportItemBase = exportItem as ExportItem;
            // Items that are not ExportItem are always imported. For ExportItem the decision is
            // delegated, and its messages go to a fresh OutputMessages that is not kept.
            return exportItemBase == null || exportItemBase.MustImport(new OutputMessages());
        }

        #endregion
    }
}
