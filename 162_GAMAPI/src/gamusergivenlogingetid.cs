/*
 * Looks up a user's id from a login string, applying activation rules and writing back any change
 * to the user row before returning the id or an error. The execute entry points copy their inputs
 * into fields, call initialize to build the cursor buffers and the data store provider, and then
 * run executePrivate. executePrivate validates the login through gamvaliduserlogin and reads
 * matching user rows under an update lock. For each row it decides whether the user is enabled,
 * writes the row back and stops at the first enabled user. cleanup commits and ends the call. The
 * helper class supplies the SQL, the parameter binding and the column mapping for the cursors.
 */
using System;
using System.Data;
using System.Web.Script.Serialization;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus;
using GeneXus.Mail;
using GeneXus.Procedure;
using GeneXus.Service;
using GeneXus.Services;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Print;
using System.Threading;
using GeneXus.Configuration;
namespace GAM.API
{
/// <summary>
/// Procedure object whose fields carry the inputs, outputs and current row between execute,
/// executePrivate and cleanup, so one instance serves one call at a time.
/// </summary>
public class gamusergivenlogingetid : GXProcedure
{
   /// <summary>
   /// Standalone construction: it creates its own context and loads the data stores, and IsMain is
   /// true, so cleanup also closes the connections.
   /// </summary>
   public gamusergivenlogingetid( )
   {
      DisconnectAtCleanup = true;
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("Modern");
   }

   /// <summary>
   /// Nested construction: it works on a clone of the caller's context with IsMain false, so
   /// cleanup commits but leaves the caller's connections open.
   /// </summary>
   public gamusergivenlogingetid( IGxContext context )
   {
      DisconnectAtCleanup = true;
      this.context = context.UtlClone();
      IsMain = false;
      dsDefault = context.GetDataStore("Default");
   }

   public void release( )
   {
   }

   /// <summary>
   /// Outputs start as a fresh authentication object, id 0 and an empty error, so a caller that is
   /// rejected early still receives non-null objects and a zero id.
   /// </summary>
   public void execute( SdtCacheRepository aP0_CacheRepository ,
                        SdtCacheConnectionCli aP1_CacheConnectionCli ,
                        string aP2_UserLogin ,
                        out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                        out long aP4_UserId ,
                        out SdtErrorSDT aP5_Error )
   {
      this.AV9CacheRepository = aP0_CacheRepository;
      this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
      this.AV14UserLogin = aP2_UserLogin;
      this.AV16AuthenticationType = new SdtCacheRepository_Authentication(context) ;
      this.AV11UserId = 0L ;
      this.AV10Error = new SdtErrorSDT(context) ;
      initialize();
      executePrivate();
      aP3_AuthenticationType=this.AV16AuthenticationType;
      aP4_UserId=this.AV11UserId;
      aP5_Error=this.AV10Error;
   }

   /// <summary>
   /// Same flow as execute, but the error object is the return value instead of an out parameter.
   /// </summary>
   public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                   SdtCacheConnectionCli aP1_CacheConnectionCli ,
                                   string aP2_UserLogin ,
                                   out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                                   out long aP4_UserId )
   {
      this.AV9CacheRepository = aP0_CacheRepository;
      this.AV17CacheConnectionCli = aP1_CacheConnectionCli;
      this.AV14UserLogin = aP2_UserLogin;
      this.AV16AuthenticationType = new SdtCacheRepository_Authentication(context) ;
      this.AV11UserId = 0L ;
      this.AV10Error = new SdtErrorSDT(context) ;
      initialize();
      executePrivate();
      aP3_AuthenticationType=this.AV16AuthenticationType;
      aP4_UserId=this.AV11UserId;
      aP5_Error=this.AV10Error;
      return AV10Error ;
   }

