/*
 * Holds the SQL for saving an authentication session and its per-login attempt counts into the
 * "GAM" data store. There are seven write statements: five on the gam.Session table and two on
 * gam.SessionLogAtt. cursorDefinitions builds the statement definitions and their parameter lists
 * once, into the static def array. getCursors wraps each definition in an UpdateCursor, so a
 * cursor's position in that array is the index callers use. None of the statements returns rows,
 * and binding values is left to the base helper.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Supplies statement definitions to the data layer through IDataStoreHelper. It keeps no
   /// per-instance state; def is shared by every instance.
   /// </summary>
   public class gamsavesessiontodb__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Returns seven UpdateCursor objects, where index i wraps def[i]. So 0 is P00LB2, 1 is
      /// P00LB3, 2 is P00LB4, 3 is P00LB5, 4 is P00LB6, 5 is P00LB7 and 6 is P00LB8. Inserting or
      /// reordering entries in def shifts every later index.
      /// </summary>
      public  ICursor[] getCursors( )
      {
         // Must run before def is indexed below. On the first call def is still null, and reading
         // def[0] would throw.
         cursorDefinitions();
         // A new cursor array is built on each call, but all of them point at the same shared
         // CursorDef objects.
         return new Cursor[] {
          new UpdateCursor(def[0])
         ,new UpdateCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new UpdateCursor(def[3])
         ,new UpdateCursor(def[4])
         ,new UpdateCursor(def[5])
         ,new UpdateCursor(def[6])
       };
    }

    /// <summary>
    /// Fills def lazily. Each parameter array lists its ParDef entries in the same order as the
    /// placeholders in the matching SQL text. Entries marked Nullable=true are the only ones
    /// declared to accept null.
    /// </summary>
    private void cursorDefinitions( )
    {
       // The null check makes the build happen once per process, because def is static.
       if ( def == null )
       {
         // Parameters for P00LB2. The new count comes first, followed by the three key values:
         // repository id, session token and user login.
         Object[] prmP00LB2;
         prmP00LB2 = new Object[] {
         new ParDef("SesAttQtyLog",GXType.Int16,4,0) ,
         new ParDef("AV31Sessions_1_repositoryid",GXType.Int32,9,0) ,
         new ParDef("AV32Sessions_2_token",GXType.NChar,120,0) ,
         new ParDef("AV8LoginAttempt__Userlogin",GXType.NVarChar,100,60)
         };
         // Parameters for P00LB3. These are the four columns of a new SessionLogAtt row, in insert
         // column order.
         Object[] prmP00LB3;
         prmP00LB3 = new Object[] {
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("SesToken",GXType.NChar,120,0) ,
         new ParDef("SesAttUserLog",GXType.NVarChar,250,60) ,
         new ParDef("SesAttQtyLog",GXType.Int16,4,0)
         };
         // Parameters for P00LB4. There are twenty-four in all: twenty-two SET values, then the
         // repository id and token from the WHERE clause. The refresh token and authentication
         // type name are trimmed by the SQL. The login is lowercased and trimmed, so the stored
         // SesLogin is always lowercase.
         Object[] prmP00LB4;
         prmP00LB4 = new Object[] {
         new ParDef("SesLastURL",GXType.NVarChar,2048,250) ,
         new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
         new ParDef("SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
         new ParDef("SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
         new ParDef("SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
         new ParDef("SesAppId",GXType.Int64,12,0){Nullable=true} ,
         new ParDef("AV19Session__Refreshtoken",GXType.NChar,40,0) ,
         new ParDef("SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesIdToken",GXType.NVarChar,4096,0){Nullable=true} ,
         new ParDef("SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
         new ParDef("SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesExtToken3",GXType.LongVarChar,8192,2048){Nullable=true} ,
         new ParDef("SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
         new ParDef("SesExtToken",GXType.NChar,120,0) ,
         new ParDef("AV19Sess_1Authenticationtypen",GXType.NChar,60,0) ,
         new ParDef("SesTimeOut",GXType.Int16,4,0) ,
         new ParDef("SesLogDate",GXType.DateTime,10,5) ,
         new ParDef("SesLogAtt",GXType.Int32,5,0) ,
         new ParDef("SesJson",GXType.LongVarChar,32768,0){Nullable=true} ,
         new ParDef("AV19Session__User__Login",GXType.NVarChar,250,60) ,
         new ParDef("UserGUID",GXType.NChar,40,0){Nullable=true} ,
         new ParDef("SesSts",GXType.NChar,1,0) ,
         new ParDef("AV31Sessions_1_repositoryid",GXType.Int32,9,0) ,
         new ParDef("AV32Sessions_2_token",GXType.NChar,120,0)
         };
         // Parameters for P00LB5. They are the same as P00LB4 with SesOTPExpire and SesOTP added
         // in front, making twenty-six. They come first because the SQL sets those two columns
         // first, and the order must stay aligned.
         Object[] prmP00LB5;
         prmP00LB5 = new Object[] {
         new ParDef("SesOTPExpire",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesOTP",GXType.NVarChar,250,0){Nullable=true} ,
         new ParDef("SesLastURL",GXType.NVarChar,2048,250) ,
         new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
         new ParDef("SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
         new ParDef("SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
         new ParDef("SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
         new ParDef("SesAppId",GXType.Int64,12,0){Nullable=true} ,
         new ParDef("AV19Session__Refreshtoken",GXType.NChar,40,0) ,
         new ParDef("SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesIdToken",GXType.NVarChar,4096,0){Nullable=true} ,
         new ParDef("SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
         new ParDef("SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesExtToken3",GXType.LongVarChar,8192,2048){Nullable=true} ,
         new ParDef("SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
         new ParDef("SesExtToken",GXType.NChar,120,0) ,
         new ParDef("AV19Sess_1Authenticationtypen",GXType.NChar,60,0) ,
         new ParDef("SesTimeOut",GXType.Int16,4,0) ,
         new ParDef("SesLogDate",GXType.DateTime,10,5) ,
         new ParDef("SesLogAtt",GXType.Int32,5,0) ,
         new ParDef("SesJson",GXType.LongVarChar,32768,0){Nullable=true} ,
         new ParDef("AV19Session__User__Login",GXType.NVarChar,250,60) ,
         new ParDef("UserGUID",GXType.NChar,40,0){Nullable=true} ,
         new ParDef("SesSts",GXType.NChar,1,0) ,
         new ParDef("AV31Sessions_1_repositoryid",GXType.Int32,9,0) ,
         new ParDef("AV32Sessions_2_token",GXType.NChar,120,0)
         };
         // Parameters for P00LB6. They are the same as P00LB4 with the shared-data text added in
         // front, making twenty-five. The SQL trims that text before storing it in SesSharedData.
         Object[] prmP00LB6;
         prmP00LB6 = new Object[] {
         new ParDef("AV18SesSharedData",GXType.LongVarChar,65536,0) ,
         new ParDef("SesLastURL",GXType.NVarChar,2048,250) ,
         new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
         new ParDef("SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
         new ParDef("SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
         new ParDef("SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
         new ParDef("SesAppId",GXType.Int64,12,0){Nullable=true} ,
         new ParDef("AV19Session__Refreshtoken",GXType.NChar,40,0) ,
         new ParDef("SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesIdToken",GXType.NVarChar,4096,0){Nullable=true} ,
         new ParDef("SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
         new ParDef("SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesExtToken3",GXType.LongVarChar,8192,2048){Nullable=true} ,
         new ParDef("SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
         new ParDef("SesExtToken",GXType.NChar,120,0) ,
         new ParDef("AV19Sess_1Authenticationtypen",GXType.NChar,60,0) ,
         new ParDef("SesTimeOut",GXType.Int16,4,0) ,
         new ParDef("SesLogDate",GXType.DateTime,10,5) ,
         new ParDef("SesLogAtt",GXType.Int32,5,0) ,
         new ParDef("SesJson",GXType.LongVarChar,32768,0){Nullable=true} ,
         new ParDef("AV19Session__User__Login",GXType.NVarChar,250,60) ,
         new ParDef("UserGUID",GXType.NChar,40,0){Nullable=true} ,
         new ParDef("SesSts",GXType.NChar,1,0) ,
         new ParDef("AV31Sessions_1_repositoryid",GXType.Int32,9,0) ,
         new ParDef("AV32Sessions_2_token",GXType.NChar,120,0)
         };
         // Parameters for P00LB7. There are thirty-six, one for each inserted Session column
         // except SesEndedByOtherLogin. That column has no parameter because the SQL writes the
         // literal FALSE into it.
         Object[] prmP00LB7;
         prmP00LB7 = new Object[] {
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("SesToken",GXType.NChar,120,0) ,
         new ParDef("SesDate",GXType.DateTime,10,5) ,
         new ParDef("SesSts",GXType.NChar,1,0) ,
         new ParDef("SesType",GXType.Int16,2,0) ,
         new ParDef("SesURL",GXType.NVarChar,2048,250) ,
         new ParDef("SesIPAdd",GXType.NChar,60,0) ,
         new ParDef("OpeSysId",GXType.Int16,4,0){Nullable=true} ,
         new ParDef("SesLastAcc",GXType.DateTime,10,5) ,
         new ParDef("SesTimeOut",GXType.Int16,4,0) ,
         new ParDef("SesLogAtt",GXType.Int32,5,0) ,
         new ParDef("SesLogDate",GXType.DateTime,10,5) ,
         new ParDef("SesSharedData",GXType.LongVarChar,65536,0) ,
         new ParDef("SesEndDate",GXType.DateTime,10,5) ,
         new ParDef("SesReload",GXType.Boolean,4,0) ,
         new ParDef("BrwId",GXType.Int16,4,0){Nullable=true} ,
         new ParDef("SesLastURL",GXType.NVarChar,2048,250) ,
         new ParDef("SesLogin",GXType.NVarChar,250,60) ,
         new ParDef("SesExtToken",GXType.NChar,120,0) ,
         new ParDef("UserGUID",GXType.NChar,40,0){Nullable=true} ,
         new ParDef("SesAppTokenExp",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesRefreshToken",GXType.NChar,40,0){Nullable=true} ,
         new ParDef("SesAppId",GXType.Int64,12,0){Nullable=true} ,
         new ParDef("SesDeviceId",GXType.NChar,40,0){Nullable=true} ,
         new ParDef("SesExtToken2",GXType.NVarChar,1024,250){Nullable=true} ,
         new ParDef("SesAutTypeName",GXType.NChar,60,0){Nullable=true} ,
         new ParDef("SesOauthTokenMaxRenew",GXType.Int16,4,0){Nullable=true} ,
         new ParDef("SesOauthTokenExpires",GXType.Int32,6,0){Nullable=true} ,
         new ParDef("SesOauthScope",GXType.NVarChar,2048,250){Nullable=true} ,
         new ParDef("SesExtToken3",GXType.LongVarChar,8192,2048){Nullable=true} ,
         new ParDef("SesExtTokenExpires",GXType.DateTime,10,5){Nullable=true} ,
         new ParDef("SesExtTokenRefresh",GXType.NVarChar,2000,900){Nullable=true} ,
         new ParDef("SesJson",GXType.LongVarChar,32768,0){Nullable=true} ,
         new ParDef("SesIdToken",GXType.NVarChar,4096,0){Nullable=true} ,
         new ParDef("SesOTP",GXType.NVarChar,250,0){Nullable=true} ,
         new ParDef("SesOTPExpire",GXType.DateTime,10,5){Nullable=true}
         };
         // Parameters for P00LB8. They have the same shape and order as those of P00LB3, and both
         // feed an identical insert into SessionLogAtt.
         Object[] prmP00LB8;
         prmP00LB8 = new Object[] {
         new ParDef("RepId",GXType.Int32,9,0) ,
         new ParDef("SesToken",GXType.NChar,120,0) ,
         new ParDef("SesAttUserLog",GXType.NVarChar,250,60) ,
         new ParDef("SesAttQtyLog",GXType.Int16,4,0)
         };
         // The statements in def order. P00LB2 changes SesAttQtyLog on an existing SessionLogAtt
         // row matched by repository, token and user login. P00LB3 and P00LB8 insert such a row.
         // P00LB4, P00LB5 and P00LB6 update the Session row matched by repository and token; each
         // sets SesReload to FALSE and differs only in also writing OTP fields or shared data.
         // P00LB7 inserts a full Session row. Each insert runs between SAVEPOINT gxupdate and
         // RELEASE SAVEPOINT gxupdate, so a failed insert can be rolled back to that point without
         // discarding earlier work in the transaction. The update statements carry GX_MASKNOTFOUND
         // in their error masks, and the inserts do not.
         def= new CursorDef[] {
             new CursorDef("P00LB2", "UPDATE gam.SessionLogAtt SET SesAttQtyLog=:SesAttQtyLog  WHERE RepId = :AV31Sessions_1_repositoryid and SesToken = ( :AV32Sessions_2_token) and SesAttUserLog = ( :AV8LoginAttempt__Userlogin)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00LB2)
             ,new CursorDef("P00LB3", "SAVEPOINT gxupdate;INSERT INTO gam.SessionLogAtt(RepId, SesToken, SesAttUserLog, SesAttQtyLog) VALUES(:RepId, :SesToken, :SesAttUserLog, :SesAttQtyLog);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00LB3)
             ,new CursorDef("P00LB4", "UPDATE gam.Session SET SesReload=FALSE, SesLastURL=:SesLastURL, SesLastAcc=:SesLastAcc, SesOauthTokenExpires=:SesOauthTokenExpires, SesOauthTokenMaxRenew=:SesOauthTokenMaxRenew, SesOauthScope=:SesOauthScope, SesAppId=:SesAppId, SesRefreshToken=RTRIM(LTRIM(:AV19Session__Refreshtoken)), SesAppTokenExp=:SesAppTokenExp, SesIdToken=:SesIdToken, SesExtTokenRefresh=:SesExtTokenRefresh, SesExtTokenExpires=:SesExtTokenExpires, SesExtToken3=:SesExtToken3, SesExtToken2=:SesExtToken2, SesExtToken=:SesExtToken, SesAutTypeName=RTRIM(LTRIM(:AV19Sess_1Authenticationtypen)), SesTimeOut=:SesTimeOut, SesLogDate=:SesLogDate, SesLogAtt=:SesLogAtt, SesJson=:SesJson, SesLogin=RTRIM(LTRIM(LOWER(:AV19Session__User__Login))), UserGUID=:UserGUID, SesSts=:SesSts  WHERE RepId = :AV31Sessions_1_repositoryid and SesToken = ( :AV32Sessions_2_token)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00LB4)
             ,new CursorDef("P00LB5", "UPDATE gam.Session SET SesOTPExpire=:SesOTPExpire, SesOTP=:SesOTP, SesReload=FALSE, SesLastURL=:SesLastURL, SesLastAcc=:SesLastAcc, SesOauthTokenExpires=:SesOauthTokenExpires, SesOauthTokenMaxRenew=:SesOauthTokenMaxRenew, SesOauthScope=:SesOauthScope, SesAppId=:SesAppId, SesRefreshToken=RTRIM(LTRIM(:AV19Session__Refreshtoken)), SesAppTokenExp=:SesAppTokenExp, SesIdToken=:SesIdToken, SesExtTokenRefresh=:SesExtTokenRefresh, SesExtTokenExpires=:SesExtTokenExpires, SesExtToken3=:SesExtToken3, SesExtToken2=:SesExtToken2, SesExtToken=:SesExtToken, SesAutTypeName=RTRIM(LTRIM(:AV19Sess_1Authenticationtypen)), SesTimeOut=:SesTimeOut, SesLogDate=:SesLogDate, SesLogAtt=:SesLogAtt, SesJson=:SesJson, SesLogin=RTRIM(LTRIM(LOWER(:AV19Session__User__Login))), UserGUID=:UserGUID, SesSts=:SesSts  WHERE RepId = :AV31Sessions_1_repositoryid and SesToken = ( :AV32Sessions_2_token)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00LB5)
             ,new CursorDef("P00LB6", "UPDATE gam.Session SET SesSharedData=RTRIM(LTRIM(:AV18SesSharedData)), SesReload=FALSE, SesLastURL=:SesLastURL, SesLastAcc=:SesLastAcc, SesOauthTokenExpires=:SesOauthTokenExpires, SesOauthTokenMaxRenew=:SesOauthTokenMaxRenew, SesOauthScope=:SesOauthScope, SesAppId=:SesAppId, SesRefreshToken=RTRIM(LTRIM(:AV19Session__Refreshtoken)), SesAppTokenExp=:SesAppTokenExp, SesIdToken=:SesIdToken, SesExtTokenRefresh=:SesExtTokenRefresh, SesExtTokenExpires=:SesExtTokenExpires, SesExtToken3=:SesExtToken3, SesExtToken2=:SesExtToken2, SesExtToken=:SesExtToken, SesAutTypeName=RTRIM(LTRIM(:AV19Sess_1Authenticationtypen)), SesTimeOut=:SesTimeOut, SesLogDate=:SesLogDate, SesLogAtt=:SesLogAtt, SesJson=:SesJson, SesLogin=RTRIM(LTRIM(LOWER(:AV19Session__User__Login))), UserGUID=:UserGUID, SesSts=:SesSts  WHERE RepId = :AV31Sessions_1_repositoryid and SesToken = ( :AV32Sessions_2_token)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00LB6)
             ,new CursorDef("P00LB7", "SAVEPOINT gxupdate;INSERT INTO gam.Session(RepId, SesToken, SesDate, SesSts, SesType, SesURL, SesIPAdd, OpeSysId, SesLastAcc, SesTimeOut, SesLogAtt, SesLogDate, SesSharedData, SesEndDate, SesReload, BrwId, SesLastURL, SesLogin, SesExtToken, UserGUID, SesAppTokenExp, SesRefreshToken, SesAppId, SesDeviceId, SesExtToken2, SesAutTypeName, SesOauthTokenMaxRenew, SesOauthTokenExpires, SesOauthScope, SesExtToken3, SesExtTokenExpires, SesExtTokenRefresh, SesJson, SesIdToken, SesOTP, SesOTPExpire, SesEndedByOtherLogin) VALUES(:RepId, :SesToken, :SesDate, :SesSts, :SesType, :SesURL, :SesIPAdd, :OpeSysId, :SesLastAcc, :SesTimeOut, :SesLogAtt, :SesLogDate, :SesSharedData, :SesEndDate, :SesReload, :BrwId, :SesLastURL, :SesLogin, :SesExtToken, :UserGUID, :SesAppTokenExp, :SesRefreshToken, :SesAppId, :SesDeviceId, :SesExtToken2, :SesAutTypeName, :SesOauthTokenMaxRenew, :SesOauthTokenExpires, :SesOauthScope, :SesExtToken3, :SesExtTokenExpires, :SesExtTokenRefresh, :SesJson, :SesIdToken, :SesOTP, :SesOTPExpire, FALSE);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00LB7)
             ,new CursorDef("P00LB8", "SAVEPOINT gxupdate;INSERT INTO gam.SessionLogAtt(RepId, SesToken, SesAttUserLog, SesAttQtyLog) VALUES(:RepId, :SesToken, :SesAttUserLog, :SesAttQtyLog);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00LB8)
         };
       }
    }

    /// <summary>
    /// Left empty because every statement here is an UPDATE or an INSERT, so there is never a
    /// result row to read into buf.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
    }

    /// <summary>
    /// The name of the data store these statements run against. The tables they use are all in the
    /// gam schema.
    /// </summary>
    public override string getDataStoreName( )
    {
       return "GAM";
    }

    /// <summary>
    /// Explicit interface implementation that passes the cursor index, statement and value buffer
    /// straight to DataStoreHelperBase. That base class binds values using the ParDef lists built
    /// in cursorDefinitions. For this to work, buf must hold one value per ParDef, in the same
    /// order.
    /// </summary>
    void IDataStoreHelper.setParameters( int cursor ,
                                         IFieldSetter stmt ,
                                         Object[] buf )
    {
       base.setParameters( cursor ,
                           stmt ,
                           buf );
    }

    /// <summary>
    /// Static cache of the seven statement definitions. It stays null until the first getCursors
    /// call, and is then shared by every instance for the life of the process.
    /// </summary>
    private static CursorDef[] def;
  }

}
