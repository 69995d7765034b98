/*
 * Stores TBL_ATRI rows, one per attribute of a table, for native callers through a typed DataSet
 * and TBL_ATRIDataAdapter. Add, Delete and Update return 0, 1 on a duplicate key, or 3 when no row
 * matches model_id, table_id and TBAattri_num; other exceptions propagate. After a successful
 * single-row write, a hook updates Module1's copy of table attributes and then calls
 * tbl_atri_cached. The bulk deletes by model or table call empty hooks.
 */
using System;


namespace SqlLegacyWrapper
{
  internal unsafe partial class TBL_ATRIHelper
  {
    /// <summary>
    /// ThreadStatic, so each thread keeps its own value, which is null until it is assigned on that
    /// thread.
    /// </summary>
    [ThreadStatic]
    private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

    public static unsafe int Add(TBATT_FLSTR* pRecord)
    {
      using (gxioSQL.TBL_ATRIDataSet ds = new gxioSQL.TBL_ATRIDataSet())
      {
        // Off so the DataSet does not reject the row itself; a clash shows up in Update as
        // DuplicateKeyException and returns 1.
        ds.EnforceConstraints = false;
        gxioSQL.TBL_ATRIDataSet.TBL_ATRIRow row = ds.TBL_ATRI.NewTBL_ATRIRow();
        row.model_id = (short)((*pRecord).model_id);
        row.table_id = (*pRecord).table_id;
        row.TBAattri_num = (*pRecord).TBAattri_num;
        row.PositionRcfd = (short)((*pRecord).PositionRcfd);
        row.TableAttriStatus = (short)((*pRecord).TableAttriStatus);
        row.TableAttriSource = (short)((*pRecord).TableAttriSource);
        gxioSQL.TBL_ATRIDataAdapter da = new gxioSQL.TBL_ATRIDataAdapter();
        try
        {
          ds.TBL_ATRI.AddTBL_ATRIRow(row);
          da.Update(ds);
          // Module1 learns of the new attribute only after the database write succeeds; a
          // duplicate key skips this call.
          AfterAddRecord(pRecord);
          return 0;
        }
        catch (Vallevan.DuplicateKeyException)
        {
          return 1;
        }
      }
    }

    public static unsafe int Delete(TBATT_FLSTR* pRecord)
    {
      using (gxioSQL.TBL_ATRIDataSet ds = new gxioSQL.TBL_ATRIDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.TBL_ATRIDataAdapter da = new gxioSQL.TBL_ATRIDataAdapter();
        // The three key fields select the row; a miss returns 3 and Module1 is not touched.
        da.FillBymodel_idtable_idTBAattri_num(ds, (short)((*pRecord).model_id), (*pRecord).table_id, (*pRecord).TBAattri_num);
        if (ds.TBL_ATRI.Count == 0)
          return 3;
        ds.TBL_ATRI[0].Delete();
        da.Update(ds);
        AfterDeleteRecord(pRecord);
        return 0;
      }
    }

    public static unsafe int Update(TBATT_FLSTR* pRecord)
    {
      using (gxioSQL.TBL_ATRIDataSet ds = new gxioSQL.TBL_ATRIDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.TBL_ATRIDataAdapter da = new gxioSQL.TBL_ATRIDataAdapter();
        da.FillBymodel_idtable_idTBAattri_num(ds, (short)((*pRecord).model_id), (*pRecord).table_id, (*pRecord).TBAattri_num);
        if (ds.TBL_ATRI.Count == 0)
          return 3;
        // Status, source and position are rewritten together; the key fields stay fixed, so the
        // lookup row is the one saved.
        ds.TBL_ATRI[0].PositionRcfd = (short)((*pRecord).PositionRcfd);
        ds.TBL_ATRI[0].TableAttriStatus = (short)((*pRecord).TableAttriStatus);
        ds.TBL_ATRI[0].TableAttriSource = (short)((*pRecord).TableAttriSource);

        try
        {
          da.Update(ds);
          // Called only when Update succeeds, so Module1 is left as it was when the write fails.
          AfterUpdateRecord(pRecord);
          return 0;
        }
        catch (Vallevan.DuplicateKeyException)
        {
          return 1;
        }
      }
    }

    public static unsafe int ReadNextEqual(int key_id, void* pKey, TBATT_FLSTR* pRecord)
    {
      // Both reads advance the cursor GetCurrentCursor gives for key_id and return
      // ReadNextRecord's result unchanged.
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe int ReadNext(int key_id, TBATT_FLSTR* pRecord)
    {
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe void DeleteByModel(TBA_PRIMARY_KEY_s* pKey)
    {
      gxioSQL.TBL_ATRIDataReader dr = new gxioSQL.TBL_ATRIDataReader();
      try
      {
        // Deletes by model_id; the reader is disposed in finally even on failure.
        dr.DeleteBymodel_id((short)((*pKey).model_id));
        AfterDeleteByModel(pKey);
      }
      finally
      {
        dr.Dispose();
      }
    }

    public static unsafe void DeleteByTable(TBA_PRIMARY_KEY_s* pKey)
    {
      gxioSQL.TBL_ATRIDataReader dr = new gxioSQL.TBL_ATRIDataReader();
      try
      {
        // Narrows the bulk delete to one table within the model.
        dr.DeleteBymodel_idtable_id((short)((*pKey).model_id), (*pKey).table_id);
        AfterDeleteByTable(pKey);
      }
      finally
      {
        dr.Dispose();
      }
    }

    private static unsafe void AfterAddRecord(TBATT_FLSTR* pRecord)
    {
      // Adds the single attribute to Module1 by model, table and attribute number, then makes the
      // same tbl_atri_cached call as the update and delete hooks.
      Module1.insert_tbl_att((*pRecord).model_id, (*pRecord).table_id, (*pRecord).TBAattri_num);
      Module1.tbl_atri_cached((short)8, (int)0, (int)0, (int)0);
    }

    private static unsafe void AfterUpdateRecord(TBATT_FLSTR* pRecord)
    {
      // Removes all of the table's attributes from Module1 rather than one, so Module1 drops more
      // than the single changed row.
      Module1.remove_all_tba((*pRecord).model_id, (*pRecord).table_id);
      Module1.tbl_atri_cached((short)8, (int)0, (int)0, (int)0);
    }

    private static unsafe void AfterDeleteRecord(TBATT_FLSTR* pRecord)
    {
      // Removes just the deleted attribute, matched by model, table and attribute number.
      Module1.remove_tbl_att((*pRecord).model_id, (*pRecord).table_id, (*pRecord).TBAattri_num);
      Module1.tbl_atri_cached((short)8, (int)0, (int)0, (int)0);
    }

    private static unsafe void AfterReadRecord(TBATT_FLSTR* pRecord)
    {
    }

    private static unsafe void AfterDeleteByModel(TBA_PRIMARY_KEY_s* pKey)
    {
    }

    private static unsafe void AfterDeleteByTable(TBA_PRIMARY_KEY_s* pKey)
    {
    }
  }
}