   /// <summary>
   /// Runs the lookup on a thread-pool thread using a new instance whose context takes the submit
   /// configuration from this one; the out values are read from this instance rather than from the
   /// worker.
   /// </summary>
   public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                              SdtCacheConnectionCli aP1_CacheConnectionCli ,
                              string aP2_UserLogin ,
                              out SdtCacheRepository_Authentication aP3_AuthenticationType ,
                              out long aP4_UserId ,
                              out SdtErrorSDT aP5_Error )
   {
      gamusergivenlogingetid objgamusergivenlogingetid;
      objgamusergivenlogingetid = new gamusergivenlogingetid();
      objgamusergivenlogingetid.AV9CacheRepository = aP0_CacheRepository;
      objgamusergivenlogingetid.AV17CacheConnectionCli = aP1_CacheConnectionCli;
      objgamusergivenlogingetid.AV14UserLogin = aP2_UserLogin;
      objgamusergivenlogingetid.AV16AuthenticationType = new SdtCacheRepository_Authentication(context) ;
      objgamusergivenlogingetid.AV11UserId = 0L ;
      objgamusergivenlogingetid.AV10Error = new SdtErrorSDT(context) ;
      objgamusergivenlogingetid.context.SetSubmitInitialConfig(context);
      objgamusergivenlogingetid.initialize();
      // PropagateCulture wraps the callback so the worker thread runs with the caller's culture;
      // exceptions are caught in executePrivateCatch because nothing else observes the queued
      // work.
      ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamusergivenlogingetid);
      aP3_AuthenticationType=this.AV16AuthenticationType;
      aP4_UserId=this.AV11UserId;
      aP5_Error=this.AV10Error;
   }

   /// <summary>
   /// Thread-pool entry point: stateInfo is the worker instance built in executeSubmit, and any
   /// exception goes to the event log instead of being rethrown.
   /// </summary>
   void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((gamusergivenlogingetid)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
      }
   }

   /// <summary>
   /// Returns through cleanup on every path, so data store changes are committed even when the
   /// error code is non-zero.
   /// </summary>
   void executePrivate( )
   {
      // Validation may rewrite the login through ref and splits out the user name and
      // authentication type that are used as the search keys below.
      new gamvaliduserlogin(context ).execute(  AV9CacheRepository, ref  AV14UserLogin, out  AV12UserName, out  AV16AuthenticationType, out  AV10Error) ;
      // Any non-zero code from validation ends the call with UserId still 0 and the validator's
      // error passed to the caller.
      if ( ! ( 0 == AV10Error.gxTpr_Code ) )
      {
         cleanup();
         return  ;
      }
      AV11UserId = 0 ;
      // Flag set to 1 once any row is read; it stays 0 when no user matched, which leads to error
      // code 8 after the loop.
      AV23GXLvl7 = 0 ;
      // Copies of the search keys bound to cursor 0: namespace, authentication type name and user
      // name.
      AV24UserLogin_1_Cacherepository = AV9CacheRepository ;
      AV25UserLogin_2_Auttypename = AV16AuthenticationType.gxTpr_Name ;
      AV26UserLogin_3_Username = AV12UserName ;
      /* Using cursor P00182 */
      pr_default.execute(0, new Object[] {AV24UserLogin_1_Cacherepository.gxTpr_Namespace, AV25UserLogin_2_Auttypename, AV26UserLogin_3_Username});
      // Cursor 0 reports status 101 once it has no more rows; each break below skips readNext and
      // goes straight to close(0).
      while ( (pr_default.getStatus(0) != 101) )
      {
         A39UserIsDlt = P00182_A39UserIsDlt[0] ;
         A40UserName = P00182_A40UserName[0] ;
         A358UserAutTypeName = P00182_A358UserAutTypeName[0] ;
         A437UserNameSpace = P00182_A437UserNameSpace[0] ;
         A53UserIsAct = P00182_A53UserIsAct[0] ;
         A359UserCreDate = P00182_A359UserCreDate[0] ;
         n359UserCreDate = P00182_n359UserCreDate[0] ;
         A55UserActDate = P00182_A55UserActDate[0] ;
         n55UserActDate = P00182_n55UserActDate[0] ;
         A38UserId = P00182_A38UserId[0] ;
         OV11UserId = AV11UserId ;
         AV23GXLvl7 = 1 ;
         AV18IsEnabled = false ;
         // An already active user is enabled with no further checks.
         if ( A53UserIsAct )
         {
            AV18IsEnabled = true ;
         }
         else
         {
            // Inactive users are activated on the spot only when the activation type equals "C";
            // any other value applies the timeout rules below.
            if ( StringUtil.StrCmp(AV9CacheRepository.gxTpr_Userautomaticactivatetype, "C") != 0 )
            {
               AV19Now = DateTimeUtil.ServerNow( context, "DEFAULT");
               AV20UserCreationDate = A359UserCreDate ;
               // A timeout of zero or less falls to the else branch, which returns error 9 without
               // changing the row.
               if ( AV9CacheRepository.gxTpr_Userautomaticactivatetimeout > 0 )
               {
                  // The timeout is scaled by 60*60 before being added to the creation date, so a
                  // timeout of 24 adds 86400 to UserCreDate.
                  AV8ActivationTimeOut = AV9CacheRepository.gxTpr_Userautomaticactivatetimeout*60*60;
                  AV20UserCreationDate = DateTimeUtil.TAdd( AV20UserCreationDate, (int)(AV8ActivationTimeOut));
                  // While the current time is still within the window, the user keeps inactive and
                  // not deleted, gets error 9, and the search stops.
                  if ( ( AV19Now <= AV20UserCreationDate ) )
                  {
                     AV10Error.gxTpr_Code = 9;
                     AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                     /* Using cursor P00183 */
                     pr_default.execute(1, new Object[] {A39UserIsDlt, A53UserIsAct, n55UserActDate, A55UserActDate, A38UserId});
                     // The update writes back the row's current values unchanged; SetUpdated marks
                     // the User table as changed in the smart cache so cached User reads are not
                     // served stale.
                     pr_default.close(1);
                     dsDefault.SmartCacheProvider.SetUpdated("User");
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
                  else
                  {
                     // Once the window has passed, the row is flagged deleted with error 8, and
                     // IsEnabled false sends it to the update in the else branch, after which the
                     // loop reads the next matching row.
                     A39UserIsDlt = true;
                     AV10Error.gxTpr_Code = 8;
                     AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                     AV18IsEnabled = false ;
                  }
               }
               else
               {
                  AV10Error.gxTpr_Code = 9;
                  AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
                  /* Using cursor P00184 */
                  pr_default.execute(2, new Object[] {A39UserIsDlt, A53UserIsAct, n55UserActDate, A55UserActDate, A38UserId});
                  pr_default.close(2);
                  dsDefault.SmartCacheProvider.SetUpdated("User");
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
            }
            else
            {
               // Activation sets UserIsAct and stamps UserActDate with the server time; clearing
               // the null flag makes the update bind the date instead of NULL.
               A53UserIsAct = true;
               A55UserActDate = DateTimeUtil.ServerNow( context, "DEFAULT");
               n55UserActDate = false ;
               AV18IsEnabled = true ;
            }
         }
         // An enabled user clears the error, returns its id and ends the search, so only the first
         // enabled row is used.
         if ( AV18IsEnabled )
         {
            AV10Error.gxTpr_Code = 0;
            AV10Error.gxTpr_Message = "";
            AV11UserId = A38UserId ;
            /* Using cursor P00185 */
            pr_default.execute(3, new Object[] {A39UserIsDlt, A53UserIsAct, n55UserActDate, A55UserActDate, A38UserId});
            // Persists the current row's values: a fresh activation from the "C" branch, or the
            // unchanged values of an already active user.
            pr_default.close(3);
            dsDefault.SmartCacheProvider.SetUpdated("User");
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         else
         {
            /* Using cursor P00186 */
            pr_default.execute(4, new Object[] {A39UserIsDlt, A53UserIsAct, n55UserActDate, A55UserActDate, A38UserId});
            // Reached only after the timeout expired, so this update saves UserIsDlt = true for
            // the row.
            pr_default.close(4);
            dsDefault.SmartCacheProvider.SetUpdated("User");
         }
         pr_default.readNext(0);
      }
      pr_default.close(0);
      // No row matched the namespace, type and name, or every matching row was already deleted or
      // had an empty name, so the error is code 8.
      if ( AV23GXLvl7 == 0 )
      {
         AV10Error.gxTpr_Code = 8;
         AV10Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV10Error.gxTpr_Code);
      }
      cleanup();
   }

   /// <summary>
   /// Commits under this procedure's name, which also ends the update lock taken by cursor 0, then
   /// closes connections only for a standalone instance.
   /// </summary>
   public override void cleanup( )
   {
      context.CommitDataStores("GAMUserGivenLoginGetId");
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
      exitApplication();
   }

   protected void CloseOpenCursors( )
   {
   }

   /// <summary>
   /// Resets the working fields and builds the cursor buffers; the execute entry points call it
   /// before executePrivate because pr_default only exists after this runs.
   /// </summary>
   public override void initialize( )
   {
      AV12UserName = "";
      AV24UserLogin_1_Cacherepository = new SdtCacheRepository(context);
      AV25UserLogin_2_Auttypename = "";
      AV26UserLogin_3_Username = "";
      scmdbuf = "";
      // One-element arrays act as row buffers: getResults writes each fetched column into slot 0,
      // and executePrivate copies them into the A fields.
      P00182_A39UserIsDlt = new bool[] {false} ;
      P00182_A40UserName = new string[] {""} ;
      P00182_A358UserAutTypeName = new string[] {""} ;
      P00182_A437UserNameSpace = new string[] {""} ;
      P00182_A53UserIsAct = new bool[] {false} ;
      P00182_A359UserCreDate = new DateTime[] {DateTime.MinValue} ;
      P00182_n359UserCreDate = new bool[] {false} ;
      P00182_A55UserActDate = new DateTime[] {DateTime.MinValue} ;
      P00182_n55UserActDate = new bool[] {false} ;
      P00182_A38UserId = new long[1] ;
      A40UserName = "";
      A358UserAutTypeName = "";
      A437UserNameSpace = "";
      A359UserCreDate = (DateTime)(DateTime.MinValue);
      A55UserActDate = (DateTime)(DateTime.MinValue);
      AV19Now = (DateTime)(DateTime.MinValue);
      AV20UserCreationDate = (DateTime)(DateTime.MinValue);
      // The buffer order for cursor 0 has to match the buf indexes used in getResults; cursors 1
      // to 4 are updates, so they return no columns and get empty buffers.
      pr_default = new DataStoreProvider(context, new gamusergivenlogingetid__default(),
         new Object[][] {
             new Object[] {
            P00182_A39UserIsDlt, P00182_A40UserName, P00182_A358UserAutTypeName, P00182_A437UserNameSpace, P00182_A53UserIsAct, P00182_A359UserCreDate, P00182_n359UserCreDate, P00182_A55UserActDate, P00182_n55UserActDate, P00182_A38UserId
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
            , new Object[] {
            }
         }
      );
      /* GeneXus formulas. */
      context.Gx_err = 0;
   }

   /// <summary>
   /// Short holding 0 or 1 to record whether cursor 0 returned any row.
   /// </summary>
   private short AV23GXLvl7 ;
   private long AV11UserId ;
   private long A38UserId ;
   private long OV11UserId ;
   private long AV8ActivationTimeOut ;
   private string AV25UserLogin_2_Auttypename ;
   private string scmdbuf ;
   private string A358UserAutTypeName ;
   private string A437UserNameSpace ;
   private DateTime A359UserCreDate ;
   private DateTime A55UserActDate ;
   private DateTime AV19Now ;
   private DateTime AV20UserCreationDate ;
   private bool A39UserIsDlt ;
   private bool A53UserIsAct ;
   private bool n359UserCreDate ;
   private bool n55UserActDate ;
   private bool AV18IsEnabled ;
   private string AV14UserLogin ;
   private string AV12UserName ;
   private string AV26UserLogin_3_Username ;
   private string A40UserName ;
   private IGxDataStore dsDefault ;
   private IDataStoreProvider pr_default ;
   private bool[] P00182_A39UserIsDlt ;
   private string[] P00182_A40UserName ;
   private string[] P00182_A358UserAutTypeName ;
   private string[] P00182_A437UserNameSpace ;
   private bool[] P00182_A53UserIsAct ;
   private DateTime[] P00182_A359UserCreDate ;
   private bool[] P00182_n359UserCreDate ;
   private DateTime[] P00182_A55UserActDate ;
   private bool[] P00182_n55UserActDate ;
   private long[] P00182_A38UserId ;
   private SdtCacheRepository_Authentication aP3_AuthenticationType ;
   private long aP4_UserId ;
   private SdtErrorSDT aP5_Error ;
   private SdtCacheRepository AV9CacheRepository ;
   private SdtCacheRepository AV24UserLogin_1_Cacherepository ;
   private SdtCacheRepository_Authentication AV16AuthenticationType ;
   private SdtCacheConnectionCli AV17CacheConnectionCli ;
   private SdtErrorSDT AV10Error ;
}

/// <summary>
/// Cursor definitions and parameter binding for the procedure: index 0 is the user query and
/// indexes 1 to 4 are the four identical row updates.
/// </summary>
public class gamusergivenlogingetid__default : DataStoreHelperBase, IDataStoreHelper
{
   /// <summary>
   /// Cursor positions match the indexes passed to pr_default.execute: 0 reads rows and 1 to 4
   /// update them.
   /// </summary>
   public ICursor[] getCursors( )
   {
      cursorDefinitions();
      return new Cursor[] {
       new ForEachCursor(def[0])
      ,new UpdateCursor(def[1])
      ,new UpdateCursor(def[2])
      ,new UpdateCursor(def[3])
      ,new UpdateCursor(def[4]) };
   }

   /// <summary>
   /// Static, so the definitions are built on the first getCursors call and then shared by every
   /// instance.
   /// </summary>
   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
       Object[] prmP00182;
       prmP00182 = new Object[] {
       new Object[] {"@AV24User_1Namespace",SqlDbType.Char,100,0} ,
       new Object[] {"@AV25UserLogin_2_Auttypename",SqlDbType.Char,60,0} ,
       new Object[] {"@AV26UserLogin_3_Username",SqlDbType.VarChar,500,254}
       };
       Object[] prmP00183;
       prmP00183 = new Object[] {
       new Object[] {"@UserIsDlt",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserIsAct",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserActDate",SqlDbType.DateTime,10,5} ,
       new Object[] {"@UserId",SqlDbType.Decimal,12,0}
       };
       Object[] prmP00184;
       prmP00184 = new Object[] {
       new Object[] {"@UserIsDlt",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserIsAct",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserActDate",SqlDbType.DateTime,10,5} ,
       new Object[] {"@UserId",SqlDbType.Decimal,12,0}
       };
       Object[] prmP00185;
       prmP00185 = new Object[] {
       new Object[] {"@UserIsDlt",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserIsAct",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserActDate",SqlDbType.DateTime,10,5} ,
       new Object[] {"@UserId",SqlDbType.Decimal,12,0}
       };
       Object[] prmP00186;
       prmP00186 = new Object[] {
       new Object[] {"@UserIsDlt",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserIsAct",SqlDbType.Bit,4,0} ,
       new Object[] {"@UserActDate",SqlDbType.DateTime,10,5} ,
       new Object[] {"@UserId",SqlDbType.Decimal,12,0}
       };
       // The select takes UPDLOCK so the rows it reads stay locked until the commit in cleanup; it
       // also skips deleted rows and empty user names.
       def= new CursorDef[] {
           new CursorDef("P00182", "SELECT [UserIsDlt], [UserName], [UserAutTypeName], [UserNameSpace], [UserIsAct], [UserCreDate], [UserActDate], [UserId] FROM [User] WITH (UPDLOCK) WHERE ([UserNameSpace] = @AV24User_1Namespace and [UserAutTypeName] = @AV25UserLogin_2_Auttypename and [UserName] = @AV26UserLogin_3_Username) AND (Not ([UserName] = '')) AND ([UserIsDlt] = 0) ORDER BY [UserNameSpace], [UserAutTypeName], [UserName], [UserIsDlt] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00182,1, 0 ,true,false )
          ,new CursorDef("P00183", "UPDATE [User] SET [UserIsDlt]=@UserIsDlt, [UserIsAct]=@UserIsAct, [UserActDate]=@UserActDate  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00183)
          ,new CursorDef("P00184", "UPDATE [User] SET [UserIsDlt]=@UserIsDlt, [UserIsAct]=@UserIsAct, [UserActDate]=@UserActDate  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00184)
          ,new CursorDef("P00185", "UPDATE [User] SET [UserIsDlt]=@UserIsDlt, [UserIsAct]=@UserIsAct, [UserActDate]=@UserActDate  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00185)
          ,new CursorDef("P00186", "UPDATE [User] SET [UserIsDlt]=@UserIsDlt, [UserIsAct]=@UserIsAct, [UserActDate]=@UserActDate  WHERE [UserId] = @UserId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00186)
       };
    }
 }

 /// <summary>
 /// Copies the current row of cursor 0 into the buffers from initialize, in SELECT column order.
 /// </summary>
 public void getResults( int cursor ,
                         IFieldGetter rslt ,
                         Object[] buf )
 {
    switch ( cursor )
    {
          // The two date columns each fill two slots: the value and a wasNull flag, which the
          // update binding uses to decide whether to send NULL.
          case 0 :
             ((bool[]) buf[0])[0] = rslt.getBool(1);
             ((string[]) buf[1])[0] = rslt.getVarchar(2);
             ((string[]) buf[2])[0] = rslt.getString(3, 60);
             ((string[]) buf[3])[0] = rslt.getString(4, 100);
             ((bool[]) buf[4])[0] = rslt.getBool(5);
             ((DateTime[]) buf[5])[0] = rslt.getGXDateTime(6);
             ((bool[]) buf[6])[0] = rslt.wasNull(6);
             ((DateTime[]) buf[7])[0] = rslt.getGXDateTime(7);
             ((bool[]) buf[8])[0] = rslt.wasNull(7);
             ((long[]) buf[9])[0] = rslt.getLong(8);
             return;
    }
 }

 /// <summary>
 /// Binds the Object arrays passed from executePrivate; update parms are IsDlt, IsAct, the
 /// activation-date null flag, the date and UserId.
 /// </summary>
 public void setParameters( int cursor ,
                            IFieldSetter stmt ,
                            Object[] parms )
 {
    switch ( cursor )
    {
          // The three search keys in order: namespace, authentication type name and user name.
          case 0 :
             stmt.SetParameter(1, (string)parms[0]);
             stmt.SetParameter(2, (string)parms[1]);
             stmt.SetParameter(3, (string)parms[2]);
             return;
          case 1 :
             stmt.SetParameter(1, (bool)parms[0]);
             stmt.SetParameter(2, (bool)parms[1]);
             // When the null flag is true, the date is sent as NULL and parms[3] is ignored;
             // otherwise the DateTime is bound.
             if ( (bool)parms[2] )
             {
                stmt.setNull( 3 , SqlDbType.DateTime );
             }
             else
             {
                stmt.SetParameterDatetime(3, (DateTime)parms[3]);
             }
             stmt.SetParameter(4, (long)parms[4]);
             return;
          case 2 :
             stmt.SetParameter(1, (bool)parms[0]);
             stmt.SetParameter(2, (bool)parms[1]);
             if ( (bool)parms[2] )
             {
                stmt.setNull( 3 , SqlDbType.DateTime );
             }
             else
             {
                stmt.SetParameterDatetime(3, (DateTime)parms[3]);
             }
             stmt.SetParameter(4, (long)parms[4]);
             return;
          case 3 :
             stmt.SetParameter(1, (bool)parms[0]);
             stmt.SetParameter(2, (bool)parms[1]);
             if ( (bool)parms[2] )
             {
                stmt.setNull( 3 , SqlDbType.DateTime );
             }
             else
             {
                stmt.SetParameterDatetime(3, (DateTime)parms[3]);
             }
             stmt.SetParameter(4, (long)parms[4]);
             return;
          case 4 :
             stmt.SetParameter(1, (bool)parms[0]);
             stmt.SetParameter(2, (bool)parms[1]);
             if ( (bool)parms[2] )
             {
                stmt.setNull( 3 , SqlDbType.DateTime );
             }
             else
             {
                stmt.SetParameterDatetime(3, (DateTime)parms[3]);
             }
             stmt.SetParameter(4, (long)parms[4]);
             return;
    }
 }

}

}
