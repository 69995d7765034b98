/*
 * Reads tables and their related records from the knowledge base by model and table id. Single
 * tables come through the base lookup, which calls back GetRetrieveByIdString or
 * GetRetrieveByNameString to build the query and RetrieveData to turn a row into a GXTable. The
 * other methods each run one select filtered by model and table id and walk the rows with Read.
 * They resolve each referenced id through the knowledge base or GetById, so the lists hold built
 * objects rather than raw ids. Every query is disposed by its using block before the list is
 * returned.
 */
using System;
using System.Data;

namespace GXKnowledgeBase.Lookup
{
	internal sealed class GXTableLookup : CachedLookup
	{
		public GXTableLookup(KnowledgeBase kb) : base(kb)
		{
		}

		public GXTable GetById(int model, int id)
		{
			// Builds a model, class and id key; the base lookup returns a GXObject that is cast
			// here, so the row found must describe a table.
			return (GXTable)InternalGetById(ObjectFactory.CreateIdKey(model, GXClass.Table, id));
		}

		public GXTable GetByName(int model, string name)
		{
			return (GXTable)InternalGetByName(ObjectFactory.CreateNameKey(model, GXClass.Table, name));
		}

		protected override String GetRetrieveByIdString(GXObjectIdKey key)
		{
			return GetQueryString("Table", string.Format("MdlId = {0} AND TblId = {1}",key.Model , key.Id));
		}

		protected override String GetRetrieveByNameString(GXObjectNameKey key)
		{
			// The name is quoted inside the filter, so model 2 and name Customer give MdlId = 2
			// AND TblNam = "Customer".
			return GetQueryString("Table", string.Format("MdlId = {0} AND TblNam = \"{1}\"", key.Model , key.Name));
		}

		protected override GXObject RetrieveData(KnowledgeBaseQuery query)
		{
			// The casts expect MdlId and TblId to be stored as int and TblNam as string; any other
			// stored type throws InvalidCastException.
			GXTable obj = (GXTable) ObjectFactory.CreateObject((int) query["MdlId"], GXClass.Table, (int) query["TblId"], (string) query["TblNam"]);
			obj.Description = (string) query["TblDsc"];
			return obj;
		}
        
		public GXTableAttributeList GetTableAttributes(GXTable table)
		{
			GXTableAttributeList attList = new GXTableAttributeList();
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TblAtt", string.Format("MdlId = {0} and TblId = {1}", table.Model, table.Id)))
			{
				while (query.Read())
				{
					GXAttribute attribute = m_KB.GetAttribute(table.Model, (int) query["AttId"], true);
					GXTableAttribute tableAtt = new GXTableAttribute(attribute);
					// Each flag column holds an int, and only the value 1 counts as true; 0 or any
					// other number gives false.
					tableAtt.IsStored = (((int)query["TblAttStd"])==1);
					tableAtt.IsKey = (((int)query["TblAttIsKey"])==1);
					tableAtt.IsRedundant = (((int)query["TblAttRed"])==1);
					tableAtt.AllowNull = (((int)query["TblAttAllowNulls"])==1);
					attList.Add(tableAtt);
				}
			}
			return attList;
		}

		public GXObjectList GetTableTransactions(GXTable table)
		{	
			return GetTableTransactions(table.Model, table.Id);
		}


		public GXObjectList GetTableTransactions(int modelId, int tableId)
		{
			GXObjectList trnList = new GXObjectList();
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TrnLvl", string.Format("MdlId = {0} and TblId = {1}", modelId, tableId)))
			{
				while (query.Read())
				{
					trnList.Add(m_KB.GetTransaction(modelId, (int) query["TrnId"]));
				}
			}
			return trnList;
		}

		public GXObjectList GetTableDataView(int modelId, int tableId)
		{
			GXObjectList dataViewList = new GXObjectList();
			// The filter checks the class on both sides: the source must be this table and the
			// referenced item a data view, so ItmRefId is looked up as a data view.
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("crossref", string.Format("MdlId = {0} and ObjCls={1} and ObjId = {2} and ItmRefCls={3}", modelId, (int) GXClass.Table, tableId, (int) GXClass.DataView)))
			{					
				while (query.Read())
				{
					dataViewList.Add(m_KB.GetKBObject(modelId, GXClass.DataView, (int) query["ItmRefId"]));
				}
			}
			return dataViewList;
		}

		public GXTableIndexes GetTableIndexes(GXTable table)
		{
			GXTableIndexes indexes = new GXTableIndexes();
			string indexWhere = string.Format("MdlId = {0} AND ObjCls = {1} AND ObjId = {2}", table.Model, (int)GXClass.Table, table.Id);
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("Index", indexWhere))
			{
				while (query.Read())
				{
					GXTableIndex index = new GXTableIndex();
					index.Id = (int) query["IdxId"];
					index.Name = (string) query["IdxNam"];
					// The stored numbers are cast straight to the index enums, with no check that
					// they match a named member.
					index.Type = (GXTableIndex.IndexType) query["IdxTyp"];
					index.Source = (GXTableIndex.IndexSource) query["IdxSrc"];
					// Runs a second select for each index while the outer reader is still open, so
					// the query layer must allow nested selects.
					LoadIndexAttributes(table, index);
					indexes.Add(index);
				}
			}
			return indexes;
		}

		/// <summary>
		/// Appends the index attributes in the order the IdxAtt rows come back, matched on model,
		/// table class, table id and index id.
		/// </summary>
		private void LoadIndexAttributes(GXTable table, GXTableIndex tableIndex)
		{			
			string attWhere = string.Format("MdlId = {0} AND ObjCls = {1} AND ObjId = {2} AND IdxId = {3}",
				table.Model, (int) GXClass.Table, table.Id, tableIndex.Id);
			using(KnowledgeBaseQuery attq = m_KB.ExecuteSelect("IdxAtt", attWhere))
			{
				while (attq.Read())
				{
					GXTableIndexAttribute indexAtt = new GXTableIndexAttribute();
					indexAtt.Attribute = m_KB.GetAttribute(table.Model, (int) attq["AttId"], true);
					indexAtt.Order = (GXTableIndexAttribute.AttributeOrder) attq["IdxOrder"];
					tableIndex.Attributes.Add(indexAtt);
				}
			}
		}

		public GXObjectList GetExtendedTable(GXTable table)
		{
			GXObjectList extendedTableList = new GXObjectList();
			string sWhere = string.Format("MdlId = {0} AND TblId = {1}", table.Model, table.Id);
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TblExtended", sWhere))
			{
				while (query.Read())
				{
					// Each extended table is resolved through GetById, the same retrieval path
					// that direct lookups by id use.
					GXTable extendedTable = GetById(table.Model, (int) query["TblExTblId"]);
					extendedTableList.Add(extendedTable);
				}
			}
			return extendedTableList;
		}


		public GXObjectList GetTablesWithAttribute(GXAttribute att)
		{
			GXObjectList tableList = new GXObjectList();
			string sWhere = string.Format("MdlId = {0} and AttId = {1}", att.Model, att.Id);
			using(KnowledgeBaseQuery query = m_KB.ExecuteSelect("TblAtt", sWhere))
			{
				while (query.Read())
				{
					// A table is added once per matching TblAtt row, because no duplicate check is
					// made.
					GXTable table = GetById(att.Model, (int)query["TblId"]); 
					tableList.Add(table);
				}
			}
			return tableList;		
		}

	}
}
