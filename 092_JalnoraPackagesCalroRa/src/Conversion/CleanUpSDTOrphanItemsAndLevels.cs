/*
 * In every design model, deletes the SDT level and item entities that have no root compound key
 * under an SDT structure part. Saving in read-only state is enabled while each model is processed,
 * then restored to its earlier value.
 */
using Jalnora.Architecture.Common.Colors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Packages.CalroRa.Resources;
using System.Linq;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class CleanUpSDTOrphanItemsAndLevels : IConversion
    {
        #region Constants

        public const string ID = "CLEAN_UP_SDT_ORPHAN_ITEMS_AND_LEVELS";

        #endregion
        
        #region IConversion implementation

        public string Id
        {
            get { return ID; }
        }

        public string Message
        {
            get { return Messages.CleanUpSDTOrphanItemsAndLevels; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            foreach (KBModel model in kb.Models.Where(mdl => mdl == mdl.GetDesignModel()))
            {
                DeleteOrphanItemsAndLevelsInModel(model);
            }

            // Always returns true. An exception from a model is not turned into false; it
            // propagates to the caller.
            return true;
        }

        #endregion        

        #region Private methods

        private static void DeleteOrphanItemsAndLevelsInModel(KBModel model)
        {
            // Restoring the earlier value, rather than forcing false, keeps a model that was
            // already writable in that state.
            bool prevState = model.AllowSaveInReadOnly;

            try
            {
                model.AllowSaveInReadOnly = true;

                // Level entities are visited first, then item entities, each looked up by its type
                // GUID.
                var sdtLevelsAndItemsEntities = model.GetEntitiesByType(typeof(SDTLevelEntity).GUID)
                    .Concat(model.GetEntitiesByType(typeof(SDTItemEntity).GUID));

                foreach (var entity in sdtLevelsAndItemsEntities)
                {
                    var rootCompoundKey = model.Objects.GetRootCompoundKey(entity.Key, PartType.SDTStructure);

                    // A null or empty root key means no SDT structure holds the entity, so the
                    // entity is deleted.
                    if (Jalnora.Udm.Framework.EntityKey.IsNullOrEmpty(rootCompoundKey))
                    {
                        entity.Delete();
                    }
                }
            }
            finally
            {
                model.AllowSaveInReadOnly = prevState;
            }
        }

        #endregion        

        #region IConversion unused properties

        public bool IsNeededFrom90
        {
            get
            {
                return false;
            }
        }

        #endregion
    }
}
