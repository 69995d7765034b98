/*
 * Makes sure a GAM application exists for a knowledge base name and gives a user the KBAdmin role
 * in it, reporting any failure through one error-message string. Callers use execute, executeUdp
 * or executeSubmit. Each copies the arguments into fields, runs initialize to allocate the working
 * objects, then runs executePrivate. executePrivate opens the repository and resolves the user and
 * role ids. Only when the application lookup reports an error does it create the application, its
 * role link and the user's membership, and it commits at the end. Every exit goes through cleanup,
 * which closes connections only for an instance that built its own context.
 */
using System;
using System.Threading;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using System.Web;
 using GeneXus;
 using GeneXus.Procedure;
 using GeneXus.Utils;
 using GeneXus.Configuration;
 using GeneXus.Application;
namespace GAM.API {
   public class createappgxserverkb : GXProcedure
   {
      /// <summary>
      /// Standalone entry that builds its own context and data stores, so IsMain is true and
      /// cleanup closes the connections this instance opened.
      /// </summary>
      public createappgxserverkb( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested entry that reuses the caller's context, so IsMain is false and cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public createappgxserverkb( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous run. aP3_errorMessage stays empty unless a step fails, and then it holds that
      /// step's message.
      /// </summary>
      public void execute( string aP0_KbName ,
                           string aP1_UserAuthTypeName ,
                           string aP2_UserName ,
                           out string aP3_errorMessage )
      {
         this.AV11KbName = aP0_KbName;
         this.AV25UserAuthTypeName = aP1_UserAuthTypeName;
         this.AV24UserName = aP2_UserName;
         this.AV17errorMessage = "" ;
         initialize();
         executePrivate();
         aP3_errorMessage=this.AV17errorMessage;
      }

      /// <summary>
      /// Same as execute but returns the message. The aP3_errorMessage field only serves as the out
      /// target that execute requires.
      /// </summary>
      public string executeUdp( string aP0_KbName ,
                                string aP1_UserAuthTypeName ,
                                string aP2_UserName )
      {
         execute(aP0_KbName, aP1_UserAuthTypeName, aP2_UserName, out aP3_errorMessage);
         return AV17errorMessage ;
      }

      /// <summary>
      /// Runs the procedure on a thread-pool thread, using a fresh instance whose context takes the
      /// caller's submit configuration. The out value is read from this instance, not from the
      /// queued one.
      /// </summary>
      public void executeSubmit( string aP0_KbName ,
                                 string aP1_UserAuthTypeName ,
                                 string aP2_UserName ,
                                 out string aP3_errorMessage )
      {
         createappgxserverkb objcreateappgxserverkb;
         objcreateappgxserverkb = new createappgxserverkb();
         objcreateappgxserverkb.AV11KbName = aP0_KbName;
         objcreateappgxserverkb.AV25UserAuthTypeName = aP1_UserAuthTypeName;
         objcreateappgxserverkb.AV24UserName = aP2_UserName;
         objcreateappgxserverkb.AV17errorMessage = "" ;
         objcreateappgxserverkb.context.SetSubmitInitialConfig(context);
         objcreateappgxserverkb.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objcreateappgxserverkb);
         aP3_errorMessage=this.AV17errorMessage;
      }

