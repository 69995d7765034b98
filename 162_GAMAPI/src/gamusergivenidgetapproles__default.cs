/*
 * Defines the two reads used by gamusergivenidgetapproles and maps them onto its buffers. Cursor 0
 * walks the user's role rows for one application in a repository, fetched 100 at a time. It
 * left-joins the user's repository membership and the matching role membership. Cursor 1 reads one
 * role by repository and id. The definitions are built once into a static array shared by every
 * instance.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of gamusergivenidgetapproles: 0 the user's roles in an application of the
	/// repository, with the user's default role in the repository and the dates of his membership
	/// in each role; 1 a role of the repository.
	/// </summary>
	public class gamusergivenidgetapproles__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P002W2", "SELECT T2.[UserRoleId], T1.[UserMemAppRoleAppId], T1.[RepId], T1.[UserId], T1.[UserMemAppRoleRoleId], T3.[UserMemRoleCreDate], T3.[UserMemRoleCreUser], T3.[UserMemRoleUpdDate], T3.[UserMemRoleUpdUser] FROM (([UserMemAppRole] T1 LEFT JOIN [UserRepository] T2 ON T2.[UserId] = T1.[UserId] AND T2.[RepId] = T1.[RepId]) LEFT JOIN [UserMemRole] T3 ON T3.[UserId] = T1.[UserId] AND T3.[RepId] = T1.[RepId] AND T3.[UserMemRoleRoleId] = T1.[UserMemAppRoleRoleId]) WHERE T1.[UserId] = ? and T1.[RepId] = ? and T1.[UserMemAppRoleAppId] = ? ORDER BY T1.[UserId], T1.[RepId], T1.[UserMemAppRoleAppId]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
					,new CursorDef("P002W3", "SELECT [RoleId], [RepId], [RoleGUID], [RoleExtId], [RoleDsc], [RoleSecPolId] FROM [Role] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Because of the left joins, UserRoleId and the four audit columns may be null, so
				// each is followed by its wasNull flag. This shifts buffer slots away from column
				// numbers: column 2 lands in buf[2], but column 7, the creating user, lands in
				// buf[8].
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((long[]) buf[2])[0] = rslt.getLong(2);
					((int[]) buf[3])[0] = rslt.getInt(3);
					((long[]) buf[4])[0] = rslt.getLong(4);
					((long[]) buf[5])[0] = rslt.getLong(5);
					((DateTime[]) buf[6])[0] = rslt.getGXDateTime(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((DateTime[]) buf[10])[0] = rslt.getGXDateTime(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getVarchar(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					return;
				// Only RoleExtId and RoleSecPolId carry null flags here, in buf[4] and buf[7].
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.wasNull(4);
					((string[]) buf[5])[0] = rslt.getVarchar(5);
					((int[]) buf[6])[0] = rslt.getInt(6);
					((bool[]) buf[7])[0] = rslt.wasNull(6);
					return;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// Binds user id, repository id and application id, as long, int and long, in
					// the order of the WHERE clause.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					stmt.SetParameter(3, (long)parms[2]);
					return;
				case 1 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					return;
			}
		}
	}
}
