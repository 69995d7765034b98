/*
 * Maps native OBJ_UPD records onto data set and data reader calls. Add inserts one row, Delete and
 * Update first fill the row matching model, class, object and update type, and the Delete I/O
 * methods remove rows in bulk by a key prefix. Integer results report the outcome: 0 for success,
 * 1 when a duplicate key is reported, and 3 when no matching row exists. Reads take records from a
 * per-key cursor obtained through GetCurrentCursor and passed to ReadNextRecord.
 */
namespace SqlLegacyWrapper
{
   using System;
   using System.Runtime.ConstrainedExecution;
   using gxioSQL;
   using Vallevan;
   using Jalnora.Common.Diagnostics;
   using Jalnora.Architecture.Common.Objects;
   using Jalnora.Common.Helpers.Interop;
   using Convert = Jalnora.Common.Helpers.Convert;

   #region OBJ_UPD Helper
   internal unsafe partial class OBJ_UPDHelper
   {
      /// <summary>
      /// ThreadStatic gives each thread its own reader set, which starts null on every thread.
      /// </summary>
      [ThreadStatic]
      private static MultipleDataReaders m_DataReaders;

      #region Add
      /// <summary>
      /// Inserts a row built from the native record, with ids narrowed to short and the native date
      /// converted to DateTime. Returns 0 on success, or 1 when the save raises
      /// DuplicateKeyException.
      /// </summary>
      public static unsafe int Add(obj_upd_rec_s* pRecord)
      {
         OBJ_UPDDataAdapter adapter = new gxioSQL.OBJ_UPDDataAdapter();
         using (OBJ_UPDDataSet dataSet = new gxioSQL.OBJ_UPDDataSet())
         {
            // Constraint checks inside the data set are turned off, so a duplicate key is reported
            // only as DuplicateKeyException from the try block.
            dataSet.EnforceConstraints = false;

            // Create record
            OBJ_UPDDataSet.OBJ_UPDRow dataSetRecord = dataSet.OBJ_UPD.NewOBJ_UPDRow();
            dataSetRecord.model_id = (short)pRecord->model_id;
            dataSetRecord.obj_class = (short)pRecord->obj_class;
            dataSetRecord.obj_id = pRecord->obj_id;
            dataSetRecord.obj_updtype = (short)pRecord->obj_updtype;
            DateTime obj_timestamp = GxDateConversion.SqlDateTime_from_gxdate(pRecord->obj_timestamp);
            dataSetRecord.obj_timestamp = obj_timestamp;

            try
            {
               dataSet.OBJ_UPD.AddOBJ_UPDRow(dataSetRecord);
               adapter.Update(dataSet);
               return 0;
            }
            catch (DuplicateKeyException)
            {
               return 1;
            }
         }
      }
      #endregion

      #region Delete
      /// <summary>
      /// Deletes the first row matching the full four-part key and returns 3 if none is found.
      /// </summary>
      public static unsafe int Delete(obj_upd_rec_s* pRecord)
      {
         OBJ_UPDDataAdapter adapter = new gxioSQL.OBJ_UPDDataAdapter();
         using (OBJ_UPDDataSet dataSet = new gxioSQL.OBJ_UPDDataSet())
         {
            dataSet.EnforceConstraints = false;

            adapter.FillBymodel_idobj_classobj_idobj_updtype(dataSet, (short)pRecord->model_id, (short)pRecord->obj_class, pRecord->obj_id, (short)pRecord->obj_updtype);

            if (dataSet.OBJ_UPD.Count == 0)
               return 3;

            OBJ_UPDDataSet.OBJ_UPDRow dataSetRecord = dataSet.OBJ_UPD[0];

            dataSetRecord.Delete();
            adapter.Update(dataSet);
            return 0;
         }
      }
      #endregion

      #region Update
      /// <summary>
      /// Rewrites only obj_timestamp on the matched row and leaves the key columns as filled.
      /// Returns 3 when no row matches and 1 on a duplicate key during the save.
      /// </summary>
      public static unsafe int Update(obj_upd_rec_s* pRecord)
      {
         OBJ_UPDDataAdapter adapter = new gxioSQL.OBJ_UPDDataAdapter();
         using (OBJ_UPDDataSet dataSet = new gxioSQL.OBJ_UPDDataSet())
         {
            dataSet.EnforceConstraints = false;

            adapter.FillBymodel_idobj_classobj_idobj_updtype(dataSet, (short)pRecord->model_id, (short)pRecord->obj_class, pRecord->obj_id, (short)pRecord->obj_updtype);

            if (dataSet.OBJ_UPD.Count == 0)
               return 3;

            OBJ_UPDDataSet.OBJ_UPDRow dataSetRecord = dataSet.OBJ_UPD[0];

            #region Update attributes
            DateTime obj_timestamp = GxDateConversion.SqlDateTime_from_gxdate(pRecord->obj_timestamp);
            dataSetRecord.obj_timestamp = obj_timestamp;
            #endregion

            try
            {
               adapter.Update(dataSet);
               return 0;
            }
            catch (DuplicateKeyException)
            {
               return 1;
            }
         }
      }
      #endregion

      #region Read
      /// <summary>
      /// Both read methods return the next record from the current cursor for key_id through
      /// ReadNextRecord.
      /// </summary>
      public static unsafe int ReadNextEqual(int key_id, void* pKey, obj_upd_rec_s* pRecord)
      {
         return ReadNextRecord(GetCurrentCursor(key_id), pRecord);

      }
      public static unsafe int ReadNext(int key_id, obj_upd_rec_s* pRecord)
      {
         return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
      }
      #endregion

      #region Delete I/O
      /// <summary>
      /// Each Delete I/O method removes every row matching a key prefix in one reader call: model
      /// alone, model and class, or model, class and object.
      /// </summary>
      public static unsafe void DeleteByModel(obj_upd_pkey_s* pKey)
      {
         using (OBJ_UPDDataReader reader = new gxioSQL.OBJ_UPDDataReader())
         {
            reader.DeleteBymodel_id((short)pKey->model_id);
         }
      }

      public static unsafe void DeleteByModelClass(obj_upd_pkey_s* pKey)
      {
         using (OBJ_UPDDataReader reader = new gxioSQL.OBJ_UPDDataReader())
         {
            reader.DeleteBymodel_idobj_class((short)pKey->model_id, (short)pKey->obj_class);
         }
      }

      public static unsafe void DeleteByObject(obj_upd_pkey_s* pKey)
      {
         using (OBJ_UPDDataReader reader = new gxioSQL.OBJ_UPDDataReader())
         {
            reader.DeleteBymodel_idobj_classobj_id((short)pKey->model_id, (short)pKey->obj_class, pKey->obj_id);
         }
      }
      #endregion
   }
   #endregion
}
