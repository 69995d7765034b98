/*
 * Maps each cursor number of the AppType component to one SQL statement and to the code that moves
 * values in and out of it. The position of a definition in def, the slot getCursors gives it, and
 * the case label in getResults and setParameters are the same number, so all of them must stay in
 * step. setParameters fills the ? markers before a statement runs, and getResults copies one
 * fetched row into the caller's one-element arrays. Adding, removing or reordering a definition
 * shifts every later number in all of these places.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component apptype_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class apptype_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds a new cursor array on each call over the shared definitions. Slots 6, 7 and 8 are
		/// UpdateCursor because they wrap the INSERT, UPDATE and DELETE, which return no rows.
		/// Every other slot is a ForEachCursor over a SELECT.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Has to run first, because def stays null until this call builds it and every def[i]
			// below would then throw.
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
				,new ForEachCursor(def[12])
				,new ForEachCursor(def[13])
				,new ForEachCursor(def[14])
				,new ForEachCursor(def[15])
				,new ForEachCursor(def[16])
			};
		}

		/// <summary>
		/// Static, so it is shared by every instance and built once per process. Its 17 entries
		/// must match the 17 cursors getCursors returns.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Only the first call creates the array. Each CursorDef receives this, so the
			// definitions keep the instance that built them even when another instance later asks
			// for cursors.
			if ( def == null )
			{
				// Index 0 reads the row under an UPDLOCK hint, which holds an update lock until
				// the transaction ends; this is the read to use before changing the row. Index 1
				// reads the same columns without locking. Indexes 3 and 14 read it in key order,
				// and 2 and 15 confirm the repository exists. Index 4 looks for another app type
				// with the same GUID. Indexes 9 to 13 return at most one row from each table that
				// refers to the app type, so any row there means it is still referenced.
				def = new CursorDef[] {
					new CursorDef("BC000V2", "SELECT [AppTypeId], [AppTypeUpdUser], [AppTypeUpdDate], [AppTypeGUID], [AppTypeName], [AppTypeDsc], [AppTypeCreDate], [AppTypeCreUser], [RepId] FROM [AppType] WITH (UPDLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V3", "SELECT [AppTypeId], [AppTypeUpdUser], [AppTypeUpdDate], [AppTypeGUID], [AppTypeName], [AppTypeDsc], [AppTypeCreDate], [AppTypeCreUser], [RepId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V4", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V5", "SELECT [AppTypeId], [AppTypeUpdUser], [AppTypeUpdDate], [AppTypeGUID], [AppTypeName], [AppTypeDsc], [AppTypeCreDate], [AppTypeCreUser], [RepId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? ORDER BY [RepId], [AppTypeId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V6", "SELECT [RepId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeGUID] = ? AND NOT ([AppTypeId] = ?)", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V7", "SELECT [RepId], [AppTypeId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("apptype_bc__default6", "INSERT INTO [AppType]([AppTypeId], [AppTypeUpdUser], [AppTypeUpdDate], [AppTypeGUID], [AppTypeName], [AppTypeDsc], [AppTypeCreDate], [AppTypeCreUser], [RepId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("apptype_bc__default7", "UPDATE [AppType] SET [AppTypeUpdUser]=?, [AppTypeUpdDate]=?, [AppTypeGUID]=?, [AppTypeName]=?, [AppTypeDsc]=?, [AppTypeCreDate]=?, [AppTypeCreUser]=?  WHERE [RepId] = ? AND [AppTypeId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("apptype_bc__default8", "DELETE FROM [AppType]  WHERE [RepId] = ? AND [AppTypeId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000V11", "SELECT TOP 1 [RepId], [RoleId], [AppTypeId], [AppTypePrmId] FROM [ROLEAPPTYPEPRM] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V12", "SELECT TOP 1 [RepId], [AppTypeId], [AppTypePrmMemPrmParId], [AppTypePrmMemPrmChiId] FROM [AppPrmMemPrm] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V13", "SELECT TOP 1 [RepId], [AppTypeId], [AppTypeActId] FROM [APPTYPEACTION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V14", "SELECT TOP 1 [RepId], [AppTypeId], [AppTypeResId] FROM [AppTypeResource] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V15", "SELECT TOP 1 [RepId], [AppId] FROM [APPLICATION] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V16", "SELECT [AppTypeId], [AppTypeUpdUser], [AppTypeUpdDate], [AppTypeGUID], [AppTypeName], [AppTypeDsc], [AppTypeCreDate], [AppTypeCreUser], [RepId] FROM [AppType] WITH (NOLOCK) WHERE [RepId] = ? and [AppTypeId] = ? ORDER BY [RepId], [AppTypeId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V17", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000V18", "SELECT [Literal], [LanguageId], [LiteralLocalized] FROM [LiteralLocalization] WITH (NOLOCK) WHERE [Literal] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Copies the current row into buf, where each slot is a one-element typed array owned by
		/// the caller. The cast on each line must match the array the caller put in that slot, or
		/// an InvalidCastException is thrown. Column numbers start at 1, while slots start at 0.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Cursors 6, 7 and 8 have no case because they return no rows. Any number without a
			// case leaves buf untouched.
			switch ( cursor )
			{
				// Nine columns fill fourteen slots because each nullable column is followed by its
				// NULL flag. For example, column 6, AppTypeDsc, goes to buf[7] and its flag to
				// buf[8], so a NULL description sets buf[8] to true. AppTypeId, AppTypeGUID,
				// AppTypeName and RepId get no flag. RepId is read as int, and AppTypeId as long.
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((int[]) buf[13])[0] = rslt.getInt(9);
					return;
				// Same fourteen slots as cursor 0, for the unlocked read.
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((int[]) buf[13])[0] = rslt.getInt(9);
					return;
				// Only RepId comes back, because a fetched row is enough to show the repository
				// exists.
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Same fourteen-slot layout as cursor 0, for the ordered read.
				case 3 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((int[]) buf[13])[0] = rslt.getInt(9);
					return;
				// A row here means another app type in the repository already uses the GUID.
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Reads the key back, with RepId as int in buf[0] and AppTypeId as long in buf[1].
				case 5 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
				// ROLEAPPTYPEPRM row: RepId as int, then RoleId, AppTypeId and AppTypePrmId as
				// longs.
				case 9 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				// AppPrmMemPrm row, with two more long ids after RepId and AppTypeId.
				case 10 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
				case 12 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					return;
				// APPLICATION row: only RepId and AppId, because the query does not select
				// AppTypeId.
				case 13 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					return;
				case 14 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((string[]) buf[5])[0] = rslt.getVarchar(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					((bool[]) buf[12])[0] = rslt.wasNull(8);
					((int[]) buf[13])[0] = rslt.getInt(9);
					return;
				case 15 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Literal, LanguageId and LiteralLocalized all come back as strings, with no NULL
				// flags.
				case 16 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
			}
		}

		/// <summary>
		/// Binds the ? markers from parms, which holds boxed values in the order the statement uses
		/// them. Each unboxing cast must match the boxed type exactly, so a RepId boxed as long
		/// throws where an int is expected. Marker numbers start at 1.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// Key lookups bind RepId as int to marker 1 and AppTypeId as long to marker 2,
				// matching the WHERE order.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// The markers are RepId, AppTypeGUID and the id to leave out. For example, RepId
				// 1, GUID g and id 5 return a row only when another app type in repository 1, say
				// id 7, has GUID g. Row 5 itself is excluded by NOT ([AppTypeId] = ?).
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// Insert takes fourteen values in the slot order getResults fills for cursor 0,
				// with AppTypeId first and RepId last. For example, parms[7] true binds NULL to
				// marker 6, AppTypeDsc, and parms[8] is never read.
				case 6 :
					stmt.SetParameter(1, (long)parms[0]);
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(2, (string)parms[2]);
					}
					if ( (bool)parms[3] )
					{
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(3, (DateTime)parms[4]);
					}
					// GUID and name have no flag, so they are always bound as values.
					stmt.SetParameter(4, (string)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					if ( (bool)parms[7] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(6, (string)parms[8]);
					}
					if ( (bool)parms[9] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(7, (DateTime)parms[10]);
					}
					if ( (bool)parms[11] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[12]);
					}
					stmt.SetParameter(9, (int)parms[13]);
					return;
				// Update lists the SET columns first and the keys last, so its layout differs from
				// the insert. parms[0] is the first NULL flag, and RepId and AppTypeId sit at
				// parms[12] and parms[13] for the WHERE.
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
					stmt.SetParameter(3, (string)parms[4]);
					stmt.SetParameter(4, (string)parms[5]);
					if ( (bool)parms[6] )
					{
						stmt.setNull( 5 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(5, (string)parms[7]);
					}
					if ( (bool)parms[8] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(6, (DateTime)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[11]);
					}
					stmt.SetParameter(8, (int)parms[12]);
					stmt.SetParameter(9, (long)parms[13]);
					return;
				// Delete uses the same two keys as the lookups.
				case 8 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				// Cursors 9 to 14 all bind RepId and AppTypeId.
				case 9 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 10 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 13 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 14 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
				case 15 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 16 :
					// When parms[0] is true, the single marker gets NULL and parms[1] is not read.
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(1, (string)parms[1]);
					}
					return;
			}
		}
	}
}
