/*
 * Stores CK rows for native callers by turning a record struct into a typed DataSet row and
 * writing it through CKDataAdapter. Add, Delete and Update return 0 on success, 1 when the write
 * hits a duplicate key, and 3 when no row matches the record's key; other exceptions propagate.
 * Each successful write then calls its After hook, and only the update hook reaches Module1.
 */
using System;


namespace SqlLegacyWrapper
{
  internal unsafe partial class CKHelper
  {
    /// <summary>
    /// ThreadStatic, so each thread sees its own value, which is null until it is assigned on that
    /// thread.
    /// </summary>
    [ThreadStatic]
    private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

    public static unsafe int Add(CK_FLSTR* pRecord)
    {
      using (gxioSQL.CKDataSet ds = new gxioSQL.CKDataSet())
      {
        // Turned off so the in-memory DataSet does not reject the row by itself; duplicates are
        // caught from Update instead.
        ds.EnforceConstraints = false;
        gxioSQL.CKDataSet.CKRow row = ds.CK.NewCKRow();
        row.model_id = (short)((*pRecord).model_id);
        row.table_id = (*pRecord).table_id;
        row.ck_num = (short)((*pRecord).ck_num);
        row.key_type = (short)((*pRecord).key_type);
        gxioSQL.CKDataAdapter da = new gxioSQL.CKDataAdapter();
        try
        {
          ds.CK.AddCKRow(row);
          da.Update(ds);
          // Runs only after Update succeeds; a duplicate key skips this hook and returns 1.
          AfterAddRecord(pRecord);
          return 0;
        }
        catch (Vallevan.DuplicateKeyException)
        {
          return 1;
        }
      }
    }

    public static unsafe int Delete(CK_FLSTR* pRecord)
    {
      using (gxioSQL.CKDataSet ds = new gxioSQL.CKDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.CKDataAdapter da = new gxioSQL.CKDataAdapter();
        // Looks up the row by model_id, table_id and ck_num; only the first match is deleted.
        da.FillBymodel_idtable_idck_num(ds, (short)((*pRecord).model_id), (*pRecord).table_id, (short)((*pRecord).ck_num));
        if (ds.CK.Count == 0)
          return 3;
        ds.CK[0].Delete();
        da.Update(ds);
        AfterDeleteRecord(pRecord);
        return 0;
      }
    }

    public static unsafe int Update(CK_FLSTR* pRecord)
    {
      using (gxioSQL.CKDataSet ds = new gxioSQL.CKDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.CKDataAdapter da = new gxioSQL.CKDataAdapter();
        da.FillBymodel_idtable_idck_num(ds, (short)((*pRecord).model_id), (*pRecord).table_id, (short)((*pRecord).ck_num));
        if (ds.CK.Count == 0)
          return 3;
        // Only key_type changes; the lookup fields keep their values.
        ds.CK[0].key_type = (short)((*pRecord).key_type);
        try
        {
          da.Update(ds);
          AfterUpdateRecord(pRecord);
          return 0;
        }
        catch (Vallevan.DuplicateKeyException)
        {
          return 1;
        }
      }
    }

    public static unsafe int ReadNextEqual(int key_id, CK_PRIMARY_KEY_s* pKey, CK_FLSTR* pRecord)
    {
      // ReadNextEqual and ReadNext both advance the cursor that GetCurrentCursor gives for key_id
      // and return ReadNextRecord's result as is.
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe int ReadNext(int key_id, CK_FLSTR* pRecord)
    {
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe void DeleteByModel(CK_PRIMARY_KEY_s* pKey)
    {
      gxioSQL.CKDataReader dr = new gxioSQL.CKDataReader();
      try
      {
        // Deletes by model_id alone; the finally block disposes the reader even if the delete
        // throws.
        dr.DeleteBymodel_id((short)((*pKey).model_id));
        AfterDeleteByModel(pKey);
      }
      finally
      {
        dr.Dispose();
      }
    }

    public static unsafe void DeleteByTable(CK_PRIMARY_KEY_s* pKey)
    {
      gxioSQL.CKDataReader dr = new gxioSQL.CKDataReader();
      try
      {
        // Narrows the delete to one table of the model.
        dr.DeleteBymodel_idtable_id((short)((*pKey).model_id), (*pKey).table_id);
        AfterDeleteByTable(pKey);
      }
      finally
      {
        dr.Dispose();
      }
    }

    private static unsafe void AfterAddRecord(CK_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterUpdateRecord(CK_FLSTR* pRecord)
    {
      Module1.after_update_ck(pRecord);
    }

    private static unsafe void AfterDeleteRecord(CK_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterReadRecord(CK_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterDeleteByModel(CK_PRIMARY_KEY_s* pKey)
    {
    }

    private static unsafe void AfterDeleteByTable(CK_PRIMARY_KEY_s* pKey)
    {
    }
  }
}
