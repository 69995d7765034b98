/*
 * Maps CK attribute records, passed in as raw pointers, onto rows of the CK_ATRI table. Each call
 * works on a fresh CK_ATRIDataSet that is disposed in finally. Fields are read at fixed byte
 * offsets, and the Int32 ids are narrowed to short where the row column is short. Add, Delete and
 * Update return 0 on success, 1 on a Vallevan.DuplicateKeyException and 3 when the key finds no
 * row. The bulk deletes filter by one, two or three leading key fields, all read from the same
 * primary-key layout.
 */
using System;
using Jalnora.Common.Helpers.Interop;
using System.Data.SqlClient;
using gxioSQL;

namespace SqlLegacyWrapper
{
	internal partial class CK_ATRIHelper
	{
		/// <summary>
		/// [ThreadStatic] gives each thread its own copy, which starts out null on every thread.
		/// </summary>
		[ThreadStatic]
		private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		/// <summary>
		/// Inserts one row. Model id, table id, CK number, attribute number and position are each
		/// read as Int32 at offsets 0, 4, 8, 12 and 16.
		/// </summary>
		public unsafe static int Add(CKATT_FLSTR* pRecord)
		{
            CK_ATRIDataSet ds = new CK_ATRIDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                CK_ATRIDataSet.CK_ATRIRow row = ds.CK_ATRI.NewCK_ATRIRow();
                row.model_id   = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 0) );
                row.table_id   = (int) (*(System.Int32*) ((System.IntPtr) pRecord + 4) );
                row.ck_num     = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 8) );
                // CKAattri_num keeps the full 32-bit value; model_id, ck_num and position_ck are
                // truncated to short, so 40000 becomes -25536.
                row.CKAattri_num= (int) (*(System.Int32*) ((System.IntPtr) pRecord + 12) );
                row.position_ck= (short) (*(System.Int32*) ((System.IntPtr) pRecord + 16) );
                
                	try
                	{
                        ds.CK_ATRI.AddCK_ATRIRow(row);
                        CK_ATRIDataAdapter ad1 = new CK_ATRIDataAdapter();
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
        public unsafe static int Delete(CKATT_FLSTR* pRecord)
        {
            CK_ATRIDataSet ds = new CK_ATRIDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                CK_ATRIDataAdapter ad = new CK_ATRIDataAdapter();
                // The four key fields are read and narrowed exactly as in Add, so a record that
                // Add wrote is found again by the same bytes.
                ad.FillBymodel_idtable_idck_numCKAattri_num(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 12) ) ));

				if ( ds.CK_ATRI.Count == 0)
					return 3;

                // Only the first matched row is deleted; if none matched, the method has already
                // returned 3 without touching the database.
                ds.CK_ATRI[0].Delete();
                ad.Update(ds);
        		AfterDeleteRecord(pRecord);
        		return 0;
			}
			finally 
			{
				ds.Dispose();
			}
		}
        public unsafe static int Update(CKATT_FLSTR* pRecord)
        {
            CK_ATRIDataSet ds = new CK_ATRIDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                CK_ATRIDataAdapter ad = new CK_ATRIDataAdapter();
                ad.FillBymodel_idtable_idck_numCKAattri_num(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 12) ) ));

				if ( ds.CK_ATRI.Count == 0)
					return 3;

                    // Only position_ck is rewritten; the four key fields select the row and stay
                    // as they are.
                    ds.CK_ATRI[0].position_ck = (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 16) ) );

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
        public unsafe static int ReadNextEqual(int key_id, void* pKey, CKATT_FLSTR* pRecord)
        {
            // ReadNextEqual and ReadNext share this path: ReadNextRecord fills pRecord from the
            // cursor GetCurrentCursor gives for key_id.
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
        public unsafe static int ReadNext(int key_id, CKATT_FLSTR* pRecord)
        {
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
		public unsafe static void DeleteByModel(CKA_PRIMARY_KEY_s* pKey) 
		{
			CK_ATRIDataReader reader = new CK_ATRIDataReader();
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
		public unsafe static void DeleteByTable(CKA_PRIMARY_KEY_s* pKey) 
		{
			CK_ATRIDataReader reader = new CK_ATRIDataReader();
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
		public unsafe static void DeleteByCK(CKA_PRIMARY_KEY_s* pKey) 
		{
			CK_ATRIDataReader reader = new CK_ATRIDataReader();
			try 
			{
                // Narrows the key's Int32 fields the same way as Add: model id from offset 0 to
                // short, table id from offset 4 kept as int, CK number from offset 8 to short.
                reader.DeleteBymodel_idtable_idck_num((short) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 0) ) * 1 ), (int) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 4) ) * 1 ), (short) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 8) ) * 1 ));
				AfterDeleteByCK(pKey);
			} 
			finally 
			{
				reader.Dispose();
			}
		}
		private unsafe static void AfterAddRecord(CKATT_FLSTR* pRecord) {
		}
		private unsafe static void AfterUpdateRecord(CKATT_FLSTR* pRecord) {
		}
		private unsafe static void AfterDeleteRecord(CKATT_FLSTR* pRecord) {
		}
		private unsafe static void AfterReadRecord(CKATT_FLSTR* pRecord) {
		}
		private unsafe static void AfterDeleteByModel(CKA_PRIMARY_KEY_s* pKey) {
		}
		private unsafe static void AfterDeleteByTable(CKA_PRIMARY_KEY_s* pKey) {
		}
		private unsafe static void AfterDeleteByCK(CKA_PRIMARY_KEY_s* pKey) {
		}
	}
}
