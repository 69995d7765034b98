/*
 * Keeps an in-memory index of composite keys per model. Each model holds tables, each table holds
 * keys numbered by ckNum that list their attribute ids, and each attribute holds a reverse index
 * from table id to the keys that use it. SetKeyComposition fills both directions from a native
 * vector that starts with a count, the Remove methods take entries back out, and LoadNextTable
 * walks the reverse index to find the next key that uses an attribute. Native buffers are read and
 * written by raw offsets: an int count at offset 0 followed by ints for vectors, and table id at 0
 * with ckNum at 4 for table-key pairs. A second part holds table attribute record holders and a
 * single-model attribute cache reached through locked static entry points.
 */
using System;
using System.Collections.Generic;
using gxioSQL;
using Vallevan;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Interop;
using Convert = Jalnora.Common.Helpers.Convert;

#region HELP CACHEs
#region CK_ATRI Cache
internal partial class CK_ATRI_Cache
{
   private Dictionary<int, CK_ATRI_Cache_Model> Models;
   private CK_ATRI_Cache_Model LastModel;

   public CK_ATRI_Cache()
   {
      Models = new Dictionary<int, CK_ATRI_Cache_Model>();
      LastModel = null;
   }

   /// <summary>
   /// Each static getter resolves the model first and passes autoCreate down every level. With
   /// autoCreate false, any missing level yields null and nothing is created.
   /// </summary>
   public static CK_ATRI_Cache_Table GetTable(int modelId, int tableId, bool autoCreate)
   {
      CK_ATRI_Cache_Model pModel = GetModel(modelId, autoCreate);
      if (pModel != null)
         return pModel.GetTable(tableId, autoCreate);
      return null;
   }

   public static CK_ATRI_Cache_TableKey GetTableKey(int modelId, int tableId, int ckNum, bool autoCreate)
   {
      CK_ATRI_Cache_Table pTable;
      CK_ATRI_Cache_Model pModel = GetModel(modelId, autoCreate);
      if (pModel != null)
         pTable = pModel.GetTable(tableId, autoCreate);
      else
         pTable = null;
      if (pTable != null)
         return pTable.GetTableKey(ckNum, autoCreate);
      return null;
   }

   public static CK_ATRI_Cache_Attribute GetAttribute(int modelId, int attriId, bool autoCreate)
   {
      CK_ATRI_Cache_Model pModel = GetModel(modelId, autoCreate);
      if (pModel != null)
         return pModel.GetAttribute(attriId, autoCreate);
      return null;
   }

   /// <summary>
   /// Continues a scan over the keys that contain attriId, using pAuxTbl as the cursor. It reads
   /// the last table id at offset 0 and ckNum at offset 4, and searches from ckNum + 1 onward. On a
   /// hit it overwrites the buffer with the found key and returns it. Null means there is no
   /// further key, or the model or attribute is not cached.
   /// </summary>
   public static unsafe tbl_ck_s* LoadNextTable(int modelId, int ignoreTableId, int attriId, tbl_ck_s* pAuxTbl)
   {
      int tblIdNum = *(int*)pAuxTbl;
      // Resumes one past the last key returned; e.g. a buffer holding table 5, key 2 searches
      // table 5 from key 3.
      int ckNum = (*(int*)((byte*)pAuxTbl + 4)) + 1;
      CK_ATRI_Cache_Model pModel = GetModel(modelId, false);
      CK_ATRI_Cache_Attribute pAttri;
      if (pModel != null)
         pAttri = pModel.GetAttribute(attriId, false);
      else
         pAttri = null;

      if (pAttri == null)
         return null;

      // pAttri.Keys is sorted by table id. The loop takes the entry at this index as the next
      // table to look at and stops once the index reaches Count.
      int inx = Math.Abs(ListUtils.BinarySearch(pAttri.Keys, tblIdNum));
      if (inx != pAttri.Keys.Count)
      {
         do
         {
            int tableId2 = pAttri.Keys.Keys[inx];
            // Keys of ignoreTableId are skipped by jumping to the next table id with key numbering
            // restarted at 1; e.g. if table 5 is ignored, the next search starts at table 6, key
            // 1.
            if (tableId2 == ignoreTableId)
            {
               tblIdNum = tableId2 + 1;
               ckNum = 1;
            }
            else
            {
               SortedList<int, CK_ATRI_Cache_TableKey> keys = pAttri.Keys.Values[inx];
               // Within this table, the search moves to key number ckNum or the next one above it;
               // reaching keys.Count means the table has no keys left.
               int inxKey = Math.Abs(ListUtils.BinarySearch(keys, ckNum));
               if (inxKey != keys.Count)
               {
                  // Writes the hit back into the cursor so the next call resumes after it.
                  CK_ATRI_Cache_TableKey pAttriKey = keys.Values[inxKey];
                  *(int*)(pAuxTbl) = pAttriKey.Table.Id;
                  *(int*)((byte*)pAuxTbl + 4) = pAttriKey.CkNum;
                  return pAuxTbl;
               }
               else
               {
                  // This table is exhausted, so the scan moves on to the next table id, starting
                  // again from key 1.
                  tblIdNum = tableId2 + 1;
                  ckNum = 1;
               }
            }
            inx = Math.Abs(ListUtils.BinarySearch(pAttri.Keys, tblIdNum));
         } while (inx != pAttri.Keys.Count);
      }

      return null;
   }

