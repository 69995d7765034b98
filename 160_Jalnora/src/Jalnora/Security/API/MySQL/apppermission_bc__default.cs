/*
 * Supplies the five statements that apppermission_bc runs against `AppPermission`. They are built
 * once into a static table. A fetched row is mapped into the caller's one-element buffers, and
 * parameters are handed to BcParameters. The two reads share one column list and one key
 * condition, so their rows map the same way.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The statements of apppermission_bc on `AppPermission`: 0 the row by key, 1 the same row locked before a write, 2 insert,
	/// 3 update, 4 delete. Inserts and updates take the values first, the key last.
	/// </summary>
	public class apppermission_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// This is the order of the columns both reads return. getResults maps them by position, so
		/// buf[0] gets `RepId` and buf[9] gets `AppPrmUpdUser`; a change here must be mirrored
		/// there.
		/// </summary>
		const string Columns = "`RepId`, `AppId`, `AppPrmGUID`, `AppPrmName`, `AppPrmDsc`, `AppPrmPgmName`, `AppPrmCreDate`, `AppPrmCreUser`, `AppPrmUpdDate`, `AppPrmUpdUser`";
		/// <summary>
		/// The reads, the update and the delete all use this condition. Those statements therefore
		/// always bind the key as RepId, AppId, AppPrmGUID, and in the update these come after the
		/// seven SET values.
		/// </summary>
		const string KeyCondition = "`RepId` = ? AND `AppId` = ? AND `AppPrmGUID` = ?";

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The table is built on the first getCursors call and kept in a static field, so every
			// instance shares it. The cursor indexes that getCursors returns are the positions in
			// this array.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("apppermission_bc0", "SELECT " + Columns + " FROM `AppPermission` WHERE " + KeyCondition, true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("apppermission_bc1", "SELECT " + Columns + " FROM `AppPermission` WHERE " + KeyCondition + " FOR UPDATE", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("apppermission_bc2", "INSERT INTO `AppPermission`(`AppPrmName`, `AppPrmDsc`, `AppPrmPgmName`, `AppPrmCreDate`, `AppPrmCreUser`, `AppPrmUpdDate`, `AppPrmUpdUser`, `RepId`, `AppId`, `AppPrmGUID`) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("apppermission_bc3", "UPDATE `AppPermission` SET `AppPrmName`=?, `AppPrmDsc`=?, `AppPrmPgmName`=?, `AppPrmCreDate`=?, `AppPrmCreUser`=?, `AppPrmUpdDate`=?, `AppPrmUpdUser`=?  WHERE " + KeyCondition, GxErrorMask.GX_NOMASK)
					,new CursorDef("apppermission_bc4", "DELETE FROM `AppPermission`  WHERE " + KeyCondition, GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Cursors 2 to 4 are insert, update and delete, which return no rows, so only the two
			// reads fill the buffers.
			if ( cursor > 1 )
			{
				return;
			}
			((int[]) buf[0])[0] = rslt.getInt(1);
			((long[]) buf[1])[0] = rslt.getLong(2);
			((string[]) buf[2])[0] = rslt.getVarchar(3);
			((string[]) buf[3])[0] = rslt.getVarchar(4);
			((string[]) buf[4])[0] = rslt.getVarchar(5);
			((string[]) buf[5])[0] = rslt.getVarchar(6);
			((DateTime[]) buf[6])[0] = rslt.getGXDateTime(7);
			((string[]) buf[7])[0] = rslt.getVarchar(8);
			((DateTime[]) buf[8])[0] = rslt.getGXDateTime(9);
			((string[]) buf[9])[0] = rslt.getVarchar(10);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// Every statement's parameters go through BcParameters unchanged, so parms must
			// already be in the placeholder order of the statement at that index.
			BcParameters.Set(stmt, parms);
		}
	}
}
