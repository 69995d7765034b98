/*
 * Holds the SQL for rows of AppPrmMemPrm, keyed by RepId, AppTypeId, AppTypePrmMemPrmParId and
 * AppTypePrmMemPrmChiId, and for lookups in AppTypePermission, and maps each statement's
 * parameters and result columns by cursor number. getCursors builds the shared definition array on
 * first use and wraps each entry as a read or write cursor at the same index. That index is the
 * number setParameters and getResults switch on. Before a statement runs, setParameters binds its
 * placeholders from the caller's array; after each fetched row, getResults copies the columns into
 * single-element arrays in the caller's buffer. Reordering def, the cursor array or either switch
 * without the others changes which statement a number means.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component apptypeprmmemprm_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class apptypeprmmemprm_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns a new cursor array on every call, but all of them share the one static
		/// definition array. Entries 6 to 8 are the insert, update and delete and so are
		/// UpdateCursor; the rest fetch rows.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Must run first: def is null until cursorDefinitions fills it, and indexing it before
			// then would throw NullReferenceException.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new UpdateCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
			};
		}

		/// <summary>
		/// Static, so the definitions are built once per process and used by every instance of the
		/// class.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Only the first call builds the array; later calls keep the existing one.
			if ( def == null )
			{
				// Positions matter: 0 reads the row and takes an update lock on it, 1, 4 and 9
				// read it without locks, and 5 only tests that the key exists. 2, 3, 10 and 11
				// test whether a row with the given three-part key is in AppTypePermission.
				def = new CursorDef[] {
					new CursorDef("BC000W2", "SELECT [AppTypePrmMemPrmUpdUser], [AppTypePrmMemPrmUpdDate], [AppTypePrmMemPrmCreDate], [AppTypePrmMemPrmCreUser], [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppPrmMemPrm] WITH (UPDLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmMemPrmParId] = ? and [AppTypePrmMemPrmChiId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000W3", "SELECT [AppTypePrmMemPrmUpdUser], [AppTypePrmMemPrmUpdDate], [AppTypePrmMemPrmCreDate], [AppTypePrmMemPrmCreUser], [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppPrmMemPrm] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmMemPrmParId] = ? and [AppTypePrmMemPrmChiId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000W4", "SELECT [RepId] FROM [AppTypePermission] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000W5", "SELECT [RepId] FROM [AppTypePermission] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000W6", "SELECT [AppTypePrmMemPrmUpdUser], [AppTypePrmMemPrmUpdDate], [AppTypePrmMemPrmCreDate], [AppTypePrmMemPrmCreUser], [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppPrmMemPrm] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmMemPrmParId] = ? and [AppTypePrmMemPrmChiId] = ? ORDER BY [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000W7", "SELECT [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppPrmMemPrm] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmMemPrmParId] = ? and [AppTypePrmMemPrmChiId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("apptypeprmmemprm_bc__default6", "INSERT INTO [AppPrmMemPrm]([AppTypePrmMemPrmUpdUser], [AppTypePrmMemPrmUpdDate], [AppTypePrmMemPrmCreDate], [AppTypePrmMemPrmCreUser], [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("apptypeprmmemprm_bc__default7", "UPDATE [AppPrmMemPrm] SET [AppTypePrmMemPrmUpdUser]=?, [AppTypePrmMemPrmUpdDate]=?, [AppTypePrmMemPrmCreDate]=?, [AppTypePrmMemPrmCreUser]=?  WHERE [RepId] = ? AND [AppTypeId] = ? AND [AppTypePrmMemPrmParId] = ? AND [AppTypePrmMemPrmChiId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("apptypeprmmemprm_bc__default8", "DELETE FROM [AppPrmMemPrm]  WHERE [RepId] = ? AND [AppTypeId] = ? AND [AppTypePrmMemPrmParId] = ? AND [AppTypePrmMemPrmChiId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000W11", "SELECT [AppTypePrmMemPrmUpdUser], [AppTypePrmMemPrmUpdDate], [AppTypePrmMemPrmCreDate], [AppTypePrmMemPrmCreUser], [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppPrmMemPrm] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmMemPrmParId] = ? and [AppTypePrmMemPrmChiId] = ? ORDER BY [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000W12", "SELECT [RepId] FROM [AppTypePermission] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000W13", "SELECT [RepId] FROM [AppTypePermission] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? and [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Copies the current row into buf by cursor number. Each slot is an array whose element 0
		/// receives the value, and a nullable column is followed by a bool slot that records
		/// wasNull for it. Cursors 6 to 8 return no rows and have no case, and any unmatched number
		/// leaves buf unchanged.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Layout for the full-row reads 0, 1, 4 and 9: slots 0 to 7 are UpdUser, UpdDate,
				// CreDate and CreUser, each followed by its null flag. Slots 8 to 11 hold RepId as
				// int and the three other keys as long. A buffer with a different array type at a
				// slot throws InvalidCastException.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((int[]) buf[8])[0] = rslt.getInt(5);
					((long[]) buf[9])[0] = rslt.getLong(6);
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((int[]) buf[8])[0] = rslt.getInt(5);
					((long[]) buf[9])[0] = rslt.getLong(6);
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				// Only RepId comes back, into slot 0.
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 3 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 4 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((int[]) buf[8])[0] = rslt.getInt(5);
					((long[]) buf[9])[0] = rslt.getLong(6);
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				// Key-only read: the four key columns land in slots 0 to 3, with no null flags
				// because none are read as nullable.
				case 5 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				case 9 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((int[]) buf[8])[0] = rslt.getInt(5);
					((long[]) buf[9])[0] = rslt.getLong(6);
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				case 10 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		/// <summary>
		/// Binds the caller's values to the statement's ? placeholders, numbered from 1 in the
		/// order they appear in the SQL. Each value is unboxed with a cast, so parms must hold
		/// exactly a boxed int for RepId and a boxed long for the other keys; a boxed int in a long
		/// slot throws InvalidCastException.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// Key reads 0, 1, 4, 5 and 9 and the delete 8 share one layout: parms[0..3] are
				// RepId, AppTypeId, AppTypePrmMemPrmParId and AppTypePrmMemPrmChiId.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				// Three keys only, for AppTypePermission: the caller's third value is compared
				// with AppTypePrmId.
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				// Insert: parms holds a bool and a value for each of the four nullable columns, so
				// entries 0 to 7 pair up and the keys sit at 8 to 11. For example, parms[2] = true
				// writes NULL to UpdDate and parms[3] is never read.
				case 6 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					if ( (bool)parms[4] )
					{
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[5]);
					}
					if ( (bool)parms[6] )
					{
						stmt.setNull( 4 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(4, (string)parms[7]);
					}
					stmt.SetParameter(5, (int)parms[8]);
					stmt.SetParameter(6, (long)parms[9]);
					stmt.SetParameter(7, (long)parms[10]);
					stmt.SetParameter(8, (long)parms[11]);
					return;
				// Update uses the same twelve-entry layout as the insert, because its four SET
				// columns come first and the four keys fill WHERE placeholders 5 to 8 in the same
				// order.
				case 7 :
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					if ( (bool)parms[2] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(2, (DateTime)parms[3]);
					}
					if ( (bool)parms[4] )
					{
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[5]);
					}
					if ( (bool)parms[6] )
					{
						stmt.setNull( 4 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(4, (string)parms[7]);
					}
					stmt.SetParameter(5, (int)parms[8]);
					stmt.SetParameter(6, (long)parms[9]);
					stmt.SetParameter(7, (long)parms[10]);
					stmt.SetParameter(8, (long)parms[11]);
					return;
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 10 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
			}
		}
	}
}
