/*
 * Defines the MySQL statements and parameter lists used to create a repository record. There are
 * three lookups and one insert: a repository by namespace, a connection by repository id,
 * connection name and user, and a user by namespace, authentication type and user name. The insert
 * adds a `Repository` row. `getCursors` builds the statement table once and wraps each entry in a
 * cursor object. The framework then calls `setParameters` to bind values before a statement runs
 * and `getResults` to copy each fetched row into caller-supplied buffers. The cursor number, 0 to
 * 3, is the same index into `def` in every method.
 */
using System;
using System.Data;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL {
   public class gamrepositorynewinternal__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      /// <summary>
      /// Static, so the statement table is shared by every instance and built only on the first
      /// `cursorDefinitions` call that finds it null.
      /// </summary>
      private static CursorDef[] def;
      /// <summary>
      /// Returns the cursors in the same order as `def`: three read cursors for the SELECTs and one
      /// update cursor for the INSERT.
      /// </summary>
      public ICursor[] getCursors( )
      {
         // Must run first, because `def` stays null until `cursorDefinitions` has filled it and
         // the indexing below would fail.
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
         ,new UpdateCursor(def[3])
       };
      }

      /// <summary>
      /// Builds each parameter list and statement only when `def` is still null, so later calls
      /// reuse the same array.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            // Each parameter list is positional: its entries bind to the `?` placeholders of the
            // matching statement in order, and `setParameters` fills them by the same positions.
            Object[] prmP00DR2;
            prmP00DR2 = new Object[] {
            new Object[] {"AV38Repo_1Namespace",System.Data.DbType.String,60,0}
            };
            Object[] prmP00DR3;
            prmP00DR3 = new Object[] {
            new Object[] {"RepId",System.Data.DbType.Int32,9,0} ,
            new Object[] {"AV16Connection__Name",System.Data.DbType.String,120,0} ,
            new Object[] {"AV16Connection__Username",System.Data.DbType.String,100,0}
            };
            Object[] prmP00DR4;
            prmP00DR4 = new Object[] {
            new Object[] {"AV38Repo_1Namespace",System.Data.DbType.String,60,0} ,
            new Object[] {"AV20DefAutTypeName",System.Data.DbType.String,60,0} ,
            new Object[] {"AV38Repo_2Administratoruserna",System.Data.DbType.String,100,60}
            };
            // 45 entries for the 45 placeholders of the INSERT, whose last five columns get
            // literal values in the SQL instead of parameters.
            Object[] prmP00DR5;
            prmP00DR5 = new Object[] {
            new Object[] {"RepId",System.Data.DbType.Int32,9,0} ,
            new Object[] {"RepVer",System.Data.DbType.String,60,0} ,
            new Object[] {"RepUpg",System.Data.DbType.String,60,0} ,
            new Object[] {"RepDefAutTypeName",System.Data.DbType.String,60,0} ,
            new Object[] {"RepUserActType",System.Data.DbType.String,1,0} ,
            new Object[] {"RepUserActTimeOut",System.Data.DbType.Int16,4,0} ,
            new Object[] {"RepGenAud",System.Data.DbType.String,20,0} ,
            new Object[] {"RepUserRemMeTimeOut",System.Data.DbType.Int16,4,0} ,
            new Object[] {"RepGenSesSta",System.Data.DbType.String,20,0} ,
            new Object[] {"RepUserChrMinLog",System.Data.DbType.Byte,2,0} ,
            new Object[] {"RepGUID",System.Data.DbType.String,40,0} ,
            new Object[] {"RepCanRegUser",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserRemMeType",System.Data.DbType.String,6,0} ,
            new Object[] {"RepGiveAnoSes",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepCreDate",System.Data.DbType.DateTime,10,5} ,
            new Object[] {"RepCreUser",System.Data.DbType.String,250,60} ,
            new Object[] {"RepUpdDate",System.Data.DbType.DateTime,10,5} ,
            new Object[] {"RepUpdUser",System.Data.DbType.String,250,60} ,
            new Object[] {"RepNameSpace",System.Data.DbType.String,60,0} ,
            new Object[] {"RepUserRecPwdKeyTimeOut",System.Data.DbType.Int16,4,0} ,
            new Object[] {"RepUserReqPwd",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqEmail",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqFirstName",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqLastName",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqBir",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqGen",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqPhone",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqAddress",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqCity",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqState",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqCountry",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqPostCode",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqLng",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqTimeZone",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserReqPhoto",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserAttLogLockUser",System.Data.DbType.Byte,2,0} ,
            new Object[] {"RepUserAttLogLockSession",System.Data.DbType.Byte,2,0} ,
            new Object[] {"RepDsc",System.Data.DbType.String,254,0} ,
            new Object[] {"RepUserTimeToUnblock",System.Data.DbType.Int16,4,0} ,
            new Object[] {"RepName",System.Data.DbType.String,60,0} ,
            new Object[] {"RepUserEmailUnique",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepAllowOauthAccess",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserIdentification",System.Data.DbType.String,6,0} ,
            new Object[] {"RepKeepSesOnlyOriIP",System.Data.DbType.Byte,4,0} ,
            new Object[] {"RepUserSessionCacheTimeout",System.Data.DbType.Int16,4,0}
            };
            // Index order matters: P00DR2 to P00DR5 become cursors 0 to 3, the numbers
            // `getResults` and `setParameters` switch on.
            def= new CursorDef[] {
                new CursorDef("P00DR2", "SELECT `RepId`, `RepNameSpace`, `RepDsc`, `RepCreDate`, `RepVer`, `RepUpg` FROM `Repository` WHERE RTRIM(LTRIM(LOWER(`RepNameSpace`))) = RTRIM(LTRIM(LOWER(?))) ORDER BY `RepId` ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR2,100,2,true,false )
                ,new CursorDef("P00DR3", "SELECT `RepId`, `RepConUser`, `RepConName`, `RepConKey`, `RepConPwd` FROM `RepositoryConnection` WHERE (`RepId` = ? and `RepConName` = ?) AND (`RepConUser` = ?) ORDER BY `RepId`, `RepConName` ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR3,1,0,false,true )
                ,new CursorDef("P00DR4", "SELECT `UserName`, `UserAutTypeName`, `UserNameSpace`, `UserPwdEncryption`, `UserGUID`, `UserPwd` FROM `User` WHERE `UserNameSpace` = ? and `UserAutTypeName` = ? and `UserName` = ? ORDER BY `UserNameSpace`, `UserAutTypeName`, `UserName` ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR4,100,0,true,false )
                ,new CursorDef("P00DR5", "INSERT INTO `Repository`(`RepId`, `RepVer`, `RepUpg`, `RepDefAutTypeName`, `RepUserActType`, `RepUserActTimeOut`, `RepGenAud`, `RepUserRemMeTimeOut`, `RepGenSesSta`, `RepUserChrMinLog`, `RepGUID`, `RepCanRegUser`, `RepUserRemMeType`, `RepGiveAnoSes`, `RepCreDate`, `RepCreUser`, `RepUpdDate`, `RepUpdUser`, `RepNameSpace`, `RepUserRecPwdKeyTimeOut`, `RepUserReqPwd`, `RepUserReqEmail`, `RepUserReqFirstName`, `RepUserReqLastName`, `RepUserReqBir`, `RepUserReqGen`, `RepUserReqPhone`, `RepUserReqAddress`, `RepUserReqCity`, `RepUserReqState`, `RepUserReqCountry`, `RepUserReqPostCode`, `RepUserReqLng`, `RepUserReqTimeZone`, `RepUserReqPhoto`, `RepUserAttLogLockUser`, `RepUserAttLogLockSession`, `RepDsc`, `RepUserTimeToUnblock`, `RepName`, `RepUserEmailUnique`, `RepAllowOauthAccess`, `RepUserIdentification`, `RepKeepSesOnlyOriIP`, `RepUserSessionCacheTimeout`, `RepDefSecPolId`, `RepAnoUserGUID`, `RepDefRoleId`, `RepUserEmailSecAdm`, `RepAnoUserSDRoleId`) VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, '', 0, '', 0)", GxErrorMask.GX_NOMASK,prmP00DR5)
             };
         }
      }

      /// <summary>
      /// Copies the current row of a SELECT cursor into the first slot of each typed array in
      /// `buf`. Each buffer is cast to the type its column needs. Cursor 3 is an insert and returns
      /// no rows, so it has no case.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               // Column 3 (`RepDsc`) gets both a value and a null flag, so the buffer index runs
               // one ahead from there. Column 4 (`RepCreDate`) lands in `buf[4]` and column 6
               // (`RepUpg`) in `buf[6]`.
               case 0 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 254);
                  ((bool[]) buf[3])[0] = rslt.wasNull(3);
                  ((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 60);
                  ((string[]) buf[6])[0] = rslt.getString(6, 60);
                  break;
               // No nullable columns here, so the five columns map one to one onto `buf[0]` to
               // `buf[4]`.
               case 1 :
                  ((int[]) buf[0])[0] = rslt.getInt(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 100);
                  ((string[]) buf[2])[0] = rslt.getString(3, 120);
                  ((string[]) buf[3])[0] = rslt.getString(4, 32);
                  ((string[]) buf[4])[0] = rslt.getString(5, 254);
                  break;
               // `UserName` is read with `getVarchar` and no length. Column 4
               // (`UserPwdEncryption`) has a null flag in `buf[4]`, so columns 5 and 6 go to
               // `buf[5]` and `buf[6]`.
               case 2 :
                  ((string[]) buf[0])[0] = rslt.getVarchar(1);
                  ((string[]) buf[1])[0] = rslt.getString(2, 60);
                  ((string[]) buf[2])[0] = rslt.getString(3, 60);
                  ((string[]) buf[3])[0] = rslt.getString(4, 3);
                  ((bool[]) buf[4])[0] = rslt.wasNull(4);
                  ((string[]) buf[5])[0] = rslt.getString(5, 40);
                  ((string[]) buf[6])[0] = rslt.getString(6, 254);
                  break;
         }
      }

      /// <summary>
      /// Binds `parms` to the placeholders of the chosen statement. Placeholder numbers start at 1,
      /// while `parms` indexes start at 0.
      /// </summary>
      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         switch ( cursor )
         {
               // The one value is the namespace. Case-insensitive matching is done by the SQL, not
               // here.
               case 0 :
                  stmt.SetParameter(1, (string)parms[0]);
                  break;
               // Repository id, connection name and connection user, in the order of the WHERE
               // clause.
               case 1 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  break;
               // Namespace, authentication type name and user name, matching P00DR4's WHERE
               // clause.
               case 2 :
                  stmt.SetParameter(1, (string)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  break;
               // The two nullable columns each take an extra null-flag slot in `parms`, so `parms`
               // holds 47 items for 45 placeholders. Placeholders 1 to 3 read `parms[0]` to
               // `parms[2]`, placeholders 5 to 37 read the same index, and placeholders 39 to 45
               // read index plus one.
               case 3 :
                  stmt.SetParameter(1, (int)parms[0]);
                  stmt.SetParameter(2, (string)parms[1]);
                  stmt.SetParameter(3, (string)parms[2]);
                  // `parms[3]` is the null flag for placeholder 4 (`RepDefAutTypeName`). When it
                  // is true, the value in `parms[4]` is ignored and SQL NULL is sent.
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
                  // The flags declared as Byte in `prmP00DR5`, such as `RepCanRegUser`, are passed
                  // here as bool values.
                  stmt.SetParameter(12, (bool)parms[12]);
                  stmt.SetParameter(13, (string)parms[13]);
                  stmt.SetParameter(14, (bool)parms[14]);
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
                  // `parms[38]` is the null flag for placeholder 38 (`RepDsc`), whose value sits
                  // in `parms[39]`. Every later placeholder therefore reads one index higher:
                  // placeholder 39 reads `parms[40]`.
                  if ( (bool)parms[38] )
                  {
                     stmt.setNull( 38 , SqlDbType.NChar );
                  }
                  else
                  {
                     stmt.SetParameter(38, (string)parms[39]);
                  }
                  stmt.SetParameter(39, (short)parms[40]);
                  stmt.SetParameter(40, (string)parms[41]);
                  stmt.SetParameter(41, (bool)parms[42]);
                  stmt.SetParameter(42, (bool)parms[43]);
                  stmt.SetParameter(43, (string)parms[44]);
                  stmt.SetParameter(44, (bool)parms[45]);
                  stmt.SetParameter(45, (short)parms[46]);
                  break;
         }
      }

      /// <summary>
      /// Names the data store these statements run against.
      /// </summary>
      public override string getDataStoreName( )
      {
         return "GAM" ;
      }

   }

}
