/*
 * Looks up data stores through the DataStoresPart of a model. The KB-based methods resolve the
 * working model as the TargetModel of the design model's version environment and throw when there
 * is none. GetDataStoreForModel takes the model directly and checks only that it is not null.
 * GetDefaultDataStore builds on GetDataStores and throws, rather than returning null, when no
 * store is flagged as default.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.Services.LanguageElements.Commands;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.References;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parameters;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Types;
using CaldaTro.Common.Entities;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Objects.Types;
using CaldaTro.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Resources;

namespace Jalnora.GXplorer.Common.Helpers
{
    public class DataStoreHelper
    {
        public static IEnumerable<GxDataStore> GetDataStores(KnowledgeBase kb)
        {
            // The working model is the environment's target model, not the design model itself.
            KBModel workingModel = kb.DesignModel.KBVersion.GetEnvironment().TargetModel;
            if (workingModel == null)
            {
                throw new Exception(Messages.WorkingModelNotExist);
            }
            // The part is found by its type's GUID and cast. A null from the indexer makes the
            // .DataStores access throw NullReferenceException.
            return ((DataStoresPart)(workingModel.Parts[typeof(DataStoresPart).GUID])).DataStores;
        }

        public static GxDataStore GetDataStore(KnowledgeBase kb, int datastoreid)
        {
            KBModel workingModel = kb.DesignModel.KBVersion.GetEnvironment().TargetModel;
            if (workingModel == null)
            {
                throw new Exception(Messages.WorkingModelNotExist);
            }
            return ((DataStoresPart)(workingModel.Parts[typeof(DataStoresPart).GUID])).GetDataStore(datastoreid);
        }

        public static GxDataStore GetDataStoreForModel(KnowledgeBase kb, KBModel model, int datastoreid)
        {
            // The kb argument is not used; only the passed model matters.
            if (model == null)
            {
                throw new Exception(Messages.ModelNotExist);
            }
            return ((DataStoresPart)(model.Parts[typeof(DataStoresPart).GUID])).GetDataStore(datastoreid);
        }

        public static GxDataStore GetDefaultDataStore(KnowledgeBase kb)
        {
            IEnumerable<GxDataStore> datastores = DataStoreHelper.GetDataStores(kb);
            GxDataStore retDataStore = null;
            // There is no break, so if several stores are flagged default, the last one enumerated
            // is returned.
            foreach (GxDataStore dataStore in datastores)
            {
                if (dataStore.DataStoreCategory.IsDefault)
                {
                    retDataStore = dataStore;
                }
            }
            // An empty store list also ends here and throws.
            if (retDataStore == null)
            {
                throw new Exception(Messages.DefaultDataStoreNotExist);
            }
            return retDataStore;
        }
    }
}
