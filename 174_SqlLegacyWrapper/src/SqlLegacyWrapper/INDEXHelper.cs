/*
 * Translates native IDX_FLSTR records into INDEX table rows, using status codes 0 on success, 1 on
 * a duplicate key and 3 when no row matches. Add builds a new row. Update and Delete first fill a
 * DataSet by model_id, table_id and index_id, act on its first row, and then call the adapter's
 * Update. Reads go through a per-key cursor from GetCurrentCursor, and DeleteByModel removes a
 * model's rows through INDEXDataReader.
 */
namespace SqlLegacyWrapper
{
	using System;
	using Jalnora.Common.Language.gejql;
	using Jalnora.Common.Helpers.Interop;
	using Jalnora.Common.Helpers;
	using gxio;
	using gxioSQL;
	using gxioConfig;

	internal partial class INDEXHelper
	{
		public INDEXHelper()
		{
		}

		/// <summary>
		/// Because this field is thread-static, each thread gets its own value, and that value
		/// starts as null.
		/// </summary>
		[ThreadStatic]
		static MultipleDataReaders m_DataReaders;

		public unsafe static int Add(IDX_FLSTR* pRecord)
		{
			// This layout differs from IXA_FLSTR: model_id is at byte 0, table_id at byte 4,
			// index_id at byte 8, a name starts at byte 12, and type, definition source and status
			// are single bytes at 141, 142 and 143.
			int model_id = (int) (*(int*)(pRecord));
			int index_id = (int) (*((int*)pRecord + 2));
			int table_id = *(int*)((byte*)pRecord + 4);
			// new string(sbyte*) reads up to the first zero byte using the default ANSI code page,
			// so the name must be zero-terminated inside the record.
			string index_name = new string((sbyte*)pRecord + 12);
			int index_type = (int) (*((byte*)pRecord + 141));
			int index_def_source = (int) (*((byte*)pRecord + 142));
			int index_status = (int) (*((byte*)pRecord + 143));

			INDEXDataAdapter da = new INDEXDataAdapter();
			using(INDEXDataSet ds = new INDEXDataSet())
			{
				// With constraint checks off, the single row is not validated by the DataSet; key
				// conflicts surface from the adapter's Update.
				ds.EnforceConstraints = false;
				INDEXDataSet.INDEXRow row;
				row = ds.INDEX.NewINDEXRow();

				// The narrowing to short keeps only the low 16 bits in an unchecked context; for
				// example, 70000 becomes 4464.
				row.model_id = (short) model_id;
				row.table_id = table_id;
				row.index_id = (short) index_id;
				row.index_name = index_name;
				row.index_type = (short) index_type;
				row.index_def_source = (short) index_def_source;
				row.index_status = (short) index_status;
				
				try
				{
					// A duplicate key while adding or saving is returned as status 1.
					ds.INDEX.AddINDEXRow(row);
					da.Update(ds);
					return 0;
				}
				catch(Vallevan.DuplicateKeyException)
				{
					return 1;
				}
			}
		}

		public unsafe static int Delete(IDX_FLSTR* pRecord)
		{
			int model_id = (int) (*(int*)(pRecord));
			int index_id = (int) (*((int*)pRecord + 2));
			int table_id = *(int*)((byte*)pRecord + 4);

			INDEXDataAdapter da = new INDEXDataAdapter();
			using(INDEXDataSet ds = new INDEXDataSet())
			{
				ds.EnforceConstraints = false;
				// The fill uses the three key columns; with no match, the method returns 3 before
				// writing anything.
				da.FillBymodel_idtable_idindex_id(ds, (short)model_id, (int)table_id, (short)index_id);
				if(ds.INDEX.Count == 0)
				{
					return 3;
				}
				// Delete only flags the row; da.Update sends the removal to the database.
				ds.INDEX[0].Delete();
				da.Update(ds);
				return 0;
			}
		}

		public unsafe static int Update(IDX_FLSTR* pRecord)
		{
			int model_id = (int) (*(int*)(pRecord));
			int index_id = (int) (*((int*)pRecord + 2));
			int table_id = *(int*)((byte*)pRecord + 4);
			string index_name = new string((sbyte*)pRecord + 12);
			int index_type = (int) (*((byte*)pRecord + 141));
			int index_def_source = (int) (*((byte*)pRecord + 142));
			int index_status = (int) (*((byte*)pRecord + 143));

			INDEXDataAdapter da = new INDEXDataAdapter();
			using(INDEXDataSet ds = new INDEXDataSet())
			{
				ds.EnforceConstraints = false;
				da.FillBymodel_idtable_idindex_id(ds, (short)model_id, (int)table_id, (short)index_id);
				if(ds.INDEX.Count == 0)
				{
					return 3;
				}

				// Every non-key column is overwritten from the record, so the record must carry
				// current values for all of them.
				ds.INDEX[0].index_name = index_name;
				ds.INDEX[0].index_type = (short) index_type;
				ds.INDEX[0].index_def_source = (short) index_def_source;
				ds.INDEX[0].index_status = (short) index_status;
				try
				{
					da.Update(ds);
					return 0;
				}
				catch(Vallevan.DuplicateKeyException)
				{
					return 1;
				}
			}
		}

		public unsafe static int ReadNextEqual(int key_id, void* pKey, IDX_FLSTR* pRecord)
		{
			// Both read methods take this thread's cursor for key_id and return ReadNextRecord's
			// status for pRecord.
			INDEXDataReader reader = GetCurrentCursor(key_id);
			return ReadNextRecord(reader, pRecord);
		}

		public unsafe static int ReadNext(int key_id, IDX_FLSTR* pRecord)
		{
			INDEXDataReader reader = GetCurrentCursor(key_id);
			return ReadNextRecord(reader, pRecord);
		}

		public unsafe static void DeleteByModel(IDX_PRIMARY_KEY_s* pKey)
		{
			using (INDEXDataReader reader = new INDEXDataReader())
			{
				// This removes rows by model_id alone through the reader; no DataSet is loaded and
				// no status is returned.
				reader.DeleteBymodel_id((short)pKey->model_id);
			}
		}

	}
}
