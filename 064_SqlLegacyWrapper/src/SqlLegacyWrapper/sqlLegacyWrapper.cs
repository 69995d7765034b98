namespace SqlLegacyWrapper
{
	using System;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Errors;
	using CaldaTro.Common;
	using CaldaTro.Common.CrossPlatform;
	using Jalnora.Udm.Framework;
	using Microsoft.Practices.EnterpriseLibrary.Logging;
	using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
	using gxioSQL;

	partial class VIEW_KEYHelper
	{
		/// <summary>
		/// ThreadStatic gives each thread its own field, which is null until set on that thread.
		/// </summary>
		[ThreadStatic] private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		/// <summary>
		/// Returns 0 when the row is written and 1 when the store rejects a duplicate key. Other
		/// exceptions propagate. Fields are copied out of the record and the pointer is not kept.
		/// </summary>
		unsafe public static int Add(VWK_FLSTR* pRecord)
		{
		gxioSQL.VIEW_KEYDataSet ds = new gxioSQL.VIEW_KEYDataSet();
		// With constraints off, the in-memory table does not validate the row, so duplicate keys
		// surface from the adapter write instead.
		ds.EnforceConstraints  = false;
		try
		{
			gxioSQL.VIEW_KEYDataSet.VIEW_KEYRow dsRecord = ds.VIEW_KEY.NewVIEW_KEYRow();
			// In an unchecked context the narrowing casts wrap, so a model_id of 40000 is stored
			// as -25536.
			dsRecord.model_id = (short)pRecord->model_id;
			dsRecord.trn_id = pRecord->trn_id;
			dsRecord.key_num = (short)pRecord->key_num;
			dsRecord.key_num_sup = (short)pRecord->key_num_sup;
			dsRecord.table_id = pRecord->table_id;
			dsRecord.min = pRecord->min;
			dsRecord.max = pRecord->max;
			dsRecord.avg = pRecord->avg;


			// Only adding the row and writing it are guarded, and only a DuplicateKeyException
			// becomes result 1.
			try
			{
				ds.VIEW_KEY.AddVIEW_KEYRow(dsRecord);
				gxioSQL.VIEW_KEYDataAdapter a = new gxioSQL.VIEW_KEYDataAdapter();
				a.Update(ds);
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
		/// <summary>
		/// Removes the row matching model_id, trn_id and key_num, or returns 3 when none exists.
		/// Only the first match is deleted.
		/// </summary>
		unsafe public static int Delete(VWK_FLSTR* pRecord)
		{
			gxioSQL.VIEW_KEYDataSet ds = new gxioSQL.VIEW_KEYDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.VIEW_KEYDataAdapter a = new gxioSQL.VIEW_KEYDataAdapter();
				a.FillBymodel_idtrn_idkey_num(ds, (short)pRecord->model_id, pRecord->trn_id, (short)pRecord->key_num);
				if (ds.VIEW_KEY.Count == 0)
				{
					return 3;
				}
				ds.VIEW_KEY[0].Delete();
				a.Update(ds);
				return 0;
			}
			finally
			{
				// Disposed on every path, including the early return with code 3.
				ds.Dispose();
			}
		}
		/// <summary>
		/// Finds the row by its key fields and overwrites only the non-key columns. Returns 3 if
		/// the row is absent and 1 on a duplicate key.
		/// </summary>
		unsafe public static int Update(VWK_FLSTR* pRecord)
		{
			gxioSQL.VIEW_KEYDataSet ds = new gxioSQL.VIEW_KEYDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.VIEW_KEYDataAdapter a = new gxioSQL.VIEW_KEYDataAdapter();
				a.FillBymodel_idtrn_idkey_num(ds, (short)pRecord->model_id, pRecord->trn_id, (short)pRecord->key_num);
				if (ds.VIEW_KEY.Count == 0)
				{
					return 3;
				}
				ds.VIEW_KEY[0].key_num_sup = (short)pRecord->key_num_sup;
				ds.VIEW_KEY[0].table_id = pRecord->table_id;
				ds.VIEW_KEY[0].min = pRecord->min;
				ds.VIEW_KEY[0].max = pRecord->max;
				ds.VIEW_KEY[0].avg = pRecord->avg;
				try
				{
					a.Update(ds);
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


		unsafe public static int ReadNextEqual(int key_id, void* pKey, VWK_FLSTR* pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}

		unsafe public static int ReadNext(int key_id, VWK_FLSTR* pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}

		/// <summary>
		/// Removes every view key of the model. There is no result code, so a model with no rows
		/// looks the same as one with many.
		/// </summary>
		unsafe public static void DeleteByModel(VWK_PRIMARY_KEY_s* pKey)
		{
			gxioSQL.VIEW_KEYDataReader dr = new gxioSQL.VIEW_KEYDataReader();
			try
			{
				dr.DeleteBymodel_id((short)pKey->model_id);
			}
			finally
			{
				dr.Dispose();
			}
		}
	}

#if REPEATED_CLASS // TRN_DSDHelper and TABLESHelper: 174 holds the fuller copies
	partial class TRN_DSDHelper
	{
		[ThreadStatic] private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		/// <summary>
		/// Same result codes as the view key Add. AfterAddRecord runs only after a successful
		/// write, never on a duplicate.
		/// </summary>
		unsafe public static int Add(VWD_FLSTR* pRecord)
		{
			gxioSQL.TRN_DSDDataSet ds = new gxioSQL.TRN_DSDDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.TRN_DSDDataSet.TRN_DSDRow dsRecord = ds.TRN_DSD.NewTRN_DSDRow();
				dsRecord.model_id = (short)pRecord->model_id;
				dsRecord.trn_id = pRecord->trn_id;
				dsRecord.trn_pos = (short)pRecord->trn_pos;
				dsRecord.attri_num = pRecord->attri_num;
				dsRecord.key_num = (short)pRecord->key_num;
				dsRecord.key_flag = (short)pRecord->key_flag;
				// Any nonzero flag is stored as 1, so an open_par of 5 becomes 1.
				dsRecord.open_par = (short)((pRecord->open_par != 0) ? 1 : 0);
				dsRecord.close_par = (short)((pRecord->close_par != 0) ? 1 : 0);


				try
				{
					ds.TRN_DSD.AddTRN_DSDRow(dsRecord);
					gxioSQL.TRN_DSDDataAdapter a = new gxioSQL.TRN_DSDDataAdapter();
					a.Update(ds);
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
		unsafe public static int Delete(VWD_FLSTR* pRecord)
		{
			gxioSQL.TRN_DSDDataSet ds = new gxioSQL.TRN_DSDDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.TRN_DSDDataAdapter a = new gxioSQL.TRN_DSDDataAdapter();
				a.FillBymodel_idtrn_idtrn_pos(ds, (short)pRecord->model_id, pRecord->trn_id, (short)pRecord->trn_pos);
				if (ds.TRN_DSD.Count == 0)
				{
					return 3;
				}
				ds.TRN_DSD[0].Delete();
				a.Update(ds);
				// The hook follows the write, so it is skipped when no row matched or when the
				// write throws.
				AfterDeleteRecord(pRecord);
				return 0;
			}
			finally
			{
				ds.Dispose();
			}
		}

		unsafe public static int Update(VWD_FLSTR* pRecord)
		{
			gxioSQL.TRN_DSDDataSet ds = new gxioSQL.TRN_DSDDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.TRN_DSDDataAdapter a = new gxioSQL.TRN_DSDDataAdapter();
				a.FillBymodel_idtrn_idtrn_pos(ds, (short)pRecord->model_id, (int)pRecord->trn_id, (short)pRecord->trn_pos);
				if (ds.TRN_DSD.Count == 0)
				{
					return 3;
				}
				ds.TRN_DSD[0].attri_num = pRecord->attri_num;
				ds.TRN_DSD[0].key_num = (short)pRecord->key_num;
				ds.TRN_DSD[0].key_flag = (short)pRecord->key_flag;
				ds.TRN_DSD[0].open_par = (short)((pRecord->open_par != 0) ? 1 : 0);
				ds.TRN_DSD[0].close_par = (short)((pRecord->close_par != 0) ? 1 : 0);
				try
				{
					a.Update(ds);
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

		unsafe public static int ReadNextEqual(int key_id, void* pKey, VWD_FLSTR* pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}

		unsafe public static int ReadNext(int key_id, VWD_FLSTR* pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}

		unsafe public static void DeleteByModel(VWD_PRIMARY_KEY_s* pKey)
		{
			gxioSQL.TRN_DSDDataReader dr = new gxioSQL.TRN_DSDDataReader();
			try
			{
				dr.DeleteBymodel_id((short)pKey->model_id);
				// Runs only if the bulk delete did not throw. The reader is disposed either way.
				AfterDeleteByModel(pKey);
			}
			finally
			{
				dr.Dispose();
			}

		}

		private unsafe static void AfterAddRecord(VWD_FLSTR* pRecord)
		{
		}

		private unsafe static void AfterUpdateRecord(VWD_FLSTR* pRecord)
		{
		}

		private unsafe static void AfterDeleteRecord(VWD_FLSTR* pRecord)
		{
		}

		private unsafe static void AfterDeleteByModel(VWD_PRIMARY_KEY_s* pKey)
		{
		}

	}

	partial class TABLESHelper
	{
		[ThreadStatic] private static Jalnora.Common.Helpers.Interop.MultipleDataReaders m_DataReaders;

		/// <summary>
		/// Keyed by model_id and table_id. Counters above 32767 wrap when cast, so 32768 is stored
		/// as -32768.
		/// </summary>
		unsafe public static int Add(TBL_FLSTR* pRecord)
		{
			gxioSQL.TABLESDataSet ds = new gxioSQL.TABLESDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.TABLESDataSet.TABLESRow dsRecord = ds.TABLES.NewTABLESRow();
				dsRecord.model_id = (short)pRecord->model_id;
				dsRecord.table_id = pRecord->table_id;
				dsRecord.last_ck_num = (short)pRecord->last_ck_num;
				dsRecord.last_rcfd = (short)pRecord->last_rcfd;
				dsRecord.last_index_id = (short)pRecord->last_index_id;


				try
				{
					ds.TABLES.AddTABLESRow(dsRecord);
					gxioSQL.TABLESDataAdapter a = new gxioSQL.TABLESDataAdapter();
					a.Update(ds);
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
		unsafe public static int Delete(TBL_FLSTR* pRecord)
		{
			gxioSQL.TABLESDataSet ds = new gxioSQL.TABLESDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.TABLESDataAdapter a = new gxioSQL.TABLESDataAdapter();
				a.FillBymodel_idtable_id(ds, (short)pRecord->model_id, pRecord->table_id);
				if (ds.TABLES.Count == 0)
				{
					return 3;
				}
				ds.TABLES[0].Delete();
				a.Update(ds);
				return 0;
			}
			finally
			{
				ds.Dispose();
			}
		}

		/// <summary>
		/// Only the three last_* counters change. The key fields in the record serve only to locate
		/// the row.
		/// </summary>
		unsafe public static int Update(TBL_FLSTR* pRecord)
		{
			gxioSQL.TABLESDataSet ds = new gxioSQL.TABLESDataSet();
			ds.EnforceConstraints  = false;
			try
			{
				gxioSQL.TABLESDataAdapter a = new gxioSQL.TABLESDataAdapter();
				a.FillBymodel_idtable_id(ds, (short)pRecord->model_id, pRecord->table_id);
				if (ds.TABLES.Count == 0)
				{
					return 3;
				}
				ds.TABLES[0].last_ck_num = (short)pRecord->last_ck_num;
				ds.TABLES[0].last_rcfd = (short)pRecord->last_rcfd;
				ds.TABLES[0].last_index_id = (short)pRecord->last_index_id;
				try
				{
					a.Update(ds);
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

		unsafe public static int ReadNextEqual(int key_id, TBL_PRIMARY_KEY_s* pKey, TBL_FLSTR* pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}

		unsafe public static int ReadNext(int key_id, TBL_FLSTR* pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}

		unsafe public static void DeleteByModel(TBL_PRIMARY_KEY_s* pKey)
		{
			gxioSQL.TABLESDataReader dr = new gxioSQL.TABLESDataReader();
			try
			{
				dr.DeleteBymodel_id((short)pKey->model_id);
			}
			finally
			{
				dr.Dispose();
			}
		}
	}
#endif
}
