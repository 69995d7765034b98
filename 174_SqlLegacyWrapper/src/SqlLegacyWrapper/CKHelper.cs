/*
 * Maps CK records, passed in as raw pointers, onto rows of the CK table. Each call builds its own
 * CKDataSet, reads the record's fields at fixed byte offsets, and writes through a CKDataAdapter
 * or CKDataReader. Add, Delete and Update return 0 on success, 1 on a
 * Vallevan.DuplicateKeyException and 3 when no row matches the key. Other exceptions propagate
 * after the dataset is disposed. A hook runs only after the database write has returned.
 */
using System;
using Jalnora.Common.Helpers.Interop;
using System.Data.SqlClient;
using gxioSQL;

namespace SqlLegacyWrapper
{
	internal partial class CKHelper
	{
		/// <summary>
		/// [ThreadStatic] gives each thread its own copy, which starts out null on every thread.
		/// </summary>
		[ThreadStatic]
		private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		/// <summary>
		/// Inserts one CK row. It reads the model id as an Int32 at offset 0, the table id at 4,
		/// the CK number at 8 and the key type as a single byte at 12.
		/// </summary>
		public unsafe static int Add(CK_FLSTR* pRecord)
		{
            CKDataSet ds = new CKDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                CKDataSet.CKRow row = ds.CK.NewCKRow();
                // The Int32 is narrowed to short by truncation, so 70000 is stored as 4464, while
                // values from -32768 to 32767 pass unchanged.
                row.model_id   = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 0) );
                row.table_id   = (int) (*(System.Int32*) ((System.IntPtr) pRecord + 4) );
                row.ck_num     = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 8) );
                row.key_type   = (short) (*(System.Byte*) ((System.IntPtr) pRecord + 12) );
                
                	try
                	{
                        ds.CK.AddCKRow(row);
                        CKDataAdapter ad1 = new CKDataAdapter();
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
        public unsafe static int Delete(CK_FLSTR* pRecord)
        {
            CKDataSet ds = new CKDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                CKDataAdapter ad = new CKDataAdapter();
                ad.FillBymodel_idtable_idck_num(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ));

				if ( ds.CK.Count == 0)
					return 3;

                // Only the first matched row is marked deleted, and ad.Update on the same dataset
                // sends that change to the database.
                ds.CK[0].Delete();
                ad.Update(ds);
        		AfterDeleteRecord(pRecord);
        		return 0;
			}
			finally 
			{
				ds.Dispose();
			}
		}
        public unsafe static int Update(CK_FLSTR* pRecord)
        {
            CKDataSet ds = new CKDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                CKDataAdapter ad = new CKDataAdapter();
                ad.FillBymodel_idtable_idck_num(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ), (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 8) ) ));

				if ( ds.CK.Count == 0)
					return 3;

                    // Only key_type changes, widened from one byte to 0..255; the key fields at
                    // offsets 0, 4 and 8 pick the row and are not rewritten.
                    ds.CK[0].key_type = (short)( (*(System.Byte*) ((System.IntPtr) pRecord + 12) ) );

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
        public unsafe static int ReadNextEqual(int key_id, CK_PRIMARY_KEY_s* pKey, CK_FLSTR* pRecord)
        {
            // Same path as ReadNext: ReadNextRecord fills pRecord from the cursor that
            // GetCurrentCursor returns for key_id, and its code is passed back unchanged.
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
        public unsafe static int ReadNext(int key_id, CK_FLSTR* pRecord)
        {
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
		public unsafe static void DeleteByModel(CK_PRIMARY_KEY_s* pKey) 
		{
			CKDataReader reader = new CKDataReader();
			try 
			{
                reader.DeleteBymodel_id((short) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 0) ) * 1 ));
				AfterDeleteByModel(pKey);
			} 
			finally 
			{
				reader.Dispose();
			}
		}
		public unsafe static void DeleteByTable(CK_PRIMARY_KEY_s* pKey) 
		{
			CKDataReader reader = new CKDataReader();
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
		private unsafe static void AfterAddRecord(CK_FLSTR* pRecord) {
		}
		private unsafe static void AfterUpdateRecord(CK_FLSTR* pRecord) {
            // After a successful Update, the record is handed to Module1.after_update_ck; the Add
            // and Delete hooks here do nothing.
            Module1.after_update_ck(pRecord);
		}
		private unsafe static void AfterDeleteRecord(CK_FLSTR* pRecord) {
		}
		private unsafe static void AfterReadRecord(CK_FLSTR* pRecord) {
		}
		private unsafe static void AfterDeleteByModel(CK_PRIMARY_KEY_s* pKey) {
		}
		private unsafe static void AfterDeleteByTable(CK_PRIMARY_KEY_s* pKey) {
		}
	}
}
