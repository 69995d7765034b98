/*
 * Lists every role a user holds in one repository, together with the role's own data from [Role],
 * joined on repository id and role id. Only one read cursor is defined; getResults fills the
 * caller's buffers for each returned row, and setParameters binds the user and the repository.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>The statement of usergetallroles: the user's roles in the repository, with each role's data.</summary>
	public class usergetallroles__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])};
		}

		/// <summary>
		/// Built on first use and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P00262", "SELECT T1.[RepId], T1.[UserId], T2.[RoleGUID], T2.[RoleExtId], T2.[RoleDsc], T2.[RoleSecPolId], T1.[UserMemRoleCreDate], T1.[UserMemRoleCreUser], T1.[UserMemRoleUpdDate], T1.[UserMemRoleUpdUser], T1.[UserMemRoleRoleId] FROM ([UserMemRole] T1 INNER JOIN [Role] T2 ON T2.[RepId] = T1.[RepId] AND T2.[RoleId] = T1.[UserMemRoleRoleId]) WHERE T1.[UserId] = ? and T1.[RepId] = ? ORDER BY T1.[UserId], T1.[RepId]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
				};
			}
		}

		/// <summary>
		/// Ignores cursor, since only one statement exists. Each nullable column takes a value slot
		/// and then a null-flag slot, so the eleven columns fill buf[0] to buf[18], from the
		/// repository id (int) to the role id (int).
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			((int[]) buf[0])[0] = rslt.getInt(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((string[]) buf[2])[0] = rslt.getVarchar(3);
			((bool[]) buf[3])[0] = rslt.wasNull(3);
			((string[]) buf[4])[0] = rslt.getVarchar(4);
			((bool[]) buf[5])[0] = rslt.wasNull(4);
			((string[]) buf[6])[0] = rslt.getVarchar(5);
			((bool[]) buf[7])[0] = rslt.wasNull(5);
			((int[]) buf[8])[0] = rslt.getInt(6);
			((bool[]) buf[9])[0] = rslt.wasNull(6);
			((DateTime[]) buf[10])[0] = rslt.getGXDateTime(7);
			((bool[]) buf[11])[0] = rslt.wasNull(7);
			((string[]) buf[12])[0] = rslt.getVarchar(8);
			((bool[]) buf[13])[0] = rslt.wasNull(8);
			((DateTime[]) buf[14])[0] = rslt.getGXDateTime(9);
			((bool[]) buf[15])[0] = rslt.wasNull(9);
			((string[]) buf[16])[0] = rslt.getVarchar(10);
			((bool[]) buf[17])[0] = rslt.wasNull(10);
			((int[]) buf[18])[0] = rslt.getInt(11);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// User id, then repository id, in WHERE order. Both ORDER BY columns are fixed by that
			// WHERE, so the roles of one call come back in whatever order the database returns
			// them.
			stmt.SetParameter(1, (long)parms[0]);
			stmt.SetParameter(2, (int)parms[1]);
		}
	}
}
