/*
 * Holds the five statements that rolememrole_bc runs on [RoleMemRole] and moves values between
 * them and its buffers. The definitions are built once and shared by all instances. getResults
 * copies the seven columns of either read into buffers 0 to 6, and setParameters binds any
 * statement's values by their runtime type.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of rolememrole_bc on [RoleMemRole]: 0 the row by key, 1 the same row locked before a write,
	/// 2 insert, 3 update, 4 delete. Parameters bind in the order rolememrole_bc passes them.
	/// </summary>
	public class rolememrole_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The two reads are iterated; the other three change rows and return no result set,
			// which is why getResults ignores cursors above 1.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Statement 1 differs from statement 0 only in the UPDLOCK hint and the added
				// GX_MASKLOOPLOCK mask, so the row read before an update stays locked until the
				// write.
				def = new CursorDef[] {
					new CursorDef("rolememrole_bc0", "SELECT [RepId], [RoleMemRoleParRoleId], [RoleMemRoleChlRoleId], [RoleMemRoleCreDate], [RoleMemRoleCreUser], [RoleMemRoleUpdDate], [RoleMemRoleUpdUser] FROM [RoleMemRole] WHERE [RepId] = ? AND [RoleMemRoleParRoleId] = ? AND [RoleMemRoleChlRoleId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("rolememrole_bc1", "SELECT [RepId], [RoleMemRoleParRoleId], [RoleMemRoleChlRoleId], [RoleMemRoleCreDate], [RoleMemRoleCreUser], [RoleMemRoleUpdDate], [RoleMemRoleUpdUser] FROM [RoleMemRole] WITH (UPDLOCK) WHERE [RepId] = ? AND [RoleMemRoleParRoleId] = ? AND [RoleMemRoleChlRoleId] = ?", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("rolememrole_bc2", "INSERT INTO [RoleMemRole]([RepId], [RoleMemRoleParRoleId], [RoleMemRoleChlRoleId], [RoleMemRoleCreDate], [RoleMemRoleCreUser], [RoleMemRoleUpdDate], [RoleMemRoleUpdUser]) VALUES(?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("rolememrole_bc3", "UPDATE [RoleMemRole] SET [RoleMemRoleCreDate]=?, [RoleMemRoleCreUser]=?, [RoleMemRoleUpdDate]=?, [RoleMemRoleUpdUser]=?  WHERE [RepId] = ? AND [RoleMemRoleParRoleId] = ? AND [RoleMemRoleChlRoleId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("rolememrole_bc4", "DELETE FROM [RoleMemRole]  WHERE [RepId] = ? AND [RoleMemRoleParRoleId] = ? AND [RoleMemRoleChlRoleId] = ?", GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Insert, update and delete have nothing to copy.
			if ( cursor > 1 )
			{
				return;
			}
			((int[]) buf[0])[0] = rslt.getInt(1);
			((int[]) buf[1])[0] = rslt.getInt(2);
			((int[]) buf[2])[0] = rslt.getInt(3);
			((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
			((string[]) buf[4])[0] = rslt.getVarchar(5);
			((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
			((string[]) buf[6])[0] = rslt.getVarchar(7);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Every statement takes its values in the order of its text.
			for ( int i = 0 ; i < parms.Length ; i++ )
			{
				// The type tests run in this order. Any other value, such as a key number, goes
				// through Convert.ToInt64 and binds as a long, so a non-numeric value would throw
				// there. For example, the key {3, 10, 20} binds 3L, 10L and 20L at positions 1 to
				// 3.
				if ( parms[i] is DateTime )
				{
					stmt.SetParameterDatetime(i+1, (DateTime)parms[i]);
				}
				else if ( parms[i] is string )
				{
					stmt.SetParameter(i+1, (string)parms[i]);
				}
				else if ( parms[i] is bool )
				{
					stmt.SetParameter(i+1, (bool)parms[i]);
				}
				else
				{
					stmt.SetParameter(i+1, Convert.ToInt64(parms[i]));
				}
			}
		}
	}
}
