/*
 * Stores CK_ATRI rows, one per attribute of a CK, for native callers through a typed DataSet and
 * CK_ATRIDataAdapter. Add, Delete and Update return 0 on success, 1 on a duplicate key, and 3 when
 * no row matches model_id, table_id, ck_num and CKAattri_num; other exceptions propagate. The bulk
 * deletes run through CK_ATRIDataReader at three widths: model, table, or single CK. All After
 * hooks here are empty.
 */
using System;


namespace SqlLegacyWrapper
{
  internal unsafe partial class CK_ATRIHelper
  {
    /// <summary>
    /// ThreadStatic: each thread holds its own value, which is null until it is assigned on that
    /// thread.
    /// </summary>
    [ThreadStatic]
    private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

    public static unsafe int Add(CKATT_FLSTR* pRecord)
    {
      using (gxioSQL.CK_ATRIDataSet ds = new gxioSQL.CK_ATRIDataSet())
      {
        // Off so the DataSet does not reject the row itself; a key clash is caught from Update as
        // DuplicateKeyException.
        ds.EnforceConstraints = false;
        gxioSQL.CK_ATRIDataSet.CK_ATRIRow row = ds.CK_ATRI.NewCK_ATRIRow();
        row.model_id = (short)((*pRecord).model_id);
        row.table_id = (*pRecord).table_id;
        row.ck_num = (short)((*pRecord).ck_num);
        row.CKAattri_num = (*pRecord).CKAattri_num;
        row.position_ck = (short)((*pRecord).position_ck);
        gxioSQL.CK_ATRIDataAdapter da = new gxioSQL.CK_ATRIDataAdapter();
        try
        {
          ds.CK_ATRI.AddCK_ATRIRow(row);
          da.Update(ds);
          // Reached only after a successful Update; on a duplicate key the method returns 1
          // without calling it.
          AfterAddRecord(pRecord);
          return 0;
        }
        catch (Vallevan.DuplicateKeyException)
        {
          return 1;
        }
      }
    }

    public static unsafe int Delete(CKATT_FLSTR* pRecord)
    {
      using (gxioSQL.CK_ATRIDataSet ds = new gxioSQL.CK_ATRIDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.CK_ATRIDataAdapter da = new gxioSQL.CK_ATRIDataAdapter();
        // All four key fields pick the row; with no match the method returns 3 before anything is
        // deleted.
        da.FillBymodel_idtable_idck_numCKAattri_num(ds, (short)((*pRecord).model_id), (*pRecord).table_id, (short)((*pRecord).ck_num), (*pRecord).CKAattri_num);
        if (ds.CK_ATRI.Count == 0)
          return 3;
        ds.CK_ATRI[0].Delete();
        da.Update(ds);
        AfterDeleteRecord(pRecord);
        return 0;
      }
    }

    public static unsafe int Update(CKATT_FLSTR* pRecord)
    {
      using (gxioSQL.CK_ATRIDataSet ds = new gxioSQL.CK_ATRIDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.CK_ATRIDataAdapter da = new gxioSQL.CK_ATRIDataAdapter();
        da.FillBymodel_idtable_idck_numCKAattri_num(ds, (short)((*pRecord).model_id), (*pRecord).table_id, (short)((*pRecord).ck_num), (*pRecord).CKAattri_num);
        if (ds.CK_ATRI.Count == 0)
          return 3;
        // Only position_ck is updated; the four lookup fields stay as they are, so the same row is
        // written back.
        ds.CK_ATRI[0].position_ck = (short)((*pRecord).position_ck);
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

    public static unsafe int ReadNextEqual(int key_id, void* pKey, CKATT_FLSTR* pRecord)
    {
      // Both read methods advance the cursor GetCurrentCursor gives for key_id and return
      // ReadNextRecord's code unchanged.
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe int ReadNext(int key_id, CKATT_FLSTR* pRecord)
    {
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe void DeleteByModel(CKA_PRIMARY_KEY_s* pKey)
    {
      gxioSQL.CK_ATRIDataReader dr = new gxioSQL.CK_ATRIDataReader();
      try
      {
        // Uses model_id only; the finally block disposes the reader whether or not the delete
        // throws.
        dr.DeleteBymodel_id((short)((*pKey).model_id));
        AfterDeleteByModel(pKey);
      }
      finally
      {
        dr.Dispose();
      }
    }

    public static unsafe void DeleteByTable(CKA_PRIMARY_KEY_s* pKey)
    {
      gxioSQL.CK_ATRIDataReader dr = new gxioSQL.CK_ATRIDataReader();
      try
      {
        // Limits the delete to model_id plus table_id.
        dr.DeleteBymodel_idtable_id((short)((*pKey).model_id), (*pKey).table_id);
        AfterDeleteByTable(pKey);
      }
      finally
      {
        dr.Dispose();
      }
    }

    public static unsafe void DeleteByCK(CKA_PRIMARY_KEY_s* pKey)
    {
      gxioSQL.CK_ATRIDataReader dr = new gxioSQL.CK_ATRIDataReader();
      try
      {
        // The narrowest bulk delete: model_id, table_id and ck_num, which clears every attribute
        // row of one CK.
        dr.DeleteBymodel_idtable_idck_num((short)((*pKey).model_id), (*pKey).table_id, (short)((*pKey).ck_num));
        AfterDeleteByCK(pKey);
      }
      finally
      {
        dr.Dispose();
      }
    }

    private static unsafe void AfterAddRecord(CKATT_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterUpdateRecord(CKATT_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterDeleteRecord(CKATT_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterReadRecord(CKATT_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterDeleteByModel(CKA_PRIMARY_KEY_s* pKey)
    {
    }

    private static unsafe void AfterDeleteByTable(CKA_PRIMARY_KEY_s* pKey)
    {
    }

    private static unsafe void AfterDeleteByCK(CKA_PRIMARY_KEY_s* pKey)
    {
    }
  }
}
