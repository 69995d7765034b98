/*
 * Maps object class records, passed in as raw pointers, onto rows of the OBJ_CLSS table, keyed by
 * model id and object class. Each call builds and disposes its own OBJ_CLSSDataSet. Add, Delete
 * and Update return 0 on success, 1 on a Vallevan.DuplicateKeyException and 3 when no row matches.
 * None of these methods calls a follow-up hook after writing.
 */
using System;
using Jalnora.Common.Helpers.Interop;
using System.Data.SqlClient;
using gxioSQL;

namespace SqlLegacyWrapper
{
	internal partial class OBJ_CLSSHelper
	{
		/// <summary>
		/// [ThreadStatic] gives each thread its own copy, which starts out null on every thread.
		/// </summary>
		[ThreadStatic]
		private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		/// <summary>
		/// Inserts one row from the record: model id at offset 0, object class at 4, last id at 8
		/// and length as a single byte at 12.
		/// </summary>
		public unsafe static int Add(ocls_rec* pRecord)
		{
            OBJ_CLSSDataSet ds = new OBJ_CLSSDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                OBJ_CLSSDataSet.OBJ_CLSSRow row = ds.OBJ_CLSS.NewOBJ_CLSSRow();
                row.model_id   = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 0) );
                row.obj_class  = (short) (*(System.Int32*) ((System.IntPtr) pRecord + 4) );
                // obj_last_id keeps the full Int32, while model_id and obj_class are truncated to
                // short.
                row.obj_last_id= (System.Int32) (*(System.Int32*) ((System.IntPtr) pRecord + 8) );
                // A single byte widened to short, so obj_len is always 0 to 255.
                row.obj_len    = (short) (*(System.Byte*) ((System.IntPtr) pRecord + 12) );
                
                	try
                	{
                        ds.OBJ_CLSS.AddOBJ_CLSSRow(row);
                        OBJ_CLSSDataAdapter ad1 = new OBJ_CLSSDataAdapter();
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
        public unsafe static int Delete(ocls_rec* pRecord)
        {
            OBJ_CLSSDataSet ds = new OBJ_CLSSDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                OBJ_CLSSDataAdapter ad = new OBJ_CLSSDataAdapter();
                // The row is found by model id and object class only, both narrowed to short as in
                // Add.
                ad.FillBymodel_idobj_class(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ));

				if ( ds.OBJ_CLSS.Count == 0)
					return 3;

                ds.OBJ_CLSS[0].Delete();
                ad.Update(ds);
        		return 0;
			}
			finally 
			{
				ds.Dispose();
			}
		}
        public unsafe static int Update(ocls_rec* pRecord)
        {
            OBJ_CLSSDataSet ds = new OBJ_CLSSDataSet();
            ds.EnforceConstraints = false;
			try 
			{
                OBJ_CLSSDataAdapter ad = new OBJ_CLSSDataAdapter();
                ad.FillBymodel_idobj_class(ds, (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 0) ) ), (short)( (*(System.Int32*) ((System.IntPtr) pRecord + 4) ) ));

				if ( ds.OBJ_CLSS.Count == 0)
					return 3;

                    // Both non-key columns are refreshed from the record: last id unchanged from
                    // offset 8, and length from the byte at offset 12.
                    ds.OBJ_CLSS[0].obj_last_id = (*(System.Int32*) ((System.IntPtr) pRecord + 8) );
                    ds.OBJ_CLSS[0].obj_len = (short)( (*(System.Byte*) ((System.IntPtr) pRecord + 12) ) );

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
        public unsafe static int ReadNextEqual(int key_id, ocls_pkey* pKey, ocls_rec* pRecord)
        {
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
        public unsafe static int ReadNext(int key_id, ocls_rec* pRecord)
        {
            return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
        }
		public unsafe static void DeleteByModel(ocls_pkey* pKey) 
		{
			OBJ_CLSSDataReader reader = new OBJ_CLSSDataReader();
			try 
			{
                // Passes the model id, the Int32 at offset 0 narrowed to short, to
                // DeleteBymodel_id.
                reader.DeleteBymodel_id((short) ( *(int*) ((System.IntPtr) ((System.IntPtr) pKey + 0) ) * 1 ));
			} 
			finally 
			{
				reader.Dispose();
			}
		}
    }
}
