/*
 * Holds the SQL statements the user-repository business component runs, indexed by cursor number,
 * and moves values between the component's buffers and those statements. getCursors wraps each
 * definition as a reading cursor, or as an update cursor for positions 7 to 9 (insert, update,
 * delete). setParameters binds the component's parms array for a cursor before it runs. getResults
 * copies one fetched row into the component's typed buffers. The cursor numbers in all three
 * places must stay aligned with the order of the def array.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component userrepository_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class userrepository_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The array position is the cursor number that setParameters and getResults switch on, so
		/// inserting or reordering an entry shifts every number after it.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Builds the shared definitions on the first call only.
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
				,new ForEachCursor(def[13])
				,new ForEachCursor(def[14])
				,new ForEachCursor(def[15])
			};
		}

		/// <summary>
		/// Static, so the definitions are filled once and then shared by every instance of this
		/// class.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Statement 0 reads the row WITH (UPDLOCK), so the row stays locked for the write
				// that follows. Statements 1, 5 and 14 read the same row without locking.
				// Statements 2 and 15 look up the repository, 4 the security policy, and 3 the
				// role membership. Statement 6 reads only the key pair. Statements 10 to 13 use
				// TOP 1 to see whether any row for this user and repository exists in
				// USERREPOSITORY, Session, USERMEMAPPROLE and USERMEMROLE.
				def = new CursorDef[] {
					new CursorDef("BC000Y2", "SELECT [UserRepUpdUser], [UserRepUpdDate], [UserRepCreDate], [UserRepCreUser], [UserId], [RepId], [UserRoleId], [UserSecPolId] FROM [UserRepository] WITH (UPDLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y3", "SELECT [UserRepUpdUser], [UserRepUpdDate], [UserRepCreDate], [UserRepCreUser], [UserId], [RepId], [UserRoleId], [UserSecPolId] FROM [UserRepository] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y4", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y5", "SELECT [UserId] FROM [USERMEMROLE] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y6", "SELECT [RepId] FROM [SecurityPolicy] WITH (NOLOCK) WHERE [RepId] = ? and [SecPolId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y7", "SELECT [UserRepUpdUser], [UserRepUpdDate], [UserRepCreDate], [UserRepCreUser], [UserId], [RepId], [UserRoleId], [UserSecPolId] FROM [UserRepository] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? ORDER BY [UserId], [RepId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y8", "SELECT [UserId], [RepId] FROM [USERREPOSITORY] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("userrepository_bc__default7", "INSERT INTO [UserRepository]([UserRepUpdUser], [UserRepUpdDate], [UserRepCreDate], [UserRepCreUser], [UserId], [RepId], [UserRoleId], [UserSecPolId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("userrepository_bc__default8", "UPDATE [UserRepository] SET [UserRepUpdUser]=?, [UserRepUpdDate]=?, [UserRepCreDate]=?, [UserRepCreUser]=?, [UserRoleId]=?, [UserSecPolId]=?  WHERE [UserId] = ? AND [RepId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("userrepository_bc__default9", "DELETE FROM [USERREPOSITORY]  WHERE [UserId] = ? AND [RepId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC000Y12", "SELECT TOP 1 [RepId] FROM [USERREPOSITORY] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y13", "SELECT TOP 1 [RepId], [SesToken] FROM [Session] WITH (NOLOCK) WHERE [SesUserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y14", "SELECT TOP 1 [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] FROM [USERMEMAPPROLE] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y15", "SELECT TOP 1 [UserId], [RepId], [UserMemRoleRoleId] FROM [USERMEMROLE] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y16", "SELECT [UserRepUpdUser], [UserRepUpdDate], [UserRepCreDate], [UserRepCreUser], [UserId], [RepId], [UserRoleId], [UserSecPolId] FROM [UserRepository] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? ORDER BY [UserId], [RepId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC000Y17", "SELECT [RepId] FROM [Repository] WITH (NOLOCK) WHERE [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Cases 7 to 9 are absent because the insert, update and delete return no rows.
			switch ( cursor )
			{
				// Full-row reads (0, 1, 5, 14) fill 14 buffers. Each nullable column takes a value
				// slot followed by its null flag, while UserId (long) and RepId (int) sit
				// unflagged in buf[8] and buf[9]. For example, column 7, UserRoleId, lands in
				// buf[10] with its null flag in buf[11].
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
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((int[]) buf[12])[0] = rslt.getInt(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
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
					((long[]) buf[8])[0] = rslt.getLong(5);
					((int[]) buf[9])[0] = rslt.getInt(6);
					((int[]) buf[10])[0] = rslt.getInt(7);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((int[]) buf[12])[0] = rslt.getInt(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					return;
				// Returns only the RepId column.
				case 2 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Reads back UserId from USERMEMROLE, hence a long.
				case 3 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
				case 4 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				case 5 :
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
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((int[]) buf[12])[0] = rslt.getInt(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					return;
				case 6 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					return;
				case 10 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// Session rows give RepId and then the session token as a string.
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
				// For USERMEMAPPROLE, UserId and both application-role columns are long, and RepId
				// is int.
				case 12 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				// For USERMEMROLE, UserId is long, while RepId and the role id are int.
				case 13 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					return;
				case 14 :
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
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((int[]) buf[12])[0] = rslt.getInt(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					return;
				case 15 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Parameter positions are 1-based in the SQL text. In parms, a null flag sits just
			// before each nullable value, so a nullable column uses two slots and a key column
			// one.
			switch ( cursor )
			{
				case 0 :
					// UserId binds as long and RepId as int, in the order of the WHERE clause.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					return;
				case 3 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					// A set flag binds NULL for the role id and leaves parms[3] unread; otherwise
					// parms[3] supplies it.
					if ( (bool)parms[2] )
					{
						stmt.setNull( 3 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(3, (int)parms[3]);
					}
					return;
				case 4 :
					stmt.SetParameter(1, (int)parms[0]);
					// Uses the same flag-then-value pairing for the security policy id, in
					// parms[1] and parms[2].
					if ( (bool)parms[1] )
					{
						stmt.setNull( 2 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(2, (int)parms[2]);
					}
					return;
				case 5 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 6 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 7 :
					// Insert binds 8 columns from 14 parms. The four audit columns use pairs 0–1,
					// 2–3, 4–5 and 6–7, the keys are parms[8] and parms[9], and the role and
					// policy ids use pairs 10–11 and 12–13.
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
					// The keys always bind a value and take no flag.
					stmt.SetParameter(5, (long)parms[8]);
					stmt.SetParameter(6, (int)parms[9]);
					if ( (bool)parms[10] )
					{
						stmt.setNull( 7 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(7, (int)parms[11]);
					}
					if ( (bool)parms[12] )
					{
						stmt.setNull( 8 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(8, (int)parms[13]);
					}
					return;
				case 8 :
					// Update binds the six SET columns first and the keys last because the keys
					// sit in the WHERE clause. UserId and RepId therefore move to parms[12] and
					// parms[13], and the keys themselves are never changed.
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
					if ( (bool)parms[8] )
					{
						stmt.setNull( 5 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(5, (int)parms[9]);
					}
					if ( (bool)parms[10] )
					{
						stmt.setNull( 6 , System.Data.SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(6, (int)parms[11]);
					}
					stmt.SetParameter(7, (long)parms[12]);
					stmt.SetParameter(8, (int)parms[13]);
					return;
				case 9 :
					// Delete binds only the key pair.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 10 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 11 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 12 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 13 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 14 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				case 15 :
					// The repository lookup takes just RepId as an int.
					stmt.SetParameter(1, (int)parms[0]);
					return;
			}
		}
	}
}
