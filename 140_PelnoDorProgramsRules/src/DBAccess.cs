/*
 * Runs one SQL statement against a named GeneXus data store and returns the first column of the
 * first row. The public ExecuteSql builds a one-column type list and allocates a typed buffer for
 * each column. It then wraps the statement and types in a DataStoreHelper inside a
 * DataStoreProvider that shares that buffer, steps the cursor, and copies each buffer slot into a
 * row list. The buffer is the shared state: DataStoreHelper.getResults writes into it on every
 * fetch, and the read loop copies it out before the next fetch overwrites it.
 */
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace PelnoDor.Programs.Rules
{
	public static class DBAccess
	{
		/// <summary>
		/// DataStoreHelper.getCursors returns a single-element array, so index 0 addresses the only
		/// cursor.
		/// </summary>
		private const int CURSOR_ID = 0;

		/// <summary>
		/// Returns null when the query yields no rows. Otherwise it returns the first row's single
		/// value, boxed by the buffer type chosen for type; for example, Long gives a boxed long.
		/// </summary>
		public static object ExecuteSql(IGxContext context, string dsName, string sqlSentence, AttributeType type)
		{
			List<AttributeType> dbFieldTypes = new List<AttributeType>();
			dbFieldTypes.Add(type);
			List<List<object>> rslts = ExecuteSql(context, dsName, sqlSentence, dbFieldTypes);
			if ((rslts.Count > 0) && (rslts[0].Count > 0))
			{
				return rslts[0][0];
			}
			return null;
		}

		private static List<List<object>> ExecuteSql(IGxContext context, string dsName, string sqlSentence, List<AttributeType> dbFieldTypes)
		{
			// Always false here, so Date columns are read as DateTime rather than string.
			bool dateAsChar = false;
			object[][] buffer = CreateDataBuffer(dbFieldTypes, dateAsChar);
			IDataStoreProvider dsProvider = CreateDataStoreProvider(context, dsName, sqlSentence, dbFieldTypes, dateAsChar, buffer);
			return ExecuteSql(dsProvider, buffer);
		}

		private static List<List<object>> ExecuteSql(IDataStoreProvider dsProvider, object[][] buffer)
		{
			List<List<object>> rslts = new List<List<object>>();
			// Only the first buffer set is read; each of its elements is a one-slot typed array,
			// one per column.
			object[] buf = buffer[0];
			try
			{
				dsProvider.execute(CURSOR_ID);
				while (dsProvider.getStatus(CURSOR_ID) != GeneXus.Data.NTier.ADO.Cursor.EOF)
				{
					List<object> rslt = new List<object>();
					// The inner break takes just the lone slot of each column array, giving
					// exactly one value per column in column order.
					foreach (Array bf in buf)
					{
						foreach (object obj in bf)
						{
							rslt.Add(obj);
							break;
						}
					}
					rslts.Add(rslt);
					dsProvider.readNext(CURSOR_ID);
				}
			}
			finally
			{
				// Runs in finally so the cursor is closed even if execute or readNext throws.
				dsProvider.close(CURSOR_ID);
			}
			return rslts;
		}

		private static object[][] CreateDataBuffer(List<AttributeType> dbFieldTypes, bool dateAsChar)
		{
			// Allocates one one-element array per column; its element type must match the cast in
			// DataStoreHelper.getResults, or that cast throws InvalidCastException.
			object[] buffers = new object[dbFieldTypes.Count];
			for (int i = 0; i < dbFieldTypes.Count; i++)
			{
				object buffer = null;
				AttributeType dbFieldType = dbFieldTypes[i];
				switch (dbFieldType)
				{
					case AttributeType.Boolean:
						bool[] bufferBool = new bool[1];
						buffer = bufferBool;
						break;
					case AttributeType.Character:
						buffer = new string[] { String.Empty };
						break;
					case AttributeType.Date:
						if (dateAsChar)
						{
							buffer = new string[] { String.Empty };
						}
						else
						{
							buffer = new DateTime[] { DateTime.MinValue };
						}
						break;
					case AttributeType.DateTime:
						buffer = new DateTime[] { DateTime.MinValue };
						break;
					case AttributeType.Decimal:
						decimal[] bufferDec = new decimal[1];
						buffer = bufferDec;
						break;
					case AttributeType.Long:
						long[] bufferLong = new long[1];
						buffer = bufferLong;
						break;
					default:
						buffer = new string[] { String.Empty };
						break;
				}
				buffers[i] = buffer;
			}
			// The outer array has length one, matching the single cursor.
			return new object[][] { buffers };
		}

		private static IDataStoreProvider CreateDataStoreProvider(IGxContext context, string dsName, string sqlSentence, List<AttributeType> dbFieldTypes, bool dateAsChar, object[][] buffer)
		{
			DataStoreHelper helper = new DataStoreHelper(dsName, sqlSentence, dbFieldTypes, dateAsChar);
			return new DataStoreProvider(context, helper, buffer);
		}
	}
}
