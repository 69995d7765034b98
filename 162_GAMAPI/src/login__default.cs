/*
 * Runs the six user and role statements of login by cursor number, built once into the static def.
 * In the read buffers, every column that may be null is followed by a bool flag from wasNull, so
 * buffer indexes run ahead of column numbers. The update instead takes a flag before each value
 * that may be null. The locked read returns exactly the columns the update writes, plus the user's
 * name, authentication type, name space and id.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GAM.API
{
	/// <summary>
	/// The statements of login: 0 the user by name space, authentication type and name; 1 the same
	/// user locked for the update 2 that an external authentication brings back; 3 the roles of the
	/// repository with an external id; 4 removing the user's roles in the repository; 5 the user
	/// of a trusted connection.
	/// </summary>
	public class login__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Positions 0, 1, 3 and 5 are reads and positions 2 and 4 are writes, matching the
			// cursor numbers.
			return new Cursor[] {new ForEachCursor(def[0]), new ForEachCursor(def[1]), new UpdateCursor(def[2]), new ForEachCursor(def[3]), new UpdateCursor(def[4]), new ForEachCursor(def[5])};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Both unlocked user reads and the role read use WITH (NOLOCK). Only the second
				// user read takes WITH (UPDLOCK), which holds the row until the transaction ends
				// so the update finds it unchanged.
				def = new CursorDef[] {
					new CursorDef("P00042", "SELECT [UserIsDlt], [UserName], [UserAutTypeName], [UserNameSpace], [UserIsAct], [UserIsBlk], [UserPwd], [UserChgPwdNexLog], [UserId], [UserPwdNevExp], [UserDateLastChgPwd], [UserEMail], [UserExtId], [UserFirstName], [UserLastName], [UserBir], [UserGen], [UserPhone], [UserAddress], [UserAddress2], [UserCity], [UserState], [UserCountry], [UserPostCode], [UserLng], [UserTimeZone], [UserNotChgPwd], [UserPhoto] FROM [User] WITH (NOLOCK) WHERE [UserNameSpace] = ? and [UserAutTypeName] = ? and [UserName] = ? ORDER BY [UserNameSpace], [UserAutTypeName], [UserName]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
					,new CursorDef("P00043", "SELECT [UserIsDlt], [UserName], [UserAutTypeName], [UserNameSpace], [UserId], [UserEMail], [UserExtId], [UserFirstName], [UserLastName], [UserPwd], [UserIsAct], [UserIsBlk], [UserNotChgPwd], [UserPwdNevExp], [UserDateLastChgPwd] FROM [User] WITH (UPDLOCK) WHERE [UserNameSpace] = ? and [UserAutTypeName] = ? and [UserName] = ? ORDER BY [UserNameSpace], [UserAutTypeName], [UserName]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
					,new CursorDef("P00044", "UPDATE [User] SET [UserIsDlt]=?, [UserEMail]=?, [UserExtId]=?, [UserFirstName]=?, [UserLastName]=?, [UserPwd]=?, [UserIsAct]=?, [UserIsBlk]=?, [UserNotChgPwd]=?, [UserPwdNevExp]=?, [UserDateLastChgPwd]=?  WHERE [UserId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("P00045", "SELECT [RoleExtId], [RepId], [RoleId] FROM [Role] WITH (NOLOCK) WHERE [RepId] = ? and [RoleExtId] = ? ORDER BY [RepId], [RoleExtId]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
					,new CursorDef("P00046", "DELETE FROM [UserMemRole]  WHERE [UserId] = ? and [RepId] = ?", GxErrorMask.GX_NOMASK)
					,new CursorDef("P00047", "SELECT [UserIsDlt], [UserName], [UserAutTypeName], [UserNameSpace], [UserId] FROM [User] WITH (NOLOCK) WHERE [UserNameSpace] = ? and [UserAutTypeName] = ? and [UserName] = ? ORDER BY [UserNameSpace], [UserAutTypeName], [UserName]", true, GxErrorMask.GX_NOMASK, false, this, 100, 0, false)
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			// Only the reads have a case; for the two writes the switch does nothing.
			switch ( cursor )
			{
				// Forty-four buffers serve twenty-eight columns, because each of the sixteen
				// nullable columns adds a flag read right after it. For example, column 7 goes to
				// buf[6] with its flag in buf[7], which puts the UserId of column 9 in buf[9].
				// Column 28 ends in buf[42], with its flag in buf[43].
				case 0 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((bool[]) buf[4])[0] = rslt.getBool(5);
					((bool[]) buf[5])[0] = rslt.getBool(6);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((bool[]) buf[7])[0] = rslt.wasNull(7);
					((bool[]) buf[8])[0] = rslt.getBool(8);
					((long[]) buf[9])[0] = rslt.getLong(9);
					((bool[]) buf[10])[0] = rslt.getBool(10);
					((DateTime[]) buf[11])[0] = rslt.getGXDateTime(11);
					((bool[]) buf[12])[0] = rslt.wasNull(11);
					((string[]) buf[13])[0] = rslt.getVarchar(12);
					((string[]) buf[14])[0] = rslt.getVarchar(13);
					((bool[]) buf[15])[0] = rslt.wasNull(13);
					((string[]) buf[16])[0] = rslt.getVarchar(14);
					((bool[]) buf[17])[0] = rslt.wasNull(14);
					((string[]) buf[18])[0] = rslt.getVarchar(15);
					((bool[]) buf[19])[0] = rslt.wasNull(15);
					((DateTime[]) buf[20])[0] = rslt.getGXDateTime(16);
					((bool[]) buf[21])[0] = rslt.wasNull(16);
					((string[]) buf[22])[0] = rslt.getVarchar(17);
					((string[]) buf[23])[0] = rslt.getVarchar(18);
					((bool[]) buf[24])[0] = rslt.wasNull(18);
					((string[]) buf[25])[0] = rslt.getVarchar(19);
					((bool[]) buf[26])[0] = rslt.wasNull(19);
					((string[]) buf[27])[0] = rslt.getVarchar(20);
					((bool[]) buf[28])[0] = rslt.wasNull(20);
					((string[]) buf[29])[0] = rslt.getVarchar(21);
					((bool[]) buf[30])[0] = rslt.wasNull(21);
					((string[]) buf[31])[0] = rslt.getVarchar(22);
					((bool[]) buf[32])[0] = rslt.wasNull(22);
					((string[]) buf[33])[0] = rslt.getVarchar(23);
					((bool[]) buf[34])[0] = rslt.wasNull(23);
					((string[]) buf[35])[0] = rslt.getVarchar(24);
					((bool[]) buf[36])[0] = rslt.wasNull(24);
					((string[]) buf[37])[0] = rslt.getVarchar(25);
					((bool[]) buf[38])[0] = rslt.wasNull(25);
					((string[]) buf[39])[0] = rslt.getVarchar(26);
					((bool[]) buf[40])[0] = rslt.wasNull(26);
					((bool[]) buf[41])[0] = rslt.getBool(27);
					((string[]) buf[42])[0] = rslt.getVarchar(28);
					((bool[]) buf[43])[0] = rslt.wasNull(28);
					return;
				// Twenty buffers serve fifteen columns. The UserId of column 5 sits in buf[4], and
				// five nullable columns each add a flag, ending with the date in buf[18] and its
				// flag in buf[19].
				case 1 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((long[]) buf[4])[0] = rslt.getLong(5);
					((string[]) buf[5])[0] = rslt.getVarchar(6);
					((string[]) buf[6])[0] = rslt.getVarchar(7);
					((bool[]) buf[7])[0] = rslt.wasNull(7);
					((string[]) buf[8])[0] = rslt.getVarchar(8);
					((bool[]) buf[9])[0] = rslt.wasNull(8);
					((string[]) buf[10])[0] = rslt.getVarchar(9);
					((bool[]) buf[11])[0] = rslt.wasNull(9);
					((string[]) buf[12])[0] = rslt.getVarchar(10);
					((bool[]) buf[13])[0] = rslt.wasNull(10);
					((bool[]) buf[14])[0] = rslt.getBool(11);
					((bool[]) buf[15])[0] = rslt.getBool(12);
					((bool[]) buf[16])[0] = rslt.getBool(13);
					((bool[]) buf[17])[0] = rslt.getBool(14);
					((DateTime[]) buf[18])[0] = rslt.getGXDateTime(15);
					((bool[]) buf[19])[0] = rslt.wasNull(15);
					return;
				// RoleExtId may be null and has its flag in buf[1]; RepId is read as int into
				// buf[2] and RoleId as long into buf[3].
				case 3 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					((long[]) buf[3])[0] = rslt.getLong(3);
					return;
				// Five columns with no flags: the deleted flag, the name, authentication type and
				// name space, and the id in buf[4].
				case 5 :
					((bool[]) buf[0])[0] = rslt.getBool(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					((string[]) buf[2])[0] = rslt.getVarchar(3);
					((string[]) buf[3])[0] = rslt.getVarchar(4);
					((long[]) buf[4])[0] = rslt.getLong(5);
					return;
			}
		}

		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
				// Reads 0, 1 and 5 share one parameter order: name space, authentication type,
				// name.
				case 0 :
				case 1 :
				case 5 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
				case 2 :
					// A null flag stands before each value that may be null.
					stmt.SetParameter(1, (bool)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					// For example, parms[2] true binds NULL to UserExtId and parms[3] is ignored;
					// false binds parms[3].
					if ( (bool)parms[2] ) stmt.setNull( 3 , System.Data.SqlDbType.NVarChar ); else stmt.SetParameter(3, (string)parms[3]);
					if ( (bool)parms[4] ) stmt.setNull( 4 , System.Data.SqlDbType.NVarChar ); else stmt.SetParameter(4, (string)parms[5]);
					if ( (bool)parms[6] ) stmt.setNull( 5 , System.Data.SqlDbType.NVarChar ); else stmt.SetParameter(5, (string)parms[7]);
					if ( (bool)parms[8] ) stmt.setNull( 6 , System.Data.SqlDbType.NVarChar ); else stmt.SetParameter(6, (string)parms[9]);
					// Parameters 7 to 10 are the four bool flags from parms[10] to parms[13] and
					// are never bound as null.
					stmt.SetParameter(7, (bool)parms[10]);
					stmt.SetParameter(8, (bool)parms[11]);
					stmt.SetParameter(9, (bool)parms[12]);
					stmt.SetParameter(10, (bool)parms[13]);
					// The date uses parms[14] as its null flag and parms[15] as its value, so
					// seventeen parms fill twelve placeholders, ending with the UserId in
					// parms[16].
					if ( (bool)parms[14] ) stmt.setNull( 11 , System.Data.SqlDbType.DateTime ); else stmt.SetParameterDatetime(11, (DateTime)parms[15]);
					stmt.SetParameter(12, (long)parms[16]);
					return;
				case 3 :
					// RepId is unboxed as int and RoleExtId as string.
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 4 :
					// UserId binds as long and RepId as int, matching the WHERE order of the
					// delete.
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (int)parms[1]);
					return;
			}
		}
	}
}