   /// <summary>
   /// Sets which attributes make up key ckNum of a table, creating the model and table as needed.
   /// It also adds the key to the reverse index of every listed attribute, all under a lock on the
   /// model.
   /// </summary>
   public static unsafe void SetKeyComposition(int modelId, int tableId, int ckNum, svector_s* pAttris)
   {
      CK_ATRI_Cache_Model pModel = GetModel(modelId, true);
      lock(pModel)
      {
         CK_ATRI_Cache_Table pTable = pModel.GetTable(tableId, true);
         // The key's previous entries are removed first, because keys.Add below throws when ckNum
         // is already present for this table under an attribute.
         RemoveTableKey(pTable, ckNum);

         CK_ATRI_Cache_TableKey pTableKey = pTable.SetKeyComposition(ckNum, pAttris);
         SortedList<int, CK_ATRI_Cache_TableKey> keys = null;

         // pAttris starts with an int count followed by that many int attribute ids; e.g. count 2
         // puts the ids at byte offsets 4 and 8. Each id must appear once, since a second keys.Add
         // of the same ckNum throws.
         for (int inx = 0; inx < *(int*)pAttris; inx++)
         {
            int attributeId = *(int*)((byte*)pAttris + 4 + inx * 4);
            CK_ATRI_Cache_Attribute pAttribute = pModel.GetAttribute(attributeId, true);
            // The per-table key list is created the first time an attribute is used by this table.
            if (!pAttribute.Keys.TryGetValue(tableId, out keys))
               pAttribute.Keys.Add(tableId, keys = new SortedList<int, CK_ATRI_Cache_TableKey>());

            keys.Add(ckNum, pTableKey);
         }
      }
   }

   /// <summary>
   /// Drops the table from the model, then removes each of its keys through RemoveTableKey. The
   /// loop walks a copied list, so the table's key collection can change while it runs.
   /// </summary>
   public static void RemoveTable(int modelId, int tableId)
   {
      CK_ATRI_Cache_Table pTable;
      CK_ATRI_Cache_Model pModel = GetModel(modelId, false);
      if (pModel != null)
      {
         pTable = pModel.GetTable(tableId, false);
         if (pTable != null)
         {
            pModel.Tables.Remove(tableId);
            foreach (CK_ATRI_Cache_TableKey pTableKey in new List<CK_ATRI_Cache_TableKey>(pTable.Keys.Values))
            {
               RemoveTableKey(pTable, pTableKey.CkNum);
            }
         }
      }
   }

   /// <summary>
   /// Does nothing when the model or table is not cached.
   /// </summary>
   public static void RemoveTableKey(int modelId, int tableId, int ckNum)
   {
      CK_ATRI_Cache_Table pTable;
      CK_ATRI_Cache_Model pModel = GetModel(modelId, false);
      if (pModel != null)
         pTable = pModel.GetTable(tableId, false);
      else
         pTable = null;
      if (pTable != null)
         RemoveTableKey(pTable, ckNum);
   }

   /// <summary>
   /// Removes one attribute from a key, both from the key's own attribute list and from that
   /// attribute's reverse index.
   /// </summary>
   public static void RemoveTableKeyAttribute(int modelId, int tableId, int ckNum, int attriId)
   {
      CK_ATRI_Cache_Attribute pAttri;
      CK_ATRI_Cache_TableKey pTableKey;
      CK_ATRI_Cache_Table pTable;
      CK_ATRI_Cache_Model pModel = GetModel(modelId, false);
      if (pModel != null)
         pTable = pModel.GetTable(tableId, false);
      else
         pTable = null;
      if (pTable != null)
         pTableKey = pTable.GetTableKey(ckNum, false);
      else
         pTableKey = null;

      if (pTableKey != null)
      {
         // List.Remove drops only the first occurrence of attriId.
         pTableKey.Attributes.Remove(attriId);

         CK_ATRI_Cache_Model cModel = GetModel(modelId, false);
         if (cModel != null)
            pAttri = cModel.GetAttribute(attriId, false);
         else
            pAttri = null;

         if (pAttri != null)
            pAttri.RemoveTableKey(tableId, ckNum);
      }
   }

