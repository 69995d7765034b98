/*
 * Holds the SQL and the parameter and result mapping for the nine cursors that gamreplogin drives
 * through pr_default. getCursors builds them in index order, which must match the numbers
 * gamreplogin passes to execute, readNext and close. getParameters binds each call's Object[] to
 * the statement, and getResults copies a fetched row into the caller's buffer arrays by position.
 * The definitions are built once and kept in a static array that all instances share.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;

using GeneXus.Utils;
namespace GAM.API {
   public class gamreplogin__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Indexes 2 and 3 are UPDATE cursors and the rest are read loops. Moving one entry shifts
      /// every later index that gamreplogin uses.
      /// </summary>
      public ICursor[] getCursors( )
      {
         cursorDefinitions() ;
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new ForEachCursor(def[4])
         ,new ForEachCursor(def[5])
         ,new ForEachCursor(def[6])
         ,new ForEachCursor(def[7])
         ,new ForEachCursor(def[8])
       };
    }

 /// <summary>
 /// Static, so the definitions are built by the first call and reused by every instance afterwards.
 /// </summary>
 private static CursorDef[] def;
 private void cursorDefinitions( )
 {
    // Builds the definitions only when the static array is still empty.
    if ( def == null )
    {
       Object[] prmP00112;
       // Each ParDef list must follow the placeholder order of its SQL and the SetParameter
       // positions used in getParameters.
       prmP00112 = new Object[] {
       new ParDef("AV12CacheConnectionCli__Repository",GXType.VarChar,40,0)
       };
       Object[] prmP00113;
       prmP00113 = new Object[] {
       new ParDef("RepId",GXType.Int32,9,0) ,
       new ParDef("LogUser",GXType.VarChar,40,0) ,
       new ParDef("AV12CacheConnectionCli__Server",GXType.VarChar,40,0)
       };
       Object[] prmP00116;
       prmP00116 = new Object[] {
       new ParDef("AV12CacheConnectionCli__Repository",GXType.VarChar,40,0)
       };
       Object[] prmP00117;
       prmP00117 = new Object[] {
       new ParDef("AV17CacheRepository__Id",GXType.Int32,9,0)
       };
       Object[] prmP00118;
       prmP00118 = new Object[] {
       new ParDef("RepId",GXType.Int32,9,0) ,
       new ParDef("RepAutTypeName",GXType.VarChar,40,0)
       };
       Object[] prmP00119;
       prmP00119 = new Object[] {
       new ParDef("RepId",GXType.Int32,9,0) ,
       new ParDef("RepAutTypeName",GXType.VarChar,40,0)
       };
       Object[] prmP001110;
       prmP001110 = new Object[] {
       new ParDef("AV17CacheRepository__Anonymoususerid",GXType.Int64,12,0) ,
       new ParDef("AV17CacheRepository__Id",GXType.Int32,9,0)
       };
       // The three challenge parameters are marked Nullable, so getParameters can bind NULL to
       // them when the row's null flags are set.
       Object[] prmP00114;
       prmP00114 = new Object[] {
       new ParDef("A278LogChaDate",GXType.DateTime,8,5){Nullable=true} ,
       new ParDef("A305LogChaSrv",GXType.VarChar,80){Nullable=true} ,
       new ParDef("A265LogCha",GXType.VarChar,40){Nullable=true} ,
       new ParDef("A1RepId",GXType.Int32,9,0) ,
       new ParDef("A307LogUser",GXType.VarChar,40,0)
       };
       Object[] prmP00115;
       prmP00115 = new Object[] {
       new ParDef("A278LogChaDate",GXType.DateTime,8,5){Nullable=true} ,
       new ParDef("A305LogChaSrv",GXType.VarChar,80){Nullable=true} ,
       new ParDef("A265LogCha",GXType.VarChar,40){Nullable=true} ,
       new ParDef("A1RepId",GXType.Int32,9,0) ,
       new ParDef("A307LogUser",GXType.VarChar,40,0)
       };
       // P00112 turns the client's repository GUID into a RepId through a subquery. P00113 looks
       // for an exact RepId, user and server match. P00114 and P00115 share one UPDATE keyed by
       // RepId and LogUser. P001110 joins AppRole, so only memberships of existing roles count.
       def= new CursorDef[] {
           new CursorDef("P00112", "SELECT LogUser, RepId, RepGUID, LogKey, LogPwd, LogSrvSpecify, LogChaExpire, LogChaDate, LogChaSrv, LogCha FROM RepLogin WHERE RepId = ( SELECT RepId FROM Rep WHERE RepGUID = :AV12CacheConnectionCli__Repository) ORDER BY RepId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00112,100,0,true,false )
          ,new CursorDef("P00113", "SELECT RepId, LogUser, LogSrvCon FROM RepLoginSrv WHERE RepId = :RepId and LogUser = :LogUser and LogSrvCon = :AV12CacheConnectionCli__Server ORDER BY RepId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00113,1,0,true,false )
          ,new UpdateCursorDef("P00114", "UPDATE RepLogin SET LogChaDate=:A278LogChaDate, LogChaSrv=:A305LogChaSrv, LogCha=:A265LogCha  WHERE RepId = :A1RepId and LogUser = :A307LogUser", GxErrorMask.GX_NOMASK,prmP00114)
          ,new UpdateCursorDef("P00115", "UPDATE RepLogin SET LogChaDate=:A278LogChaDate, LogChaSrv=:A305LogChaSrv, LogCha=:A265LogCha  WHERE RepId = :A1RepId and LogUser = :A307LogUser", GxErrorMask.GX_NOMASK,prmP00115)
          ,new CursorDef("P00116", "SELECT RepGUID, RepVer, RepUpg, RepId, RepNameSpace, RepDefAutTypeName, RepGenAud, RepGenSesSta, RepUserActType, RepUserActTimeOut, RepUserRemMeType, RepUserRemMeTimeOut, RepUserRecPwdKeyTimeOut, RepUserChrMinLog, RepUserAttLogLockUser, RepUserAttLogLockSession, RepCanRegUser, RepGiveAnoSes, RepAnoUserId, RepDefRoleId, RepDefSecPolId, RepUserReqPwd, RepUserReqEmail, RepUserReqFirstName, RepUserReqLastName, RepUserReqBir, RepUserReqGen, RepUserReqPhone, RepUserReqAddress, RepUserReqCity, RepUserReqState, RepUserReqCountry, RepUserReqPostCode, RepUserReqLng, RepUserReqTimeZone, RepUserReqPhoto FROM Rep WHERE RepGUID = :AV12CacheConnectionCli__Repository ORDER BY RepGUID ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00116,100,0,true,false )
          ,new CursorDef("P00117", "SELECT RepAutTypeName, RepId, RepAutTypeIsEna, RepAutTypeId, RepAutTypeFun FROM RepAutType WHERE RepId = :AV17CacheRepository__Id ORDER BY RepId, RepAutTypeName ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00117,100,0,true,false )
          ,new CursorDef("P00118", "SELECT RepId, RepAutTypeName, RepAutTypePropId, RepAutTypePropValue FROM RepAutTypeProp WHERE RepId = :RepId and RepAutTypeName = :RepAutTypeName ORDER BY RepId, RepAutTypeName ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00118,100,0,true,false )
          ,new CursorDef("P00119", "SELECT RepId, RepAutTypeName, RepAutTypePropId, RepAutTypePropValue FROM RepAutTypeProp WHERE RepId = :RepId and RepAutTypeName = :RepAutTypeName ORDER BY RepId, RepAutTypeName ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00119,100,0,true,false )
          ,new CursorDef("P001110", "SELECT UserId, UserMemRole.RepId, UserMemRoleRoleId FROM (UserMemRole INNER JOIN [AppRole] ON [AppRole].RepId = UserMemRole.RepId AND [AppRole].AppRoleId = UserMemRole.UserMemRoleRoleId) WHERE UserId = :AV17CacheRepository__Anonymoususerid and UserMemRole.RepId = :AV17CacheRepository__Id ORDER BY UserId, UserMemRole.RepId ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP001110,100,0,false,false )
       };
    }
 }

 /// <summary>
 /// Column numbers are 1-based in SELECT order, and buf follows the buffer groups from
 /// gamreplogin.initialize. Each wasNull call reads the column fetched just before it, and the
 /// second getString argument is the length read.
 /// </summary>
 public void getResults( int cursor ,
                         IFieldGetter rslt ,
                         Object[] buf )
 {
    switch ( cursor )
    {
          // For cursor 0, LogChaDate, LogChaSrv and LogCha each have a null flag in the next
          // buffer slot (8, 10 and 12).
          case 0 :
             ((string[]) buf[0])[0] = rslt.getString(1, 40);
             ((int[]) buf[1])[0] = rslt.getInt(2);
             ((string[]) buf[2])[0] = rslt.getString(3, 40);
             ((string[]) buf[3])[0] = rslt.getString(4, 40);
             ((string[]) buf[4])[0] = rslt.getString(5, 100);
             ((bool[]) buf[5])[0] = rslt.getBool(6);
             ((short[]) buf[6])[0] = rslt.getShort(7);
             ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(8);
             ((bool[]) buf[8])[0] = rslt.wasNull(8);
             ((string[]) buf[9])[0] = rslt.getString(9, 80);
             ((bool[]) buf[10])[0] = rslt.wasNull(9);
             ((string[]) buf[11])[0] = rslt.getString(10, 40);
             ((bool[]) buf[12])[0] = rslt.wasNull(10);
             return;
          // Cursor 1 only confirms that a row exists; its LogSrvCon value lands in buffer 2.
          case 1 :
             ((int[]) buf[0])[0] = rslt.getInt(1);
             ((string[]) buf[1])[0] = rslt.getString(2, 40);
             ((string[]) buf[2])[0] = rslt.getString(3, 40);
             return;
          // Cursor 4 reads 36 columns into 40 buffers. The four extra slots hold the null flags of
          // RepDefAutTypeName, RepAnoUserId, RepDefRoleId and RepDefSecPolId.
          case 4 :
             ((string[]) buf[0])[0] = rslt.getString(1, 40);
             ((string[]) buf[1])[0] = rslt.getString(2, 80);
             ((string[]) buf[2])[0] = rslt.getString(3, 80);
             ((int[]) buf[3])[0] = rslt.getInt(4);
             ((string[]) buf[4])[0] = rslt.getString(5, 80);
             ((string[]) buf[5])[0] = rslt.getString(6, 40);
             ((bool[]) buf[6])[0] = rslt.wasNull(6);
             ((string[]) buf[7])[0] = rslt.getString(7, 1);
             ((string[]) buf[8])[0] = rslt.getString(8, 1);
             ((string[]) buf[9])[0] = rslt.getString(9, 40);
             ((short[]) buf[10])[0] = rslt.getShort(10);
             ((string[]) buf[11])[0] = rslt.getString(11, 40);
             ((short[]) buf[12])[0] = rslt.getShort(12);
             ((short[]) buf[13])[0] = rslt.getShort(13);
             ((short[]) buf[14])[0] = rslt.getShort(14);
             ((short[]) buf[15])[0] = rslt.getShort(15);
             ((short[]) buf[16])[0] = rslt.getShort(16);
             ((bool[]) buf[17])[0] = rslt.getBool(17);
             ((bool[]) buf[18])[0] = rslt.getBool(18);
             ((long[]) buf[19])[0] = rslt.getLong(19);
             ((bool[]) buf[20])[0] = rslt.wasNull(19);
             ((long[]) buf[21])[0] = rslt.getLong(20);
             ((bool[]) buf[22])[0] = rslt.wasNull(20);
             ((int[]) buf[23])[0] = rslt.getInt(21);
             ((bool[]) buf[24])[0] = rslt.wasNull(21);
             ((bool[]) buf[25])[0] = rslt.getBool(22);
             ((bool[]) buf[26])[0] = rslt.getBool(23);
             ((bool[]) buf[27])[0] = rslt.getBool(24);
             ((bool[]) buf[28])[0] = rslt.getBool(25);
             ((bool[]) buf[29])[0] = rslt.getBool(26);
             ((bool[]) buf[30])[0] = rslt.getBool(27);
             ((bool[]) buf[31])[0] = rslt.getBool(28);
             ((bool[]) buf[32])[0] = rslt.getBool(29);
             ((bool[]) buf[33])[0] = rslt.getBool(30);
             ((bool[]) buf[34])[0] = rslt.getBool(31);
             ((bool[]) buf[35])[0] = rslt.getBool(32);
             ((bool[]) buf[36])[0] = rslt.getBool(33);
             ((bool[]) buf[37])[0] = rslt.getBool(34);
             ((bool[]) buf[38])[0] = rslt.getBool(35);
             ((bool[]) buf[39])[0] = rslt.getBool(36);
             return;
          // RepAutTypeIsEna is read into buffer 2 along with the name, id and function of each
          // type.
          case 5 :
             ((string[]) buf[0])[0] = rslt.getString(1, 40);
             ((int[]) buf[1])[0] = rslt.getInt(2);
             ((bool[]) buf[2])[0] = rslt.getBool(3);
             ((string[]) buf[3])[0] = rslt.getString(4, 40);
             ((string[]) buf[4])[0] = rslt.getString(5, 40);
             return;
          // Cursors 6 and 7 run the same query and map the same four columns. The property value
          // is read with length 80.
          case 6 :
             ((int[]) buf[0])[0] = rslt.getInt(1);
             ((string[]) buf[1])[0] = rslt.getString(2, 40);
             ((string[]) buf[2])[0] = rslt.getString(3, 40);
             ((string[]) buf[3])[0] = rslt.getString(4, 80);
             return;
          case 7 :
             ((int[]) buf[0])[0] = rslt.getInt(1);
             ((string[]) buf[1])[0] = rslt.getString(2, 40);
             ((string[]) buf[2])[0] = rslt.getString(3, 40);
             ((string[]) buf[3])[0] = rslt.getString(4, 80);
             return;
          case 8 :
             ((long[]) buf[0])[0] = rslt.getLong(1);
             ((int[]) buf[1])[0] = rslt.getInt(2);
             ((int[]) buf[2])[0] = rslt.getInt(3);
             return;
    }
 }

 /// <summary>
 /// parms is the Object[] given to pr_default.execute, in the same order. Cursors with no case here
 /// take no parameters.
 /// </summary>
 public void getParameters( int cursor ,
                            IFieldSetter stmt ,
                            Object[] parms )
 {
    switch ( cursor )
    {
          case 0 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
          case 1 :
             stmt.SetParameter(1, (int)parms[0]);
             stmt.SetParameter(2, (string)parms[1]);
             stmt.SetParameter(3, (string)parms[2]);
             return;
          // parms alternate a null flag and a value for the three challenge columns: [0]/[1] the
          // date, [2]/[3] the server and [4]/[5] the challenge, then [6] is RepId and [7] is
          // LogUser. For example, a row read with LogCha NULL has parms[4] true, so parameter 3 is
          // bound as NULL.
          case 2 :
             if ( (bool)parms[0] )
             {
                stmt.setNull( 1 , SqlDbType.DateTime );
             }
             else
             {
                stmt.SetParameterDatetime(1, (DateTime)parms[1]);
             }
             if ( (bool)parms[2] )
             {
                stmt.setNull( 2 , SqlDbType.VarChar );
             }
             else
             {
                stmt.SetParameter(2, (string)parms[3]);
             }
             if ( (bool)parms[4] )
             {
                stmt.setNull( 3 , SqlDbType.VarChar );
             }
             else
             {
                stmt.SetParameter(3, (string)parms[5]);
             }
             stmt.SetParameter(4, (int)parms[6]);
             stmt.SetParameter(5, (string)parms[7]);
             return;
          // Same layout as cursor 2, since both cursors carry the same UPDATE.
          case 3 :
             if ( (bool)parms[0] )
             {
                stmt.setNull( 1 , SqlDbType.DateTime );
             }
             else
             {
                stmt.SetParameterDatetime(1, (DateTime)parms[1]);
             }
             if ( (bool)parms[2] )
             {
                stmt.setNull( 2 , SqlDbType.VarChar );
             }
             else
             {
                stmt.SetParameter(2, (string)parms[3]);
             }
             if ( (bool)parms[4] )
             {
                stmt.setNull( 3 , SqlDbType.VarChar );
             }
             else
             {
                stmt.SetParameter(3, (string)parms[5]);
             }
             stmt.SetParameter(4, (int)parms[6]);
             stmt.SetParameter(5, (string)parms[7]);
             return;
          case 4 :
             stmt.SetParameter(1, (string)parms[0]);
             return;
          case 5 :
             stmt.SetParameter(1, (int)parms[0]);
             return;
          case 6 :
             stmt.SetParameter(1, (int)parms[0]);
             stmt.SetParameter(2, (string)parms[1]);
             return;
          case 7 :
             stmt.SetParameter(1, (int)parms[0]);
             stmt.SetParameter(2, (string)parms[1]);
             return;
          // The anonymous user id is bound as a long and the repository id as an int, matching the
          // Int64 and Int32 ParDefs.
          case 8 :
             stmt.SetParameter(1, (long)parms[0]);
             stmt.SetParameter(2, (int)parms[1]);
             return;
    }
 }

}

}
