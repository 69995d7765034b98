/*
 * Builds, binds and reads the single forward cursor of getallroleapptypeprmnotassigned, copying
 * the five columns of each row into the caller's one-element buffers.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>The statement of getallroleapptypeprmnotassigned: the permissions of an application type that a role holds no grant of.</summary>
	public class getallroleapptypeprmnotassigned__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// def is static, so the statement is built on the first call and shared by every later
			// instance.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P_GRN1", "SELECT 0, T1.[AppTypeId], T1.[AppTypePrmId], T1.[AppTypePrmName], '' FROM [AppTypePermission] T1 WHERE T1.[RepId] = ? and T1.[AppTypeId] = ? and NOT EXISTS (SELECT 1 FROM [RoleAppTypePrm] T2 WHERE T2.[RepId] = T1.[RepId] AND T2.[AppTypeId] = T1.[AppTypeId] AND T2.[AppTypePrmId] = T1.[AppTypePrmId] AND T2.[RoleId] = ?) ORDER BY T1.[AppTypePrmName]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
				};
			}
		}

		/// <summary>
		/// Columns 1 to 5 land in buf[0] to buf[4], the order in which P_RoleId through P_Type were
		/// passed in; columns 1 and 5 are the constants 0 and ''.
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
			// The repository id is unboxed as int and both ids after it as long, so the boxed
			// values must be exactly those types.
			stmt.SetParameter(1, (int)parms[0]);
			stmt.SetParameter(2, (long)parms[1]);
			stmt.SetParameter(3, (long)parms[2]);
		}
	}
}
