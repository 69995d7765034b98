/*
 * Two procedures run parameterized SQL against the GAM store. The first marks a user's OTP-bearing
 * sessions as revoked. The second saves, fetches or deletes a JSON snapshot of remote-login state
 * in LoginTmp, keyed by the trimmed state prefixed with "IDP-". Each procedure works the same way:
 * execute copies its arguments into fields, initialize builds a DataStoreProvider over a helper
 * class whose cursor list is addressed by index, executePrivate runs those cursors, and cleanup
 * closes the connections only when the instance owns its context. Each helper builds its cursor
 * definitions once, in a static array that every instance shares.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
namespace GeneXus.Security.API
{
   /// <summary>
   /// Ends one user's sessions in a single UPDATE. The sessions are matched by cache repository id,
   /// application id, authentication type name and user GUID.
   /// </summary>
   public class gamotprevokecodesindb : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: it creates and owns a new context, so IsMain is true and cleanup
      /// closes the connections.
      /// </summary>
      public gamotprevokecodesindb( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Runs inside a caller's context. IsMain is false so that cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gamotprevokecodesindb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           string aP1_AuthenticationTypeName ,
                           SdtApplicationSDT aP2_Application ,
                           SdtUserSDT aP3_User )
      {
         this.AV10CacheRepository = aP0_CacheRepository;
         this.AV9AuthenticationTypeName = aP1_AuthenticationTypeName;
         this.AV8Application = aP2_Application;
         this.AV12User = aP3_User;
         // initialize must run before executePrivate because it creates pr_default; it does not
         // reset the four argument fields set just above.
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs a fresh instance on the thread pool with the arguments copied over. Exceptions are
      /// logged to the event log and not rethrown on the worker thread.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 string aP1_AuthenticationTypeName ,
                                 SdtApplicationSDT aP2_Application ,
                                 SdtUserSDT aP3_User )
      {
         // The new instance has its own context, so its connections are closed by its own cleanup
         // on the worker thread.
         gamotprevokecodesindb objgamotprevokecodesindb;
         objgamotprevokecodesindb = new gamotprevokecodesindb();
         objgamotprevokecodesindb.AV10CacheRepository = aP0_CacheRepository;
         objgamotprevokecodesindb.AV9AuthenticationTypeName = aP1_AuthenticationTypeName;
         objgamotprevokecodesindb.AV8Application = aP2_Application;
         objgamotprevokecodesindb.AV12User = aP3_User;
         objgamotprevokecodesindb.context.SetSubmitInitialConfig(context);
         objgamotprevokecodesindb.initialize();
         // The caller returns at once without waiting for the update. The queued callback gets the
         // new instance as state and casts it back in executePrivateCatch.
         System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamotprevokecodesindb);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamotprevokecodesindb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is written to the event log and swallowed, so a submitter never sees a
            // failure.
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // AV11Now becomes the SesEndDate that is written to every matched session.
         AV11Now = DateTimeUtil.Now( context);
         n1139SesEndedByOtherLogin = false;
         /* Using cursor P00PB2 */
         pr_default.execute(0, new Object[] {AV11Now, AV10CacheRepository.gxTpr_Id, AV8Application.gxTpr_Id, AV9AuthenticationTypeName, AV12User.gxTpr_Guid});
         // Cursor 0 is an update with no result rows, so it is closed right after it runs.
         pr_default.close(0);
         // Tells the Default store's smart cache that Session changed, so cached reads of that
         // table are not reused.
         dsDefault.SmartCacheProvider.SetUpdated("Session") ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Cursor 0 gets an empty buffer array because the UPDATE returns no columns.
         pr_default = new DataStoreProvider(context, new gamotprevokecodesindb__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         AV11Now = (DateTime)(DateTime.MinValue);
         A94SesEndDate = (DateTime)(DateTime.MinValue);
         context.Gx_err = 0;
      }

      private DateTime AV11Now ;
      private DateTime A94SesEndDate ;
      private bool n1139SesEndedByOtherLogin ;
      private IGxDataStore dsGAM;
      private IGxDataStore dsDefault;
      private string AV9AuthenticationTypeName ;
      private IDataStoreProvider pr_default ;
      private SdtApplicationSDT AV8Application ;
      private SdtCacheRepository AV10CacheRepository ;
      private SdtUserSDT AV12User ;
   }

   /// <summary>
   /// Cursor helper for the revoke procedure. getDataStoreName returns "GAM", so its SQL runs
   /// against the gam schema.
   /// </summary>
   public class gamotprevokecodesindb__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         };
      }

      /// <summary>
      /// Built on the first getCursors call and then reused by every instance.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00PB2;
            // The order of these parameters must match the Object[] passed to execute(0): now,
            // repository id, application id, authentication type name, user GUID.
            prmP00PB2 = new Object[] {
            new ParDef("SesEndDate",GXType.DateTime,10,5) ,
            new ParDef("AV10CacheRepository__Id",GXType.Int32,9,0) ,
            new ParDef("AV8Application__Id",GXType.Int64,12,0) ,
            new ParDef("AV9AuthenticationTypeName",GXType.VarChar,60,0) ,
            new ParDef("AV12User__Guid",GXType.VarChar,40,0)
            };
            // A session matches only if its status is 'A' or 'T' and its SesOTP is not blank. For
            // example, an SesOTP of three spaces trims to length 0 and is left alone. Matched rows
            // get status 'R', SesEndedByOtherLogin TRUE and the given end date.
            def= new CursorDef[] {
                new CursorDef("P00PB2", "UPDATE gam.Session SET SesEndedByOtherLogin=TRUE, SesSts='R', SesEndDate=:SesEndDate  WHERE (RepId = :AV10CacheRepository__Id and SesAppId = :AV8Application__Id and SesAutTypeName = ( :AV9AuthenticationTypeName) and UserGUID = ( :AV12User__Guid)) AND (SesSts = ( 'A') or SesSts = ( 'T')) AND (Not (char_length(trim(trailing ' ' from SesOTP))=0))", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00PB2)
            };
         }
      }

      /// <summary>
      /// No cursor here returns rows, so there is nothing to copy into buffers.
      /// </summary>
      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

   /// <summary>
   /// Keeps remote-login state between requests in LoginTmp. The mode "set" stores the SDT as JSON,
   /// "get" restores it if it has not timed out, and "rem" deletes it. Any other mode does nothing.
   /// </summary>
   public class gamwebsessiongamremoteapi : GXProcedure
   {
      public gamwebsessiongamremoteapi( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamwebsessiongamremoteapi( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// The SDT is passed by reference; in "get" mode its fields are overwritten from the stored
      /// JSON.
      /// </summary>
      public void execute( string aP0_WSMode ,
                           ref SdtLoginGAMRemoteSDT aP1_WSGAMRemote )
      {
         this.AV11WSMode = aP0_WSMode;
         this.AV10WSGAMRemote = aP1_WSGAMRemote;
         initialize();
         executePrivate();
         // Hands the SDT held in the field back through the ref parameter.
         aP1_WSGAMRemote=this.AV10WSGAMRemote;
      }

      public SdtLoginGAMRemoteSDT executeUdp( string aP0_WSMode )
      {
         execute(aP0_WSMode, ref aP1_WSGAMRemote);
         // Returns the SDT that execute left in AV10WSGAMRemote.
         return AV10WSGAMRemote ;
      }

      public void executeSubmit( string aP0_WSMode ,
                                 ref SdtLoginGAMRemoteSDT aP1_WSGAMRemote )
      {
         gamwebsessiongamremoteapi objgamwebsessiongamremoteapi;
         objgamwebsessiongamremoteapi = new gamwebsessiongamremoteapi();
         objgamwebsessiongamremoteapi.AV11WSMode = aP0_WSMode;
         objgamwebsessiongamremoteapi.AV10WSGAMRemote = aP1_WSGAMRemote;
         objgamwebsessiongamremoteapi.context.SetSubmitInitialConfig(context);
         objgamwebsessiongamremoteapi.initialize();
         // Runs detached on the thread pool, like the revoke procedure's executeSubmit.
         System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamwebsessiongamremoteapi);
         aP1_WSGAMRemote=this.AV10WSGAMRemote;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamwebsessiongamremoteapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // A failure on the worker thread is logged here and not rethrown.
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         AV12Now = DateTimeUtil.Now( context);
         // The state is trimmed at both ends and written back, so the stored JSON holds the
         // trimmed value as well. If the state is empty after trimming, no mode runs and only
         // cleanup happens.
         AV10WSGAMRemote.gxTpr_State = StringUtil.Trim( AV10WSGAMRemote.gxTpr_State);
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10WSGAMRemote.gxTpr_State)) )
         {
            // Example: a state of " abc " gives the key "IDP-abc".
            AV23LoginTmpTokenState = "IDP-" + StringUtil.Trim( AV10WSGAMRemote.gxTpr_State);
            if ( StringUtil.StrCmp(AV11WSMode, "set") == 0 )
            {
               /*
                  INSERT RECORD ON TABLE LoginTmp

               */
               A1113LoginTmpTokenState = AV23LoginTmpTokenState;
               A1120LoginTmpDateTime = AV12Now;
               // The whole SDT is serialized, so a later "get" can restore every field from this
               // one column.
               A1121LoginTmpData = AV10WSGAMRemote.ToJSonString(false, true);
               /* Using cursor P00FA2 */
               pr_default.execute(0, new Object[] {A1113LoginTmpTokenState, A1120LoginTmpDateTime, A1121LoginTmpData});
               pr_default.close(0);
               dsDefault.SmartCacheProvider.SetUpdated("LoginTmp") ;
               // A status of 1 from the insert is handled as a failed insert. The existing row
               // under this key is found and deleted, and an error is queued.
               if ( (pr_default.getStatus(0) == 1) )
               {
                  context.Gx_err = 1;
                  Gx_emsg = context.GetMessage( "GXM_noupdate", "");
                  /* Optimized DELETE. */
                  /* Using cursor P00FA3 */
                  pr_default.execute(1, new Object[] {AV23LoginTmpTokenState});
                  // Status 101 marks the end of the cursor. The break limits the loop to one row
                  // at most, which is enough because the key matches only one row.
                  while ( (pr_default.getStatus(1) != 101) )
                  {
                     // Reads the key from the buffer that getResults fills for cursor 1.
                     A1113LoginTmpTokenState = P00FA3_A1113LoginTmpTokenState[0];
                     /* Using cursor P00FA4 */
                     pr_default.execute(2, new Object[] {A1113LoginTmpTokenState});
                     pr_default.close(2);
                     dsDefault.SmartCacheProvider.SetUpdated("LoginTmp") ;
                     AV16Error = new SdtErrorSDT(context);
                     AV16Error.gxTpr_Code = 532;
                     AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV16Error.gxTpr_Code);
                     // Errors are collected in AV8Errors; this procedure does not pass them back
                     // to the caller.
                     AV8Errors.Add(AV16Error, 0);
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     break;
                  }
                  pr_default.close(1);
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
               // Commits on both branches. On the failure branch the commit makes the delete
               // durable, while the insert was rolled back to its savepoint.
               context.CommitDataStores("gamwebsessiongamremoteapi",pr_default);
               // Housekeeping: the time of the last cleanup run is read from the GAM cache under
               // the key "LastRunDemon".
               AV25GAMCacheKey = "LastRunDemon";
               GXt_char1 = AV26GAMCacheValue;
               // GXt_char1 takes the out value and is then copied into AV26GAMCacheValue.
               new gamgetcache(context ).execute(  AV19CacheRepository,  "com.genexus.gam.general",  AV28GAMCacheAdditionalName, ref  AV25GAMCacheKey, out  AV24Cache, out  GXt_char1) ;
               AV26GAMCacheValue = GXt_char1;
               // The cached text is parsed with the current language's date format. It was written
               // in that same format at the step below.
               AV22LastRunDemon = context.localUtil.CToT( AV26GAMCacheValue, DateTimeUtil.MapDateFormat(context.GetLanguageProperty( "date_fmt"))) ;
               // TAdd adds seconds, so this fires once more than an hour has passed. Example: a
               // last run at 10:00 and now 11:00:01 triggers it.
               if ( AV12Now > DateTimeUtil.TAdd(AV22LastRunDemon, 3600) )
               {
                  AV26GAMCacheValue = context.localUtil.TToC( AV12Now, 8, 5, StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0 ? 1 : 0, (short)(DateTimeUtil.MapDateTimeFormat(context.GetLanguageProperty( "date_fmt"))), "/", ":", " ");
                  // The cache is updated before gamlogintmpdemon is submitted, so later calls
                  // within the hour see the new time and do not submit it again.
                  new gamsetcache(context ).execute(  AV19CacheRepository,  AV24Cache,  AV25GAMCacheKey,  AV26GAMCacheValue) ;
                  new gamlogintmpdemon(context ).executeSubmit( ) ;
               }
            }
            else if ( StringUtil.StrCmp(AV11WSMode, "get") == 0 )
            {
               /* Using cursor P00FA5 */
               pr_default.execute(3, new Object[] {AV23LoginTmpTokenState});
               // Status 101 right after the select means no row exists for the key, so error 530
               // is queued.
               if ( (pr_default.getStatus(3) == 101) )
               {
                  AV16Error = new SdtErrorSDT(context);
                  AV16Error.gxTpr_Code = 530;
                  AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV16Error.gxTpr_Code);
                  AV8Errors.Add(AV16Error, 0);
               }
               else
               {
                  // These values come from the buffers that getResults fills for cursor 3.
                  A1113LoginTmpTokenState = P00FA5_A1113LoginTmpTokenState[0];
                  A1120LoginTmpDateTime = P00FA5_A1120LoginTmpDateTime[0];
                  A1121LoginTmpData = P00FA5_A1121LoginTmpData[0];
                  AV15LoginTmpDateTime = A1120LoginTmpDateTime;
                  AV14LoginTmpData = A1121LoginTmpData;
               }
               pr_default.close(3);
               // The timeout check runs only when the row was found.
               if ( AV8Errors.Count == 0 )
               {
                  new gamgettimeoutsession(context ).execute( "gamremoteclient", out  GXt_int2) ;
                  AV13Minutes = GXt_int2;
                  // The timeout is given in minutes and converted to seconds. Example: saved at
                  // 10:00 with a 5-minute timeout, any time after 10:05 queues error 531.
                  if ( AV12Now > DateTimeUtil.TAdd(AV15LoginTmpDateTime, 60*AV13Minutes) )
                  {
                     AV16Error = new SdtErrorSDT(context);
                     AV16Error.gxTpr_Code = 531;
                     AV16Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,AV16Error.gxTpr_Code);
                     AV8Errors.Add(AV16Error, 0);
                  }
                  else
                  {
                     // Overwrites the caller's SDT in place with the stored snapshot. The row is
                     // kept; only "rem" deletes it.
                     AV10WSGAMRemote.FromJSonString(AV14LoginTmpData, null);
                  }
               }
            }
            else if ( StringUtil.StrCmp(AV11WSMode, "rem") == 0 )
            {
               /* Using cursor P00FA6 */
               pr_default.execute(4, new Object[] {AV23LoginTmpTokenState});
               // Deleting a key that does not exist affects no rows and queues no error.
               pr_default.close(4);
               dsDefault.SmartCacheProvider.SetUpdated("LoginTmp") ;
               // Commits at once so the removal is durable before cleanup runs.
               context.CommitDataStores("gamwebsessiongamremoteapi",pr_default);
            }
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets all working fields and buffers on every run. The P00FA arrays are one-element
      /// buffers, because each select cursor delivers one row at a time into slot 0.
      /// </summary>
      public override void initialize( )
      {
         AV12Now = (DateTime)(DateTime.MinValue);
         AV23LoginTmpTokenState = "";
         A1113LoginTmpTokenState = "";
         A1120LoginTmpDateTime = (DateTime)(DateTime.MinValue);
         A1121LoginTmpData = "";
         Gx_emsg = "";
         scmdbuf = "";
         P00FA3_A1113LoginTmpTokenState = new string[] {""} ;
         AV16Error = new SdtErrorSDT(context);
         AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
         AV25GAMCacheKey = "";
         AV26GAMCacheValue = "";
         GXt_char1 = "";
         AV19CacheRepository = new SdtCacheRepository(context);
         AV28GAMCacheAdditionalName = "";
         AV24Cache = new GeneXus.Utils.CacheAPI();
         AV22LastRunDemon = (DateTime)(DateTime.MinValue);
         P00FA5_A1113LoginTmpTokenState = new string[] {""} ;
         P00FA5_A1120LoginTmpDateTime = new DateTime[] {DateTime.MinValue} ;
         P00FA5_A1121LoginTmpData = new string[] {""} ;
         AV15LoginTmpDateTime = (DateTime)(DateTime.MinValue);
         AV14LoginTmpData = "";
         // The GAM helper defines no cursors, so pr_gam is never executed.
         pr_gam = new DataStoreProvider(context, new gamwebsessiongamremoteapi__gam(),
            new Object[][] {
            }
         );
         // The buffer groups follow the cursor indices 0 to 4. Only index 1 (P00FA3) and index 3
         // (P00FA5) are selects that have output arrays.
         pr_default = new DataStoreProvider(context, new gamwebsessiongamremoteapi__default(),
            new Object[][] {
                new Object[] {
               }
               , new Object[] {
               P00FA3_A1113LoginTmpTokenState
               }
               , new Object[] {
               }
               , new Object[] {
               P00FA5_A1113LoginTmpTokenState, P00FA5_A1120LoginTmpDateTime, P00FA5_A1121LoginTmpData
               }
               , new Object[] {
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV32GXLvl37 ;
      private int GX_INS192 ;
      private int AV13Minutes ;
      private int GXt_int2 ;
      private string AV11WSMode ;
      private string AV23LoginTmpTokenState ;
      private string A1113LoginTmpTokenState ;
      private string Gx_emsg ;
      private string scmdbuf ;
      private string AV25GAMCacheKey ;
      private string GXt_char1 ;
      private DateTime AV12Now ;
      private DateTime A1120LoginTmpDateTime ;
      private DateTime AV22LastRunDemon ;
      private DateTime AV15LoginTmpDateTime ;
      private string A1121LoginTmpData ;
      private string AV26GAMCacheValue ;
      private string AV28GAMCacheAdditionalName ;
      private string AV14LoginTmpData ;
      private IGxDataStore dsGAM;
      private IGxDataStore dsDefault;
      private SdtLoginGAMRemoteSDT aP1_WSGAMRemote ;
      private IDataStoreProvider pr_default ;
      private string[] P00FA3_A1113LoginTmpTokenState ;
      private string[] P00FA5_A1113LoginTmpTokenState ;
      private DateTime[] P00FA5_A1120LoginTmpDateTime ;
      private string[] P00FA5_A1121LoginTmpData ;
      private IDataStoreProvider pr_gam ;
      private GeneXus.Utils.CacheAPI AV24Cache ;
      private GXBaseCollection<SdtErrorSDT> AV8Errors ;
      private SdtCacheRepository AV19CacheRepository ;
      private SdtErrorSDT AV16Error ;
      private SdtLoginGAMRemoteSDT AV10WSGAMRemote ;
   }

   /// <summary>
   /// Cursor helper with an empty cursor list, used only to build pr_gam.
   /// </summary>
   public class gamwebsessiongamremoteapi__gam : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def= new CursorDef[] {
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

   /// <summary>
   /// Holds every LoginTmp statement, but getDataStoreName returns "GAM", so the statements run
   /// against the gam schema.
   /// </summary>
   public class gamwebsessiongamremoteapi__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new UpdateCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new UpdateCursor(def[2])
         ,new ForEachCursor(def[3])
         ,new UpdateCursor(def[4])
         };
      }

      /// <summary>
      /// Shared by all instances and built once on the first getCursors call.
      /// </summary>
      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00FA2;
            // The order of the parameters in each array must match the Object[] that
            // executePrivate passes for the same cursor index.
            prmP00FA2 = new Object[] {
            new ParDef("LoginTmpTokenState",GXType.VarChar,60,0) ,
            new ParDef("LoginTmpDateTime",GXType.DateTime,10,5) ,
            new ParDef("LoginTmpData",GXType.LongVarChar,5000,0)
            };
            Object[] prmP00FA3;
            prmP00FA3 = new Object[] {
            new ParDef("AV23LoginTmpTokenState",GXType.VarChar,60,0)
            };
            Object[] prmP00FA4;
            prmP00FA4 = new Object[] {
            new ParDef("LoginTmpTokenState",GXType.VarChar,60,0)
            };
            Object[] prmP00FA5;
            prmP00FA5 = new Object[] {
            new ParDef("AV23LoginTmpTokenState",GXType.VarChar,60,0)
            };
            Object[] prmP00FA6;
            prmP00FA6 = new Object[] {
            new ParDef("AV23LoginTmpTokenState",GXType.VarChar,60,0)
            };
            // P00FA2 wraps the insert in a savepoint so that a failure rolls back only the insert.
            // P00FA3 selects with FOR UPDATE, which locks the row until the commit that follows
            // the delete. P00FA5 is a plain read. P00FA6 deletes by key without reading first.
            def= new CursorDef[] {
                new CursorDef("P00FA2", "SAVEPOINT gxupdate;INSERT INTO gam.LoginTmp(LoginTmpTokenState, LoginTmpDateTime, LoginTmpData) VALUES(:LoginTmpTokenState, :LoginTmpDateTime, :LoginTmpData);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_MASKLOOPLOCK, prmP00FA2)
               ,new CursorDef("P00FA3", "SELECT LoginTmpTokenState FROM gam.LoginTmp WHERE LoginTmpTokenState = ( :AV23LoginTmpTokenState) ORDER BY LoginTmpTokenState  FOR UPDATE OF LoginTmp", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FA3,1, GxCacheFrequency.OFF ,true,true )
               ,new CursorDef("P00FA4", "SAVEPOINT gxupdate;DELETE FROM gam.LoginTmp  WHERE LoginTmpTokenState = :LoginTmpTokenState;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00FA4)
               ,new CursorDef("P00FA5", "SELECT LoginTmpTokenState, LoginTmpDateTime, LoginTmpData FROM gam.LoginTmp WHERE LoginTmpTokenState = ( :AV23LoginTmpTokenState) ORDER BY LoginTmpTokenState ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00FA5,1, GxCacheFrequency.OFF ,false,true )
               ,new CursorDef("P00FA6", "DELETE FROM gam.LoginTmp  WHERE LoginTmpTokenState = ( :AV23LoginTmpTokenState)", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00FA6)
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // Case 1 reads only the key, up to 60 characters. Case 3 reads the key, the timestamp and
         // the JSON text into their three buffers. The update cursors 0, 2 and 4 return nothing.
         switch ( cursor )
         {
               case 1 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  break;
               case 3 :
                  ((string[]) buf[0])[0] = rslt.getString(1, 60);
                  ((DateTime[]) buf[1])[0] = rslt.getGXDateTime(2);
                  ((string[]) buf[2])[0] = rslt.getVarchar(3);
                  break;
         }
      }

      public override string getDataStoreName( )
      {
         return "GAM";
      }
   }

}
