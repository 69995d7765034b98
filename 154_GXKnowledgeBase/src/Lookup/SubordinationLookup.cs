using System;
using System.Collections;

namespace GXKnowledgeBase.Lookup
{
	internal sealed class SubordinationLookup : BaseLookup
	{
		/// <summary>
		/// One TblSubor row. SubtablePos tells apart several subordinations between the same pair
		/// of tables and selects their TblSubBy rows.
		/// </summary>
		private struct TableSubordinationRecord
		{
			public int ModelId;
			public int TableId;
			public int SubtablePos;
			public int SubtableId;
			public void Load (KnowledgeBaseQuery row)
			{
				ModelId =  (int) row["MdlId"];
				TableId =  (int) row["TblId"];
				SubtablePos  =  (int) row["TblSubPos"] ;
				SubtableId = (int) row["TblSubId"];
			}
		}

		public SubordinationLookup(KnowledgeBase kb) : base(kb)
		{
		}

		public GXTableSubordinations GetSuperordinatedTables(GXTable table)
		{
			ArrayList listTables = new ArrayList();
		
			// To get the superordinated tables, we need to search the two tables, to avoid retrieving all the model
			// Firstly table is included in the primary list					
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TblSubor", string.Format("MdlId = {0} AND TblSubId = {1}", table.Model, table.Id)))
			{				
				while (query.Read())
				{
					int tableId = (int) query["TblId"];
					// Duplicates are dropped so each superordinated table is queried only once.
					if (!listTables.Contains(tableId))
					{
						listTables.Add(tableId);
					}
				}					
			}
		
			// Now we search the secondary list, to use the foreign keys of the secondary tables
			ArrayList sublist = new ArrayList ();
			foreach (int tableId in listTables)
			{
				using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TblSubor", string.Format("MdlId = {0} AND TblId = {1}", table.Model, tableId)))
				{
					while(query.Read())
					{
						// Only rows pointing back at this table are kept. Several positions for
						// the same pair each yield their own subordination.
						if ((int) query["TblSubId"] == table.Id)
						{
							TableSubordinationRecord subRecord = new TableSubordinationRecord();
							subRecord.Load(query);
							sublist.Add( subRecord);
						}						
					}
				}
			}
	               
			GXTableSubordinations result = new GXTableSubordinations();
			foreach (TableSubordinationRecord recordTrn in sublist)
			{
				result.Add(GetSubordinationDetails(recordTrn));
			}
			return result;
		}

		public GXTableSubordinations GetSubordinatedTables(GXTable table)
		{
			//SDK: Reaquisición de las llaves subordinadas
			ArrayList sublist = new ArrayList();
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TblSubor", string.Format("MdlId = {0} AND TblId = {1}", table.Model, table.Id)))
			{
				while (query.Read())
				{
					TableSubordinationRecord subRecord = new TableSubordinationRecord();
					subRecord.Load(query);
					sublist.Add(subRecord);
				}
			}
			//Evaluación de las llaves secundarias.
			GXTableSubordinations result = new GXTableSubordinations();
			foreach (TableSubordinationRecord recordTrn in sublist)
			{
				result.Add(GetSubordinationDetails(recordTrn));
			}
			return result;
		}

		private GXTableSubordination GetSubordinationDetails(TableSubordinationRecord sub)
		{
			GXTable superordinated = m_KB.GetTable(sub.ModelId, sub.TableId);
			GXTable subordinated = m_KB.GetTable(sub.ModelId, sub.SubtableId);	      
			GXTableSubordination subordination = new GXTableSubordination(superordinated, subordinated);
         
			ArrayList superordinatedAtts = new ArrayList();
			ArrayList subordinatedAtts = new ArrayList();
			// For the given "TblSubPos", read the pairs of superordinated (AttId1) and subordinated (AttId2) attributes
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TblSubBy", string.Format("MdlId = {0} AND TblId = {1} AND TblSubPos = {2}", sub.ModelId, sub.TableId, sub.SubtablePos)))
			{
				while(query.Read())
				{
					// Both lists are filled in the same loop, so index i pairs the superordinated
					// and subordinated attribute of one row.
					superordinatedAtts.Add((int) query["AttId1"]);
					subordinatedAtts.Add((int) query["AttId2"]);
				}			
			}	

			// Now we only have to add the pair of attributes to the table
			for(int i=0; (i<superordinatedAtts.Count); i++)
			{
				// We add an attribute to a subordination table
				subordination.SubordinationAttributes.Add(new GXSubordinationAttribute(sub.ModelId, (int) superordinatedAtts[i], (int) subordinatedAtts[i]));
			}
			return subordination;
		}
	}
}
