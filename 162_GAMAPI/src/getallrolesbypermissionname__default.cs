/*
 * Holds the one statement of getallrolesbypermissionname and binds and reads it. The statement
 * joins role grants to permission definitions on repository, application type and permission, so
 * each grant carries its permission's name.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>The statement of getallrolesbypermissionname: the grants of a permission, by repository and permission name.</summary>
	public class getallrolesbypermissionname__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Built once into the static def and shared by every later instance.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P_GRP1", "SELECT T1.[RoleId], T1.[AppTypeId], T1.[AppTypePrmId], T2.[AppTypePrmName], T1.[RoleAppTypePrmType] FROM ([RoleAppTypePrm] T1 INNER JOIN [AppTypePermission] T2 ON T2.[RepId] = T1.[RepId] AND T2.[AppTypeId] = T1.[AppTypeId] AND T2.[AppTypePrmId] = T1.[AppTypePrmId]) WHERE T1.[RepId] = ? and T2.[AppTypePrmName] = ? ORDER BY T1.[RoleId]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
				};
			}
		}

		/// <summary>
		/// Column 4 is the name from the permission table and column 5 is the grant's own type;
		/// they land in buf[3] and buf[4].
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			((long[]) buf[0])[0] = rslt.getLong(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((long[]) buf[2])[0] = rslt.getLong(3);
			((string[]) buf[3])[0] = rslt.getVarchar(4);
			((string[]) buf[4])[0] = rslt.getVarchar(5);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// The repository id binds as int, then the name as string, in the order the WHERE
			// clause lists them.
			stmt.SetParameter(1, (int)parms[0]);
			stmt.SetParameter(2, (string)parms[1]);
		}
	}
}
