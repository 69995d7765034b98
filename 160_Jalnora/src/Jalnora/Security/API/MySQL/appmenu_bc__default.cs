/*
 * Supplies appmenu_bc's SQL and result mapping. getCursors returns the statements in cursor-number
 * order, getResults copies a read row into the buffers the business component registered for that
 * cursor, and setParameters binds by position through BcParameters.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The statements of appmenu_bc on `AppMenu`: 0 the row by key, 1 the same row locked before a write, 2 insert, 3 update,
	/// 4 delete; on the application's numerators (`ApplicationNum`): 5 the last number (locked), 6 its update, 7 a new numerator.
	/// </summary>
	public class appmenu_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Reads 0, 1 and 5 are ForEachCursor and the writes are UpdateCursor; the position
			// here is the number appmenu_bc passes to execute.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4]), new ForEachCursor(def[5]), new UpdateCursor(def[6]), new UpdateCursor(def[7])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Built on the first call and kept in the static field for every instance.
			if ( def == null )
			{
				// Statements 6 and 7 both bind last value, date, RepId, AppId and numerator name
				// in that order, which lets NextNumber pass one array to either.
				def = new CursorDef[] {
					new CursorDef("appmenu_bc0", "SELECT `RepId`, `AppId`, `AppMnuId`, `AppMnuGUID`, `AppMnuName` FROM `AppMenu` WHERE `RepId` = ? AND `AppId` = ? AND `AppMnuId` = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("appmenu_bc1", "SELECT `RepId`, `AppId`, `AppMnuId`, `AppMnuGUID`, `AppMnuName` FROM `AppMenu` WHERE `RepId` = ? AND `AppId` = ? AND `AppMnuId` = ? FOR UPDATE", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("appmenu_bc2", "INSERT INTO `AppMenu`(`RepId`, `AppId`, `AppMnuId`, `AppMnuGUID`, `AppMnuName`) VALUES(?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("appmenu_bc3", "UPDATE `AppMenu` SET `AppMnuGUID`=?, `AppMnuName`=?  WHERE `RepId` = ? AND `AppId` = ? AND `AppMnuId` = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("appmenu_bc4", "DELETE FROM `AppMenu`  WHERE `RepId` = ? AND `AppId` = ? AND `AppMnuId` = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("appmenu_bc5", "SELECT `AppNumLast` FROM `ApplicationNum` WHERE `RepId` = ? AND `AppId` = ? AND `AppNumId` = ? FOR UPDATE", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("appmenu_bc6", "UPDATE `ApplicationNum` SET `AppNumLast`=?, `AppNumDate`=?  WHERE `RepId` = ? AND `AppId` = ? AND `AppNumId` = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("appmenu_bc7", "INSERT INTO `ApplicationNum`(`AppNumLast`, `AppNumDate`, `RepId`, `AppId`, `AppNumId`) VALUES(?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Cursor 5's provider row holds only bufNum, so buf[0] here is the numerator's last
			// value. Cursors 0 and 1 share the five-column row, and the writes return nothing.
			if ( cursor == 5 )
			{
				((long[]) buf[0])[0] = rslt.getLong(1);
			}
			else if ( cursor <= 1 )
			{
				((int[]) buf[0])[0] = rslt.getInt(1);
				((long[]) buf[1])[0] = rslt.getLong(2);
				((long[]) buf[2])[0] = rslt.getLong(3);
				((string[]) buf[3])[0] = rslt.getVarchar(4);
				((string[]) buf[4])[0] = rslt.getVarchar(5);
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Every cursor binds the same way: value i goes to placeholder i+1.
			BcParameters.Set(stmt, parms);
		}
	}
}
