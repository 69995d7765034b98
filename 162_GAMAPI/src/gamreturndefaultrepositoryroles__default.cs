/*
 * Holds the one statement of gamreturndefaultrepositoryroles: a NOLOCK single-row read of a role
 * by repository and role id, built once into a static array. getResults copies its five columns
 * into the caller's buffers by position, and setParameters binds the two keys.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>The statement of gamreturndefaultrepositoryroles: the role by repository and id.</summary>
	public class gamreturndefaultrepositoryroles__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P_GDR1", "SELECT [RoleId], [RoleGUID], [RoleExtId], [RoleDsc], [RoleSecPolId] FROM [Role] WITH (NOLOCK) WHERE [RepId] = ? and [RoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			((long[]) buf[0])[0] = rslt.getLong(1);
			((string[]) buf[1])[0] = rslt.getVarchar(2);
			((string[]) buf[2])[0] = rslt.getVarchar(3);
			((string[]) buf[3])[0] = rslt.getVarchar(4);
			((int[]) buf[4])[0] = rslt.getInt(5);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// The repository id binds as int and the role id as long, matching the WHERE clause
			// and the boxed types execute passes.
			stmt.SetParameter(1, (int)parms[0]);
			stmt.SetParameter(2, (long)parms[1]);
		}
	}
}
