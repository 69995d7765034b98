/*
 * Finds and applies renames of data view indexes between the imported data view and the one in the
 * knowledge base. HasInternalRenames builds a temporary data view from the stored XML, compares
 * its indexes with the existing ones and fills the rename map. PerformRenames applies that map to
 * the stored data view, so HasInternalRenames has to run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Packages.KnowledgeManager.Helpers;
using Jalnora.Common.Diagnostics;
using Jalnora.KM.Framework.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    class DataViewExportItem : ExportItem
    {
        /// <summary>
        /// Index GUID mapped to a pair of names filled by the helper; it stays null until
        /// HasInternalRenames runs.
        /// </summary>
        private Dictionary<Guid, KeyValuePair<string, string>> m_IndexesToRename;

        public DataViewExportItem(string readerData, KMFileInfo kminfo)
            : base(readerData, CaldaTro.Common.ObjClass.DataView, kminfo)
        {
        }

        private IEnumerable<KBObject> GetNewItems()
        {
            DataView dv = new DataView(Model);
            // Only DataViewIndexesPart is read into this throwaway design-mode view, with full
            // overwrite, and its messages go to a discarded OutputMessages.
            ImportOptions importOptions = ImportOptions.FullOverwrite;
            dv.Mode = Jalnora.Common.Mode.Design;
            KnowledgeManagerService.Service.ReadObjectParts(dv, Navigator, new List<Guid>() { typeof(DataViewIndexesPart).GUID }, importOptions, ReferenceResolver.ImportResolver, new OutputMessages(), false);
            return dv.DataViewIndexes.Indexes.Cast<KBObject>();
        }

        internal override bool HasInternalRenames()
        {
            // Checked before GetNewItems touches Navigator; when true, the navigator is dropped
            // again once the comparison is done.
            bool doRelease = ShouldReleaseNavigator();
            m_IndexesToRename = new Dictionary<Guid, KeyValuePair<string, string>>();
            DataView dvInKB = (DataView)TryGetObjectFromKB(null);
            bool hasRenames = ExportItemInternalRenamesHelper.HasInternalRenames(dvInKB, GetNewItems().ToList(),
                        delegate(KBObject dv, Entity e)
                        {
                            // Entities are looked up by GUID in BaseModel, not in the import
                            // Model.
                            return BaseModel.Objects.Get(e.Guid);
                        }, m_IndexesToRename);

            if (doRelease)
                Navigator = null;

            return base.HasInternalRenames() || hasRenames;
        }

        internal override void PerformRenames()
        {
            DataView dv = (DataView)TryGetObjectFromKB(null);
            // Works on the data view already in the KB; without an earlier HasInternalRenames call
            // the map passed is null.
            ExportItemInternalRenamesHelper.PerformRenames(dv, dv.DataViewIndexes.Indexes.Cast<KBObject>().ToList(), m_IndexesToRename, InternalOutput);
        }
    }
}
