/*
 * Builds a virtual, in-memory copy of a KB model so that a set of export items can be imported
 * into it without touching the source model. The constructor clones the model twice. The first
 * copy becomes the virtual import target with a new Guid. The second is a temporary model whose
 * object factory is bound to the first. Each supplied item is cloned and prepared for import
 * against both copies. The prepared clones then become the target's object collection through
 * KBMemoryExportModelObjects, and Items maps each original item to its clone.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Helpers
{
	public class KBMemoryExportModel
	{
		private readonly KBModel m_MemoryModel;
		private readonly Dictionary<IExportItem, IExportItem> m_ClonedItems;

		public KBMemoryExportModel(KBModel kbModel, KMFileInfo fileInfo, KMSourceInfo sourceInfo, IEnumerable<IExportItem> objects, IEnumerable<IdentityMapItem> identityMap)
        {
            m_MemoryModel = kbModel.Clone();
            m_MemoryModel.IsVirtual = true;
            m_MemoryModel.Guid = System.Guid.NewGuid();

			// The temporary copy is taken after the virtual flag and the new Guid are set on
			// m_MemoryModel.
			KBModel tempModel = m_MemoryModel.Clone();
			IKBModelObjectsConfiguration tempModelConfig = (IKBModelObjectsConfiguration)tempModel.Objects;
			tempModelConfig.SetObjectFactoryModel(m_MemoryModel);

			ImportOptions importOptions = ImportOptions.NoBackup;
			importOptions.LanguageTranslations = ImportOptions.LanguageTranslationOptions.ReplaceAll;
			importOptions.ThemeImportBehavior = ImportOptions.ThemeOptions.Overwrite;
            IKnowledgeManagerImport import = Services.Services.GetService<IKnowledgeManagerService>().PrepareImport(fileInfo, sourceInfo, m_MemoryModel, importOptions);

            // Must be created before the line below, because GetPreparedClonedItems writes into it
            // while it is enumerated.
            m_ClonedItems = new Dictionary<IExportItem, IExportItem>();
            // ToList forces the lazy iterator to run now. Without it no clone would be prepared
            // and Items would stay empty.
            m_MemoryModel.Objects = new KBMemoryExportModelObjects(kbModel, tempModel, m_MemoryModel, import,
                                                                   GetPreparedClonedItems(tempModel, import, objects).ToList(), identityMap);
        }

		private IEnumerable<IExportItem> GetPreparedClonedItems(KBModel tempModel, IKnowledgeManagerImport memoryImport, IEnumerable<IExportItem> objects)
        {
            foreach (IExportItem item in objects)
            {
                IExportItem cloned = item.Clone();
                // Items whose Clone returns null are skipped entirely: they are not prepared, not
                // mapped and not passed on.
                if (cloned != null)
                {
                    cloned.PrepareImport(m_MemoryModel, tempModel, memoryImport);
                    m_ClonedItems[item] = cloned;
                    yield return cloned;
                }
            }
        }

        public IDictionary<IExportItem, IExportItem> Items
        {
            get
            {
                return m_ClonedItems;
            }
        }
	}
}
