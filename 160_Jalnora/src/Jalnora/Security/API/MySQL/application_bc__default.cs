/*
 * Holds the SQL for the Application business component and maps its rows and parameters.
 * getCursors builds the cursor list from a static table; getResults copies a fetched row into the
 * caller's one-element buffers; setParameters binds a call's values by position through
 * BcParameters, which the other MySQL helpers here use too. The cursor number a caller passes to
 * execute picks both the statement and the buffer set.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The statements of application_bc on `Application`: 0 the row by key, 1 the same row locked before a write,
	/// 2 insert, 3 update, 4 delete. Parameters bind in the order application_bc passes them (the key last for 2 and 3).
	/// </summary>
	public class application_bc__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Shared by the two selects, the insert and the update, so this column order fixes the
		/// buffer order in getResults (columns 3 to 23) and the order of the first 21 insert
		/// values. A new column needs one more buffer and one more placeholder.
		/// </summary>
		const string Columns = "`AppGUID`, `AppVer`, `AppName`, `AppDsc`, `AppCurEnvId`, `AppCmpName`, `AppCopyright`, `AppType`, `AppAccessReqPrm`, `AppRetMnuOptWithoutPrm`, `AppParAppId`, `AppBaseAppId`, `AppOrder`, `AppIsBaseApplication`, `AppCliId`, `AppCliSecret`, `AppCliEncKey`, `AppCreDate`, `AppCreUser`, `AppUpdDate`, `AppUpdUser`";

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Positions in this array are the cursor numbers; the two reads iterate rows, while
			// the three writes only execute.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new UpdateCursor(def[3]), new UpdateCursor(def[4])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Built on the first call and kept in the static field, so every later instance reuses
			// the same definitions.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("application_bc0", "SELECT `RepId`, `AppId`, " + Columns + " FROM `Application` WHERE `RepId` = ? AND `AppId` = ?", true, GxErrorMask.GX_NOMASK, false, this, 1, 0, true)
					,new CursorDef("application_bc1", "SELECT `RepId`, `AppId`, " + Columns + " FROM `Application` WHERE `RepId` = ? AND `AppId` = ? FOR UPDATE", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, true)
					,new CursorDef("application_bc2", "INSERT INTO `Application`(" + Columns + ", `RepId`, `AppId`) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("application_bc3", "UPDATE `Application` SET `AppGUID`=?, `AppVer`=?, `AppName`=?, `AppDsc`=?, `AppCurEnvId`=?, `AppCmpName`=?, `AppCopyright`=?, `AppType`=?, `AppAccessReqPrm`=?, `AppRetMnuOptWithoutPrm`=?, `AppParAppId`=?, `AppBaseAppId`=?, `AppOrder`=?, `AppIsBaseApplication`=?, `AppCliId`=?, `AppCliSecret`=?, `AppCliEncKey`=?, `AppCreDate`=?, `AppCreUser`=?, `AppUpdDate`=?, `AppUpdUser`=?  WHERE `RepId` = ? AND `AppId` = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("application_bc4", "DELETE FROM `Application`  WHERE `RepId` = ? AND `AppId` = ?", GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Only the reads 0 and 1 return rows, so the writes copy nothing. For a read, result
			// column n lands in buf[n-1]; for example AppType, the tenth column, goes into the
			// short buffer buf[9].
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
			((long[]) buf[6])[0] = rslt.getLong(7);
			((string[]) buf[7])[0] = rslt.getVarchar(8);
			((string[]) buf[8])[0] = rslt.getVarchar(9);
			((short[]) buf[9])[0] = rslt.getShort(10);
			((bool[]) buf[10])[0] = rslt.getBool(11);
			((bool[]) buf[11])[0] = rslt.getBool(12);
			((long[]) buf[12])[0] = rslt.getLong(13);
			((long[]) buf[13])[0] = rslt.getLong(14);
			((int[]) buf[14])[0] = rslt.getInt(15);
			((bool[]) buf[15])[0] = rslt.getBool(16);
			((string[]) buf[16])[0] = rslt.getVarchar(17);
			((string[]) buf[17])[0] = rslt.getVarchar(18);
			((string[]) buf[18])[0] = rslt.getVarchar(19);
			((DateTime[]) buf[19])[0] = rslt.getGXDateTime(20);
			((string[]) buf[20])[0] = rslt.getVarchar(21);
			((DateTime[]) buf[21])[0] = rslt.getGXDateTime(22);
			((string[]) buf[22])[0] = rslt.getVarchar(23);
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			BcParameters.Set(stmt, parms);
		}
	}

	/// <summary>Binds a business component's values in the order of its statement's text (the MySQL variant's BC helpers).</summary>
	static class BcParameters
	{
		/// <summary>
		/// Element i binds to placeholder i+1, so callers must pass values in the statement's
		/// placeholder order. DateTime, string and bool keep their type, and any other value is
		/// widened with Convert.ToInt64: {3, 7L, "x"} binds 3 and 7 as 64-bit integers, then the
		/// string.
		/// </summary>
		internal static void Set( IFieldSetter stmt , Object[] parms )
		{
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
