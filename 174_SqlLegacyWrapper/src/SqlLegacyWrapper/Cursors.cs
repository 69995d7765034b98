/*
 * Gives every record helper the same cursor plumbing. GetCurrentCursor, SavePosition and
 * RestorePosition forward to Cursors over the helper's per-thread MultipleDataReaders.
 * ReadNextRecord advances that reader and copies the row's columns into the caller's native record
 * through Int, Byte and Text, each writing at a byte offset from the record pointer. Every
 * ReadNextRecord returns 0 once a row is copied and NoRecord when there is none. INDEX and
 * IDX_ATRI hand out the typed reader kept in the current reader's Tag, and read only while that
 * reader is still current.
 */
using System;
using Jalnora.Common.Helpers.Interop;

// The record helpers' cursor functions that their ReadNext/ReadNextEqual and Module1's *_SavePos/*_RestorePos call:
// the cursor of a helper is its thread's current reader (m_DataReaders); reading the next row writes it into the
// record at the offsets that the helper's Add reads them from. A helper with no open reader, or at its last row,
// answers 3, the helpers' "no such row".
namespace SqlLegacyWrapper
{
	internal static class Cursors
	{
		/// <summary>
		/// Returned by every ReadNextRecord when there is no reader or no further row.
		/// </summary>
		public const int NoRecord = 3;

		/// <summary>
		/// A thread with no readers gives null; Next then answers false, so ReadNextRecord returns
		/// NoRecord without touching the record.
		/// </summary>
		public static CompositeDataReader Current(MultipleDataReaders readers)
		{
			return readers == null ? null : readers.GetCurrentReader();
		}

		/// <summary>
		/// With no readers this returns 0, which Restore ignores on the same thread because it does
		/// nothing there either.
		/// </summary>
		public static int Save(MultipleDataReaders readers)
		{
			return readers == null ? 0 : readers.SaveCurrentReader();
		}

		public static void Restore(MultipleDataReaders readers, int position)
		{
			// The position is narrowed to short, so it must fit in that range to come back
			// unchanged.
			if (readers != null)
				readers.RestoreCurrentReader((short)position);
		}

		/// <summary>
		/// A null cursor counts as the end of the rows.
		/// </summary>
		public static bool Next(CompositeDataReader cursor)
		{
			return cursor != null && cursor.Read();
		}

		/// <summary>
		/// Writes four bytes at pRecord + offset. A NULL column throws InvalidCastException here,
		/// because Convert.ToInt32 does not accept DBNull.
		/// </summary>
		public unsafe static void Int(void* pRecord, int offset, CompositeDataReader cursor, string column)
		{
			*(int*)((byte*)pRecord + offset) = Convert.ToInt32(cursor[column]);
		}

		/// <summary>
		/// Values outside 0 to 255 throw OverflowException, and a NULL column throws
		/// InvalidCastException.
		/// </summary>
		public unsafe static void Byte(void* pRecord, int offset, CompositeDataReader cursor, string column)
		{
			*((byte*)pRecord + offset) = Convert.ToByte(cursor[column]);
		}

		/// <summary>
		/// Unlike Int and Byte, this accepts a NULL column: it passes null instead of the string,
		/// together with the field's byte size, to Module1.bcm. A non-string column throws on the
		/// cast.
		/// </summary>
		public unsafe static void Text(void* pRecord, int offset, int size, CompositeDataReader cursor, string column)
		{
			object value = cursor[column];
			Module1.bcm((byte*)pRecord + offset, value == DBNull.Value ? null : (string)value, size);
		}
	}