   /// <summary>
   /// Reads the model id at offset 0, table id at 4, key number at 8 and a flag byte at 12 from the
   /// native record, then sets IsPrimary on the cached key. Nothing happens if the key is not
   /// cached.
   /// </summary>
   public static unsafe void UpdateKeyIsPrimary(CK_FLSTR* pRecord)
   {
      int tableId = *(int*)((byte*)pRecord + 4);
      int ckNum = *(int*)((byte*)pRecord + 8);

      CK_ATRI_Cache_Model pModel;
      CK_ATRI_Cache_Table pTable;
      CK_ATRI_Cache_TableKey pTableKey;

      pModel = GetModel(*(int*)pRecord, false);
      if (pModel != null)
         pTable = pModel.GetTable(tableId, false);
      else
         pTable = null;
      if (pTable != null)
         pTableKey = pTable.GetTableKey(ckNum, false);
      else
         pTableKey = null;

      if (pTableKey != null)
      {
         // Only a flag byte of exactly 1 counts as primary; 0 or any other value sets false, which
         // also replaces a null IsPrimary.
         bool isPrimary = (*((byte*)pRecord + 12)) == 1;
         pTableKey.IsPrimary = isPrimary;
      }
   }
}

/// <summary>
/// One model's tables and attributes, each sorted by id and created on demand by the getters when
/// autoCreate is true.
/// </summary>
internal class CK_ATRI_Cache_Model
{
   public int Id;
   public bool IsLoaded;

   public SortedList<int, CK_ATRI_Cache_Table> Tables;
   public SortedList<int, CK_ATRI_Cache_Attribute> Attributes;

   public CK_ATRI_Cache_Model(int modelId)
   {
      Id = modelId;
      Tables = new SortedList<int,CK_ATRI_Cache_Table>();
      Attributes = new SortedList<int, CK_ATRI_Cache_Attribute>();
      IsLoaded = false;
   }

   public CK_ATRI_Cache_Table GetTable(int tableId, bool autoCreate)
   {
      CK_ATRI_Cache_Table cTable = null;
      // TryGetValue leaves cTable null on a miss, so with autoCreate false the caller gets null.
      if (!Tables.TryGetValue(tableId, out cTable) && autoCreate)
      {
         cTable = new CK_ATRI_Cache_Table(this, tableId);
         Tables.Add(tableId, cTable);
      }
      return cTable;
   }

   public CK_ATRI_Cache_TableKey GetTableKey(int tableId, int ckNum, bool autoCreate)
   {
      CK_ATRI_Cache_Table cTable = GetTable(tableId, autoCreate);
      if (cTable != null)
         return cTable.GetTableKey(ckNum, autoCreate);
      return null;
   }

   public CK_ATRI_Cache_Attribute GetAttribute(int attriId, bool autoCreate)
   {
      CK_ATRI_Cache_Attribute cAttribute = null;
      if (!Attributes.TryGetValue(attriId, out cAttribute) && autoCreate)
      {
         cAttribute = new CK_ATRI_Cache_Attribute(this, attriId);
         Attributes.Add(attriId, cAttribute);
      }
      return cAttribute;
   }
}

/// <summary>
/// A table within a model, with its keys sorted by key number.
/// </summary>
internal class CK_ATRI_Cache_Table
{
   public CK_ATRI_Cache_Model Model;
   public int Id;
   public bool IsLoaded;

   public SortedList<int, CK_ATRI_Cache_TableKey> Keys;

   public CK_ATRI_Cache_Table(CK_ATRI_Cache_Model pModel, int tableId)
   {
      Model = pModel;
      Id = tableId;
      Keys = new SortedList<int, CK_ATRI_Cache_TableKey>();
      IsLoaded = false;
   }

   public CK_ATRI_Cache_TableKey GetTableKey(int ckNum, bool autoCreate)
   {
      CK_ATRI_Cache_TableKey cTableKey = null;
      if (!Keys.TryGetValue(ckNum, out cTableKey) && autoCreate)
      {
         cTableKey = new CK_ATRI_Cache_TableKey(this, ckNum);
         Keys.Add(ckNum, cTableKey);
      }
      return cTableKey;
   }

