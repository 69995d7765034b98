/*
 * Holds the SQL statements for a user's membership in a role of a repository ([UserMemRole]),
 * keyed by user id, repository id and role id, and moves values between them and the caller's
 * buffers. getCursors builds def once and wraps each entry in a read or write cursor, so a
 * cursor's number is its index in def. setParameters binds parms to the ? marks in text order, and
 * getResults copies each fetched row into the caller's single-element arrays. The three must stay
 * aligned, since moving one statement renumbers every later cursor.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component usermemrole_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class usermemrole_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Reads are ForEachCursor; 6 to 8 (insert, update, delete) are UpdateCursor.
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
				,new UpdateCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
				,new ForEachCursor(def[11])
				,new ForEachCursor(def[12])
			};
		}

		/// <summary>
		/// Built once on first use and shared by every instance; index n is cursor n in the two
		/// switches below.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// 0 reads a membership WITH (UPDLOCK) for a following write, and 1, 4 and 10 read
				// it without locking; 2 and 11 check that the user belongs to the repository in
				// [USERREPOSITORY]; 3 and 12 check that the role exists in that repository; 5 and
				// 9 fetch only key columns to test for the row, 9 stopping at the first match.
				def = new CursorDef[] {
					new CursorDef("BC00082", "SELECT [UserMemRoleUpdUser], [UserMemRoleUpdDate], [UserMemRoleCreDate], [UserMemRoleCreUser], [UserId], [RepId], [UserMemRoleRoleId] FROM [UserMemRole] WITH (UPDLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00083", "SELECT [UserMemRoleUpdUser], [UserMemRoleUpdDate], [UserMemRoleCreDate], [UserMemRoleCreUser], [UserId], [RepId], [UserMemRoleRoleId] FROM [UserMemRole] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00084", "SELECT [UserId] FROM [USERREPOSITORY] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00085", "SELECT [RepId] FROM [ROLE] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00086", "SELECT [UserMemRoleUpdUser], [UserMemRoleUpdDate], [UserMemRoleCreDate], [UserMemRoleCreUser], [UserId], [RepId], [UserMemRoleRoleId] FROM [UserMemRole] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemRoleRoleId] = ? ORDER BY [UserId], [RepId], [UserMemRoleRoleId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00087", "SELECT [UserId], [RepId], [UserMemRoleRoleId] FROM [USERMEMROLE] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00088", "INSERT INTO [UserMemRole]([UserMemRoleUpdUser], [UserMemRoleUpdDate], [UserMemRoleCreDate], [UserMemRoleCreUser], [UserId], [RepId], [UserMemRoleRoleId]) VALUES(?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC00089", "UPDATE [UserMemRole] SET [UserMemRoleUpdUser]=?, [UserMemRoleUpdDate]=?, [UserMemRoleCreDate]=?, [UserMemRoleCreUser]=?  WHERE [UserId] = ? AND [RepId] = ? AND [UserMemRoleRoleId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000810", "DELETE FROM [USERMEMROLE]  WHERE [UserId] = ? AND [RepId] = ? AND [UserMemRoleRoleId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000811", "SELECT TOP 1 [UserId], [RepId] FROM [USERMEMROLE] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000812", "SELECT [UserMemRoleUpdUser], [UserMemRoleUpdDate], [UserMemRoleCreDate], [UserMemRoleCreUser], [UserId], [RepId], [UserMemRoleRoleId] FROM [UserMemRole] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemRoleRoleId] = ? ORDER BY [UserId], [RepId], [UserMemRoleRoleId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000813", "SELECT [UserId] FROM [USERREPOSITORY] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000814", "SELECT [RepId] FROM [ROLE] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// Each nullable audit column fills a value slot and then its null flag, so the seven
		/// columns of a membership row take buf[0] to buf[10], ending with the user id (long) and
		/// the repository and role ids (ints). The write cursors 6 to 8 have no case.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Audit columns first, in the statement's order: update user, update date,
				// creation date, creation user.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((long[]) buf[8])[0] = rslt.getLong(5);
					((int[]) buf[9])[0] = rslt.getInt(6);
					((int[]) buf[10])[0] = rslt.getInt(7);
					return;
				// Same layout as cursor 0.
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((long[]) buf[8])[0] = rslt.getLong(5);
					((int[]) buf[9])[0] = rslt.getInt(6);
					((int[]) buf[10])[0] = rslt.getInt(7);
					return;
				// Repository membership check: the user id comes back.
				case 2 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
				// Role check: the repository id comes back as an int.
				case 3 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Same layout as cursor 0.
				case 4 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((long[]) buf[8])[0] = rslt.getLong(5);
					((int[]) buf[9])[0] = rslt.getInt(6);
					((int[]) buf[10])[0] = rslt.getInt(7);
					return;
				// Key-only row: user, repository, role.
				case 5 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				// The TOP 1 check returns only the user and repository ids.
				case 9 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					return;
				// Same layout as cursor 0.
				case 10 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[5])[0] = rslt.wasNull(3);
					((string[]) buf[6])[0] = rslt.getVarchar(4);
					((bool[]) buf[7])[0] = rslt.wasNull(4);
					((long[]) buf[8])[0] = rslt.getLong(5);
					((int[]) buf[9])[0] = rslt.getInt(6);
					((int[]) buf[10])[0] = rslt.getInt(7);
					return;
				// Same as cursor 2.
				case 11 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
				// Same as cursor 3.
				case 12 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		/// <summary>
		/// Binds by position, counting from 1. Each key part must arrive boxed as its exact type,
		/// the user id as a long and the repository and role ids as ints, or the cast throws. In
		/// the writes, a bool before each nullable value chooses NULL (true) or the entry after it
		/// (false).
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// Full key in WHERE order: user, repository, role.
				case 0 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// Same key as cursor 0.
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// User id and repository id for the [USERREPOSITORY] check.
				case 2 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// The role check takes the repository id and then the role id; no user id is
				// passed.
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// Same key as cursor 0.
				case 4 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// Same key as cursor 0.
				case 5 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// Insert: the INSERT lists the four audit columns before the key, so parms[0] to
				// parms[7] are flag-and-value pairs and the key follows in parms[8] to parms[10],
				// 11 entries in all. For example, parms[4] = true makes the creation date NULL and
				// parms[5] is never read.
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
					// The key comes last, matching the end of the column list.
					stmt.SetParameter(5, (long)parms[8]);
					stmt.SetParameter(6, (int)parms[9]);
					stmt.SetParameter(7, (int)parms[10]);
					return;
				// Update: the SET list has the same four columns in the same order, so parms has
				// the same shape as for the insert, with the key bound to the WHERE.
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
					// WHERE key: user, repository, role.
					stmt.SetParameter(5, (long)parms[8]);
					stmt.SetParameter(6, (int)parms[9]);
					stmt.SetParameter(7, (int)parms[10]);
					return;
				// Delete by the full key.
				case 8 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// Full key for the TOP 1 check.
				case 9 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// Same key as cursor 0.
				case 10 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					return;
				// Same binding as cursor 2.
				case 11 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// Same binding as cursor 3.
				case 12 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
			}
		}
	}
}
