/*
 * Supplies the ten statements that gammigra306to400 runs, built once into a static table, and the
 * two mappings between them and the procedure's buffers. getResults copies each fetched column
 * into the one-element array at the matching buffer position, with a null flag after each nullable
 * column. setParameters walks the procedure's values in order. It turns each flag-and-value pair
 * into either NULL or the value, and binds every other value by its runtime type.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// The statements of gammigra306to400: 0 the repositories' ids; 1 the first application environment (the server values the
	/// default environments copy); 2 the applications (locked) with the users of their current environment; 3 an environment of
	/// one application; 4 a new environment; 5 the application's environment numerator; 6 the application's current environment;
	/// 7 the GAMVersion system parameter (locked), 8 its update, 9 a new one. Values bind in the order the procedure passes them,
	/// a null flag before each nullable value.
	/// </summary>
	public class gammigra306to400__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Reads are ForEachCursors and writes are UpdateCursors. An index here is the
			// statement index that the procedure and the switches below use.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new ForEachCursor(def[2]), new ForEachCursor(def[3]), new UpdateCursor(def[4]), new UpdateCursor(def[5]), new UpdateCursor(def[6]), new ForEachCursor(def[7]), new UpdateCursor(def[8]), new UpdateCursor(def[9])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The table is built once, on the first getCursors call, and shared by all instances
			// through the static field.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P00FQ2", "SELECT `RepId` FROM `Repository` ORDER BY `RepId`", false, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
					,new CursorDef("P00FQ3", "SELECT `AppEnvSrvVirDir`, `AppEnvName`, `AppEnvId`, `RepId`, `AppEnvSrvHttps`, `AppEnvSrvHost`, `AppEnvSrvPort`, `AppEnvSrvPgmPac`, `AppEnvSrvPgmExt`, `AppId` FROM `AppEnvironment` ORDER BY `RepId`, `AppId`, `AppEnvId` LIMIT 1", false, GxErrorMask.GX_NOMASK, false, this, 1, 0, false)
					,new CursorDef("P00FQ4", "SELECT T2.`AppEnvUpdUser`, T2.`AppEnvCreUser`, T1.`AppId`, T1.`RepId`, T1.`AppCurEnvId` FROM (`Application` T1 LEFT JOIN `AppEnvironment` T2 ON T2.`RepId` = T1.`RepId` AND T2.`AppId` = T1.`AppId` AND T2.`AppEnvId` = T1.`AppCurEnvId`) ORDER BY T1.`RepId`, T1.`AppId` FOR UPDATE", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 100, 0, false)
					,new CursorDef("P00FQ5", "SELECT `RepId`, `AppId`, `AppEnvId` FROM `AppEnvironment` WHERE `RepId` = ? AND `AppId` = ? ORDER BY `RepId`, `AppId`, `AppEnvId` LIMIT 1", false, GxErrorMask.GX_NOMASK, false, this, 1, 0, false)
					,new CursorDef("P00FQ6", "INSERT INTO `AppEnvironment`(`RepId`, `AppId`, `AppEnvId`, `AppEnvGUID`, `AppEnvSrvHost`, `AppEnvSrvPort`, `AppEnvSrvVirDir`, `AppEnvSrvHttps`, `AppEnvSrvPgmPac`, `AppEnvSrvPgmExt`, `AppEnvOrder`, `AppEnvName`, `AppEnvCreDate`, `AppEnvCreUser`, `AppEnvUpdDate`, `AppEnvUpdUser`) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("P00FQ7", "INSERT INTO `ApplicationNum`(`RepId`, `AppId`, `AppNumId`, `AppNumLast`, `AppNumDate`) VALUES(?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK)
					,new CursorDef("P00FQ8", "UPDATE `Application` SET `AppCurEnvId`=?  WHERE `RepId` = ? AND `AppId` = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("P00FQ9", "SELECT `SysParId`, `SysParVal` FROM `SysPar` WHERE `SysParId` = 'GAMVersion' FOR UPDATE", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, 1, 0, false)
					,new CursorDef("P00FQ10", "UPDATE `SysPar` SET `SysParVal`=?  WHERE `SysParId` = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("P00FQ11", "INSERT INTO `SysPar`(`SysParId`, `SysParVal`) VALUES(?, ?)", GxErrorMask.GX_NOMASK)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Only the reads 0, 1, 2, 3 and 7 have cases, because the write statements return no
			// rows.
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					break;
				// A null flag follows each nullable column.
				case 1 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((long[]) buf[4])[0] = rslt.getLong(3);
					((int[]) buf[5])[0] = rslt.getInt(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((int[]) buf[8])[0] = rslt.getInt(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getVarchar(8);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getVarchar(9);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((long[]) buf[14])[0] = rslt.getLong(10);
					break;
				// Columns 1 and 2 come from the left-joined environment, so they are null for an
				// application without a matching current environment. Column 5, AppCurEnvId, is
				// flagged too.
				case 2 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((string[]) buf[2])[0] = rslt.getVarchar(2);
					((bool[]) buf[3])[0] = rslt.wasNull(2);
					((long[]) buf[4])[0] = rslt.getLong(3);
					((int[]) buf[5])[0] = rslt.getInt(4);
					((long[]) buf[6])[0] = rslt.getLong(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					break;
				// This read returns at most one row, the one with the lowest AppEnvId of the given
				// application.
				case 3 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((long[]) buf[2])[0] = rslt.getLong(3);
					break;
				// The locked GAMVersion row: its id and its current value.
				case 7 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					break;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			// The procedure passes a null flag (bool) before each nullable value: a set flag sends NULL and skips the value.
			bool[] flagged;
			switch ( cursor )
			{
				case 4 :
					// This is the insert of statement 4. Flags sit before the nine nullable
					// columns: AppEnvSrvPort, AppEnvSrvVirDir, AppEnvSrvPgmPac, AppEnvSrvPgmExt,
					// AppEnvName, AppEnvCreDate, AppEnvCreUser, AppEnvUpdDate and AppEnvUpdUser.
					// That gives 25 entries for 16 placeholders.
					flagged = new bool[] {false, false, false, false, false, true, false, true, false, false, true, false, true, false, false, true, false, true, false, true, false, true, false, true, false};
					break;
				case 6 :
					// This is the update of statement 6. Only the new AppCurEnvId is nullable, so
					// parms is flag, value, RepId, AppId.
					flagged = new bool[] {true, false, false, false};
					break;
				default :
					// All flags are false here, so every value is bound in order with no null
					// handling.
					flagged = new bool[parms.Length];
					break;
			}
			// Placeholders count from 1 and advance only when something is bound, so a flag never
			// takes a placeholder of its own.
			int parameter = 1;
			// The loop runs over parms, so the flag array must be at least as long as the values
			// passed for that statement.
			for ( int i = 0 ; i < parms.Length ; i++ )
			{
				if ( flagged[i] )
				{
					// Trace for statement 6 with a true flag: NULL, RepId and AppId take
					// placeholders 1, 2 and 3. With a false flag, nothing is bound for the flag
					// and the next turn binds AppCurEnvId at placeholder 1.
					if ( (bool)parms[i] )
					{
						// NULL is always sent with the VarChar type, whatever the column.
						stmt.setNull( parameter++ , SqlDbType.VarChar );
						i++;
					}
					continue;
				}
				object value = parms[i];
				// Types are tested in this order. Anything that is not a DateTime, string or bool,
				// such as an int, long or short, is sent as a 64-bit integer.
				if ( value is DateTime )
				{
					stmt.SetParameterDatetime(parameter++, (DateTime)value);
				}
				else if ( value is string )
				{
					stmt.SetParameter(parameter++, (string)value);
				}
				else if ( value is bool )
				{
					stmt.SetParameter(parameter++, (bool)value);
				}
				else
				{
					stmt.SetParameter(parameter++, Convert.ToInt64(value));
				}
			}
		}
	}
}