   /// <summary>
   /// Unlike GetTableKey, this always creates the key if it is missing, then replaces the key's
   /// attribute list with the vector's contents.
   /// </summary>
   public unsafe CK_ATRI_Cache_TableKey SetKeyComposition(int ckNum, svector_s* pAttris)
   {
      CK_ATRI_Cache_TableKey cTableKey = null;
      if (!Keys.TryGetValue(ckNum, out cTableKey))
      {
         cTableKey = new CK_ATRI_Cache_TableKey(this, ckNum);
         Keys.Add(ckNum, cTableKey);
      }

      cTableKey.SetKeyComposition(pAttris);
      return cTableKey;
   }
}

/// <summary>
/// One key of a table: its number, the ordered attribute ids that form it, and a reference to its
/// table, which Fill uses.
/// </summary>
internal class CK_ATRI_Cache_TableKey
{
   public CK_ATRI_Cache_Table Table;
   public int CkNum;
   public bool? IsPrimary; // Null if not initialized

   public List<int> Attributes;

   public CK_ATRI_Cache_TableKey(CK_ATRI_Cache_Table pTable, int ckNum)
   {
      Table = pTable;
      CkNum = ckNum;
      Attributes = new List<int>();
   }

   public unsafe void SetKeyComposition(svector_s* pAttris)
   {
      // Clearing first makes the list mirror the vector exactly; a count of 0 leaves it empty.
      Attributes.Clear();
      for (int inx = 0; inx < *(int*)pAttris; inx++)
      {
         int attritId = *(int*)((byte*)pAttris + 4 + inx * 4);
         Attributes.Add(attritId);
      }
   }

   /// <summary>
   /// Writes the attributes into a native vector, using the count at offset 0 as the next slot to
   /// write, so the count ends equal to Attributes.Count. For example, attributes 7 and 9 give
   /// count 2, with 7 at offset 4 and 9 at offset 8. The buffer needs room for 4 + 4 * Count bytes.
   /// </summary>
   public unsafe void Fill(svector_s* pAttris)
   {
      *(int*)(pAttris) = 0;
      for (int inx = 0; inx < Attributes.Count; inx++)
      {
         *(int*)((byte*)pAttris + 4 + (*(int*)pAttris) * 4) = Attributes[inx];
         ++*(int*)pAttris;
      }
   }

   /// <summary>
   /// Writes the same table id / key number layout that LoadNextTable reads and writes.
   /// </summary>
   public unsafe void Fill(tbl_ck_s* tbl_ck)
   {
      *(int*)tbl_ck = Table.Id;
      *(int*)((byte*)tbl_ck + 4) = CkNum;
   }
}

/// <summary>
/// Reverse index for one attribute: Keys maps each table id to that table's keys that include the
/// attribute, sorted by key number.
/// </summary>
internal class CK_ATRI_Cache_Attribute
{
   public CK_ATRI_Cache_Model Model;
   public int Id;
   public SortedList<int, SortedList<int, CK_ATRI_Cache_TableKey>> Keys;

   public CK_ATRI_Cache_Attribute(CK_ATRI_Cache_Model pModel, int attributeId)
   {
      Model = pModel;
      Id = attributeId;
      Keys = new SortedList<int, SortedList<int, CK_ATRI_Cache_TableKey>>();
   }

   public void RemoveTable(int tableId)
   {
      Keys.Remove(tableId);
   }

   public void RemoveTableKey(int tableId, int ckNum)
   {
      SortedList<int, CK_ATRI_Cache_TableKey> tmp = null;
      if (Keys.TryGetValue(tableId, out tmp))
      {
         tmp.Remove(ckNum);
         // An emptied table entry is dropped, so this path never leaves a table listed with no
         // keys.
         if (tmp.Count == 0)
            Keys.Remove(tableId);
      }
   }
}
#endregion
#endregion

#region Records HOLDERs
#region TBA_REC
/// <summary>
/// Copies table_id, position_rcfd, status and source between a native table attribute record and
/// these fields; the record's other fields are not carried.
/// </summary>
internal class TBA_REC_Holder
{
   public int table_id;
   public int position_rcfd;
   public byte status;
   public byte source;

   public unsafe void ReadFrom(TBATT_FLSTR* pRecord)
   {
      table_id = pRecord->table_id;
      position_rcfd = pRecord->position_rcfd;
      status = pRecord->status;
      source = pRecord->source;
   }