	internal partial class MODELHelper
	{
		/// <summary>
		/// These three members forward to Cursors over this helper's own m_DataReaders; the other
		/// helpers below do the same.
		/// </summary>
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, std.MDL_FLSTR* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			// The fields are packed without padding: model_id 0–3, model_name 4 plus 31 = 35,
			// kbase_version 35, last_attri_num 39, DOSFlag 43, the att_len byte 47, BaseModel 48,
			// and model_path 52 plus 260, ending at byte 312.
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Text(pRecord, 4, 31, cursor, "model_name");
			Cursors.Int(pRecord, 35, cursor, "kbase_version");
			Cursors.Int(pRecord, 39, cursor, "last_attri_num");
			Cursors.Int(pRecord, 43, cursor, "DOSFlag");
			Cursors.Byte(pRecord, 47, cursor, "att_len");
			Cursors.Int(pRecord, 48, cursor, "BaseModel");
			Cursors.Text(pRecord, 52, 260, cursor, "model_path");
			return 0;
		}
	}

	internal partial class TABLESHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, TBL_FLSTR* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "table_id");
			// Bytes 8–139 and 148–151 are not written, so they keep whatever the record held
			// before.
			Cursors.Int(pRecord, 140, cursor, "last_ck_num");
			Cursors.Int(pRecord, 144, cursor, "last_rcfd");
			Cursors.Int(pRecord, 152, cursor, "last_index_id");
			return 0;
		}
	}

	internal partial class CKHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, CK_FLSTR* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "table_id");
			Cursors.Int(pRecord, 8, cursor, "ck_num");
			Cursors.Byte(pRecord, 12, cursor, "key_type");
			return 0;
		}
	}

	internal partial class CK_ATRIHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, CKATT_FLSTR* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "table_id");
			Cursors.Int(pRecord, 8, cursor, "ck_num");
			Cursors.Int(pRecord, 12, cursor, "CKAattri_num");
			Cursors.Int(pRecord, 16, cursor, "position_ck");
			return 0;
		}
	}

	internal partial class OBJ_CLSSHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, ocls_rec* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "obj_class");
			Cursors.Int(pRecord, 8, cursor, "obj_last_id");
			Cursors.Byte(pRecord, 12, cursor, "obj_len");
			return 0;
		}
	}

	internal partial class TBL_ATRIHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, TBATT_FLSTR* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			// These offsets agree with TBATT_FLSTR's declared fields.
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "table_id");
			Cursors.Int(pRecord, 8, cursor, "TBAattri_num");
			Cursors.Int(pRecord, 12, cursor, "PositionRcfd");
			Cursors.Byte(pRecord, 16, cursor, "TableAttriStatus");
			Cursors.Byte(pRecord, 17, cursor, "TableAttriSource");
			return 0;
		}
	}

	internal partial class VIEW_KEYHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, VWK_FLSTR* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			// VWK_FLSTR declares its fields, so they are written by name instead of by offset; a
			// NULL in any column throws.
			pRecord->model_id = Convert.ToInt32(cursor["model_id"]);
			pRecord->trn_id = Convert.ToInt32(cursor["trn_id"]);
			pRecord->key_num = Convert.ToInt32(cursor["key_num"]);
			pRecord->key_num_sup = Convert.ToInt32(cursor["key_num_sup"]);
			pRecord->table_id = Convert.ToInt32(cursor["table_id"]);
			pRecord->min = Convert.ToInt32(cursor["min"]);
			pRecord->max = Convert.ToInt32(cursor["max"]);
			pRecord->avg = Convert.ToInt32(cursor["avg"]);
			return 0;
		}
	}

	internal partial class TRN_DSDHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, VWD_FLSTR* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "trn_id");
			Cursors.Int(pRecord, 8, cursor, "trn_pos");
			Cursors.Int(pRecord, 12, cursor, "attri_num");
			Cursors.Int(pRecord, 16, cursor, "key_num");
			// key_flag and open_par are bytes at 20 and 21; close_par starts at 24, so bytes 22
			// and 23 are left untouched.
			Cursors.Byte(pRecord, 20, cursor, "key_flag");
			Cursors.Byte(pRecord, 21, cursor, "open_par");
			Cursors.Int(pRecord, 24, cursor, "close_par");
			return 0;
		}
	}

	internal partial class OBJ_UPDHelper
	{
		public static CompositeDataReader GetCurrentCursor(int key_id) { return Cursors.Current(m_DataReaders); }
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(CompositeDataReader cursor, obj_upd_rec_s* pRecord)
		{
			if (!Cursors.Next(cursor))
				return Cursors.NoRecord;
			pRecord->model_id = Convert.ToInt32(cursor["model_id"]);
			pRecord->obj_class = Convert.ToInt32(cursor["obj_class"]);
			pRecord->obj_id = Convert.ToInt32(cursor["obj_id"]);
			pRecord->obj_updtype = Convert.ToInt32(cursor["obj_updtype"]);
			// Convert.ToDateTime throws on a NULL timestamp before the conversion to GXDATE is
			// reached.
			pRecord->obj_timestamp = Module1.gxdate_from_SqlDateTime(Convert.ToDateTime(cursor["obj_timestamp"]));
			return 0;
		}
	}

	// INDEX and IDX_ATRI name their cursor by the table's typed reader: it is the Tag of the thread's current reader,
	// whose rows it opened.
	internal partial class INDEXHelper
	{
		public static gxioSQL.INDEXDataReader GetCurrentCursor(int key_id)
		{
			CompositeDataReader cursor = Cursors.Current(m_DataReaders);
			// Null when the thread has no reader or when the current reader's Tag is not an
			// INDEXDataReader.
			return cursor == null ? null : cursor.Tag as gxioSQL.INDEXDataReader;
		}
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(gxioSQL.INDEXDataReader reader, IDX_FLSTR* pRecord)
		{
			CompositeDataReader cursor = Cursors.Current(m_DataReaders);
			// Reference comparison with the Tag: once another reader has become current, for
			// example after RestorePosition or a nested read, this returns NoRecord instead of
			// reading that reader's rows.
			if (reader == null || cursor == null || cursor.Tag != reader || !Cursors.Next(cursor))
				return Cursors.NoRecord;
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "table_id");
			Cursors.Int(pRecord, 8, cursor, "index_id");
			// index_name takes bytes 12 to 140, followed by three byte fields at 141, 142 and 143.
			Cursors.Text(pRecord, 12, 129, cursor, "index_name");
			Cursors.Byte(pRecord, 141, cursor, "index_type");
			Cursors.Byte(pRecord, 142, cursor, "index_def_source");
			Cursors.Byte(pRecord, 143, cursor, "index_status");
			return 0;
		}
	}

	internal partial class IDX_ATRIHelper
	{
		public static gxioSQL.IDX_ATRIDataReader GetCurrentCursor(int key_id)
		{
			CompositeDataReader cursor = Cursors.Current(m_DataReaders);
			return cursor == null ? null : cursor.Tag as gxioSQL.IDX_ATRIDataReader;
		}
		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }

		public unsafe static int ReadNextRecord(gxioSQL.IDX_ATRIDataReader reader, IXA_FLSTR* pRecord)
		{
			CompositeDataReader cursor = Cursors.Current(m_DataReaders);
			// The same check as in INDEXHelper: only the reader that is still current is advanced.
			if (reader == null || cursor == null || cursor.Tag != reader || !Cursors.Next(cursor))
				return Cursors.NoRecord;
			Cursors.Int(pRecord, 0, cursor, "model_id");
			Cursors.Int(pRecord, 4, cursor, "table_id");
			Cursors.Int(pRecord, 8, cursor, "index_id");
			Cursors.Int(pRecord, 12, cursor, "index_position");
			Cursors.Int(pRecord, 16, cursor, "attri_num");
			Cursors.Byte(pRecord, 20, cursor, "index_order");
			return 0;
		}
	}

	/// <summary>
	/// The stored date as the SQL tables hold it (the inverse of Module1.gxdate_from_SqlDateTime): the empty date
	/// is the smallest SQL datetime.
	/// </summary>
	internal static class GxDateConversion
	{
		/// <summary>
		/// DateTime.MinValue lies below the SQL datetime range, so the empty date becomes
		/// SqlDateTime.MinValue; every other value passes through unchanged.
		/// </summary>
		public static DateTime SqlDateTime_from_gxdate(GXDATE date)
		{
			DateTime dateTime = Module1.DateTime_from_gxdate(date);
			return dateTime == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue.Value : dateTime;
		}
	}
}

