/*
 * Keeps the list of indexes that belong to a table object, stores that list as XML of index ids,
 * and checks it for name clashes and repeated structures. SerializeData writes one Index node per
 * listed index id. DeserializeData clears the list and re-adds each id that Index.Get resolves,
 * dropping ids that resolve to null. Saving has two phases: BeforeSave persists modified indexes
 * and deletes stored component indexes that are no longer listed, and AfterSave passes each listed
 * index to SaveInComposition. Calling MarkAsUnused and then RemoveUnusedIndexes drops user indexes
 * whose bUsed flag was not set again in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Location;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Location;
using Jalnora.Common.Properties;
using System.Runtime.InteropServices;
using System.Xml;
using Jalnora.Common.Helpers.Kmw;
using Drawing = System.Drawing;
using System.Globalization;

namespace CaldaTro.Common.Parts
{
    [KBObjectPartDescriptor("TableIndexes",
        "CaldaTro.Common.Resources.Images, TableIndexesPart",
        Description = "Indexes", SupportDefault = false)]
    [Guid("A5C0E770-560D-0001-0001-7FE71C260DE3")]
    public class TableIndexesPart : KBObjectPart
    {
        /// <summary>
        /// Position attached to validation errors; the table and index names are copied when it is
        /// built, so table "T" and index "I1" give ToString "T.I1".
        /// </summary>
        internal class TableIndexPosition : KBObjectPosition
        {
            private readonly string m_TableName;
            private readonly string m_IndexName;
            public TableIndexPosition(TableIndex tableIndex) :
                base(tableIndex.TableIndexesPart)
            {
                m_TableName = tableIndex.Table.Name;
                m_IndexName = tableIndex.Index.Name;
            }
            public override string ToString()
            {
                return string.Format("{0}.{1}", m_TableName, m_IndexName);
            }
        }

        /// <summary>
        /// Backing list, created in Initialize; both constructors reach Initialize through the
        /// protected one.
        /// </summary>
        private BaseCollection<TableIndex> m_Indexes;

        public TableIndexesPart(KBObject kbObject) :
            this(typeof(TableIndexesPart).GUID, kbObject)
        { }

        protected TableIndexesPart(Guid partGuid, KBObject kbObject) :
            base(partGuid, kbObject)
        {
            // Must run in the constructor so the collection exists and the change and save
            // handlers are attached before any data is loaded or edited.
            Initialize();
        }

        #region Public properties

        public Table Table
        {
            // Null when the owning object is not a Table; BeforeSave reads Table.KB, so saving
            // requires a Table owner.
            get { return KBObject as Table; }
        }

        [KmwCollection]
        public BaseCollection<TableIndex> Indexes
        {
            get { return m_Indexes; }
        }

        #endregion

        #region Private methods

        private void Initialize()
        {
            m_Indexes = new BaseCollection<TableIndex>();
            m_Indexes.DataChanged += new EventHandler(Indexes_DataChanged);

            BeforeSave += new EventHandler<EntityEventArgs>(TableIndexesPart_BeforeSave);
            AfterSave += new EventHandler<EntityEventArgs>(TableIndexesPart_AfterSave);
        }

        /// <summary>
        /// Only ids are written: indexes with ids 5 and 8 give &lt;Indexes&gt;&lt;Index
        /// Id="5"/&gt;&lt;Index Id="8"/&gt;&lt;/Indexes&gt;, while names and structure stay in the
        /// Index entities.
        /// </summary>
        protected override byte[] SerializeData()
        {
            byte[] data;
            using (System.IO.StringWriter sw = new System.IO.StringWriter())
            {
                XmlWriterHelper writer;
                using (System.Xml.XmlTextWriter tw = new System.Xml.XmlTextWriter(sw))
                {
                    writer = new Jalnora.Common.Helpers.Xml.XmlWriterHelper(tw);
                    writer.BeginNode("Indexes");
                    foreach (TableIndex idx in m_Indexes)
                    {
                        WriteTableIndex(writer, idx.Index);
                    }
                    writer.EndNode();
                }
                // The text is read after the XmlTextWriter is disposed, so every node has been
                // flushed into the StringWriter.
                data = System.Text.Encoding.UTF8.GetBytes(sw.ToString());
            }
            return data;
        }

        private void WriteTableIndex(Jalnora.Common.Helpers.Xml.XmlWriterHelper writer, Index index)
        {
            writer.BeginNode("Index");
            writer.WriteAttribute("Id", index.Id);
            writer.EndNode();
        }

        private void TableIndexesPart_BeforeSave(object sender, EntityEventArgs e)
        {
            // Only indexes whose Mode shows a change are saved, and each is reset to Unchanged so
            // a repeated save skips it.
            foreach (TableIndex tableIndex in Indexes)
            {
                Index index = tableIndex.Index;
                if (index.Mode != Jalnora.Common.Mode.Unchanged)
                {
                    index.Save();
                    index.Mode = Jalnora.Common.Mode.Unchanged;
                }
            }

            //Puede haber indices que se borraron, pero no se desasociaron, y este último no se va a guardar, 
            //entonces se tienen que eliminar aca.
            foreach (Entity dependantEntity in Table.KB.GetComponentEntities(this))
            {
                // A stored Index component is deleted only when GetIndex no longer finds its id in
                // the list; if Index.Get returns null, nothing is done for that id.
                if (dependantEntity.Type == ObjClass.Index
                    && GetIndex(dependantEntity.Id) == null)
                {
                    Index indexToDelete = Index.Get(Model, dependantEntity.Id);
                    if (indexToDelete != null)
                        indexToDelete.Delete();
                }
            }
        }

        private void TableIndexesPart_AfterSave(object sender, EntityEventArgs e)
        {
            // Runs after the part itself has been saved, passing each listed index to
            // SaveInComposition.
            foreach (TableIndex tableIndex in Indexes)
            {
                Index index = tableIndex.Index;
                SaveInComposition(index);
            }
        }

        protected override void DeserializeData(byte[] data)
        {
            // When the conversion yields null, the current list is left as it is rather than
            // cleared.
            System.Xml.XmlDocument document = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);
            if (document != null)
            {
                // Clearing first makes a reload replace the list instead of appending to it.
                m_Indexes.Clear();
                System.Xml.XmlNodeList nodes = document.SelectNodes("/Indexes/Index");
                foreach (System.Xml.XmlNode node in nodes)
                {
                    AddIndex(node);
                }
            }
        }

        private void AddIndex(System.Xml.XmlNode indexRawNode)
        {
            XmlDocumentHelper reader = new XmlDocumentHelper(indexRawNode);
            int indexId;
            reader.ReadAttribute("Id", out indexId);
            // An id whose Index cannot be found in the Model is not re-added, so the next
            // SerializeData no longer writes it.
            Index index = Index.Get(Model, indexId);
            if (index != null)
            {
                m_Indexes.Add(new TableIndex(this, index, true));
            }
        }

        public override bool ValidateData(OutputMessages output)
        {
            bool valid = true;

            foreach (TableIndex tableIndex in Indexes)
            {
                // The &= keeps the loop going, so every index is validated and reports its
                // messages even after an earlier one fails.
                valid &= tableIndex.Validate(output);
            }

            //Validación de duplicados
            string indexSignificantName;
            {
                // Keys compare case-insensitively with the invariant culture, so significant names
                // "IDX_A" and "idx_a" collide.
                Dictionary<string, TableIndex> indexCatalog = new Dictionary<string, TableIndex>(StringComparer.InvariantCultureIgnoreCase);
                foreach (TableIndex tableIndex in Indexes)
                {
                    indexSignificantName = tableIndex.Index.GetSignificantName();
                    if (indexCatalog.ContainsKey(indexSignificantName))
                    {
                        // Equal full names, ignoring case, are reported as a duplicate; otherwise
                        // the names differ but share a significant name, reported as a conflict
                        // that includes SignificantNameLength.
                        if (string.Compare(indexCatalog[indexSignificantName].Index.Name, tableIndex.Index.Name, true, CultureInfo.InvariantCulture) == 0)
                        {
                            output.Add(new OutputError(
                                Messages.FormatDuplicateIndexName(indexSignificantName),
                                    new IPosition[] { new TableIndexPosition(tableIndex) }));
                        }
                        else
                        {
                            output.Add(new OutputError(
                                Jalnora.Udm.Framework.Resources.Messages.FormatNameConflictSameType(tableIndex.Index.GetFullName(),
                                 indexCatalog[indexSignificantName].Index.Name, tableIndex.Index.SignificantNameLength),
                                new IPosition[] { new TableIndexPosition(tableIndex) }));
                        }
                        valid = false;
                    }
                    else
                    {
                        // Only the first index with a given significant name is catalogued, so
                        // each later clash is reported against that first one.
                        indexCatalog.Add(indexSignificantName, tableIndex);
                    }
                }
            }
            //validacion de indices que sean diferentes entre ellos
            //Para los indices automaticos no se chequea que estructura sea diferente pues el nombre es diferente
            //1º iteracion se obvia el ultimo pues en la segunda se compara con el previo
            //2º dos ciclos anidados siendo el segundo a partir del primero + 1
            //3º si esta indice sea automatico obviarlo pues sino habrian errores en iteraciones siguientes 
            //4º comparar con los que estan a partir del primero + 1
            //5º si esta indice sea automatico obviarlo pues sino habria error espurio
            //6º verificar que sea el mismo estructura
            for (int i = 0; i < Indexes.Count - 1; i++)
            {
                // Each pair i<j is compared once and automatic indexes are skipped on both sides;
                // with user indexes A, B and C having the same members, warnings are raised for
                // (A,B), (A,C) and (B,C), each pointing at the later index.
                Index indexI = Indexes[i].Index;
                if (indexI.Source != IndexSource.Automatic)
                {
                    for (int j = i + 1; j < Indexes.Count; j++)
                    {
                        Index indexJ = Indexes[j].Index;
                        if (indexJ.Source != IndexSource.Automatic && ListUtils.SameList(indexI.IndexStructure.Members, indexJ.IndexStructure.Members))
                        {
                            output.Add(new OutputError(Messages.FormatIndexHasSameStructure(indexI.Name, indexJ.Name), MessageLevel.Warning, new IPosition[] { new TableIndexPosition(Indexes[j]) }));
                        }
                    }
                }
            }

            // Structure warnings do not affect the result; only Validate failures and name clashes
            // make it false.
            return valid;
        }

        #endregion

        #region Public methods

        public void AddIndex(Index index)
        {
            this.Indexes.Add(new TableIndex(this, index, true));
        }

        public Index GetSystemIndexByInfo(Index i)
        {
            bool bCheckStructure = i.Source == IndexSource.User;
            foreach (TableIndex tableIndex in this.Indexes)
            {
                Index indexCurrent = tableIndex.Index;
                if (!bCheckStructure)
                {
                    // For an index whose Source is not User, this returns the first listed index
                    // with the same Source, IndexType and member list.
                    if (indexCurrent.Source == i.Source && indexCurrent.IndexType == i.IndexType
                        && ListUtils.SameList(indexCurrent.IndexStructure.Members, i.IndexStructure.Members))
                    {
                        return indexCurrent;
                    }
                }
            }
            return null;
        }

        public void RemoveUnusedIndexes()
        {
            // Only User indexes are removed; indexes of other sources stay even when their bUsed
            // flag is false.
            Indexes.RemoveAll(delegate(TableIndex idx) { return (idx.Index.Source == IndexSource.User && !idx.bUsed); });
        }

        internal void MarkAsUnused()
        {
            // Paired with RemoveUnusedIndexes: a User index whose flag is not set to true again in
            // between is removed by that call.
            Indexes.ForEach(delegate(TableIndex idx) { idx.bUsed = false; });
        }

        public Index GetIndex(int indexId)
        {
            TableIndex tableIndex = GetTableIndex(indexId);
            if (tableIndex != null)
                return tableIndex.Index;

            return null;
        }

        public TableIndex GetTableIndex(int indexId)
        {
            // Linear search returning the first match, or null when no listed index has that id;
            // BeforeSave relies on that null to find stored components that are no longer listed.
            return Indexes.FirstOrDefault(tableIndex => tableIndex.Index.Id == indexId);
        }

        #endregion

        #region Events

        private void Indexes_DataChanged(object sender, EventArgs args)
        {
            // Any change to the list marks the part as modified, as a resource change.
            SetModeModified(Entity.Modification.Resource, null);
        }

        #endregion
    }
}
