/*
 * Holds roleappprm_bc's five SQL statements on [RoleAppPrm]: a keyed select, a locking select, an
 * insert, an update and a delete. It converts between those statements and roleappprm_bc's buffers
 * and parameter arrays. getCursors returns them in the index order roleappprm_bc passes to
 * execute. getResults fills the buffers from a fetched row, and setParameters binds each value by
 * its runtime type.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of roleappprm_bc on [RoleAppPrm]: 0 the row by key, 1 the same row locked before a write,
	/// 2 insert, 3 update, 4 delete. Parameters bind in the order roleappprm_bc passes them.
	/// </summary>
	public class roleappprm_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// The two ForEachCursor entries return a row, and the three UpdateCursor entries only
			// write.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		/// <summary>
		/// Shared across all instances and built once, on the first call to getCursors.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("roleappprm_bc0", "SELECT [RepId], [RoleId], [AppId], [AppTypePrmId], [RoleAppPrmType], [RoleAppPrmInh], [RoleAppPrmAllItems], [RoleAppPrmCreDate], [RoleAppPrmCreUser], [RoleAppPrmUpdDate], [RoleAppPrmUpdUser] FROM [RoleAppPrm] WHERE [RepId] = ? AND [RoleId] = ? AND [AppId] = ? AND [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("roleappprm_bc1", "SELECT [RepId], [RoleId], [AppId], [AppTypePrmId], [RoleAppPrmType], [RoleAppPrmInh], [RoleAppPrmAllItems], [RoleAppPrmCreDate], [RoleAppPrmCreUser], [RoleAppPrmUpdDate], [RoleAppPrmUpdUser] FROM [RoleAppPrm] WITH (UPDLOCK) WHERE [RepId] = ? AND [RoleId] = ? AND [AppId] = ? AND [AppTypePrmId] = ?", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("roleappprm_bc2", "INSERT INTO [RoleAppPrm]([RepId], [RoleId], [AppId], [AppTypePrmId], [RoleAppPrmType], [RoleAppPrmInh], [RoleAppPrmAllItems], [RoleAppPrmCreDate], [RoleAppPrmCreUser], [RoleAppPrmUpdDate], [RoleAppPrmUpdUser]) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("roleappprm_bc3", "UPDATE [RoleAppPrm] SET [RoleAppPrmType]=?, [RoleAppPrmInh]=?, [RoleAppPrmAllItems]=?, [RoleAppPrmCreDate]=?, [RoleAppPrmCreUser]=?, [RoleAppPrmUpdDate]=?, [RoleAppPrmUpdUser]=?  WHERE [RepId] = ? AND [RoleId] = ? AND [AppId] = ? AND [AppTypePrmId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("roleappprm_bc4", "DELETE FROM [RoleAppPrm]  WHERE [RepId] = ? AND [RoleId] = ? AND [AppId] = ? AND [AppTypePrmId] = ?", GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// The insert, update and delete cursors have no result to copy. For cursors 0 and 1,
			// each 1-based column goes to element 0 of the buffer one below it; for example,
			// column 6, RoleAppPrmInh, is read with getBool into buf[5].
			if ( cursor > 1 )
			{
				return;
			}
			((int[]) buf[0])[0] = rslt.getInt(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((long[]) buf[2])[0] = rslt.getLong(3);
			((long[]) buf[3])[0] = rslt.getLong(4);
			((string[]) buf[4])[0] = rslt.getVarchar(5);
			((bool[]) buf[5])[0] = rslt.getBool(6);
			((bool[]) buf[6])[0] = rslt.getBool(7);
			((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
			((string[]) buf[8])[0] = rslt.getVarchar(9);
			((DateTime[]) buf[9])[0] = rslt.getGXDateTime(10);
			((string[]) buf[10])[0] = rslt.getVarchar(11);
		}

		/// <summary>
		/// Binds parms[i] at position i+1. For the insert cursor 2, the eleven values follow the
		/// INSERT column list, with AppTypePrmId fourth.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Every statement takes its values in the order of its text.
			for ( int i = 0 ; i < parms.Length ; i++ )
			{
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
					// RoleAppPrmInh and RoleAppPrmAllItems arrive as bool and bind here. This
					// check must come before the final branch, which would convert them to
					// integers.
					stmt.SetParameter(i+1, (bool)parms[i]);
				}
				else
				{
					// RepId arrives as int and the other key fields arrive as long; both bind as
					// 64-bit integers.
					stmt.SetParameter(i+1, Convert.ToInt64(parms[i]));
				}
			}
		}
	}
}
