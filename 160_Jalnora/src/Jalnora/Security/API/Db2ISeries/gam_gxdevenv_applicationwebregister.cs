/*
 * Registers a web application that arrives with a development-environment connection, storing it
 * in the repository that the connection resolves to. It first checks the connection and user, then
 * resolves the optional parent application. If a row with the application's GUID already exists,
 * it updates that row; otherwise it inserts a new application with a freshly generated client id,
 * client secret and encryption key. Where the application row is written, it records the matching
 * environment and grants an administrator permission to a role of the calling user. The public
 * entry points copy their parameters into fields and call initialize before executePrivate. The
 * subroutines share state only through instance fields.
 */
using System;
using System.Data.Common;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Encryption;
using System.Threading;
using GeneXus.Procedure;
namespace Jalnora.Security.API.Db2ISeries {
   /// <summary>
   /// A GXProcedure whose fields carry all working state between executePrivate and the S-numbered
   /// subroutines, so one instance serves one run at a time.
   /// </summary>
   public class gam_gxdevenv_applicationwebregister : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: creates its own context and loads the GAM and Default data stores.
      /// It sets IsMain, so cleanup closes this context's connections afterwards.
      /// </summary>
      public gam_gxdevenv_applicationwebregister( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         // The theme is set only here, because this constructor owns the context.
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for calls from another procedure: it reuses the caller's context and leaves
      /// IsMain false, so cleanup does not close connections the caller still needs.
      /// </summary>
      public gam_gxdevenv_applicationwebregister( IGxContext context )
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
      /// Synchronous entry point. aP1_Application is passed by ref because the run writes into it
      /// (id, client credentials, environment GUID) and hands the same object back. aP2_isOK is
      /// true only when an application row was updated or its current environment was set. Errors
      /// come back in aP3_Errors.
      /// </summary>
      public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                           ref SdtApplicationCreateSDT aP1_Application ,
                           out bool aP2_isOK ,
                           out IGxCollection aP3_Errors )
      {
         this.AV28GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         this.AV9Application = aP1_Application;
         this.AV16isOK = false ;
         // A fresh error collection is built for every call, so errors from an earlier run do not
         // carry over; its item type is SdtErrorSDT.
         this.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
         // initialize creates pr_default and the cursor buffers, so it must run before
         // executePrivate. It does not touch the parameter fields set just above.
         initialize();
         executePrivate();
         aP1_Application=this.AV9Application;
         aP2_isOK=this.AV16isOK;
         aP3_Errors=this.AV14Errors;
      }

