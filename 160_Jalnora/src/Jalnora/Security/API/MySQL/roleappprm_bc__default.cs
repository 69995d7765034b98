/*
 * Supplies the SQL and the result mapping for roleappprm_bc's five statements. getCursors builds
 * the cursors over definitions made once, getResults copies a read's row into the caller's
 * buffers, and setParameters binds the values. The column order of Columns is the order in which
 * getResults reads and the buffers expect.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The statements of roleappprm_bc on `RoleAppPrm` (keyed by repository, role, application, permission GUID and token):
	/// 0 the row by key, 1 the same row locked before a write, 2 insert, 3 update, 4 delete. Inserts and updates take the values
	/// first, the key last.
	/// </summary>
	public class roleappprm_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		const string Columns = "`RepId`, `RoleId`, `AppId`, `AppPrmGUID`, `RoleAppPrmToken`, `RoleAppPrmType`, `RoleAppPrmInh`, `RoleAppPrmCreDate`, `RoleAppPrmCreUser`, `RoleAppPrmUpdDate`, `RoleAppPrmUpdUser`";
		const string KeyCondition = "`RepId` = ? AND `RoleId` = ? AND `AppId` = ? AND `AppPrmGUID` = ? AND `RoleAppPrmToken` = ?";

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		/// <summary>
		/// Static, so the first instance builds the definitions and every later one reuses them.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// The lock read adds FOR UPDATE, which holds the row until the transaction ends.
				// The insert lists the key columns last, so one Values array fits both insert and
				// update.
				def = new CursorDef[] {
					new CursorDef("roleappprm_bc0", "SELECT " + Columns + " FROM `RoleAppPrm` WHERE " + KeyCondition, true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("roleappprm_bc1", "SELECT " + Columns + " FROM `RoleAppPrm` WHERE " + KeyCondition + " FOR UPDATE", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("roleappprm_bc2", "INSERT INTO `RoleAppPrm`(`RoleAppPrmType`, `RoleAppPrmInh`, `RoleAppPrmCreDate`, `RoleAppPrmCreUser`, `RoleAppPrmUpdDate`, `RoleAppPrmUpdUser`, `RepId`, `RoleId`, `AppId`, `AppPrmGUID`, `RoleAppPrmToken`) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("roleappprm_bc3", "UPDATE `RoleAppPrm` SET `RoleAppPrmType`=?, `RoleAppPrmInh`=?, `RoleAppPrmCreDate`=?, `RoleAppPrmCreUser`=?, `RoleAppPrmUpdDate`=?, `RoleAppPrmUpdUser`=?  WHERE " + KeyCondition, GxErrorMask.GX_NOMASK)
					,new CursorDef("roleappprm_bc4", "DELETE FROM `RoleAppPrm`  WHERE " + KeyCondition, GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Only statements 0 and 1 return rows; the writes have nothing to copy.
			if ( cursor > 1 )
			{
				return;
			}
			((int[]) buf[0])[0] = rslt.getInt(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((long[]) buf[2])[0] = rslt.getLong(3);
			((string[]) buf[3])[0] = rslt.getVarchar(4);
			((string[]) buf[4])[0] = rslt.getVarchar(5);
			((string[]) buf[5])[0] = rslt.getVarchar(6);
			((bool[]) buf[6])[0] = rslt.getBool(7);
			((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
			((string[]) buf[8])[0] = rslt.getVarchar(9);
			((DateTime[]) buf[9])[0] = rslt.getGXDateTime(10);
			((string[]) buf[10])[0] = rslt.getVarchar(11);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Parameters bind to the question marks in order, which is why callers pass the key
			// last, matching KeyCondition at the end of the update and delete.
			BcParameters.Set(stmt, parms);
		}
	}
}