   public unsafe void WriteTo(TBATT_FLSTR* pRecord)
   {
      pRecord->table_id = table_id;
      pRecord->position_rcfd = position_rcfd;
      pRecord->status = status;
      pRecord->source = source;
   }
}
#endregion

internal class TBL_ATRI_Cache
{
   private const string CACHE_NAME = "gxio_managed_tbl_atri";

   public TBL_ATRI_Cache()
   {
   }

   /// <summary>
   /// The table attribute rows read so far, by model and table, per connection (Module1's
   /// ReadTableAttributesCached fills and clears it).
   /// </summary>
   public static Dictionary<int, Dictionary<int, List<TBA_REC_Holder>>> Cache()
   {
      return OBJ_INFO_Cache.Cache<Dictionary<int, Dictionary<int, List<TBA_REC_Holder>>>>(CACHE_NAME);
   }
}

internal class TableAttributeInfo
{
   public int Id;
   public bool IsKey;
   public byte Status;
   public byte Source;

}

/// <summary>
/// The attributes cached for one table, kept in the order they were added.
/// </summary>
internal class TableInfo
{
   public int TableId;
   public List<TableAttributeInfo> Attributes;
   public int FirstNonKeyAttribute;

   public TableInfo(int tableId)
   {
      TableId = tableId;
      Attributes = new List<TableAttributeInfo>();
      FirstNonKeyAttribute = 0;
   }

   public unsafe void AddAttribute(TBATT_FLSTR* pTbaRec)
   {
      // An attribute already present is ignored, so ids stay unique and RemoveAttribute has at
      // most one entry to remove. New entries start with IsKey false.
      if (!ContainsAttribute(pTbaRec->attribut_id))
      {
         TableAttributeInfo attInfo = new TableAttributeInfo();
         attInfo.Id = pTbaRec->attribut_id;
         attInfo.IsKey = false;
         attInfo.Status = pTbaRec->status;
         attInfo.Source = pTbaRec->source;
         Attributes.Add(attInfo);
      }
   }

   public bool ContainsAttribute(int attId)
   {
      for (int i = 0; i < Attributes.Count; i++)
      {
         if (Attributes[i].Id == attId)
            return true;
      }
      return false;
   }
   public void RemoveAttribute(int attId)
   {
      for (int i = 0; i < Attributes.Count; i++)
      {
         if (Attributes[i].Id == attId)
         {
            Attributes.RemoveAt(i);
            break;
         }
      }
   }
}

/// <summary>
/// An attribute cache that holds one model at a time. Its static entry points lock the single
/// instance before changing it.
/// </summary>
internal class CacheTableAttributes
{
   /// <summary>
   /// The one cache of the process that Module1's reset_tba_tbl, remove_all_tba and remove_tbl_att reach.
   /// </summary>
   private static readonly CacheTableAttributes Instance = new CacheTableAttributes();

   public static void reset_tba_tbl()
   {
      lock (Instance)
         Instance.RemoveAll();
   }

   public static void remove_all_tba(int mdl, int tbl)
   {
      lock (Instance)
         Instance.RemoveTable(mdl, tbl);
   }

   public static void remove_tbl_att(int mdl, int tbl, int att)
   {
      lock (Instance)
         Instance.RemoveTableAttribute(mdl, tbl, att);
   }

   private int ModelId;
   private Dictionary<int, TableInfo> Tables;

   public CacheTableAttributes()
   {
      ModelId = 0;
      Tables = new Dictionary<int, TableInfo>();
   }

   /// <summary>
   /// Switching to another model id clears every cached table, so tables of different models are
   /// never held together.
   /// </summary>
   private void Prepare(int modelId)
   {
      if (ModelId != modelId)
      {
         Tables.Clear();
         ModelId = modelId;
      }
   }
   private void RemoveAll()
   {
      Tables.Clear();
   }

   /// <summary>
   /// Requests for a model other than the cached one are ignored, since none of its tables are
   /// held.
   /// </summary>
   private void RemoveTable(int modelId, int tableId)
   {
      if (ModelId == modelId)
      {
         Tables.Remove(tableId);
      }
   }

   private void RemoveTableAttribute(int modelId, int tableId, int attId)
   {
      TableInfo tableInfo = null;
      if (ModelId == modelId && Tables.TryGetValue(tableId, out tableInfo))
      {
         tableInfo.RemoveAttribute(attId);
      }
   }
}
#endregion