      /// <summary>
      /// Same flow as execute, but the error collection is also the return value, which lets the
      /// call be used as an expression.
      /// </summary>
      public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                       ref SdtApplicationCreateSDT aP1_Application ,
                                       out bool aP2_isOK )
      {
         this.AV28GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         this.AV9Application = aP1_Application;
         this.AV16isOK = false ;
         this.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
         initialize();
         executePrivate();
         aP1_Application=this.AV9Application;
         aP2_isOK=this.AV16isOK;
         aP3_Errors=this.AV14Errors;
         return AV14Errors ;
      }

      /// <summary>
      /// Asynchronous entry point. It builds a second instance with its own context, configures
      /// that context from this one, and queues that instance's executePrivate on the thread pool.
      /// The method returns as soon as the work item is queued.
      /// </summary>
      public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                 ref SdtApplicationCreateSDT aP1_Application ,
                                 out bool aP2_isOK ,
                                 out IGxCollection aP3_Errors )
      {
         gam_gxdevenv_applicationwebregister objgam_gxdevenv_applicationwebregister;
         objgam_gxdevenv_applicationwebregister = new gam_gxdevenv_applicationwebregister();
         objgam_gxdevenv_applicationwebregister.AV28GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         objgam_gxdevenv_applicationwebregister.AV9Application = aP1_Application;
         objgam_gxdevenv_applicationwebregister.AV16isOK = false ;
         objgam_gxdevenv_applicationwebregister.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries")  ;
         // SetSubmitInitialConfig copies settings from the submitting context into the new
         // instance's context before initialize builds that instance's data store provider on it.
         objgam_gxdevenv_applicationwebregister.context.SetSubmitInitialConfig(context);
         objgam_gxdevenv_applicationwebregister.initialize();
         // The callback is wrapped by GXProcedure.PropagateCulture before queueing. The new
         // instance is the state object, which is why executePrivateCatch casts stateInfo back to
         // this type.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgam_gxdevenv_applicationwebregister);
         aP1_Application=this.AV9Application;
         aP2_isOK=this.AV16isOK;
         aP3_Errors=this.AV14Errors;
      }

      /// <summary>
      /// Runs on a pool thread. It calls executePrivate on the instance that was passed as state,
      /// not on the instance that submitted the work.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gam_gxdevenv_applicationwebregister)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is logged and not rethrown on the worker thread.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e) ;
         }
      }

      /// <summary>
      /// Main flow: validate, resolve parent, then update or insert the application, then grant the
      /// admin permission and commit. Every early exit calls cleanup before returning, so
      /// connections owned by a standalone instance are released on each path.
      /// </summary>
      private void executePrivate( )
      {
         AV16isOK = false;
         // gamgxdevenv_validconnectionanduser fills the cache repository and the user, and returns
         // its own error collection through the out argument, which replaces the one created in
         // execute. Any error there stops the run with isOK false.
         new gam_gxdevenv_validconnectionanduser(context ).execute( ref  AV28GAMGX_IDE_Connection, out  AV12CacheRepository, out  AV29User, out  AV14Errors) ;
         if ( AV14Errors.Count > 0 )
         {
            cleanup();
            return  ;
         }
         // The user's GUID becomes the login value written into the update-user and create-user
         // audit columns below.
         AV26KBUserLogin = AV29User.gxTpr_Guid ;
         // RTrim before comparing means a GUID made only of spaces counts as missing. In that case
         // error code 39 is added, with its text from gxdomaingamerrormessages, and nothing is
         // written.
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV9Application.gxTpr_Guid), "") == 0 )
         {
            AV13Error = new SdtErrorSDT(context);
            AV13Error.gxTpr_Code = 39;
            AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
            AV14Errors.Add(AV13Error, 0);
            cleanup();
            return  ;
         }
         // S121 sets AV11AppParAppId or adds error 80 or 81. Those errors are checked only before
         // the insert below; the update path for an existing application does not test them.
         S121 ();
         if ( returnInSub )
         {
            cleanup();
            return;
         }
         // Found flag for cursor 0: it stays 0 if no application with this repository id and GUID
         // exists, and that later selects the insert branch.
         AV37GXLvl17 = 0;
         /* Using cursor P00AJ2 */
         pr_default.execute(0, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Guid, AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Guid});
         // Cursor 0 is given the repository id and GUID twice, in that order. The break at the end
         // of the body means only the first row is processed.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A311AppGUID = P00AJ2_A311AppGUID[0];
            A1RepId = P00AJ2_A1RepId[0];
            A131AppId = P00AJ2_A131AppId[0];
            A641AppCurEnvId = P00AJ2_A641AppCurEnvId[0];
            n641AppCurEnvId = P00AJ2_n641AppCurEnvId[0];
            A403AppUpdUser = P00AJ2_A403AppUpdUser[0];
            n403AppUpdUser = P00AJ2_n403AppUpdUser[0];
            A402AppUpdDate = P00AJ2_A402AppUpdDate[0];
            n402AppUpdDate = P00AJ2_n402AppUpdDate[0];
            A867AppCliId = P00AJ2_A867AppCliId[0];
            n867AppCliId = P00AJ2_n867AppCliId[0];
            A868AppCliSecret = P00AJ2_A868AppCliSecret[0];
            n868AppCliSecret = P00AJ2_n868AppCliSecret[0];
            A913AppCliEncKey = P00AJ2_A913AppCliEncKey[0];
            AV37GXLvl17 = 1;
            // The stored id is copied into the caller's SDT first, because S111 looks up
            // environments by AV9Application.gxTpr_Id.
            AV9Application.gxTpr_Id = A131AppId;
            // S111 leaves the chosen or newly created environment id in AV25AppEnvId, which the
            // update below stores as the application's current environment.
            S111 ();
            if ( returnInSub )
            {
               pr_default.close(0);
               cleanup();
               return;
            }
            // AV27Now is captured here and reused by S131 as the create and update date of any
            // permission it inserts.
            AV27Now = DateTimeUtil.ServerNow( context, "DEFAULT");
            // Setting each n-flag to false marks the matching column as non-null in the update
            // that cursor 1 performs.
            A641AppCurEnvId = AV25AppEnvId;
            n641AppCurEnvId = false;
            A403AppUpdUser = AV26KBUserLogin;
            n403AppUpdUser = false;
            A402AppUpdDate = AV27Now;
            n402AppUpdDate = false;
            // On re-registration the existing client id, secret and encryption key are returned to
            // the caller as stored; they are not regenerated.
            AV9Application.gxTpr_Clientid = A867AppCliId;
            AV9Application.gxTpr_Clientsecret = A868AppCliSecret;
            AV9Application.gxTpr_Clientencriptionkey = A913AppCliEncKey;
            AV16isOK = true;
            // Cursor 1 receives each null flag right before its value, then RepId and AppId as the
            // key of the row to update.
            pr_default.execute(1, new Object[] {n641AppCurEnvId, A641AppCurEnvId, n403AppUpdUser, A403AppUpdUser, n402AppUpdDate, A402AppUpdDate, A1RepId, A131AppId});
            pr_default.close(1);
            // Marks the Application table as changed in the smart cache of the Default data store.
            dsDefault.SmartCacheProvider.SetUpdated("Application") ;
            /* Exiting from a For First loop. */
            break;
         }
         pr_default.close(0);
         // No existing row was found, so a new application is built in the AV10ApplicationBC
         // object and inserted through applicationbc.
         if ( AV37GXLvl17 == 0 )
         {
            AV10ApplicationBC.gxTpr_Repid = AV12CacheRepository.gxTpr_Id;
            AV10ApplicationBC.gxTpr_Appguid = AV9Application.gxTpr_Guid;
            AV10ApplicationBC.gxTpr_Appver = AV9Application.gxTpr_Version;
            AV10ApplicationBC.gxTpr_Appname = AV9Application.gxTpr_Name;
            AV10ApplicationBC.gxTpr_Appdsc = AV9Application.gxTpr_Description;
            // The current environment is 0 at insert time because the environment does not exist
            // yet. Cursor 3 sets it after S111 has run.
            AV10ApplicationBC.gxTpr_Appcurenvid = 0 ;
            AV10ApplicationBC.gxTpr_Appcomname = AV9Application.gxTpr_Companyname;
            AV10ApplicationBC.gxTpr_Appcopyright = AV9Application.gxTpr_Copyright;
            AV10ApplicationBC.gxTpr_Appaccessreqprm = true;
            AV10ApplicationBC.gxTpr_Appretmnuoptwithoutprm = false;
            // AV11AppParAppId comes from S121 and is 0 when no parent was given.
            AV10ApplicationBC.gxTpr_Appparappid = AV11AppParAppId;
            AV10ApplicationBC.gxTpr_Appbaseappid = AV8AppBaseAppId;
            AV10ApplicationBC.gxTpr_Apporder = 0;
            AV10ApplicationBC.gxTpr_Appisbaseapplication = false;
            AV10ApplicationBC.gxTpr_Apptype = 1;
            AV27Now = DateTimeUtil.ServerNow( context, "DEFAULT");
            GXt_char1 = "";
            // gamgeneratetoken is called twice with argument 32, once for the client id and once
            // for the secret, so the two values are produced by separate calls. AV27Now is passed
            // by ref to both.
            new gamgeneratetoken(context ).execute(  AV12CacheRepository, 32, ref AV27Now, out  GXt_char1) ;
            AV10ApplicationBC.gxTpr_Appcliid = GXt_char1;
            GXt_char1 = "";
            new gamgeneratetoken(context ).execute(  AV12CacheRepository, 32, ref AV27Now, out  GXt_char1) ;
            AV10ApplicationBC.gxTpr_Appclisecret = GXt_char1;
            AV10ApplicationBC.gxTpr_Appclienckey = Crypto.GetEncryptionKey( );
            // The new credentials are copied into the caller's SDT before the insert result is
            // known, so they are present in aP1_Application even if the insert fails.
            AV9Application.gxTpr_Clientid = AV10ApplicationBC.gxTpr_Appcliid;
            AV9Application.gxTpr_Clientsecret = AV10ApplicationBC.gxTpr_Appclisecret;
            AV9Application.gxTpr_Clientencriptionkey = AV10ApplicationBC.gxTpr_Appclienckey;
            // Any error added by S121 (base-application parent or parent not found) blocks the
            // insert here, and isOK then stays false.
            if ( AV14Errors.Count == 0 )
            {
               GXt_char1 = "Insert";
               // Inserts through the Application business component in "Insert" mode. On failure,
               // gamconcaterrorsmessagesbc appends its messages to AV14Errors.
               new applicationbc(context ).execute( ref  AV10ApplicationBC, ref  GXt_char1, ref  AV17Messages, out  AV22StatusBC) ;
               if ( ! AV22StatusBC )
               {
                  new gamconcaterrorsmessagesbc(context ).execute( ref  AV14Errors, AV17Messages) ;
               }
               else
               {
                  // AppId is known only after the insert, so it is copied back before S111
                  // attaches the environment to the new application.
                  AV9Application.gxTpr_Id = AV10ApplicationBC.gxTpr_Appid;
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
                  /* Using cursor P00AJ4 */
                  pr_default.execute(2, new Object[] {AV12CacheRepository.gxTpr_Id, AV10ApplicationBC.gxTpr_Appguid, AV12CacheRepository.gxTpr_Id, AV10ApplicationBC.gxTpr_Appguid});
                  // Re-reads the new row by repository id and GUID so that cursor 3 can set its
                  // current environment to AV25AppEnvId. isOK becomes true only if this row is
                  // found.
                  while ( (pr_default.getStatus(2) != 101) )
                  {
                     A311AppGUID = P00AJ4_A311AppGUID[0];
                     A1RepId = P00AJ4_A1RepId[0];
                     A641AppCurEnvId = P00AJ4_A641AppCurEnvId[0];
                     n641AppCurEnvId = P00AJ4_n641AppCurEnvId[0];
                     A131AppId = P00AJ4_A131AppId[0];
                     A641AppCurEnvId = AV25AppEnvId;
                     n641AppCurEnvId = false;
                     AV16isOK = true;
                     pr_default.execute(3, new Object[] {n641AppCurEnvId, A641AppCurEnvId, A1RepId, A131AppId});
                     pr_default.close(3);
                     dsDefault.SmartCacheProvider.SetUpdated("Application") ;
                     /* Exiting from a For First loop. */
                     break;
                  }
                  pr_default.close(2);
               }
            }
         }
         // The permission step and the commit run only when isOK is true. Otherwise the run goes
         // straight to cleanup, and this procedure makes no commit.
         if ( AV16isOK )
         {
            /* Execute user subroutine: 'ADDADMINISTRATORPERMISSION' */
            S131 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            // CommitDataStores is passed this procedure's name and commits everything written
            // above, including environment and permission rows.
            context.CommitDataStores( "GAM_GXDevEnv_ApplicationWebRegister");
         }
         cleanup();
      }

      /// <summary>
      /// Ensures the application has the environment described in AV9Application.gxTpr_Environment.
      /// The first stored environment whose GUID matches is updated from the caller's name, URL and
      /// language; if none matches, a new one is inserted. The outcome is left in AV25AppEnvId,
      /// which is 0 when the insert fails.
      /// </summary>
      protected void S111( )
      {
         // Found flag for the matching-environment search.
         AV39GXLvl83 = 0;
         /* Using cursor P00AJ8 */
         pr_default.execute(6, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Id, AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Id, AV9Application.gxTpr_Environment.gxTpr_Guid});
         // Cursor 6 yields environment ids for this repository and application, using the caller's
         // environment GUID as a parameter. For each id, cursor 5 loads the full record, and the
         // GUID is compared again in code before anything is changed.
         while ( (pr_default.getStatus(6) != 101) )
         {
            A576AppEnvId = P00AJ8_A576AppEnvId[0];
            A1RepId = P00AJ8_A1RepId[0];
            A131AppId = P00AJ8_A131AppId[0];
            /* Using cursor P00AJ7 */
            pr_default.execute(5, new Object[] {A1RepId, A131AppId, A576AppEnvId});
            if ( (pr_default.getStatus(5) != 101) )
            {
               A577AppEnvGUID = P00AJ7_A577AppEnvGUID[0];
               A131AppId = P00AJ7_A131AppId[0];
               A1RepId = P00AJ7_A1RepId[0];
               A576AppEnvId = P00AJ7_A576AppEnvId[0];
               A715AppEnvName = P00AJ7_A715AppEnvName[0];
               n715AppEnvName = P00AJ7_n715AppEnvName[0];
               A578AppEnvSrvHost = P00AJ7_A578AppEnvSrvHost[0];
               A579AppEnvSrvPort = P00AJ7_A579AppEnvSrvPort[0];
               n579AppEnvSrvPort = P00AJ7_n579AppEnvSrvPort[0];
               A580AppEnvSrvVirDir = P00AJ7_A580AppEnvSrvVirDir[0];
               n580AppEnvSrvVirDir = P00AJ7_n580AppEnvSrvVirDir[0];
               A581AppEnvSrvHttps = P00AJ7_A581AppEnvSrvHttps[0];
               A582AppEnvSrvPgmPac = P00AJ7_A582AppEnvSrvPgmPac[0];
               n582AppEnvSrvPgmPac = P00AJ7_n582AppEnvSrvPgmPac[0];
               A583AppEnvSrvPgmExt = P00AJ7_A583AppEnvSrvPgmExt[0];
               n583AppEnvSrvPgmExt = P00AJ7_n583AppEnvSrvPgmExt[0];
               // Exact string comparison. The first environment whose GUID matches ends the
               // search.
               if ( StringUtil.StrCmp(A577AppEnvGUID, AV9Application.gxTpr_Environment.gxTpr_Guid) == 0 )
               {
                  AV39GXLvl83 = 1;
                  AV25AppEnvId = A576AppEnvId;
                  A715AppEnvName = AV9Application.gxTpr_Environment.gxTpr_Name;
                  n715AppEnvName = false;
                  // gamparseurl splits the caller's URL into a secure-protocol flag, host, port
                  // and virtual directory. These four values replace the stored server columns.
                  new gamparseurl(context ).execute(  AV9Application.gxTpr_Environment.gxTpr_Url, out  AV21SecureProtocol, out  AV15Host, out  AV18Port, out  AV23VirtualDirectory) ;
                  A578AppEnvSrvHost = AV15Host;
                  A579AppEnvSrvPort = AV18Port;
                  n579AppEnvSrvPort = false;
                  A580AppEnvSrvVirDir = AV23VirtualDirectory;
                  n580AppEnvSrvVirDir = false;
                  A581AppEnvSrvHttps = AV21SecureProtocol;
                  A582AppEnvSrvPgmPac = AV9Application.gxTpr_Environment.gxTpr_Packagename;
                  n582AppEnvSrvPgmPac = false;
                  // The program extension follows the language: "CSharp" gives "aspx" and "Ruby"
                  // gives "html", while "Java" and any other value give an empty string. For
                  // example, Programminglanguage "Ruby" stores A583AppEnvSrvPgmExt = "html".
                  if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "CSharp") == 0 )
                  {
                     A583AppEnvSrvPgmExt = "aspx";
                     n583AppEnvSrvPgmExt = false;
                  }
                  else if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "Java") == 0 )
                  {
                     A583AppEnvSrvPgmExt = "";
                     n583AppEnvSrvPgmExt = false;
                  }
                  else if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "Ruby") == 0 )
                  {
                     A583AppEnvSrvPgmExt = "html";
                     n583AppEnvSrvPgmExt = false;
                  }
                  else
                  {
                     A583AppEnvSrvPgmExt = "";
                     n583AppEnvSrvPgmExt = false;
                  }
                  // Cursor 7 writes the environment fields, each with its null flag, keyed by
                  // RepId, AppId and AppEnvId.
                  pr_default.execute(7, new Object[] {n715AppEnvName, A715AppEnvName, A578AppEnvSrvHost, n579AppEnvSrvPort, A579AppEnvSrvPort, n580AppEnvSrvVirDir, A580AppEnvSrvVirDir, A581AppEnvSrvHttps, n582AppEnvSrvPgmPac, A582AppEnvSrvPgmPac, n583AppEnvSrvPgmExt, A583AppEnvSrvPgmExt, A1RepId, A131AppId, A576AppEnvId});
                  pr_default.close(7);
                  dsDefault.SmartCacheProvider.SetUpdated("AppEnvironment") ;
                  // Leaves the cursor-6 loop without calling readNext. The cursors are closed
                  // right after the loop on every path.
                  break;
               }
            }
            pr_default.close(5);
            pr_default.readNext(6);
         }
         pr_default.close(6);
         pr_default.close(5);
         pr_default.close(5);
         // No stored environment matched, so one is built in AV24ApplicationEnvironmentBC and
         // inserted.
         if ( AV39GXLvl83 == 0 )
         {
            AV24ApplicationEnvironmentBC.gxTpr_Appid = AV9Application.gxTpr_Id;
            AV24ApplicationEnvironmentBC.gxTpr_Repid = AV12CacheRepository.gxTpr_Id;
            // A blank or space-only environment GUID is replaced by a new one from
            // gamgenerateguid. It is written back into the caller's SDT, so aP1_Application
            // returns it.
            if ( StringUtil.StrCmp(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Guid), "") == 0 )
            {
               GXt_char1 = "";
               new gamgenerateguid(context ).execute( out  GXt_char1) ;
               AV9Application.gxTpr_Environment.gxTpr_Guid = GXt_char1;
            }
            AV24ApplicationEnvironmentBC.gxTpr_Appenvguid = AV9Application.gxTpr_Environment.gxTpr_Guid;
            AV24ApplicationEnvironmentBC.gxTpr_Appenvname = AV9Application.gxTpr_Environment.gxTpr_Name;
            new gamparseurl(context ).execute(  AV9Application.gxTpr_Environment.gxTpr_Url, out  AV21SecureProtocol, out  AV15Host, out  AV18Port, out  AV23VirtualDirectory) ;
            AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvhost = AV15Host;
            AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvport = AV18Port;
            AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvvirdir = AV23VirtualDirectory;
            AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvhttps = AV21SecureProtocol;
            AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvpgmpac = AV9Application.gxTpr_Environment.gxTpr_Packagename;
            // Same language-to-extension mapping as the update branch above.
            if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "CSharp") == 0 )
            {
               AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvpgmext = "aspx";
            }
            else if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "Java") == 0 )
            {
               AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvpgmext = "";
            }
            else if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "Ruby") == 0 )
            {
               AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvpgmext = "html";
            }
            else
            {
               AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvpgmext = "";
            }
            GXt_char1 = "Insert";
            // Inserts through the AppEnvironment business component. On failure, its messages are
            // merged into AV14Errors.
            new appenvironmentbc(context ).execute( ref  AV24ApplicationEnvironmentBC, ref  GXt_char1, ref  AV17Messages, out  AV22StatusBC) ;
            if ( ! AV22StatusBC )
            {
               new gamconcaterrorsmessagesbc(context ).execute( ref  AV14Errors, AV17Messages) ;
               // Shows the first error in the collection as a status message. For example, code 12
               // is formatted with width 12, then LTrim strips the padding, giving "<message>
               // (GAM12) Environment: <guid>".
               if ( AV14Errors.Count > 0 )
               {
                  context.StatusMessage( StringUtil.Format( "%1 (GAM%2) Environment: %3", ((SdtErrorSDT)AV14Errors.Item(1)).gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(((SdtErrorSDT)AV14Errors.Item(1)).gxTpr_Code), 12, 0)), AV24ApplicationEnvironmentBC.gxTpr_Appenvguid, "", "", "", "", "", ""));
               }
               // On a failed insert the environment id becomes 0, and the caller then stores 0 as
               // the application's current environment.
               AV25AppEnvId = 0;
            }
            else
            {
               // On success the id assigned by the business component becomes the current
               // environment id.
               AV25AppEnvId = AV24ApplicationEnvironmentBC.gxTpr_Appenvid;
            }
         }
      }

      /// <summary>
      /// Resolves the parent application given as Applicationparent. A blank or space-only value
      /// means no parent, and the id is set to 0. Otherwise cursor 9 searches by repository id and
      /// that value; a match marked as a base application adds error 80, and no match adds error
      /// 81. In both error cases AV11AppParAppId is not assigned here.
      /// </summary>
      protected void S121( )
      {
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV9Application.gxTpr_Applicationparent), "") == 0 )
         {
            AV11AppParAppId = 0;
         }
         else
         {
            // Found flag for the parent lookup; it stays 0 when cursor 9 returns no row.
            AV40GXLvl157 = 0;
            /* Using cursor P00AJ11 */
            pr_default.execute(9, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Applicationparent});
            while ( (pr_default.getStatus(9) != 101) )
            {
               A897AppType = P00AJ11_A897AppType[0];
               A311AppGUID = P00AJ11_A311AppGUID[0];
               A1RepId = P00AJ11_A1RepId[0];
               A748AppIsBaseApplication = P00AJ11_A748AppIsBaseApplication[0];
               A131AppId = P00AJ11_A131AppId[0];
               AV40GXLvl157 = 1;
               // Only a non-base application can be a parent; its AppId becomes AV11AppParAppId.
               if ( ! A748AppIsBaseApplication )
               {
                  AV11AppParAppId = A131AppId;
               }
               else
               {
                  AV13Error = new SdtErrorSDT(context);
                  AV13Error.gxTpr_Code = 80;
                  AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
                  AV14Errors.Add(AV13Error, 0);
               }
               /* Exiting from a For First loop. */
               break;
            }
            pr_default.close(9);
            if ( AV40GXLvl157 == 0 )
            {
               AV13Error = new SdtErrorSDT(context);
               AV13Error.gxTpr_Code = 81;
               AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
               AV14Errors.Add(AV13Error, 0);
            }
         }
      }

      /// <summary>
      /// Ensures the application has an "is_gam_administrator" permission and links it to an
      /// administrator role of the calling user. Nothing happens while the application id is 0. An
      /// existing permission is reused by its GUID; otherwise one is inserted with a new GUID.
      /// </summary>
      protected void S131( )
      {
         /* 'ADDADMINISTRATORPERMISSION' Routine */
         if ( AV9Application.gxTpr_Id != 0 )
         {
            AV33AppPrmName = "is_gam_administrator";
            // Found flag for the permission lookup by repository id, application id and permission
            // name.
            AV41GXLvl186 = 0;
            /* Using cursor P00AJ12 */
            pr_default.execute(10, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Id, AV33AppPrmName});
            while ( (pr_default.getStatus(10) != 101) )
            {
               A599AppPrmName = P00AJ12_A599AppPrmName[0];
               A131AppId = P00AJ12_A131AppId[0];
               A1RepId = P00AJ12_A1RepId[0];
               A596AppPrmGUID = P00AJ12_A596AppPrmGUID[0];
               OV32AppPrmGUID = AV32AppPrmGUID;
               AV41GXLvl186 = 1;
               AV32AppPrmGUID = A596AppPrmGUID;
               /* Exiting from a For First loop. */
               if (true) break;
            }
            pr_default.close(10);
            // No permission with that name exists, so it is inserted through cursor 11. Its
            // description is "GAM Administrator", its default type is "R", its auto flag is true,
            // and its create and update user and date come from the KB user login and AV27Now.
            if ( AV41GXLvl186 == 0 )
            {
               GXt_char1 = AV32AppPrmGUID;
               new gamgenerateguid(context ).execute( out  GXt_char1) ;
               AV32AppPrmGUID = GXt_char1;
               A1RepId = AV12CacheRepository.gxTpr_Id;
               A131AppId = AV9Application.gxTpr_Id;
               A596AppPrmGUID = AV32AppPrmGUID;
               A599AppPrmName = AV33AppPrmName;
               A890AppPrmCurEnvId = 0;
               n890AppPrmCurEnvId = false;
               A875AppPrmPgmName = "";
               n875AppPrmPgmName = false;
               A876AppPrmDsc = "GAM Administrator";
               n876AppPrmDsc = false;
               A877AppPrmDefType = "R";
               A1026AppPrmIsGXAuto = true;
               A413AppPrmCreUser = AV26KBUserLogin;
               n413AppPrmCreUser = false;
               A412AppPrmCreDate = AV27Now;
               n412AppPrmCreDate = false;
               A415AppPrmUpdUser = AV26KBUserLogin;
               n415AppPrmUpdUser = false;
               A414AppPrmUpdDate = AV27Now;
               n414AppPrmUpdDate = false;
               pr_default.execute(11, new Object[] {A1RepId, A131AppId, A596AppPrmGUID, A599AppPrmName, n876AppPrmDsc, A876AppPrmDsc, n875AppPrmPgmName, A875AppPrmPgmName, A877AppPrmDefType, n412AppPrmCreDate, A412AppPrmCreDate, n413AppPrmCreUser, A413AppPrmCreUser, n414AppPrmUpdDate, A414AppPrmUpdDate, n415AppPrmUpdUser, A415AppPrmUpdUser, n890AppPrmCurEnvId, A890AppPrmCurEnvId, A1026AppPrmIsGXAuto});
               pr_default.close(11);
               dsDefault.SmartCacheProvider.SetUpdated("AppPermission") ;
               // If cursor 11 reports status 1, the context error is set to 1 with the
               // GXM_noupdate message; otherwise both are cleared.
               if ( pr_default.getStatus(11) == 1 )
               {
                  context.Gx_err = 1;
                  Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
               }
               else
               {
                  context.Gx_err = 0;
                  Gx_emsg = "";
               }
            }
            // The role is chosen in order: the user's main role for this repository from S141, or,
            // if that is 0, the first member role found by cursor 12. If neither is found,
            // AV31AdminRoleId stays 0.
            AV31AdminRoleId = 0;
            /* Execute user subroutine: 'GETMAINROLE' */
            S141 ();
            if ( returnInSub )
            {
               return;
            }
            if ( AV30UserRepMainRoleId != 0 )
            {
               AV31AdminRoleId = AV30UserRepMainRoleId;
            }
            else
            {
               /* Using cursor P00AJ14 */
               pr_default.execute(12, new Object[] {AV29User.gxTpr_Guid, AV12CacheRepository.gxTpr_Id});
               while ( (pr_default.getStatus(12) != 101) )
               {
                  A1RepId = P00AJ14_A1RepId[0];
                  A286UserGUID = P00AJ14_A286UserGUID[0];
                  A78UserMemRoleRoleId = P00AJ14_A78UserMemRoleRoleId[0];
                  AV31AdminRoleId = A78UserMemRoleRoleId;
                  /* Exiting from a For First loop. */
                  if (true) break;
               }
               pr_default.close(12);
            }
            // The role permission is added only when both a role and a non-blank permission GUID
            // exist. It uses token "*", type "A" and no inheritance, and is inserted through
            // roleappprmbc.
            if ( ( AV31AdminRoleId != 0 ) && ( StringUtil.StrCmp(StringUtil.RTrim( AV32AppPrmGUID), "") != 0 ) )
            {
               AV34RoleAppPrmBC = new SdtRoleAppPrm(context);
               AV34RoleAppPrmBC.gxTpr_Repid = AV12CacheRepository.gxTpr_Id;
               AV34RoleAppPrmBC.gxTpr_Roleid = AV31AdminRoleId;
               AV34RoleAppPrmBC.gxTpr_Appid = AV9Application.gxTpr_Id;
               AV34RoleAppPrmBC.gxTpr_Appprmguid = AV32AppPrmGUID;
               AV34RoleAppPrmBC.gxTpr_Roleappprmtoken = "*";
               AV34RoleAppPrmBC.gxTpr_Roleappprmtype = "A";
               AV34RoleAppPrmBC.gxTpr_Roleappprminh = false;
               GXt_char1 = "Insert";
               new roleappprmbc(context ).execute( ref  AV34RoleAppPrmBC, ref  GXt_char1, ref  AV17Messages, out  AV22StatusBC) ;
            }
         }
      }

      /// <summary>
      /// Reads the user's main role for this repository through cursor 13, keyed by user GUID and
      /// repository id, from the first row only. When no row exists, it sets AV30UserRepMainRoleId
      /// to 0, so S131 falls back to the user's member roles.
      /// </summary>
      protected void S141( )
      {
         /* 'GETMAINROLE' Routine */
         AV43GXLvl241 = 0;
         /* Using cursor P00AJ15 */
         pr_default.execute(13, new Object[] {AV29User.gxTpr_Guid, AV12CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(13) != 101) )
         {
            A1RepId = P00AJ15_A1RepId[0];
            A286UserGUID = P00AJ15_A286UserGUID[0];
            A503UserRepMainRoleId = P00AJ15_A503UserRepMainRoleId[0];
            n503UserRepMainRoleId = P00AJ15_n503UserRepMainRoleId[0];
            AV43GXLvl241 = 1;
            AV30UserRepMainRoleId = A503UserRepMainRoleId;
            /* Exiting from a For First loop. */
            if (true) break;
         }
         pr_default.close(13);
         if ( AV43GXLvl241 == 0 )
         {
            AV30UserRepMainRoleId = 0;
         }
      }

      /// <summary>
      /// Closes connections only when this instance created its own context (IsMain), then calls
      /// exitApplication.
      /// </summary>
      public override void cleanup( )
      {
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
      /// Allocates a one-element buffer array for each column every cursor returns, then hands them
      /// to the DataStoreProvider. A cursor's position in the outer array is the number used in
      /// pr_default.execute. For example, the P00AJ8 buffers sit at index 6 and are read after
      /// execute(6). Positions holding empty arrays return no columns.
      /// </summary>
      public override void initialize( )
      {
         AV12CacheRepository = new SdtCacheRepository(context);
         AV29User = new SdtUserSDT(context);
         AV26KBUserLogin = "";
         AV13Error = new SdtErrorSDT(context);
         scmdbuf = "";
         P00AJ2_A311AppGUID = new string[] {""} ;
         P00AJ2_A1RepId = new int[1] ;
         P00AJ2_A131AppId = new long[1] ;
         P00AJ2_A641AppCurEnvId = new long[1] ;
         P00AJ2_n641AppCurEnvId = new bool[] {false} ;
         P00AJ2_A403AppUpdUser = new string[] {""} ;
         P00AJ2_n403AppUpdUser = new bool[] {false} ;
         P00AJ2_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
         P00AJ2_n402AppUpdDate = new bool[] {false} ;
         P00AJ2_A867AppCliId = new string[] {""} ;
         P00AJ2_n867AppCliId = new bool[] {false} ;
         P00AJ2_A868AppCliSecret = new string[] {""} ;
         P00AJ2_n868AppCliSecret = new bool[] {false} ;
         P00AJ2_A913AppCliEncKey = new string[] {""} ;
         A311AppGUID = "";
         A403AppUpdUser = "";
         A402AppUpdDate = (DateTime)(DateTime.MinValue);
         A867AppCliId = "";
         A868AppCliSecret = "";
         A913AppCliEncKey = "";
         AV27Now = (DateTime)(DateTime.MinValue);
         AV10ApplicationBC = new SdtApplication(context);
         AV17Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "Jalnora.Security.API.Db2ISeries");
         P00AJ4_A311AppGUID = new string[] {""} ;
         P00AJ4_A1RepId = new int[1] ;
         P00AJ4_A641AppCurEnvId = new long[1] ;
         P00AJ4_n641AppCurEnvId = new bool[] {false} ;
         P00AJ4_A131AppId = new long[1] ;
         P00AJ8_A576AppEnvId = new long[1] ;
         P00AJ8_A1RepId = new int[1] ;
         P00AJ8_A131AppId = new long[1] ;
         P00AJ7_A577AppEnvGUID = new string[] {""} ;
         P00AJ7_A131AppId = new long[1] ;
         P00AJ7_A1RepId = new int[1] ;
         P00AJ7_A576AppEnvId = new long[1] ;
         P00AJ7_A715AppEnvName = new string[] {""} ;
         P00AJ7_n715AppEnvName = new bool[] {false} ;
         P00AJ7_A578AppEnvSrvHost = new string[] {""} ;
         P00AJ7_A579AppEnvSrvPort = new int[1] ;
         P00AJ7_n579AppEnvSrvPort = new bool[] {false} ;
         P00AJ7_A580AppEnvSrvVirDir = new string[] {""} ;
         P00AJ7_n580AppEnvSrvVirDir = new bool[] {false} ;
         P00AJ7_A581AppEnvSrvHttps = new bool[] {false} ;
         P00AJ7_A582AppEnvSrvPgmPac = new string[] {""} ;
         P00AJ7_n582AppEnvSrvPgmPac = new bool[] {false} ;
         P00AJ7_A583AppEnvSrvPgmExt = new string[] {""} ;
         P00AJ7_n583AppEnvSrvPgmExt = new bool[] {false} ;
         A577AppEnvGUID = "";
         A715AppEnvName = "";
         A578AppEnvSrvHost = "";
         A580AppEnvSrvVirDir = "";
         A582AppEnvSrvPgmPac = "";
         A583AppEnvSrvPgmExt = "";
         AV15Host = "";
         AV23VirtualDirectory = "";
         AV24ApplicationEnvironmentBC = new SdtAppEnvironment(context);
         P00AJ11_A897AppType = new short[1] ;
         P00AJ11_A311AppGUID = new string[] {""} ;
         P00AJ11_A1RepId = new int[1] ;
         P00AJ11_A748AppIsBaseApplication = new bool[] {false} ;
         P00AJ11_A131AppId = new long[1] ;
         AV33AppPrmName = "";
         P00AJ12_A599AppPrmName = new string[] {""} ;
         P00AJ12_A131AppId = new long[1] ;
         P00AJ12_A1RepId = new int[1] ;
         P00AJ12_A596AppPrmGUID = new string[] {""} ;
         A599AppPrmName = "";
         A596AppPrmGUID = "";
         OV32AppPrmGUID = "";
         AV32AppPrmGUID = "";
         A875AppPrmPgmName = "";
         A876AppPrmDsc = "";
         A877AppPrmDefType = "";
         A413AppPrmCreUser = "";
         A412AppPrmCreDate = (DateTime)(DateTime.MinValue);
         A415AppPrmUpdUser = "";
         A414AppPrmUpdDate = (DateTime)(DateTime.MinValue);
         Gx_emsg = "";
         P00AJ14_A1RepId = new int[1] ;
         P00AJ14_A286UserGUID = new string[] {""} ;
         P00AJ14_A78UserMemRoleRoleId = new long[1] ;
         A286UserGUID = "";
         AV34RoleAppPrmBC = new SdtRoleAppPrm(context);
         GXt_char1 = "";
         P00AJ15_A1RepId = new int[1] ;
         P00AJ15_A286UserGUID = new string[] {""} ;
         P00AJ15_A503UserRepMainRoleId = new long[1] ;
         P00AJ15_n503UserRepMainRoleId = new bool[] {false} ;
         // pr_default is created here, so no cursor call in executePrivate or the subroutines can
         // run before initialize.
         pr_default = new DataStoreProvider(context, new gam_gxdevenv_applicationwebregister__default(),
            new Object[][] {
                new Object[] {
               P00AJ2_A311AppGUID, P00AJ2_A1RepId, P00AJ2_A131AppId, P00AJ2_A641AppCurEnvId, P00AJ2_n641AppCurEnvId, P00AJ2_A403AppUpdUser, P00AJ2_n403AppUpdUser, P00AJ2_A402AppUpdDate, P00AJ2_n402AppUpdDate, P00AJ2_A867AppCliId,
               P00AJ2_n867AppCliId, P00AJ2_A868AppCliSecret, P00AJ2_n868AppCliSecret, P00AJ2_A913AppCliEncKey
               }
               , new Object[] {
               }
               , new Object[] {
               P00AJ4_A311AppGUID, P00AJ4_A1RepId, P00AJ4_A641AppCurEnvId, P00AJ4_n641AppCurEnvId, P00AJ4_A131AppId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00AJ7_A577AppEnvGUID, P00AJ7_A131AppId, P00AJ7_A1RepId, P00AJ7_A576AppEnvId, P00AJ7_A715AppEnvName, P00AJ7_n715AppEnvName, P00AJ7_A578AppEnvSrvHost, P00AJ7_A579AppEnvSrvPort, P00AJ7_n579AppEnvSrvPort, P00AJ7_A580AppEnvSrvVirDir,
               P00AJ7_n580AppEnvSrvVirDir, P00AJ7_A581AppEnvSrvHttps, P00AJ7_A582AppEnvSrvPgmPac, P00AJ7_n582AppEnvSrvPgmPac, P00AJ7_A583AppEnvSrvPgmExt, P00AJ7_n583AppEnvSrvPgmExt
               }
               , new Object[] {
               P00AJ8_A576AppEnvId, P00AJ8_A1RepId, P00AJ8_A131AppId
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00AJ11_A897AppType, P00AJ11_A311AppGUID, P00AJ11_A1RepId, P00AJ11_A748AppIsBaseApplication, P00AJ11_A131AppId
               }
               , new Object[] {
               P00AJ12_A599AppPrmName, P00AJ12_A131AppId, P00AJ12_A1RepId, P00AJ12_A596AppPrmGUID
               }
               , new Object[] {
               }
               , new Object[] {
               P00AJ14_A1RepId, P00AJ14_A286UserGUID, P00AJ14_A78UserMemRoleRoleId
               }
               , new Object[] {
               P00AJ15_A1RepId, P00AJ15_A286UserGUID, P00AJ15_A503UserRepMainRoleId, P00AJ15_n503UserRepMainRoleId
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// Found flags, 0 or 1, each set by one first-row loop to choose between updating an existing
      /// record and inserting a new one.
      /// </summary>
      private short AV37GXLvl17 ;
      private short AV39GXLvl83 ;
      private short AV40GXLvl157 ;
      private short A897AppType ;
      private short AV41GXLvl186 ;
      private short AV43GXLvl241 ;
      /// <summary>
      /// A-prefixed fields hold column values of the current row, either copied from the P00AJ
      /// buffers or prepared for a write.
      /// </summary>
      private int A1RepId ;
      private int A579AppEnvSrvPort ;
      private int AV18Port ;
      private int GX_INS164 ;
      private long A131AppId ;
      private long A641AppCurEnvId ;
      private long AV25AppEnvId ;
      private long AV11AppParAppId ;
      private long AV8AppBaseAppId ;
      private long A576AppEnvId ;
      private long A890AppPrmCurEnvId ;
      private long AV31AdminRoleId ;
      private long AV30UserRepMainRoleId ;
      private long A78UserMemRoleRoleId ;
      private long A503UserRepMainRoleId ;
      private string scmdbuf ;
      private string A311AppGUID ;
      private string A867AppCliId ;
      private string A868AppCliSecret ;
      private string A913AppCliEncKey ;
      private string A577AppEnvGUID ;
      private string A715AppEnvName ;
      private string A578AppEnvSrvHost ;
      private string A580AppEnvSrvVirDir ;
      private string A582AppEnvSrvPgmPac ;
      private string A583AppEnvSrvPgmExt ;
      private string AV15Host ;
      private string AV23VirtualDirectory ;
      private string AV33AppPrmName ;
      private string A599AppPrmName ;
      private string A596AppPrmGUID ;
      private string OV32AppPrmGUID ;
      private string AV32AppPrmGUID ;
      private string A875AppPrmPgmName ;
      private string A876AppPrmDsc ;
      private string A877AppPrmDefType ;
      private string Gx_emsg ;
      private string A286UserGUID ;
      private string GXt_char1 ;
      private DateTime A402AppUpdDate ;
      private DateTime AV27Now ;
      private DateTime A412AppPrmCreDate ;
      private DateTime A414AppPrmUpdDate ;
      /// <summary>
      /// Result flag. It starts false on each run and is set true only when an application row is
      /// updated or gets its current environment.
      /// </summary>
      private bool AV16isOK ;
      /// <summary>
      /// Checked after each subroutine call to stop executePrivate early.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// n-prefixed flags give the null state of the matching A-prefixed column; they are set false
      /// before a value is written.
      /// </summary>
      private bool n641AppCurEnvId ;
      private bool n403AppUpdUser ;
      private bool n402AppUpdDate ;
      private bool n867AppCliId ;
      private bool n868AppCliSecret ;
      private bool AV22StatusBC ;
      private bool n715AppEnvName ;
      private bool n579AppEnvSrvPort ;
      private bool n580AppEnvSrvVirDir ;
      private bool A581AppEnvSrvHttps ;
      private bool n582AppEnvSrvPgmPac ;
      private bool n583AppEnvSrvPgmExt ;
      private bool AV21SecureProtocol ;
      private bool A748AppIsBaseApplication ;
      private bool n890AppPrmCurEnvId ;
      private bool n875AppPrmPgmName ;
      private bool n876AppPrmDsc ;
      private bool A1026AppPrmIsGXAuto ;
      private bool n413AppPrmCreUser ;
      private bool n412AppPrmCreDate ;
      private bool n415AppPrmUpdUser ;
      private bool n414AppPrmUpdDate ;
      private bool n503UserRepMainRoleId ;
      private string AV26KBUserLogin ;
      private string A403AppUpdUser ;
      private string A413AppPrmCreUser ;
      private string A415AppPrmUpdUser ;
      /// <summary>
      /// Data store handles taken from the context in both constructors. dsDefault's smart cache is
      /// told which tables changed.
      /// </summary>
      private GeneXus.Data.IGxDataStore dsGAM ;
      private GeneXus.Data.IGxDataStore dsDefault ;
      private SdtApplicationCreateSDT aP1_Application ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that each cursor fills with its current row. Index 0 is the only slot
      /// read.
      /// </summary>
      private string[] P00AJ2_A311AppGUID ;
      private int[] P00AJ2_A1RepId ;
      private long[] P00AJ2_A131AppId ;
      private long[] P00AJ2_A641AppCurEnvId ;
      private bool[] P00AJ2_n641AppCurEnvId ;
      private string[] P00AJ2_A403AppUpdUser ;
      private bool[] P00AJ2_n403AppUpdUser ;
      private DateTime[] P00AJ2_A402AppUpdDate ;
      private bool[] P00AJ2_n402AppUpdDate ;
      private string[] P00AJ2_A867AppCliId ;
      private bool[] P00AJ2_n867AppCliId ;
      private string[] P00AJ2_A868AppCliSecret ;
      private bool[] P00AJ2_n868AppCliSecret ;
      private string[] P00AJ2_A913AppCliEncKey ;
      private string[] P00AJ4_A311AppGUID ;
      private int[] P00AJ4_A1RepId ;
      private long[] P00AJ4_A641AppCurEnvId ;
      private bool[] P00AJ4_n641AppCurEnvId ;
      private long[] P00AJ4_A131AppId ;
      private long[] P00AJ8_A576AppEnvId ;
      private int[] P00AJ8_A1RepId ;
      private long[] P00AJ8_A131AppId ;
      private string[] P00AJ7_A577AppEnvGUID ;
      private long[] P00AJ7_A131AppId ;
      private int[] P00AJ7_A1RepId ;
      private long[] P00AJ7_A576AppEnvId ;
      private string[] P00AJ7_A715AppEnvName ;
      private bool[] P00AJ7_n715AppEnvName ;
      private string[] P00AJ7_A578AppEnvSrvHost ;
      private int[] P00AJ7_A579AppEnvSrvPort ;
      private bool[] P00AJ7_n579AppEnvSrvPort ;
      private string[] P00AJ7_A580AppEnvSrvVirDir ;
      private bool[] P00AJ7_n580AppEnvSrvVirDir ;
      private bool[] P00AJ7_A581AppEnvSrvHttps ;
      private string[] P00AJ7_A582AppEnvSrvPgmPac ;
      private bool[] P00AJ7_n582AppEnvSrvPgmPac ;
      private string[] P00AJ7_A583AppEnvSrvPgmExt ;
      private bool[] P00AJ7_n583AppEnvSrvPgmExt ;
      private short[] P00AJ11_A897AppType ;
      private string[] P00AJ11_A311AppGUID ;
      private int[] P00AJ11_A1RepId ;
      private bool[] P00AJ11_A748AppIsBaseApplication ;
      private long[] P00AJ11_A131AppId ;
      private string[] P00AJ12_A599AppPrmName ;
      private long[] P00AJ12_A131AppId ;
      private int[] P00AJ12_A1RepId ;
      private string[] P00AJ12_A596AppPrmGUID ;
      private int[] P00AJ14_A1RepId ;
      private string[] P00AJ14_A286UserGUID ;
      private long[] P00AJ14_A78UserMemRoleRoleId ;
      private int[] P00AJ15_A1RepId ;
      private string[] P00AJ15_A286UserGUID ;
      private long[] P00AJ15_A503UserRepMainRoleId ;
      private bool[] P00AJ15_n503UserRepMainRoleId ;
      private bool aP2_isOK ;
      private IGxCollection aP3_Errors ;
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private IGxCollection AV17Messages ;
      /// <summary>
      /// Accumulated errors returned to the caller. Error codes are added here, and
      /// business-component messages are merged in.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV14Errors ;
      /// <summary>
      /// The caller's application description. It is read for the GUID, name, parent and
      /// environment, and written with the id, credentials and a generated environment GUID.
      /// </summary>
      private SdtApplicationCreateSDT AV9Application ;
      /// <summary>
      /// Business component used only to insert a new application in executePrivate.
      /// </summary>
      private SdtApplication AV10ApplicationBC ;
      /// <summary>
      /// Business component used only to insert a new environment in S111.
      /// </summary>
      private SdtAppEnvironment AV24ApplicationEnvironmentBC ;
      private SdtCacheRepository AV12CacheRepository ;
      private SdtErrorSDT AV13Error ;
      private SdtGAMGX_IDE_Connection AV28GAMGX_IDE_Connection ;
      private SdtUserSDT AV29User ;
      /// <summary>
      /// Business component used only to link the administrator permission to a role in S131.
      /// </summary>
      private SdtRoleAppPrm AV34RoleAppPrmBC ;
   }

}
