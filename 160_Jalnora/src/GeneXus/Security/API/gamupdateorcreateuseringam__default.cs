/*
 * Holds the SQL for one data store named "GAM": it reads a user row by GUID and a user-repository
 * row by GUID and repository id, locking both with FOR UPDATE, and it updates each table.
 * getCursors builds seven cursor objects from the static def array, whose positions 0 to 6 are the
 * cursor numbers callers pass back to getResults. Only the three SELECT cursors produce rows, and
 * getResults copies each row into typed one-element arrays in buf. Positions 1 and 5 run the same
 * query, 2 and 6 the same repository update, and 3 and 4 the same user update.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class gamupdateorcreateuseringam__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Returns a fresh cursor array on each call, but the definitions behind it are built once
		/// and shared.
		/// </summary>
		public ICursor[] getCursors()
		{
			// Must run first because def is null until cursorDefinitions fills it, and def[0]
			// below would then fail.
			cursorDefinitions();
			// The array order fixes each cursor's number: SELECT statements become ForEachCursor
			// and UPDATE statements become UpdateCursor, so position i here always pairs with
			// def[i] and with case i in getResults.
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new UpdateCursor(def[2])
				,new UpdateCursor(def[3])
				,new UpdateCursor(def[4])
				,new ForEachCursor(def[5])
				,new UpdateCursor(def[6])
			};
		}

		/// <summary>
		/// Static, so every instance shares one set of definitions; it stays null until the first
		/// getCursors call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions()
		{
			// The null check makes the build happen once, and later calls reuse the same array.
			if ( def == null )
			{
				 // Each parameter list follows the order in which its placeholders appear in the
				 // matching SQL text, so reordering a ParDef means reordering the statement too.
				 Object[] prmP00M42;
				 prmP00M42 = new Object[] {
				new ParDef("AV29UserGUID",GXType.Char,40,0)
				};
				 Object[] prmP00M43;
				 prmP00M43 = new Object[] {
				new ParDef("AV23User__Guid",GXType.Char,40,0) ,
				new ParDef("AV9CacheRepository__Id",GXType.Int32,9,0)
				};
				 // The three nullable values fill the SET clause of the repository UPDATE, and
				 // UserGUID and RepId, which are not nullable, fill its WHERE clause, matching
				 // that statement's placeholder order.
				 Object[] prmP00M44;
				 prmP00M44 = new Object[] {
				new ParDef("UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
				new ParDef("UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("UserRepUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserGUID",GXType.Char,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0)
				};
				 // 33 parameters: 32 SET values in statement order, then UserGUID last for the
				 // WHERE clause. UserDateLastAuth and UserNameSpace are read by the user SELECT
				 // but are not among the columns this UPDATE writes.
				 Object[] prmP00M45;
				 prmP00M45 = new Object[] {
				new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("UserIsDevice",GXType.Boolean,4,0) ,
				new ParDef("UserEMail",GXType.VarChar,100,0) ,
				new ParDef("UserExtId",GXType.VarChar,100,60){Nullable=true} ,
				new ParDef("UserFirstName",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserLastName",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserBirthday",GXType.Date,8,0){Nullable=true} ,
				new ParDef("UserGender",GXType.Char,1,0) ,
				new ParDef("UserURLImage",GXType.VarChar,2048,250){Nullable=true} ,
				new ParDef("UserURLProf",GXType.VarChar,2048,250){Nullable=true} ,
				new ParDef("UserPhone",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserAddress",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserAddress2",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserCity",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserState",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserPostCode",GXType.Char,60,0){Nullable=true} ,
				new ParDef("CountryId",GXType.Char,9,0){Nullable=true} ,
				new ParDef("UserLng",GXType.Char,3,0){Nullable=true} ,
				new ParDef("UserTimeZone",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserNotChgPwd",GXType.Boolean,4,0) ,
				new ParDef("UserChgPwdNexLog",GXType.Boolean,4,0) ,
				new ParDef("UserPwdNevExp",GXType.Boolean,4,0) ,
				new ParDef("UserNotRcvInf",GXType.Boolean,1,0) ,
				new ParDef("UserDataReqComplete",GXType.Boolean,4,0) ,
				new ParDef("UserDataReqCompleteKey",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserIsDlt",GXType.Boolean,4,0) ,
				new ParDef("UserIsAct",GXType.Boolean,4,0) ,
				new ParDef("UserUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("UserName",GXType.VarChar,100,60) ,
				new ParDef("UserAutTypeName",GXType.Char,60,0) ,
				new ParDef("UserGUID",GXType.Char,40,0)
				};
				 // Identical to the previous list, because the statement at position 4 is the same
				 // UPDATE as position 3.
				 Object[] prmP00M46;
				 prmP00M46 = new Object[] {
				new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("UserBlkLastDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("UserIsDevice",GXType.Boolean,4,0) ,
				new ParDef("UserEMail",GXType.VarChar,100,0) ,
				new ParDef("UserExtId",GXType.VarChar,100,60){Nullable=true} ,
				new ParDef("UserFirstName",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserLastName",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserBirthday",GXType.Date,8,0){Nullable=true} ,
				new ParDef("UserGender",GXType.Char,1,0) ,
				new ParDef("UserURLImage",GXType.VarChar,2048,250){Nullable=true} ,
				new ParDef("UserURLProf",GXType.VarChar,2048,250){Nullable=true} ,
				new ParDef("UserPhone",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserAddress",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserAddress2",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserCity",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserState",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserPostCode",GXType.Char,60,0){Nullable=true} ,
				new ParDef("CountryId",GXType.Char,9,0){Nullable=true} ,
				new ParDef("UserLng",GXType.Char,3,0){Nullable=true} ,
				new ParDef("UserTimeZone",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserNotChgPwd",GXType.Boolean,4,0) ,
				new ParDef("UserChgPwdNexLog",GXType.Boolean,4,0) ,
				new ParDef("UserPwdNevExp",GXType.Boolean,4,0) ,
				new ParDef("UserNotRcvInf",GXType.Boolean,1,0) ,
				new ParDef("UserDataReqComplete",GXType.Boolean,4,0) ,
				new ParDef("UserDataReqCompleteKey",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserIsDlt",GXType.Boolean,4,0) ,
				new ParDef("UserIsAct",GXType.Boolean,4,0) ,
				new ParDef("UserUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("UserName",GXType.VarChar,100,60) ,
				new ParDef("UserAutTypeName",GXType.Char,60,0) ,
				new ParDef("UserGUID",GXType.Char,40,0)
				};
				 // Same two keys as the repository SELECT at position 1, with the GUID first and
				 // the repository id second.
				 Object[] prmP00M47;
				 prmP00M47 = new Object[] {
				new ParDef("AV23User__Guid",GXType.Char,40,0) ,
				new ParDef("AV9CacheRepository__Id",GXType.Int32,9,0)
				};
				 // Same layout as the list for position 2, because the statement at position 6 is
				 // the same repository UPDATE.
				 Object[] prmP00M48;
				 prmP00M48 = new Object[] {
				new ParDef("UserRepSecPolId",GXType.Int32,9,0){Nullable=true} ,
				new ParDef("UserRepUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("UserRepUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserGUID",GXType.Char,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0)
				};
				 // Array positions here are the cursor numbers. The SELECTs use FOR UPDATE so the
				 // rows they return stay locked until the transaction ends. Each UPDATE is wrapped
				 // in SAVEPOINT gxupdate and RELEASE SAVEPOINT, which lets a failed update be
				 // undone without discarding the rest of the transaction.
				 def= new CursorDef[] {
					 new CursorDef("P00M42", "SELECT UserGUID, UserIsBlk, UserBlkLastDate, UserDateLastAuth, UserIsDevice, UserEMail, UserExtId, UserFirstName, UserLastName, UserBirthday, UserGender, UserURLImage, UserURLProf, UserPhone, UserAddress, UserAddress2, UserCity, UserState, UserPostCode, CountryId, UserLng, UserTimeZone, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserNotRcvInf, UserDataReqComplete, UserDataReqCompleteKey, UserIsDlt, UserIsAct, UserUpdUser, UserUpdDate, UserName, UserAutTypeName, UserNameSpace FROM gam.\"User\" WHERE UserGUID = ( :AV29UserGUID) ORDER BY UserGUID  FOR UPDATE OF \"User\"",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M42,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00M43", "SELECT RepId, UserGUID, UserRepSecPolId, UserRepUpdDate, UserRepUpdUser FROM gam.UserRepository WHERE UserGUID = ( :AV23User__Guid) and RepId = :AV9CacheRepository__Id ORDER BY UserGUID, RepId  FOR UPDATE OF UserRepository",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M43,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00M44", "SAVEPOINT gxupdate;UPDATE gam.UserRepository SET UserRepSecPolId=:UserRepSecPolId, UserRepUpdDate=:UserRepUpdDate, UserRepUpdUser=:UserRepUpdUser  WHERE UserGUID = :UserGUID AND RepId = :RepId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00M44)
					,new CursorDef("P00M45", "SAVEPOINT gxupdate;UPDATE gam.\"User\" SET UserIsBlk=:UserIsBlk, UserBlkLastDate=:UserBlkLastDate, UserIsDevice=:UserIsDevice, UserEMail=:UserEMail, UserExtId=:UserExtId, UserFirstName=:UserFirstName, UserLastName=:UserLastName, UserBirthday=:UserBirthday, UserGender=:UserGender, UserURLImage=:UserURLImage, UserURLProf=:UserURLProf, UserPhone=:UserPhone, UserAddress=:UserAddress, UserAddress2=:UserAddress2, UserCity=:UserCity, UserState=:UserState, UserPostCode=:UserPostCode, CountryId=:CountryId, UserLng=:UserLng, UserTimeZone=:UserTimeZone, UserNotChgPwd=:UserNotChgPwd, UserChgPwdNexLog=:UserChgPwdNexLog, UserPwdNevExp=:UserPwdNevExp, UserNotRcvInf=:UserNotRcvInf, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey, UserIsDlt=:UserIsDlt, UserIsAct=:UserIsAct, UserUpdUser=:UserUpdUser, UserUpdDate=:UserUpdDate, UserName=:UserName, UserAutTypeName=:UserAutTypeName  WHERE UserGUID = :UserGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00M45)
					,new CursorDef("P00M46", "SAVEPOINT gxupdate;UPDATE gam.\"User\" SET UserIsBlk=:UserIsBlk, UserBlkLastDate=:UserBlkLastDate, UserIsDevice=:UserIsDevice, UserEMail=:UserEMail, UserExtId=:UserExtId, UserFirstName=:UserFirstName, UserLastName=:UserLastName, UserBirthday=:UserBirthday, UserGender=:UserGender, UserURLImage=:UserURLImage, UserURLProf=:UserURLProf, UserPhone=:UserPhone, UserAddress=:UserAddress, UserAddress2=:UserAddress2, UserCity=:UserCity, UserState=:UserState, UserPostCode=:UserPostCode, CountryId=:CountryId, UserLng=:UserLng, UserTimeZone=:UserTimeZone, UserNotChgPwd=:UserNotChgPwd, UserChgPwdNexLog=:UserChgPwdNexLog, UserPwdNevExp=:UserPwdNevExp, UserNotRcvInf=:UserNotRcvInf, UserDataReqComplete=:UserDataReqComplete, UserDataReqCompleteKey=:UserDataReqCompleteKey, UserIsDlt=:UserIsDlt, UserIsAct=:UserIsAct, UserUpdUser=:UserUpdUser, UserUpdDate=:UserUpdDate, UserName=:UserName, UserAutTypeName=:UserAutTypeName  WHERE UserGUID = :UserGUID;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00M46)
					,new CursorDef("P00M47", "SELECT RepId, UserGUID, UserRepSecPolId, UserRepUpdDate, UserRepUpdUser FROM gam.UserRepository WHERE UserGUID = ( :AV23User__Guid) and RepId = :AV9CacheRepository__Id ORDER BY UserGUID, RepId  FOR UPDATE OF UserRepository",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00M47,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00M48", "SAVEPOINT gxupdate;UPDATE gam.UserRepository SET UserRepSecPolId=:UserRepSecPolId, UserRepUpdDate=:UserRepUpdDate, UserRepUpdUser=:UserRepUpdUser  WHERE UserGUID = :UserGUID AND RepId = :RepId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00M48)
				  };
			}
		}

		/// <summary>
		/// Called per fetched row for the SELECT cursors 0, 1 and 5; the update cursors return no
		/// rows, so any other number falls through the switch and leaves buf untouched.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			// Reader columns count from 1, as in the SELECT list, while buf slots count from 0.
			// Each nullable column takes two slots, first its value and then a wasNull flag, so
			// buf indices run ahead of column numbers.
			switch ( cursor )
			{
				// 35 columns, 20 of them followed by a null flag, fill 55 slots, buf[0] to
				// buf[54]. For example, column 3 UserBlkLastDate lands in buf[2] with its flag in
				// buf[3], and column 4 UserDateLastAuth lands in buf[4] with its flag in buf[5].
				// The length given to getString matches the declared Char width, such as 40 for
				// UserGUID.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 40);
					((bool[]) buf[1])[0] = rslt.getBool(2);
					((DateTime[]) buf[2])[0] = rslt.getGXDateTime(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((bool[]) buf[6])[0] = rslt.getBool(5);
					((string[]) buf[7])[0] = rslt.getVarchar(6);
					((string[]) buf[8])[0] = rslt.getVarchar(7);
					((bool[]) buf[9])[0] = rslt.wasNull(7);
					((string[]) buf[10])[0] = rslt.getString(8, 60);
					((bool[]) buf[11])[0] = rslt.wasNull(8);
					((string[]) buf[12])[0] = rslt.getString(9, 60);
					((bool[]) buf[13])[0] = rslt.wasNull(9);
					((DateTime[]) buf[14])[0] = rslt.getGXDate(10);
					((bool[]) buf[15])[0] = rslt.wasNull(10);
					((string[]) buf[16])[0] = rslt.getString(11, 1);
					((string[]) buf[17])[0] = rslt.getVarchar(12);
					((bool[]) buf[18])[0] = rslt.wasNull(12);
					((string[]) buf[19])[0] = rslt.getVarchar(13);
					((bool[]) buf[20])[0] = rslt.wasNull(13);
					((string[]) buf[21])[0] = rslt.getString(14, 254);
					((bool[]) buf[22])[0] = rslt.wasNull(14);
					((string[]) buf[23])[0] = rslt.getString(15, 254);
					((bool[]) buf[24])[0] = rslt.wasNull(15);
					((string[]) buf[25])[0] = rslt.getString(16, 254);
					((bool[]) buf[26])[0] = rslt.wasNull(16);
					((string[]) buf[27])[0] = rslt.getString(17, 254);
					((bool[]) buf[28])[0] = rslt.wasNull(17);
					((string[]) buf[29])[0] = rslt.getString(18, 254);
					((bool[]) buf[30])[0] = rslt.wasNull(18);
					((string[]) buf[31])[0] = rslt.getString(19, 60);
					((bool[]) buf[32])[0] = rslt.wasNull(19);
					((string[]) buf[33])[0] = rslt.getString(20, 9);
					((bool[]) buf[34])[0] = rslt.wasNull(20);
					((string[]) buf[35])[0] = rslt.getString(21, 3);
					((bool[]) buf[36])[0] = rslt.wasNull(21);
					((string[]) buf[37])[0] = rslt.getString(22, 60);
					((bool[]) buf[38])[0] = rslt.wasNull(22);
					((bool[]) buf[39])[0] = rslt.getBool(23);
					((bool[]) buf[40])[0] = rslt.getBool(24);
					((bool[]) buf[41])[0] = rslt.getBool(25);
					((bool[]) buf[42])[0] = rslt.getBool(26);
					((bool[]) buf[43])[0] = rslt.getBool(27);
					((string[]) buf[44])[0] = rslt.getString(28, 254);
					((bool[]) buf[45])[0] = rslt.wasNull(28);
					((bool[]) buf[46])[0] = rslt.getBool(29);
					((bool[]) buf[47])[0] = rslt.getBool(30);
					((string[]) buf[48])[0] = rslt.getVarchar(31);
					((bool[]) buf[49])[0] = rslt.wasNull(31);
					((DateTime[]) buf[50])[0] = rslt.getGXDateTime(32);
					((bool[]) buf[51])[0] = rslt.wasNull(32);
					((string[]) buf[52])[0] = rslt.getVarchar(33);
					((string[]) buf[53])[0] = rslt.getString(34, 60);
					((string[]) buf[54])[0] = rslt.getString(35, 60);
				// Without this break, control would not leave the user-row mapping.
				break;
				// Five columns fill eight slots. RepId goes to buf[0] and UserGUID to buf[1].
				// UserRepSecPolId goes to buf[2] with its null flag in buf[3], UserRepUpdDate to
				// buf[4] with buf[5], and UserRepUpdUser to buf[6] with buf[7].
				case 1 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
				break;
				// Cursor 5 runs the same SELECT text as cursor 1, so it uses the same slot layout;
				// a change to one query needs the same change here.
				case 5 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((string[]) buf[6])[0] = rslt.getVarchar(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
				break;
			}
		}

		/// <summary>
		/// Names the data store these cursors run against.
		/// </summary>
		override public string getDataStoreName()
		{
			return "GAM";
		}

	}

}
