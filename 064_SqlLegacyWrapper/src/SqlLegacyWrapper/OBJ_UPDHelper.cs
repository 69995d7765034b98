/*
 * Stores OBJ_UPD rows for native callers, converting each record into a typed DataSet row written
 * by OBJ_UPDDataAdapter. A row is keyed by model_id, obj_class, obj_id and obj_updtype and carries
 * a timestamp that Module1.SqlDateTime_from_gxdate converts into a DateTime. Add, Delete and
 * Update return 0, 1 on a duplicate key, or 3 when no row matches; other exceptions propagate.
 * Unlike the sibling helpers, this class calls no After hooks.
 */
using CaldaTro.Common;
using System;
using Vallevan;


namespace SqlLegacyWrapper
{
  internal unsafe partial class OBJ_UPDHelper
  {
    /// <summary>
    /// ThreadStatic, so every thread has a separate value, which starts out null there.
    /// </summary>
    [ThreadStatic]
    private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

    public static unsafe int Add(obj_upd_rec_s* pRecord)
    {
      using (gxioSQL.OBJ_UPDDataSet ds = new gxioSQL.OBJ_UPDDataSet())
      {
        // Disabled so that the DataSet itself does not refuse the row; duplicates surface from
        // Update and map to 1.
        ds.EnforceConstraints = false;
        gxioSQL.OBJ_UPDDataSet.OBJ_UPDRow row = ds.OBJ_UPD.NewOBJ_UPDRow();
        row.model_id = (short)((*pRecord).model_id);
        row.obj_class = (short)((*pRecord).obj_class);
        row.obj_id = (*pRecord).obj_id;
        row.obj_updtype = (short)((*pRecord).obj_updtype);
        // The native date is converted before it is stored, because the row column takes a
        // DateTime.
        DateTime dt = Module1.SqlDateTime_from_gxdate((*pRecord).obj_timestamp);
        row.obj_timestamp = dt;
        gxioSQL.OBJ_UPDDataAdapter da = new gxioSQL.OBJ_UPDDataAdapter();
        try
        {
          ds.OBJ_UPD.AddOBJ_UPDRow(row);
          da.Update(ds);
          return 0;
        }
        catch (Vallevan.DuplicateKeyException)
        {
          return 1;
        }
      }
    }

    public static unsafe int Delete(obj_upd_rec_s* pRecord)
    {
      using (gxioSQL.OBJ_UPDDataSet ds = new gxioSQL.OBJ_UPDDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.OBJ_UPDDataAdapter da = new gxioSQL.OBJ_UPDDataAdapter();
        // The lookup uses all four key fields, including obj_updtype, so rows that differ only in
        // update type are kept apart.
        da.FillBymodel_idobj_classobj_idobj_updtype(ds, (short)((*pRecord).model_id), (short)((*pRecord).obj_class), (*pRecord).obj_id, (short)((*pRecord).obj_updtype));
        if (ds.OBJ_UPD.Count == 0)
          return 3;
        ds.OBJ_UPD[0].Delete();
        da.Update(ds);
        return 0;
      }
    }

    public static unsafe int Update(obj_upd_rec_s* pRecord)
    {
      using (gxioSQL.OBJ_UPDDataSet ds = new gxioSQL.OBJ_UPDDataSet())
      {
        ds.EnforceConstraints = false;
        gxioSQL.OBJ_UPDDataAdapter da = new gxioSQL.OBJ_UPDDataAdapter();
        da.FillBymodel_idobj_classobj_idobj_updtype(ds, (short)((*pRecord).model_id), (short)((*pRecord).obj_class), (*pRecord).obj_id, (short)((*pRecord).obj_updtype));
        // Returns 3 before the timestamp is converted, so a missing row never reaches Module1.
        if (ds.OBJ_UPD.Count == 0)
          return 3;
        DateTime dt = Module1.SqlDateTime_from_gxdate((*pRecord).obj_timestamp);
        // Only the timestamp changes; the key fields used for the lookup are left alone.
        ds.OBJ_UPD[0].obj_timestamp = dt;
        try
        {
          da.Update(ds);
          return 0;
        }
        catch (Vallevan.DuplicateKeyException)
        {
          return 1;
        }
      }
    }

    public static unsafe int ReadNextEqual(int key_id, void* pKey, obj_upd_rec_s* pRecord)
    {
      // Both reads advance the cursor GetCurrentCursor gives for key_id and pass back
      // ReadNextRecord's result.
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe int ReadNext(int key_id, obj_upd_rec_s* pRecord)
    {
      var cursor = GetCurrentCursor(key_id);
      return ReadNextRecord(cursor, pRecord);
    }

    public static unsafe void DeleteByModel(obj_upd_pkey_s* pKey)
    {
      gxioSQL.OBJ_UPDDataReader dr = new gxioSQL.OBJ_UPDDataReader();
      try
      {
        // Widest bulk delete, by model_id alone; the reader is disposed in finally either way.
        dr.DeleteBymodel_id((short)((*pKey).model_id));
      }
      finally
      {
        dr.Dispose();
      }
    }

    public static unsafe void DeleteByModelClass(obj_upd_pkey_s* pKey)
    {
      gxioSQL.OBJ_UPDDataReader dr = new gxioSQL.OBJ_UPDDataReader();
      try
      {
        // Narrows the delete to one object class within the model.
        dr.DeleteBymodel_idobj_class((short)((*pKey).model_id), (short)((*pKey).obj_class));
      }
      finally
      {
        dr.Dispose();
      }
    }

    public static unsafe void DeleteByObject(obj_upd_pkey_s* pKey)
    {
      gxioSQL.OBJ_UPDDataReader dr = new gxioSQL.OBJ_UPDDataReader();
      try
      {
        // Removes every update-type row of one object: model_id, obj_class and obj_id.
        dr.DeleteBymodel_idobj_classobj_id((short)((*pKey).model_id), (short)((*pKey).obj_class), (*pKey).obj_id);
      }
      finally
      {
        dr.Dispose();
      }
    }
  }
}
