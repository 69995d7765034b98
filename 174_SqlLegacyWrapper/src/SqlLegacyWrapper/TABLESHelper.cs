/*
 * Maps table records, passed in as raw pointers, onto rows of the TABLES table, keyed by model id
 * and table id. The record is read only at offsets 0, 4, 140, 144 and 152; the other bytes are not
 * stored by these methods. Each call builds and disposes its own TABLESDataSet. Add, Delete and
 * Update return 0 on success, 1 on a Vallevan.DuplicateKeyException and 3 when no row matches.
 */
using System;
using Jalnora.Common.Helpers.Interop;
using System.Data.SqlClient;
using gxioSQL;

namespace SqlLegacyWrapper
{
	internal partial class TABLESHelper
	{
		/// <summary>
		/// [ThreadStatic] gives each thread its own copy, which starts out null on every thread.
		/// </summary>
		[ThreadStatic]
		private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		public unsafe static int Add(TBL_FLSTR* pRecord)
		{
            TABLESDataSet ds = new TABLESDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                TABLESDataSet.TABLESRow row = ds.TABLES.NewTABLESRow();
                // Model id at offset 0 is narrowed to short and table id at 4 stays int. The three
                // counters at 140, 144 and 152 are each an Int32 truncated to short.
                row.model_id   = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 0) );
                row.table_id   = (int) (*(System.Int32*) ((System.IntPtr) pRecord + 4) );
                row.last_ck_num= (short) (*(System.Int32*) ((System.IntPtr) pRecord + 140) );
                row.last_rcfd  = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 144) );
                row.last_index_id= (short) (*(System.Int32*) ((System.IntPtr) pRecord + 152) );
                
                	try
                	{
                        ds.TABLES.AddTABLESRow(row);
                        TABLESDataAdapter ad1 = new TABLESDataAdapter();
                        ad1.Update(ds);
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
        public unsafe static int Delete(TBL_FLSTR* pRecord)
        {
            TABLESDataSet ds = new TABLESDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                TABLESDataAdapter ad = new TABLESDataAdapter();
                // The lookup uses only model id and table id, narrowed as in Add.
                ad.FillBymodel_idtable_id(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ));

				if ( ds.TABLES.Count == 0)
					return 3;

                // Only the first matched row is deleted, and the same adapter then writes that
                // change.
                ds.TABLES[0].Delete();
                ad.Update(ds);
        		return 0;
			}
			finally 
			{
				ds.Dispose();
			}
		}
        public unsafe static int Update(TBL_FLSTR* pRecord)
        {
            TABLESDataSet ds = new TABLESDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                TABLESDataAdapter ad = new TABLESDataAdapter();
                ad.FillBymodel_idtable_id(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (int)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ));

				if ( ds.TABLES.Count == 0)
					return 3;

                    // The three counters are refreshed from the same offsets as in Add; the key
                    // columns are not rewritten.
                    ds.TABLES[0].last_ck_num = (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 140) ) );
                    ds.TABLES[0].last_rcfd = (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 144) ) );
                    ds.TABLES[0].last_index_id = (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 152) ) );

				try
				{
                    ad.Update(ds);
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
        public unsafe static int ReadNextEqual(int key_id, TBL_PRIMARY_KEY_s* pKey, TBL_FLSTR* pRecord)
        {
            // ReadNextRecord fills pRecord from the cursor GetCurrentCursor returns for key_id,
            // the same path as ReadNext.
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
        public unsafe static int ReadNext(int key_id, TBL_FLSTR* pRecord)
        {
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
		public unsafe static void DeleteByModel(TBL_PRIMARY_KEY_s* pKey) 
		{
			TABLESDataReader reader = new TABLESDataReader();
			try 
			{
                // The model id is the Int32 at offset 0 of the key, narrowed to short.
                reader.DeleteBymodel_id((short) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 0) ) * 1 ));
			} 
			finally 
			{
				reader.Dispose();
			}
		}
	}
}
