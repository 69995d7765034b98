/*
 * Maps fixed-layout native IXA_FLSTR records onto IDX_ATRI rows and returns integer status codes
 * to the caller. Add, Update and Delete decode the record's fields from raw memory, build or fill
 * a typed DataSet through IDX_ATRIDataAdapter, and push the change with the adapter's Update. They
 * return 0 on success, 1 on a duplicate key and 3 when no row matches. The read methods pass a
 * per-key cursor from GetCurrentCursor to ReadNextRecord, and the DeleteBy methods issue deletes
 * through a new IDX_ATRIDataReader.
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

	internal partial class IDX_ATRIHelper
	{
		public IDX_ATRIHelper()
		{
		}

		/// <summary>
		/// Because this field is thread-static, each thread holds its own value, and that value
		/// starts as null on every new thread.
		/// </summary>
		[ThreadStatic]
		static MultipleDataReaders m_DataReaders;

		public unsafe static int Add(IXA_FLSTR* pRecord)
		{
			// The record holds five 32-bit ints at byte offsets 0, 4, 8, 12 and 16, then one byte
			// at offset 20 for the order; for example, a byte of 1 at offset 20 gives index_order
			// 1.
			int model_id = (int) (*(int*)(pRecord));
			int table_id = *((int*)pRecord + 1);
			int index_id = (int) (*((int*)pRecord + 2));
			int index_position = (int) (*((int*)pRecord + 3));
			int attri_num = *((int*)pRecord + 4);
			int index_order = (int) (*((byte*)pRecord + 20));

			IDX_ATRIDataAdapter da = new IDX_ATRIDataAdapter();
			using(IDX_ATRIDataSet ds = new IDX_ATRIDataSet())
			{
				// Client-side constraint checks are off, so the DataSet does not validate the
				// single row; key conflicts show up during the adapter's Update instead.
				ds.EnforceConstraints = false;
				IDX_ATRIDataSet.IDX_ATRIRow row;
				row = ds.IDX_ATRI.NewIDX_ATRIRow();

				// These values are narrowed to short to match the row columns; in an unchecked
				// context a value such as 70000 keeps only its low 16 bits.
				row.model_id = (short) model_id;
				row.table_id = table_id;
				row.index_id = (short) index_id;
				row.index_position = (short) index_position;
				row.attri_num = attri_num;
				row.index_order = (short) index_order;
				
				try
				{
					// A duplicate key raised while adding or saving the row is reported as status
					// 1 instead of being thrown.
					ds.IDX_ATRI.AddIDX_ATRIRow(row);
					da.Update(ds);
					return 0;
				}
				catch(Vallevan.DuplicateKeyException)
				{
					return 1;
				}
			}
		}

		public unsafe static int Delete(IXA_FLSTR* pRecord)
		{
			int model_id = (int) (*(int*)(pRecord));
			int table_id = *((int*)pRecord + 1);
			int index_id = (int) (*((int*)pRecord + 2));
			int index_position = (int) (*((int*)pRecord + 3));

			IDX_ATRIDataAdapter da = new IDX_ATRIDataAdapter();
			using(IDX_ATRIDataSet ds = new IDX_ATRIDataSet())
			{
				ds.EnforceConstraints = false;
				// The fill uses all four key columns, so the first row is the one that matches the
				// record's full key.
				da.FillBymodel_idtable_idindex_idindex_position(ds, (short)model_id, (int)table_id, (short)index_id, (short)index_position);
				if(ds.IDX_ATRI.Count == 0)
				{
					// Status 3 means no row had that key, and nothing is written.
					return 3;
				}
				ds.IDX_ATRI[0].Delete();
				da.Update(ds);
				return 0;
			}
		}

		public unsafe static int Update(IXA_FLSTR* pRecord)
		{
			int model_id = (int) (*(int*)(pRecord));
			int table_id = *((int*)pRecord + 1);
			int index_id = (int) (*((int*)pRecord + 2));
			int index_position = (int) (*((int*)pRecord + 3));
			int attri_num = *((int*)pRecord + 4);
			int index_order = (int) (*((byte*)pRecord + 20));

			IDX_ATRIDataAdapter da = new IDX_ATRIDataAdapter();
			using(IDX_ATRIDataSet ds = new IDX_ATRIDataSet())
			{
				ds.EnforceConstraints = false;
				da.FillBymodel_idtable_idindex_idindex_position(ds, (short)model_id, (int)table_id, (short)index_id, (short)index_position);
				if(ds.IDX_ATRI.Count == 0)
				{
					return 3;
				}

				// Only the non-key columns change, so Update edits the loaded row in place.
				ds.IDX_ATRI[0].attri_num = attri_num;
				ds.IDX_ATRI[0].index_order = (short) index_order;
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

		public unsafe static int ReadNextEqual(int key_id, void* pKey, IXA_FLSTR* pRecord)
		{
			// Both read methods take the thread's current cursor for key_id and return whatever
			// status ReadNextRecord gives for pRecord.
			IDX_ATRIDataReader reader = GetCurrentCursor(key_id);
			return ReadNextRecord(reader, pRecord);
		}

		public unsafe static int ReadNext(int key_id, IXA_FLSTR* pRecord)
		{
			IDX_ATRIDataReader reader = GetCurrentCursor(key_id);
			return ReadNextRecord(reader, pRecord);
		}

		public unsafe static void DeleteByModel(IXA_PRIMARY_KEY_s* pKey)
		{
			using (IDX_ATRIDataReader reader = new IDX_ATRIDataReader())
			{
				// This deletes by model_id alone through the reader, without loading a DataSet and
				// without returning a status.
				reader.DeleteBymodel_id((short)pKey->model_id);
			}
		}

		public unsafe static void DeleteByIndex(IXA_PRIMARY_KEY_s* pKey)
		{
			using (IDX_ATRIDataReader reader = new IDX_ATRIDataReader())
			{
				// This works like DeleteByModel but is limited to one index, matched by model_id,
				// table_id and index_id.
				reader.DeleteBymodel_idtable_idindex_id((short)pKey->model_id, (int)pKey->table_id, (short)pKey->index_id);
			}
		}
	}
}
