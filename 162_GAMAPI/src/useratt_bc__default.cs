/*
 * Holds the SQL statements for one user attribute ([UserAtt]) and its multi-value rows
 * ([UserAttMV]), and moves values between them and the caller's buffers. getCursors builds the
 * statement list once into the static def and wraps each entry in a read or write cursor, so a
 * cursor's number is its position in def. For each number, setParameters binds the caller's parms
 * to the ? marks in text order, and getResults copies the current row into the caller's
 * single-element arrays. The three lists must stay in step: adding, removing or moving a statement
 * renumbers every later cursor.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component useratt_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class useratt_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Calls cursorDefinitions first because def stays null until then; each call makes new
		/// cursor objects over the shared definitions, with reads as ForEachCursor and the inserts,
		/// updates and deletes (7-9 and 13-15) as UpdateCursor.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new UpdateCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
				,new UpdateCursor(def[13])
				,new UpdateCursor(def[14])
				,new UpdateCursor(def[15])
				,new ForEachCursor(def[16])
				,new ForEachCursor(def[17])
			};
		}

		/// <summary>
		/// Built once and shared by every instance; index n is cursor n in getResults and
		/// setParameters.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Only the first call fills def; later calls reuse the same array.
			if ( def == null )
			{
				// 0, 1 and 11 read one [UserAttMV] row by its full key, 0 WITH (UPDLOCK) so the
				// row stays locked for a following write; 2, 3, 5 and 10 do the same for a
				// [UserAtt] row; 4 and 17 only test that the [User] exists; 6 and 12 fetch just
				// the key columns to test for a row; 16 lists every [UserAttMV] row of one
				// attribute.
				def = new CursorDef[] {
					new CursorDef("BC00062", "SELECT [UserId], [UserAttId], [UserAttMVId], [UserAttMVCreUser], [UserAttMVCreDate], [UserAttMVUpdUser], [UserAttMVUpdDate], [UserAttMVVal] FROM [UserAttMV] WITH (UPDLOCK) WHERE [UserId] = ? and [UserAttId] = ? and [UserAttMVId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00063", "SELECT [UserId], [UserAttId], [UserAttMVId], [UserAttMVCreUser], [UserAttMVCreDate], [UserAttMVUpdUser], [UserAttMVUpdDate], [UserAttMVVal] FROM [UserAttMV] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ? and [UserAttMVId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00064", "SELECT [UserAttId], [UserAttUpdUser], [UserAttUpdDate], [UserAttIsEnc], [UserAttIsMV], [UserAttVal], [UserAttCreDate], [UserAttCreUser], [UserId] FROM [UserAtt] WITH (UPDLOCK) WHERE [UserId] = ? and [UserAttId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00065", "SELECT [UserAttId], [UserAttUpdUser], [UserAttUpdDate], [UserAttIsEnc], [UserAttIsMV], [UserAttVal], [UserAttCreDate], [UserAttCreUser], [UserId] FROM [UserAtt] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00066", "SELECT [UserId] FROM [User] WITH (NOLOCK) WHERE [UserId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00067", "SELECT [UserAttId], [UserAttUpdUser], [UserAttUpdDate], [UserAttIsEnc], [UserAttIsMV], [UserAttVal], [UserAttCreDate], [UserAttCreUser], [UserId] FROM [UserAtt] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ? ORDER BY [UserId], [UserAttId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00068", "SELECT [UserId], [UserAttId] FROM [UserAtt] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00069", "INSERT INTO [UserAtt]([UserAttId], [UserAttUpdUser], [UserAttUpdDate], [UserAttIsEnc], [UserAttIsMV], [UserAttVal], [UserAttCreDate], [UserAttCreUser], [UserId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000610", "UPDATE [UserAtt] SET [UserAttUpdUser]=?, [UserAttUpdDate]=?, [UserAttIsEnc]=?, [UserAttIsMV]=?, [UserAttVal]=?, [UserAttCreDate]=?, [UserAttCreUser]=?  WHERE [UserId] = ? AND [UserAttId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000611", "DELETE FROM [UserAtt]  WHERE [UserId] = ? AND [UserAttId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000612", "SELECT [UserAttId], [UserAttUpdUser], [UserAttUpdDate], [UserAttIsEnc], [UserAttIsMV], [UserAttVal], [UserAttCreDate], [UserAttCreUser], [UserId] FROM [UserAtt] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ? ORDER BY [UserId], [UserAttId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000613", "SELECT [UserId], [UserAttId], [UserAttMVId], [UserAttMVCreUser], [UserAttMVCreDate], [UserAttMVUpdUser], [UserAttMVUpdDate], [UserAttMVVal] FROM [UserAttMV] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ? and [UserAttMVId] = ? ORDER BY [UserId], [UserAttId], [UserAttMVId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000614", "SELECT [UserId], [UserAttId], [UserAttMVId] FROM [UserAttMV] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ? and [UserAttMVId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000615", "INSERT INTO [UserAttMV]([UserId], [UserAttId], [UserAttMVId], [UserAttMVCreUser], [UserAttMVCreDate], [UserAttMVUpdUser], [UserAttMVUpdDate], [UserAttMVVal]) VALUES(?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000616", "UPDATE [UserAttMV] SET [UserAttMVCreUser]=?, [UserAttMVCreDate]=?, [UserAttMVUpdUser]=?, [UserAttMVUpdDate]=?, [UserAttMVVal]=?  WHERE [UserId] = ? AND [UserAttId] = ? AND [UserAttMVId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000617", "DELETE FROM [UserAttMV]  WHERE [UserId] = ? AND [UserAttId] = ? AND [UserAttMVId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000618", "SELECT [UserId], [UserAttId], [UserAttMVId], [UserAttMVCreUser], [UserAttMVCreDate], [UserAttMVUpdUser], [UserAttMVUpdDate], [UserAttMVVal] FROM [UserAttMV] WITH (NOLOCK) WHERE [UserId] = ? and [UserAttId] = ? ORDER BY [UserId], [UserAttId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000619", "SELECT [UserId] FROM [User] WITH (NOLOCK) WHERE [UserId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Copies one fetched row into buf, always writing element 0 of each typed array; a
		/// nullable column takes two slots, its value and then its wasNull flag, so the eight
		/// columns of cursor 0 fill buf[0] to buf[11]. The write cursors have no case and leave buf
		/// untouched.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// A [UserAttMV] row: user id as a long, attribute and value ids as strings, then
				// the four audit columns each followed by its null flag, and the value last with
				// no flag.
				case 0 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					return;
				// Same columns and slots as cursor 0; only the lock hint in the statement differs.
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					return;
				// A [UserAtt] row in the statement's column order, so the attribute id lands in
				// buf[0] and the user id last in buf[12]; the two bool columns and the value are
				// read with no null flag.
				case 2 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((bool[]) buf[5])[0] = rslt.getBool(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					return;
				// Same layout as cursor 2.
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((bool[]) buf[5])[0] = rslt.getBool(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					return;
				// Existence check on [User]: only the id comes back, so finding a row is the
				// result.
				case 4 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
				// Same layout as cursor 2.
				case 5 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((bool[]) buf[5])[0] = rslt.getBool(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					return;
				// Key-only check on [UserAtt]: user id, then attribute id.
				case 6 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				// Same layout as cursor 2.
				case 10 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((bool[]) buf[2])[0] = rslt.wasNull(2);
					((DateTime[]) buf[3])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[4])[0] = rslt.wasNull(3);
					((bool[]) buf[5])[0] = rslt.getBool(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((DateTime[]) buf[8])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((long[]) buf[12])[0] = rslt.getLong(9);
					return;
				// Same layout as cursor 0.
				case 11 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					return;
				// Key-only check on [UserAttMV]: the three key parts.
				case 12 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					return;
				// Every row of the multi-value list fills the same slots as cursor 0 and
				// overwrites the row before it, so each row's values must be taken before the next
				// fetch.
				case 16 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((DateTime[]) buf[5])[0] = rslt.getGXDateTime(5);
					((bool[]) buf[6])[0] = rslt.wasNull(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((bool[]) buf[8])[0] = rslt.wasNull(6);
					((DateTime[]) buf[9])[0] = rslt.getGXDateTime(7);
					((bool[]) buf[10])[0] = rslt.wasNull(7);
					((string[]) buf[11])[0] = rslt.getVarchar(8);
					return;
				// Same [User] check as cursor 4.
				case 17 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
			}
		}

		/// <summary>
		/// Binds parms to the ? marks by position, counting from 1. In the writes, a bool in parms
		/// comes before each nullable value and the value sits in the slot after it, so such a
		/// column costs two entries. For example, in cursor 7 parms[1] = true makes parameter 2
		/// NULL and parms[2] is never read.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// Full key in WHERE order: user id (long), attribute id, value id.
				case 0 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// Same key as cursor 0.
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// User id, then attribute id.
				case 2 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 3 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// User id only.
				case 4 :
					stmt.SetParameter(1, (long)parms[0]);
					return;
				case 5 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 6 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// Insert into [UserAtt]: parameter n fills the n-th column of the INSERT list,
				// which starts with the attribute id and ends with the user id; parms holds 13
				// entries, four of them null flags (parms[1], [3], [8] and [10]).
				case 7 :
					stmt.SetParameter(1, (string)parms[0]);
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
					// The two bool columns and the value have no null flag and are always bound as
					// given.
					stmt.SetParameter(4, (bool)parms[5]);
					stmt.SetParameter(5, (bool)parms[6]);
					stmt.SetParameter(6, (string)parms[7]);
					if ( (bool)parms[8] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(7, (DateTime)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (string)parms[11]);
					}
					// The user id comes last because the INSERT lists [UserId] last.
					stmt.SetParameter(9, (long)parms[12]);
					return;
				// Update of [UserAtt]: the seven SET values come from parms[0] to parms[10], then
				// the WHERE key, with the user id from parms[11] and the attribute id from
				// parms[12].
				case 8 :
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
					stmt.SetParameter(3, (bool)parms[4]);
					stmt.SetParameter(4, (bool)parms[5]);
					stmt.SetParameter(5, (string)parms[6]);
					if ( (bool)parms[7] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(6, (DateTime)parms[8]);
					}
					if ( (bool)parms[9] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (string)parms[10]);
					}
					// The key follows the SET list, in the WHERE order of user id then attribute
					// id.
					stmt.SetParameter(8, (long)parms[11]);
					stmt.SetParameter(9, (string)parms[12]);
					return;
				// Delete by user id and attribute id.
				case 9 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// Same binding as cursor 5.
				case 10 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// Full [UserAttMV] key: user id, attribute id, value id.
				case 11 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// Same key as cursor 11.
				case 12 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// Insert into [UserAttMV]: the key first, then the four audit columns each behind
				// a null flag (parms[3] to parms[10]), then the value from parms[11] with no flag;
				// 12 entries in all.
				case 13 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					if ( (bool)parms[3] )
					{
						stmt.setNull( 4 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(4, (string)parms[4]);
					}
					if ( (bool)parms[5] )
					{
						stmt.setNull( 5 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(5, (DateTime)parms[6]);
					}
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
					// The value has no null flag and is bound as given.
					stmt.SetParameter(8, (string)parms[11]);
					return;
				// Update of [UserAttMV]: the four nullable SET values come from parms[0] to
				// parms[7] and the value from parms[8], then the WHERE key from parms[9] to
				// parms[11].
				case 14 :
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
						stmt.SetParameter(3, (string)parms[5]);
					}
					if ( (bool)parms[6] )
					{
						stmt.setNull( 4 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameterDatetime(4, (DateTime)parms[7]);
					}
					stmt.SetParameter(5, (string)parms[8]);
					// The WHERE key starts here, after the SET list.
					stmt.SetParameter(6, (long)parms[9]);
					stmt.SetParameter(7, (string)parms[10]);
					stmt.SetParameter(8, (string)parms[11]);
					return;
				// Delete by the full key.
				case 15 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				// User id and attribute id only, which matches every value row of that attribute.
				case 16 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				// User id for the [User] check.
				case 17 :
					stmt.SetParameter(1, (long)parms[0]);
					return;
			}
		}
	}
}