      /// <summary>
      /// Thread-pool callback. An exception from the background run is written to the event log
      /// instead of leaving the worker thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((createappgxserverkb)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
             GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Every later step needs the repository and connection returned here, so a nonzero error
         // code ends the run with that message.
         new gamgetrepositoryconnection(context ).execute( out  AV9CacheRepository, out  AV14CacheConnectionCli, out  AV16Error) ;
         if ( ! (0==AV16Error.gxTpr_Code) )
         {
            AV17errorMessage = AV16Error.gxTpr_Message;
            cleanup();
            if (true) return;
         }
         AV18UserLogin = StringUtil.Trim( AV9CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV25UserAuthTypeName) + "\\" + StringUtil.Trim( AV24UserName);
         new gamusergivenlogingetid(context ).execute(  AV9CacheRepository,  AV14CacheConnectionCli,  AV18UserLogin, out  AV20AuthenticationType, out  AV12UserId, out  AV16Error) ;
         if ( ! (0==AV16Error.gxTpr_Code) )
         {
            AV17errorMessage = AV16Error.gxTpr_Message;
            cleanup();
            if (true) return;
         }
         // This role id is used twice below, for the application-role link and for the user's
         // membership.
         new gamrolegivennamegetid(context ).execute(  AV9CacheRepository,  "KBAdmin", out  AV10kbAdminRoleId, out  AV21GAMError) ;
         // A nonzero error code here is treated as the application being absent, and the block
         // below creates it. When the application is found, nothing is written and the run goes
         // straight to the commit.
         new gamappgivennamegetid(context ).execute(  AV9CacheRepository,  AV11KbName, out  AV22AppId, out  AV23AppTypeId, out  AV16Error) ;
         if ( ! (0==AV16Error.gxTpr_Code) )
         {
            // The application record gets the repository id, the KB name as both name and
            // description, a freshly generated GUID, version 1.0 and type id 2.
            AV8ApplicationBC = new SdtApplication(context);
            AV8ApplicationBC.gxTpr_Repid = AV9CacheRepository.gxTpr_Id;
            AV8ApplicationBC.gxTpr_Appname = AV11KbName;
            GXt_char1 = "";
            new gamgenerateguid(context ).execute( out  GXt_char1) ;
            AV8ApplicationBC.gxTpr_Appguid = GXt_char1;
            AV8ApplicationBC.gxTpr_Appver = "1.0";
            AV8ApplicationBC.gxTpr_Appcmpname = "Jalnora";
            AV8ApplicationBC.gxTpr_Apptypeid = 2;
            AV8ApplicationBC.gxTpr_Appdsc = AV11KbName;
            AV8ApplicationBC.Save();
            if ( AV8ApplicationBC.Fail() )
            {
               // The entity name is put before the first message's description, so the caller can
               // tell which of the three saves failed.
               AV17errorMessage = "ApplicationBC: " + ((SdtMessages_Message)AV8ApplicationBC.GetMessages().Item(1)).gxTpr_Description;
               cleanup();
               if (true) return;
            }
            // The saved application's id replaces the lookup result, so the role link and the
            // membership point to the new record.
            AV22AppId = AV8ApplicationBC.gxTpr_Appid;
            AV13ApplicationRole = new SdtApplicationRole(context);
            AV13ApplicationRole.gxTpr_Repid = AV9CacheRepository.gxTpr_Id;
            AV13ApplicationRole.gxTpr_Approleappid = AV22AppId;
            AV13ApplicationRole.gxTpr_Approleroleid = AV10kbAdminRoleId;
            AV13ApplicationRole.Save();
            if ( AV13ApplicationRole.Fail() )
            {
               AV17errorMessage = "ApplicationRole: " + ((SdtMessages_Message)AV13ApplicationRole.GetMessages().Item(1)).gxTpr_Description;
               cleanup();
               if (true) return;
            }
            // The membership ties the user id resolved from the login to the new application and
            // the KBAdmin role.
            AV19USerMemAppRole = new SdtUserMemAppRole(context);
            AV19USerMemAppRole.gxTpr_Repid = AV9CacheRepository.gxTpr_Id;
            AV19USerMemAppRole.gxTpr_Userid = AV12UserId;
            AV19USerMemAppRole.gxTpr_Usermemapproleappid = AV22AppId;
            AV19USerMemAppRole.gxTpr_Usermemapproleroleid = AV10kbAdminRoleId;
            AV19USerMemAppRole.Save();
            if ( AV19USerMemAppRole.Fail() )
            {
               AV17errorMessage = "USerMemAppRole: " + ((SdtMessages_Message)AV19USerMemAppRole.GetMessages().Item(1)).gxTpr_Description;
               cleanup();
               if (true) return;
            }
         }
         // Reached both after creation and when the application already existed. The early returns
         // above exit before this commit.
         context.CommitDataStores( "CreateAppGxServerKb");
         cleanup();
      }

      /// <summary>
      /// Shared exit path. It closes cursors, closes connections only when IsMain is true, then
      /// calls exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if (IsMain)
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Must run before executePrivate, because it allocates the objects that the calls there fill
      /// through out parameters, and it resets context.Gx_err.
      /// </summary>
      public override void initialize( )
      {
         AV9CacheRepository = new SdtCacheRepository(context);
         AV14CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV16Error = new SdtErrorSDT(context);
         AV18UserLogin = "";
         AV20AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV12UserId = 0;
         AV21GAMError = new SdtErrorSDT(context);
         AV8ApplicationBC = new SdtApplication(context);
         GXt_char1 = "";
         AV13ApplicationRole = new SdtApplicationRole(context);
         AV19USerMemAppRole = new SdtUserMemAppRole(context);
         // The provider is built from the helper class below, which defines no cursors.
         pr_default = new DataStoreProvider(context, new GAM.API.createappgxserverkb__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private GeneXus.Data.IGxDataStore dsDefault ;
      /// <summary>
      /// Filled by the login lookup and written into the membership record.
      /// </summary>
      private long AV12UserId ;
      private long AV10kbAdminRoleId ;
      private long AV22AppId ;
      private long AV23AppTypeId ;
      private string AV25UserAuthTypeName ;
      /// <summary>
      /// Receives the generated GUID before it is copied into the application.
      /// </summary>
      private string GXt_char1 ;
      private string AV11KbName ;
      private string AV24UserName ;
      /// <summary>
      /// The only result channel. An empty value means no step failed.
      /// </summary>
      private string AV17errorMessage ;
      private string AV18UserLogin ;
      private string aP3_errorMessage ;
      private IDataStoreProvider pr_default ;
      private SdtApplication AV8ApplicationBC ;
      private SdtCacheRepository AV9CacheRepository ;
      private SdtCacheRepository_Authentication AV20AuthenticationType ;
      private SdtErrorSDT AV16Error ;
      private SdtErrorSDT AV21GAMError ;
      private SdtApplicationRole AV13ApplicationRole ;
      private SdtCacheConnectionCli AV14CacheConnectionCli ;
      private SdtUserMemAppRole AV19USerMemAppRole ;
   }

   /// <summary>
   /// Cursor helper with no statements: getCursors returns an empty array and the result and
   /// parameter hooks do nothing.
   /// </summary>
   public class createappgxserverkb__default : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
   {
      private static CursorDef[] def;
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[0] ;
      }

      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            def = new CursorDef[0];
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
      }

    }

  }
