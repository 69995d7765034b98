/*
 * Maps each cursor number of the usermemapprole_bc component to a SQL Server statement on
 * UserMemAppRole and on the two tables it checks, USERREPOSITORY and APPLICATIONROLE. getCursors
 * wraps the lazily built static def array, so a statement's position in that array is the cursor
 * number used by setParameters and getResults. setParameters binds parms before execution, and
 * getResults copies each fetched row into the single-element arrays in buf. The key order starts
 * with UserId as long and then RepId as int, except in the APPLICATIONROLE check, which starts
 * with RepId.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of the business component usermemapprole_bc, one per cursor number it runs: the
	/// row reads, the locked read before a write, insert, update, delete and the checks on the
	/// tables it refers to. Parameters bind in the order the component passes them; a null
	/// flag before a value makes that value NULL.
	/// </summary>
	public class usermemapprole_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Cursors 6, 7 and 8 are the insert, update and delete and are wrapped as UpdateCursor;
		/// all the others are reads.
		/// </summary>
		public ICursor[] getCursors( )
		{
			// Fills def on first use, so it must run before the indexing below.
			cursorDefinitions();
			// The twelve entries line up one to one with def, so reordering either side changes
			// which statement a cursor number runs.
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
		/// Static, so all instances share one set of definitions. getCursors selects statements by
		/// index, not by the name strings.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// The full-row reads and the write statements take four keys, the USERREPOSITORY
				// check takes two and the APPLICATIONROLE check takes three, matching the
				// SetParameter counts in each case below.
				def = new CursorDef[] {
					new CursorDef("BC00132", "SELECT [UserMemAppRoleUpdUser], [UserMemAppRoleUpdDate], [UserMemAppRoleCreDate], [UserMemAppRoleCreUser], [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] FROM [UserMemAppRole] WITH (UPDLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemAppRoleAppId] = ? and [UserMemAppRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00133", "SELECT [UserMemAppRoleUpdUser], [UserMemAppRoleUpdDate], [UserMemAppRoleCreDate], [UserMemAppRoleCreUser], [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] FROM [UserMemAppRole] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemAppRoleAppId] = ? and [UserMemAppRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00134", "SELECT [UserId] FROM [USERREPOSITORY] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00135", "SELECT [RepId] FROM [APPLICATIONROLE] WITH (NOLOCK) WHERE [RepId] = ? and [AppRoleAppId] = ? and [AppRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00136", "SELECT [UserMemAppRoleUpdUser], [UserMemAppRoleUpdDate], [UserMemAppRoleCreDate], [UserMemAppRoleCreUser], [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] FROM [UserMemAppRole] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemAppRoleAppId] = ? and [UserMemAppRoleRoleId] = ? ORDER BY [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC00137", "SELECT [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] FROM [USERMEMAPPROLE] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemAppRoleAppId] = ? and [UserMemAppRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001312", "INSERT INTO [UserMemAppRole]([UserMemAppRoleUpdUser], [UserMemAppRoleUpdDate], [UserMemAppRoleCreDate], [UserMemAppRoleCreUser], [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId]) VALUES(?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001313", "UPDATE [UserMemAppRole] SET [UserMemAppRoleUpdUser]=?, [UserMemAppRoleUpdDate]=?, [UserMemAppRoleCreDate]=?, [UserMemAppRoleCreUser]=?  WHERE [UserId] = ? AND [RepId] = ? AND [UserMemAppRoleAppId] = ? AND [UserMemAppRoleRoleId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001314", "DELETE FROM [USERMEMAPPROLE]  WHERE [UserId] = ? AND [RepId] = ? AND [UserMemAppRoleAppId] = ? AND [UserMemAppRoleRoleId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("BC001311", "SELECT [UserMemAppRoleUpdUser], [UserMemAppRoleUpdDate], [UserMemAppRoleCreDate], [UserMemAppRoleCreUser], [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId] FROM [UserMemAppRole] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ? and [UserMemAppRoleAppId] = ? and [UserMemAppRoleRoleId] = ? ORDER BY [UserId], [RepId], [UserMemAppRoleAppId], [UserMemAppRoleRoleId]", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001312", "SELECT [UserId] FROM [USERREPOSITORY] WITH (NOLOCK) WHERE [UserId] = ? and [RepId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("BC001313", "SELECT [RepId] FROM [APPLICATIONROLE] WITH (NOLOCK) WHERE [RepId] = ? and [AppRoleAppId] = ? and [AppRoleRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		/// <summary>
		/// All four audit columns are nullable, so every full-row read fills 12 slots from 8
		/// columns. Columns 1 to 4 each fill a value slot followed by its wasNull flag, and the
		/// keys go in slots 8 to 11.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Cursor 0 is the locked read. UserId comes back as long in slot 8 and RepId as
				// int in slot 9.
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
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				// Same layout as cursor 0, for the unlocked read.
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
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				// For the USERREPOSITORY check, only UserId is copied.
				case 2 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
				// For the APPLICATIONROLE check, only RepId is copied, as int.
				case 3 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
				// The ordered read uses the same 12-slot layout.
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
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				// The key-only read returns UserId as long, RepId as int, then the application and
				// role ids as long.
				case 5 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
				// Cursors 9, 10 and 11 repeat the layouts of cursors 4, 2 and 3.
				case 9 :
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
					((long[]) buf[10])[0] = rslt.getLong(7);
					((long[]) buf[11])[0] = rslt.getLong(8);
					return;
				case 10 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					return;
				case 11 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		/// <summary>
		/// parms entries are unboxed with exact casts, so UserId must be a boxed long and RepId a
		/// boxed int; swapping them fails at runtime.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// The four keys bind in WHERE order: UserId, RepId, application id, role id.
				case 0 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 2 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// The APPLICATIONROLE check puts RepId first because its WHERE clause starts with
				// RepId, followed by the application and role ids.
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 4 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 5 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				// For the insert, each of the four audit columns has a flag and a value, so 8
				// placeholders consume 12 parms entries. For example, if parms[4] is true,
				// placeholder 3 becomes NULL and parms[5] is never read.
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
					// The keys bind last, matching the end of the INSERT column list.
					stmt.SetParameter(5, (long)parms[8]);
					stmt.SetParameter(6, (int)parms[9]);
					stmt.SetParameter(7, (long)parms[10]);
					stmt.SetParameter(8, (long)parms[11]);
					return;
				// The update uses the insert's 12-entry layout, but parms[8] to parms[11] select
				// the row in the WHERE clause instead of filling new columns.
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
					stmt.SetParameter(5, (long)parms[8]);
					stmt.SetParameter(6, (int)parms[9]);
					stmt.SetParameter(7, (long)parms[10]);
					stmt.SetParameter(8, (long)parms[11]);
					return;
				// Deletes by the four keys, in the same order as the reads.
				case 8 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 9 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				// Binds the same two keys as cursor 2.
				case 10 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
				// Binds the same three keys, RepId first, as cursor 3.
				case 11 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
			}
		}
	}
}
