/*
 * Answers table relationship queries by delegating to TableFunctions. The single-table
 * GetRelations merges subordinated and superordinated relations. The model overloads lazily yield
 * relations between pairs of tables from a given set. Each relation is marked Identifying or
 * NonIdentifying depending on which table lists the other as superordinated.
 */
using System.Collections;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using Jalnora.Common.Collections;
using CaldaTro.Common;
using System.Runtime.InteropServices;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Objects;
using GenexusWrappers;
using System;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Services
{
    [Guid("A4996CA1-D31B-424b-B783-52825BA2124A")]
    internal class TableRelationsService : AbstractService, ITableRelationsService
    {
        /// <summary>
        /// Subordinated relations come first, then superordinated ones, with no deduplication.
        /// </summary>
        public ICollection<TableRelation> GetRelations(Table table)
        {
            BaseCollection<TableRelation> rels = new BaseCollection<TableRelation>();
            rels.AddRange(this.GetSubordinated(table));
            rels.AddRange(this.GetSuperordinated(table));
            return rels;
        }

        public ICollection<TableRelation> GetSubordinated(Table table)
        {
            return new BaseCollection<TableRelation>(TableFunctions.GetSubordinatedTables(table));
        }

        public ICollection<TableRelation> GetSuperordinated(Table table)
        {
            return new BaseCollection<TableRelation>(TableFunctions.GetSuperordinatedTables(table));
        }

        public IEnumerable<TableRelation> GetRelations(KBModel model, IEnumerable<Table> tables)
        {
            return GetRelations(model, tables, 0);
        }

        /// <summary>
        /// A lazy iterator that enumerates tables again for every pivot, so the sequence must
        /// support repeated enumeration. onlyThis 0 makes every table a pivot; a non-zero id limits
        /// the work to the matching table. The model argument is not read.
        /// </summary>
        public IEnumerable<TableRelation> GetRelations(KBModel model, IEnumerable<Table> tables, int onlyThis)
        {
            Hashtable processedIds = new Hashtable();

            foreach (Table pivot in tables)
            {
                if ((onlyThis == 0 || pivot.Id == onlyThis) && !processedIds.ContainsKey(pivot.Id))
                {
                    // A table that has been a pivot is skipped as a candidate later, so each
                    // unordered pair is examined once. Example: for A and B where B lists A as
                    // superordinated, pivot A with candidate B yields Identifying(A, B), and pivot
                    // B then skips A.
                    processedIds.Add(pivot.Id, pivot.Id);
                    foreach (Table candidate in tables)
                    {
                        if (pivot != candidate && !processedIds.ContainsKey(candidate.Id))
                        {
                            // If the candidate lists the pivot as superordinated, the relation is
                            // Identifying. The break yields at most one relation per direction.
                            IBaseCollection<TableRelation> superList = TableFunctions.GetSuperordinatedTables(candidate);
                            foreach (TableRelation super in superList)
                            {
                                if (super.RelatedTable.Id == pivot.Id)
                                {
                                    TableRelation relation = new TableRelation(pivot, candidate.Key, RelationType.Identifying);
                                    yield return relation;
                                    break;
                                }
                            }

                            // In the reverse direction, the pivot lists the candidate as
                            // superordinated and the relation is NonIdentifying, so one pair can
                            // yield both kinds.
                            superList = TableFunctions.GetSuperordinatedTables(pivot);

                            foreach (TableRelation super in superList)
                            {
                                if (super.RelatedTable.Id == candidate.Id)
                                {
                                    TableRelation relation = new TableRelation(pivot, candidate.Key, RelationType.NonIdentifying);
                                    yield return relation;
                                    break;
                                }
                            }
                        }
                    }
                    // Once the requested table has been handled, the loop stops; processedIds
                    // keeps any later table with the same id from matching again.
                    if (onlyThis != 0)
                        break;
                }
            }
        }
    }
}
