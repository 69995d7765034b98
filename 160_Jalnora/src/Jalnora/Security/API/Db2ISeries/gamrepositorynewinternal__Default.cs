/*
               File: GAMRepositoryNewInternal__Default
        Description: GAM Repository New Internal
          Main DBMS: DB2 for IBM i
*/
using System;
using System.Data;
using System.Data.Common;
using IBM.Data.DB2.iSeries;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Attributes;
using Jalnora.Security;
namespace Jalnora.Security.API.Db2ISeries
{
   /// <summary>
   /// Holds the SQL text and parameter bindings for four DB2 for IBM i statements run against the
   /// GAM data store. The first is a case-insensitive lookup of repositories by namespace. The
   /// second finds one repository connection by repository id, connection name and user. The third
   /// finds a user by namespace, authentication type and user name, and the fourth inserts a new
   /// Repository row. getCursors builds shared static definitions on first use and wraps them in
   /// cursors whose positions are the cursor numbers that setParameters binds and getResults reads
   /// back into single-element typed arrays, so cursor order, marker order, parameter arrays and
   /// buffer layouts must all stay in step.
   /// </summary>
   public class gamrepositorynewinternal__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns cursors in def order, so indexes 0 to 2 are read-only fetch cursors and index 3 is
      /// the insert; adding or reordering entries means renumbering the cases in getResults and
      /// setParameters.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // Must run before def is indexed, since def stays null until the first call builds it.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
       };
     }

     /// <summary>
     /// Static, so the definitions are built once and shared by every instance of this helper.
     /// </summary>
     private static CursorDef[] def;
     private void cursorDefinitions( )
     {
        // Later calls skip the whole block and reuse the definitions already built.
        if ( def == null )
        {
           Object[] prmP00DR2;
           // Each entry gives a parameter name, DB2 type and size, and entries bind to the ?
           // markers by position, so this single CHAR(60) namespace feeds the one marker in
           // P00DR2.
           prmP00DR2 = new Object[] {
           new Object[] {"AV38Repo_1Namespace",iDB2DbType.iDB2Char,60,0}
           };
           Object[] prmP00DR3;
           // Order follows the WHERE clause of P00DR3: repository id, then connection name, then
           // connection user.
           prmP00DR3 = new Object[] {
           new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
           new Object[] {"AV16Connection__Name",iDB2DbType.iDB2Char,120,0} ,
           new Object[] {"AV16Connection__Username",iDB2DbType.iDB2Char,100,0}
           };
           Object[] prmP00DR4;
           // Order follows P00DR4: namespace, authentication type name, then user name, the last
           // declared VarChar to match UserName, which getResults reads back as a varchar.
           prmP00DR4 = new Object[] {
           new Object[] {"AV38Repo_1Namespace",iDB2DbType.iDB2Char,60,0} ,
           new Object[] {"AV20DefAutTypeName",iDB2DbType.iDB2Char,60,0} ,
           new Object[] {"AV38Repo_2Administratoruserna",iDB2DbType.iDB2VarChar,100,60}
           };
           Object[] prmP00DR5;
           // Forty-five entries, one per ? in P00DR5 and in the same column order; the five
           // trailing columns of the insert take literals and have no entry here.
           prmP00DR5 = new Object[] {
           new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
           new Object[] {"RepVer",iDB2DbType.iDB2Char,60,0} ,
           new Object[] {"RepUpg",iDB2DbType.iDB2Char,60,0} ,
           new Object[] {"RepDefAutTypeName",iDB2DbType.iDB2Char,60,0} ,
           new Object[] {"RepUserActType",iDB2DbType.iDB2Char,1,0} ,
           new Object[] {"RepUserActTimeOut",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepGenAud",iDB2DbType.iDB2Char,20,0} ,
           new Object[] {"RepUserRemMeTimeOut",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepGenSesSta",iDB2DbType.iDB2Char,20,0} ,
           new Object[] {"RepUserChrMinLog",iDB2DbType.iDB2SmallInt,2,0} ,
           new Object[] {"RepGUID",iDB2DbType.iDB2Char,40,0} ,
           new Object[] {"RepCanRegUser",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserRemMeType",iDB2DbType.iDB2Char,6,0} ,
           new Object[] {"RepGiveAnoSes",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepCreDate",iDB2DbType.iDB2TimeStamp,10,5} ,
           new Object[] {"RepCreUser",iDB2DbType.iDB2VarChar,250,60} ,
           new Object[] {"RepUpdDate",iDB2DbType.iDB2TimeStamp,10,5} ,
           new Object[] {"RepUpdUser",iDB2DbType.iDB2VarChar,250,60} ,
           new Object[] {"RepNameSpace",iDB2DbType.iDB2Char,60,0} ,
           new Object[] {"RepUserRecPwdKeyTimeOut",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqPwd",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqEmail",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqFirstName",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqLastName",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqBir",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqGen",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqPhone",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqAddress",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqCity",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqState",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqCountry",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqPostCode",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqLng",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqTimeZone",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserReqPhoto",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserAttLogLockUser",iDB2DbType.iDB2SmallInt,2,0} ,
           new Object[] {"RepUserAttLogLockSession",iDB2DbType.iDB2SmallInt,2,0} ,
           new Object[] {"RepDsc",iDB2DbType.iDB2Char,254,0} ,
           new Object[] {"RepUserTimeToUnblock",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepName",iDB2DbType.iDB2Char,60,0} ,
           new Object[] {"RepUserEmailUnique",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepAllowOauthAccess",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserIdentification",iDB2DbType.iDB2Char,6,0} ,
           new Object[] {"RepKeepSesOnlyOriIP",iDB2DbType.iDB2SmallInt,4,0} ,
           new Object[] {"RepUserSessionCacheTimeout",iDB2DbType.iDB2SmallInt,4,0}
           };
           // P00DR2 trims and lowercases both sides and casts the parameter to GRAPHIC(60) CCSID
           // 13488, so a namespace of ' MyApp ' matches a stored 'myapp', with results ordered by
           // RepId. P00DR3 and P00DR4 use exact equality. P00DR5 fills RepDefSecPolId,
           // RepAnoUserGUID, RepDefRoleId, RepUserEmailSecAdm and RepAnoUserSDRoleId with zero or
           // empty literals rather than parameters.
           def= new CursorDef[] {
               new CursorDef("P00DR2", "SELECT RepId, RepNameSpace, RepDsc, RepCreDate, RepVer, RepUpg FROM Repository WHERE RTRIM(LTRIM(LOWER(RepNameSpace))) = RTRIM(LTRIM(LOWER(CAST(? AS GRAPHIC(60) CCSID 13488)))) ORDER BY RepId  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR2,100, 2,true,false )
              ,new CursorDef("P00DR3", "SELECT RepId, RepConUser, RepConName, RepConKey, RepConPwd FROM RepositoryConnection WHERE (RepId = ? and RepConName = ?) AND (RepConUser = ?) ORDER BY RepId, RepConName  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR3,1, GxCacheFrequency.OFF,false,true )
              ,new CursorDef("P00DR4", "SELECT UserName, UserAutTypeName, UserNameSpace, UserGUID, UserPwd FROM User WHERE UserNameSpace = ? and UserAutTypeName = ? and UserName = ? ORDER BY UserNameSpace, UserAutTypeName, UserName  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR4,100, GxCacheFrequency.OFF,true,false )
              ,new CursorDef("P00DR5", "INSERT INTO Repository(RepId,RepVer,RepUpg,RepDefAutTypeName,RepUserActType,RepUserActTimeOut,RepGenAud,RepUserRemMeTimeOut,RepGenSesSta,RepUserChrMinLog,RepGUID,RepCanRegUser,RepUserRemMeType,RepGiveAnoSes,RepCreDate,RepCreUser,RepUpdDate,RepUpdUser,RepNameSpace,RepUserRecPwdKeyTimeOut,RepUserReqPwd,RepUserReqEmail,RepUserReqFirstName,RepUserReqLastName,RepUserReqBir,RepUserReqGen,RepUserReqPhone,RepUserReqAddress,RepUserReqCity,RepUserReqState,RepUserReqCountry,RepUserReqPostCode,RepUserReqLng,RepUserReqTimeZone,RepUserReqPhoto,RepUserAttLogLockUser,RepUserAttLogLockSession,RepDsc,RepUserTimeToUnblock,RepName,RepUserEmailUnique,RepAllowOauthAccess,RepUserIdentification,RepKeepSesOnlyOriIP,RepUserSessionCacheTimeout,RepDefSecPolId,RepAnoUserGUID,RepDefRoleId,RepUserEmailSecAdm,RepAnoUserSDRoleId) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 000000000, '', 000000000000, '', 000000000000)", GxErrorMask.GX_NOMASK, prmP00DR5)
           };
        }
     }
     /// <summary>
     /// Copies the current row of a select cursor into element 0 of each typed array in buf, so buf
     /// must already hold arrays of the cast types or the casts throw. The insert cursor 3 has no
     /// case, so nothing is read for it.
     /// </summary>
     public void getResults( int cursor ,
                             IFieldGetter rslt ,
                             Object[] buf )
     {
        switch ( cursor )
        {
              // buf[3] is the null flag for RepDsc, read right after column 3, so from RepCreDate
              // on the buffer index equals the column number: column 4 goes to buf[4] and column
              // 6, RepUpg, to buf[6].
              case 0 :
                 ((int[]) buf[0])[0] = rslt.getInt(1);
                 ((string[]) buf[1])[0] = rslt.getString(2, 60);
                 ((string[]) buf[2])[0] = rslt.getString(3, 254);
                 ((bool[]) buf[3])[0] = rslt.wasNull(3);
                 ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
                 ((string[]) buf[5])[0] = rslt.getString(5, 60);
                 ((string[]) buf[6])[0] = rslt.getString(6, 60);
                 return;
              // Fills buf[0] to buf[4] from RepId, RepConUser, RepConName, RepConKey and
              // RepConPwd, reading the strings at widths 100, 120, 32 and 254.
              case 1 :
                 ((int[]) buf[0])[0] = rslt.getInt(1);
                 ((string[]) buf[1])[0] = rslt.getString(2, 100);
                 ((string[]) buf[2])[0] = rslt.getString(3, 120);
                 ((string[]) buf[3])[0] = rslt.getString(4, 32);
                 ((string[]) buf[4])[0] = rslt.getString(5, 254);
                 return;
              // UserName is read with getVarchar and no fixed width, while namespace, type name,
              // GUID and password are read at fixed widths.
              case 2 :
                 ((string[]) buf[0])[0] = rslt.getVarchar(1);
                 ((string[]) buf[1])[0] = rslt.getString(2, 60);
                 ((string[]) buf[2])[0] = rslt.getString(3, 60);
                 ((string[]) buf[3])[0] = rslt.getString(4, 40);
                 ((string[]) buf[4])[0] = rslt.getString(5, 254);
                 return;
        }
     }

     /// <summary>
     /// Binds parms to the statement's markers by 1-based position; each cast must match the object
     /// the caller put in that slot, or an InvalidCastException is thrown.
     /// </summary>
     public void setParameters( int cursor ,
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
              case 2 :
                 stmt.SetParameter(1, (string)parms[0]);
                 stmt.SetParameter(2, (string)parms[1]);
                 stmt.SetParameter(3, (string)parms[2]);
                 return;
              // parms carries two null flags inline, at indexes 3 and 38, so positions and indexes
              // drift. Positions 1 to 3 read parms[0] to parms[2], positions 4 to 37 read the same
              // index, and positions 38 to 45 read one index higher, parms[39] to parms[46], for
              // 47 entries in all. For example, RepName at position 40 comes from parms[41].
              case 3 :
                 stmt.SetParameter(1, (int)parms[0]);
                 stmt.SetParameter(2, (string)parms[1]);
                 stmt.SetParameter(3, (string)parms[2]);
                 // When the flag in parms[3] is true, RepDefAutTypeName is written as NULL and
                 // parms[4] is not read.
                 if ( (bool)parms[3] )
                 {
                    stmt.setNull( 4 , SqlDbType.NChar );
                 }
                 else
                 {
                    stmt.SetParameter(4, (string)parms[4]);
                 }
                 stmt.SetParameter(5, (string)parms[5]);
                 stmt.SetParameter(6, (short)parms[6]);
                 stmt.SetParameter(7, (string)parms[7]);
                 stmt.SetParameter(8, (short)parms[8]);
                 stmt.SetParameter(9, (string)parms[9]);
                 stmt.SetParameter(10, (short)parms[10]);
                 stmt.SetParameter(11, (string)parms[11]);
                 // Columns such as RepCanRegUser are declared SmallInt in prmP00DR5 but are taken
                 // from parms as bool.
                 stmt.SetParameter(12, (bool)parms[12]);
                 stmt.SetParameter(13, (string)parms[13]);
                 stmt.SetParameter(14, (bool)parms[14]);
                 // RepCreDate and RepUpdDate, at positions 15 and 17, go through
                 // SetParameterDatetime rather than SetParameter.
                 stmt.SetParameterDatetime(15, (DateTime)parms[15]);
                 stmt.SetParameter(16, (string)parms[16]);
                 stmt.SetParameterDatetime(17, (DateTime)parms[17]);
                 stmt.SetParameter(18, (string)parms[18]);
                 stmt.SetParameter(19, (string)parms[19]);
                 stmt.SetParameter(20, (short)parms[20]);
                 stmt.SetParameter(21, (bool)parms[21]);
                 stmt.SetParameter(22, (bool)parms[22]);
                 stmt.SetParameter(23, (bool)parms[23]);
                 stmt.SetParameter(24, (bool)parms[24]);
                 stmt.SetParameter(25, (bool)parms[25]);
                 stmt.SetParameter(26, (bool)parms[26]);
                 stmt.SetParameter(27, (bool)parms[27]);
                 stmt.SetParameter(28, (bool)parms[28]);
                 stmt.SetParameter(29, (bool)parms[29]);
                 stmt.SetParameter(30, (bool)parms[30]);
                 stmt.SetParameter(31, (bool)parms[31]);
                 stmt.SetParameter(32, (bool)parms[32]);
                 stmt.SetParameter(33, (bool)parms[33]);
                 stmt.SetParameter(34, (bool)parms[34]);
                 stmt.SetParameter(35, (bool)parms[35]);
                 stmt.SetParameter(36, (short)parms[36]);
                 stmt.SetParameter(37, (short)parms[37]);
                 // Same pattern for RepDsc at position 38: parms[38] is its null flag and
                 // parms[39] its value.
                 if ( (bool)parms[38] )
                 {
                    stmt.setNull( 38 , SqlDbType.NChar );
                 }
                 else
                 {
                    stmt.SetParameter(38, (string)parms[39]);
                 }
                 // From here each position reads the slot one above it, ending with
                 // RepUserSessionCacheTimeout at position 45 from parms[46].
                 stmt.SetParameter(39, (short)parms[40]);
                 stmt.SetParameter(40, (string)parms[41]);
                 stmt.SetParameter(41, (bool)parms[42]);
                 stmt.SetParameter(42, (bool)parms[43]);
                 stmt.SetParameter(43, (string)parms[44]);
                 stmt.SetParameter(44, (bool)parms[45]);
                 stmt.SetParameter(45, (short)parms[46]);
                 return;
        }
     }

     /// <summary>
     /// Names the data store these cursors run against, so every statement here targets the GAM
     /// store.
     /// </summary>
     public string getDataStoreName( )
     {
        return "GAM";
     }
  }
}