/// <summary>
/// The function codes of the cached reads (Module1.tbl_atri_cached/obj_info_cached): 8 empties the cache.
/// </summary>
internal static class FUNC_CODE_s
{
	public const int CACHED_RESET = 8;
}

// The helpers of the object, attribute and object information records, whose positions Module1's obj_SavePos,
// att_SavePos and oinf_SavePos (and their RestorePos) keep: the thread's current reader of each.
namespace SqlLegacyWrapper
{
	internal partial class OBJECTHelper
	{
		/// <summary>
		/// Each thread keeps its own reader stack, null until that thread opens one; until then
		/// SavePosition returns 0 and RestorePosition does nothing.
		/// </summary>
		[ThreadStatic]
		private static MultipleDataReaders m_DataReaders;

		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }
	}

	internal partial class ATTRIBUTEHelper
	{
		/// <summary>
		/// Per-thread, as in OBJECTHelper.
		/// </summary>
		[ThreadStatic]
		private static MultipleDataReaders m_DataReaders;

		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }
	}

	internal partial class OBJ_INFOHelper
	{
		/// <summary>
		/// Per-thread, as in OBJECTHelper.
		/// </summary>
		[ThreadStatic]
		private static MultipleDataReaders m_DataReaders;

		public static int SavePosition() { return Cursors.Save(m_DataReaders); }
		public static void RestorePosition(int position) { Cursors.Restore(m_DataReaders, position); }
	}
}
