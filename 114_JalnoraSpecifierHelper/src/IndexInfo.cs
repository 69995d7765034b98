/*
 * Reports table index data, using signed attribute ids: a positive id is an ascending member and a
 * negative id a descending one. i_index produces this signed list. index_needed takes a list in
 * the same form and searches a table's indexes for one whose leading members match it. Table ids
 * from the caller are turned into UDM table ids with GetUdmTableId before the table is fetched.
 * i_index_exists delegates to the table's GetNextIndexId.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Summary description for IndexInfo.
	/// </summary>
	public class IndexInfo
	{
        /// <summary>
        /// i_index and index_needed both report the index name in this uppercased form.
        /// </summary>
        private static string GetNormalizedName(CaldaTro.Common.Objects.Index index)
        {
            return index.GetSignificantName().ToUpper();
        }

		public static int i_index(int modelId, int tableId, int indexId, out string name, out string fullname, out int type, out IEnumerable<int> attributes)
		{
			Jalnora.Architecture.Common.Objects.KBModel model = Requests.Interop.GetModel(modelId);

			CaldaTro.Common.Objects.Index index = CaldaTro.Common.Objects.Index.Get(model, indexId);
			if(index == null)
			{
				name = string.Empty;
				fullname = string.Empty;
				type = 0;
				attributes = null;
				return 0;
			}
            
			// para sql
            name = GetNormalizedName(index);
			fullname = index.Name;
			// Combines the two enums into one code: an IndexType of 1 with a Source of 2 gives 1 +
			// 2*(2-1) = 3.
			type = (int)index.IndexType + 2 * ((int)index.Source - 1);

			List<int> indexesAtts = new List<int>();
			foreach(CaldaTro.Common.Parts.IndexMember im in index.IndexStructure.Members)
			{
                // Descending members are reported as negated ids; attribute 12 descending becomes
                // -12.
                if (im.Order == CaldaTro.Common.Parts.IndexOrder.Ascending)
                    indexesAtts.Add(im.AttributeKey.Id);
                else
                    indexesAtts.Add(-im.AttributeKey.Id);
			}
			attributes = indexesAtts;

			return 1;
		}

		/// <summary>
		/// Among indexes whose leading members equal attris in order and sign, this keeps the one
		/// with the most members and returns true; it returns false with a null name when no index
		/// qualifies.
		/// </summary>
		public static bool index_needed(short modelId, short tableId, int[] attris, out int indexId, out string index_name)
		{		
			Jalnora.Architecture.Common.Objects.KBModel model = Requests.Interop.GetModel(modelId);			 
		 
			// la tabla como me viene de prolog esta referida al id de tabla
			int udmTableId = CaldaTro.Common.Services.CalroRaServices.Tables.GetUdmTableId(model, tableId);
			CaldaTro.Common.Objects.Table table = CaldaTro.Common.Objects.Table.Get(model, udmTableId);

			BaseCollection<TableIndex> indexes = table.TableIndexes.Indexes;

			index_name = null;
			indexId = 0;
			bool res = false;
			int attrisCount = attris.Length;

			// comparo cantidad de atributos
			int maxAttribsFound = 0;
			foreach (CaldaTro.Common.Parts.TableIndex index in indexes)
			{
                CaldaTro.Common.Objects.Index i = index.Index;
				int position = 0;
				int found = 0;
				int currentAttribsFound = 0;

				foreach (CaldaTro.Common.Parts.IndexMember im in i.IndexStructure.Members)
				{
                    // A logical index is rejected when any member's attribute is not in the table
                    // structure, or is inferred or a formula without being redundant.
                    if (i.Source == IndexSource.Logical)
					{
						// no incluyo indices logicos con atributos no table
						TableAttribute attribute = table.TableStructure.GetAttribute(im.Attribute);
						if (attribute == null || (attribute.IsInferred || attribute.IsFormula) && !attribute.IsRedundant)
						{
							found = 0;
							break;
						}
					}

					// Once every entry of attris is matched, the remaining members only add to
					// position; for attris [3,-5] and members 3 asc, 5 desc, 7 asc, found is 2 and
					// position is 3.
					if (currentAttribsFound < attrisCount)
					{
						int attribId = attris[currentAttribsFound];
                        if ((im.Order == IndexOrder.Ascending && attribId != im.AttributeKey.Id) || (im.Order == IndexOrder.Descending && attribId != -(im.AttributeKey.Id)))
							break;

						found++;
						currentAttribsFound++;
					}

					position++;
				}

				// The strict > keeps the earlier index when two matches have the same member
				// count.
				if (found == attris.Length && position > maxAttribsFound)
				{
					indexId = i.Id;
					index_name = GetNormalizedName(i);
					maxAttribsFound = position;
					res = true;
				}
			}
			
			
			return res;
		}

		/// <summary>
		/// A tableId of 0 returns 0 before the model is touched; otherwise the result is the
		/// table's GetNextIndexId, or 0 when the table is missing.
		/// </summary>
		public static int i_index_exists(int modelId, int tableId, int indexId)
		{

			// para optimizar me verifico que vengan ids validos.
			// tableId vale cero cuando no se corrio el process_do sobre la tabla en cuestion
			if (tableId == 0)
				return 0;

			Jalnora.Architecture.Common.Objects.KBModel model = Requests.Interop.GetModel(modelId);
		 
			// la tabla como me viene de prolog esta referida al id de tabla
			int udmTableId = CaldaTro.Common.Services.CalroRaServices.Tables.GetUdmTableId(model, tableId);
			CaldaTro.Common.Objects.Table table = CaldaTro.Common.Objects.Table.Get(model, udmTableId);

			if (table != null)
				return table.GetNextIndexId(indexId);

			return 0;

		}

	}

}
