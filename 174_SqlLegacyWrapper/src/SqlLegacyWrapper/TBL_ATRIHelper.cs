/*
 * Maps table attribute records, passed in as raw pointers, onto rows of the TBL_ATRI table, keyed
 * by model id, table id and attribute number. Each call builds and disposes its own
 * TBL_ATRIDataSet. Add, Delete and Update return 0 on success, 1 on a
 * Vallevan.DuplicateKeyException and 3 when no row matches. After a single-row write succeeds, a
 * hook passes the key to a Module1 routine and then resets the tbl_atri_cached data. The bulk
 * deletes by model or table call hooks that do nothing.
 */
using System;
using Jalnora.Common.Helpers.Interop;
using System.Data.SqlClient;
using gxioSQL;

namespace SqlLegacyWrapper
{
	internal partial class TBL_ATRIHelper
	{
		/// <summary>
		/// [ThreadStatic] gives each thread its own copy, which starts out null on every thread.
		/// </summary>
		[ThreadStatic]
		private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		/// <summary>
		/// Inserts one row. Model id, table id, attribute number and position are read as Int32 at
		/// offsets 0, 4, 8 and 12. Status and source are single bytes at 16 and 17.
		/// </summary>
		public unsafe static int Add(TBATT_FLSTR* pRecord)
		{
            TBL_ATRIDataSet ds = new TBL_ATRIDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                TBL_ATRIDataSet.TBL_ATRIRow row = ds.TBL_ATRI.NewTBL_ATRIRow();
                row.model_id   = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 0) );
                row.table_id   = (int) (*(System.Int32*) ((System.IntPtr) pRecord + 4) );
                row.TBAattri_num= (int) (*(System.Int32*) ((System.IntPtr) pRecord + 8) );
                row.PositionRcfd= (short) (*(System.Int32*) ((System.IntPtr) pRecord + 12) );
                // Each byte is widened to short, so status and source always lie in 0..255.
                row.TableAttriStatus= (short) (*(System.Byte*) ((System.IntPtr) pRecord + 16) );
                row.TableAttriSource= (short) (*(System.Byte*) ((System.IntPtr) pRecord + 17) );
                
                	try
                	{
                        ds.TBL_ATRI.AddTBL_ATRIRow(row);
                        TBL_ATRIDataAdapter ad1 = new TBL_ATRIDataAdapter();
                        ad1.Update(ds);
                		AfterAddRecord(pRecord);
                		return 0;
                	}
                	catch (Vallevan.DuplicateKeyException)
					{
   						return 1;
					}
			}
			finally 
			{
				ds.Dispose();
			}
            }
        public unsafe static int Delete(TBATT_FLSTR* pRecord)
        {
            TBL_ATRIDataSet ds = new TBL_ATRIDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                TBL_ATRIDataAdapter ad = new TBL_ATRIDataAdapter();
                // The three key fields are read and narrowed exactly as in Add, so the same record
                // bytes find the row Add wrote.
                ad.FillBymodel_idtable_idTBAattri_num(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ));

				if ( ds.TBL_ATRI.Count == 0)
					return 3;

                ds.TBL_ATRI[0].Delete();
                ad.Update(ds);
        		AfterDeleteRecord(pRecord);
        		return 0;
			}
			finally 
			{
				ds.Dispose();
			}
		}
        public unsafe static int Update(TBATT_FLSTR* pRecord)
        {
            TBL_ATRIDataSet ds = new TBL_ATRIDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                TBL_ATRIDataAdapter ad = new TBL_ATRIDataAdapter();
                ad.FillBymodel_idtable_idTBAattri_num(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ));

				if ( ds.TBL_ATRI.Count == 0)
					return 3;

                    // Position, status and source are refreshed from the record; the three key
                    // columns select the row and stay unchanged.
                    ds.TBL_ATRI[0].PositionRcfd = (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 12) ) );
                    ds.TBL_ATRI[0].TableAttriStatus = (short)( (*(System.Byte*) ((System.IntPtr) pRecord + 16) ) );
                    ds.TBL_ATRI[0].TableAttriSource = (short)( (*(System.Byte*) ((System.IntPtr) pRecord + 17) ) );

				try
				{
                    ad.Update(ds);
					AfterUpdateRecord(pRecord);
					return 0;
				}
				catch (Vallevan.DuplicateKeyException)
				{
   					return 1;
				}
			}
			finally 
			{
				ds.Dispose();
			}
		}
        public unsafe static int ReadNextEqual(int key_id, void* pKey, TBATT_FLSTR* pRecord)
        {
            // ReadNextEqual and ReadNext share this path: ReadNextRecord fills pRecord from the
            // cursor GetCurrentCursor gives for key_id.
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
        public unsafe static int ReadNext(int key_id, TBATT_FLSTR* pRecord)
        {
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
		public unsafe static void DeleteByModel(TBA_PRIMARY_KEY_s* pKey) 
		{
			TBL_ATRIDataReader reader = new TBL_ATRIDataReader();
			try 
			{
                // The model id is the Int32 at offset 0 of the key, narrowed to short; the reader
                // is disposed even if the delete throws.
                reader.DeleteBymodel_id((short) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 0) ) * 1 ));
				AfterDeleteByModel(pKey);
			} 
			finally 
			{
				reader.Dispose();
			}
		}
		public unsafe static void DeleteByTable(TBA_PRIMARY_KEY_s* pKey) 
		{
			TBL_ATRIDataReader reader = new TBL_ATRIDataReader();
			try 
			{
                reader.DeleteBymodel_idtable_id((short) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 0) ) * 1 ), (int) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 4) ) * 1 ));
				AfterDeleteByTable(pKey);
			} 
			finally 
			{
				reader.Dispose();
			}
		}
		private unsafe static void AfterAddRecord(TBATT_FLSTR* pRecord) {
            // Passes model id, table id and attribute number to Module1.insert_tbl_att as full
            // ints. This runs only after Add's database write returned.
            Module1.insert_tbl_att((int)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ));
            // CACHED_RESET comes after the per-record call, so both Add and Delete leave the
            // tbl_atri_cached data reset.
            Module1.tbl_atri_cached(FUNC_CODE_s.CACHED_RESET, 0, null, null);
		}
		private unsafe static void AfterUpdateRecord(TBATT_FLSTR* pRecord) {
            // An update calls remove_all_tba for the whole model and table, not just this
            // attribute, and then resets the cache.
            Module1.remove_all_tba((int)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ));
            Module1.tbl_atri_cached(FUNC_CODE_s.CACHED_RESET, 0, null, null);
		}
		private unsafe static void AfterDeleteRecord(TBATT_FLSTR* pRecord) {
            // Runs only after Delete found a row and wrote the deletion; the model, table and
            // attribute key go to Module1.remove_tbl_att.
            Module1.remove_tbl_att((int)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ));
            Module1.tbl_atri_cached(FUNC_CODE_s.CACHED_RESET, 0, null, null);
		}
		private unsafe static void AfterReadRecord(TBATT_FLSTR* pRecord) {
		}
		private unsafe static void AfterDeleteByModel(TBA_PRIMARY_KEY_s* pKey) {
		}
		private unsafe static void AfterDeleteByTable(TBA_PRIMARY_KEY_s* pKey) {
		}
	}
}
