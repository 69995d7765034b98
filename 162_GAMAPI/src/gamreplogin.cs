/*
 * Runs a repository login handshake. It takes a client connection record that names a repository,
 * user name, encrypted password and server. It loads and checks that repository's settings, finds
 * the user's login row and, on success, builds a challenge that is stored on the row and returned
 * to the caller. Each public entry point copies its parameters into fields, calls initialize to
 * build the cursor buffers, then calls executePrivate. executePrivate runs S111 (which calls S134
 * and S144) before it scans the login rows. All steps share instance fields: the cursor row
 * buffers, the repository cache object, the error object and the returnInSub flag, which makes
 * each caller stop, clean up and return.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Procedure;
namespace GAM.API
{
   /// <summary>
   /// Procedure object that lives for a single run. Its fields hold inputs, outputs, one-row cursor
   /// buffers and intermediate flags, so an instance should not be executed concurrently by two
   /// callers.
   /// </summary>
   public class gamreplogin : GXProcedure
   {
      /// <summary>
      /// Standalone constructor. It builds its own context and loads the data stores, and it marks
      /// the instance as main so that cleanup also closes the connections. executeSubmit uses this
      /// constructor for its background copy.
      /// </summary>
      public gamreplogin( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext(  );
         // The data stores must be loaded before the "Default" store is fetched on the next line.
         // Both dsDefault and the cursors in initialize depend on it.
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor used when the procedure is called from other code. It works on a clone of the
      /// caller's context and is not main, so cleanup commits and exits but leaves the caller's
      /// connections open.
      /// </summary>
      public gamreplogin( IGxContext context )
      {
         DisconnectAtCleanup = true;
         // Only the parameter is reassigned here. The field is set to the clone on the next line,
         // so later work never touches the caller's context object itself.
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry point. The client record is passed by reference because a successful
      /// login writes the new challenge into it. The server connection, repository and error
      /// outputs are always freshly created objects, so a failed run hands back empty ones plus the
      /// error.
      /// </summary>
      public void execute( ref SdtCacheConnectionCli aP0_CacheConnectionCli ,
                           out SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                           out SdtCacheRepository aP2_CacheRepository ,
                           out SdtErrorSDT aP3_Error )
      {
         this.AV12CacheConnectionCli = aP0_CacheConnectionCli;
         // Fresh output objects are created before initialize and executePrivate. This ensures
         // that S111 and the login scan always write into new instances rather than objects left
         // from an earlier call on the same instance.
         this.AV13CacheConnectionSrv = new SdtCacheConnectionSrv(context) ;
         this.AV17CacheRepository = new SdtCacheRepository(context) ;
         this.AV14Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         // The outputs are copied back from the fields after executePrivate returns. S111, S134
         // and S144 may replace AV17CacheRepository with a new empty object on error, and the copy
         // picks up whichever object is current.
         aP0_CacheConnectionCli=this.AV12CacheConnectionCli;
         aP1_CacheConnectionSrv=this.AV13CacheConnectionSrv;
         aP2_CacheRepository=this.AV17CacheRepository;
         aP3_Error=this.AV14Error;
      }

      /// <summary>
      /// Variant that returns the error object directly. It routes the fourth out argument into the
      /// aP3_Error field and then returns AV14Error, which execute has already filled.
      /// </summary>
      public SdtErrorSDT executeUdp( ref SdtCacheConnectionCli aP0_CacheConnectionCli ,
                                     out SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                     out SdtCacheRepository aP2_CacheRepository )
      {
         execute(ref aP0_CacheConnectionCli, out aP1_CacheConnectionSrv, out aP2_CacheRepository, out aP3_Error);
         return AV14Error ;
      }

      /// <summary>
      /// Asynchronous entry point. It builds a second instance through the standalone constructor,
      /// copies the client record into it, applies the submit configuration from this context and
      /// queues its executePrivate on the thread pool. The method returns without waiting for that
      /// queued run.
      /// </summary>
      public void executeSubmit( ref SdtCacheConnectionCli aP0_CacheConnectionCli ,
                                 out SdtCacheConnectionSrv aP1_CacheConnectionSrv ,
                                 out SdtCacheRepository aP2_CacheRepository ,
                                 out SdtErrorSDT aP3_Error )
      {
         gamreplogin objgamreplogin;
         objgamreplogin = new gamreplogin();
         objgamreplogin.AV12CacheConnectionCli = aP0_CacheConnectionCli;
         objgamreplogin.AV13CacheConnectionSrv = new SdtCacheConnectionSrv(context) ;
         objgamreplogin.AV17CacheRepository = new SdtCacheRepository(context) ;
         objgamreplogin.AV14Error = new SdtErrorSDT(context) ;
         objgamreplogin.context.SetSubmitInitialConfig(context);
         objgamreplogin.initialize();
         // PropagateCulture wraps the callback so that the worker thread runs with the current
         // culture. The queued state object is the new instance, which executePrivateCatch casts
         // back.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamreplogin);
         aP0_CacheConnectionCli=this.AV12CacheConnectionCli;
         aP1_CacheConnectionSrv=this.AV13CacheConnectionSrv;
         aP2_CacheRepository=this.AV17CacheRepository;
         aP3_Error=this.AV14Error;
      }

      /// <summary>
      /// Thread-pool callback. Any exception from the background run is caught here and written to
      /// the event log, so it never escapes onto the pool thread.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreplogin)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// Main flow. S111 loads and checks the repository first; this must come first because the
      /// password check below decrypts with the repository key it computes. If returnInSub is set,
      /// cleanup runs and the method returns at once, which skips the closing debug lines. The
      /// login scan runs only when the error code is still 0.
      /// </summary>
      void executePrivate( )
      {
         AV31TxtDebug = "**************==========================================**************" ;
         S121 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         S111 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         // A code already set by S111 (for example when no repository row matched) skips the whole
         // login scan, and only the debug lines and cleanup follow.
         if ( AV14Error.gxTpr_Code == 0 )
         {
            // Reset per run. AV33UserNameOK records whether any row matched the user name.
            // AV23RepAccess records whether access was granted. AV39GXLvl9 records whether the
            // cursor returned any row at all.
            AV33UserNameOK = false ;
            AV23RepAccess = false ;
            AV39GXLvl9 = 0 ;
            /* Using cursor P00112 */
            pr_default.execute(0, new Object[] {AV12CacheConnectionCli.gxTpr_Repository});
            while ( (pr_default.getStatus(0) != 101) )
            {
               A307LogUser = P00112_A307LogUser[0] ;
               A1RepId = P00112_A1RepId[0] ;
               A285RepGUID = P00112_A285RepGUID[0] ;
               A264LogKey = P00112_A264LogKey[0] ;
               A290LogPwd = P00112_A290LogPwd[0] ;
               A295LogSrvSpecify = P00112_A295LogSrvSpecify[0] ;
               A306LogChaExpire = P00112_A306LogChaExpire[0] ;
               A278LogChaDate = P00112_A278LogChaDate[0] ;
               n278LogChaDate = P00112_n278LogChaDate[0] ;
               A305LogChaSrv = P00112_A305LogChaSrv[0] ;
               n305LogChaSrv = P00112_n305LogChaSrv[0] ;
               A265LogCha = P00112_A265LogCha[0] ;
               n265LogCha = P00112_n265LogCha[0] ;
               A285RepGUID = P00112_A285RepGUID[0] ;
               AV39GXLvl9 = 1 ;
               // Only the row whose user name equals the client's gets the password and server
               // checks. Other rows fall to the else branch below.
               if ( StringUtil.StrCmp(A307LogUser, AV12CacheConnectionCli.gxTpr_Username) == 0 )
               {
                  AV33UserNameOK = true ;
                  AV23RepAccess = false ;
                  // The stored password is decrypted with the repository key computed in S111, and
                  // the client's password is decrypted with this login row's own key. The two
                  // plain results must be equal.
                  if ( StringUtil.StrCmp(Crypto.Decrypt64( A290LogPwd, AV17CacheRepository.gxTpr_Key), Crypto.Decrypt64( AV12CacheConnectionCli.gxTpr_Userpassword, A264LogKey)) == 0 )
                  {
                     // When the login row requires a server, access is granted only if cursor 1
                     // returns at least one row for this repository, user and the client's server.
                     // Otherwise a matching password is enough.
                     if ( A295LogSrvSpecify )
                     {
                        /* Using cursor P00113 */
                        pr_default.execute(1, new Object[] {A1RepId, A307LogUser, AV12CacheConnectionCli.gxTpr_Server});
                        while ( (pr_default.getStatus(1) != 101) )
                        {
                           A296LogSrvCon = P00113_A296LogSrvCon[0] ;
                           AV23RepAccess = true ;
                           pr_default.readNext(1);
                        }
                        pr_default.close(1);
                     }
                     else
                     {
                        AV23RepAccess = true ;
                     }
                     // The password matched but no server row was found. Code 34 is set and the
                     // message is formatted with the user name. Because AV33UserNameOK is true,
                     // the checks after the loop keep this code.
                     if ( ! AV23RepAccess )
                     {
                        AV14Error.gxTpr_Code = 34 ;
                        AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
                     }
                     else
                     {
                        // On access the server record is filled from the login row plus the
                        // client's time and server. The challenge from gambuildchallange is also
                        // copied back into the client record, and the same date, server and
                        // challenge are staged in the A fields with their n flags cleared for the
                        // update on cursor 2.
                        new gambuildchallange(context ).execute(  AV12CacheConnectionCli, out  AV11Challange) ;
                        AV13CacheConnectionSrv.gxTpr_Repositoryid = A1RepId ;
                        AV13CacheConnectionSrv.gxTpr_Repository = A285RepGUID ;
                        AV13CacheConnectionSrv.gxTpr_Username = A307LogUser ;
                        AV13CacheConnectionSrv.gxTpr_Userpassword = A290LogPwd ;
                        AV13CacheConnectionSrv.gxTpr_Key = A264LogKey ;
                        AV13CacheConnectionSrv.gxTpr_Expire = A306LogChaExpire ;
                        AV13CacheConnectionSrv.gxTpr_Date = AV12CacheConnectionCli.gxTpr_Now ;
                        AV13CacheConnectionSrv.gxTpr_Server = AV12CacheConnectionCli.gxTpr_Server ;
                        AV13CacheConnectionSrv.gxTpr_Challange = AV11Challange ;
                        AV12CacheConnectionCli.gxTpr_Challange = AV13CacheConnectionSrv.gxTpr_Challange ;
                        A278LogChaDate = AV13CacheConnectionSrv.gxTpr_Date ;
                        n278LogChaDate = false ;
                        A305LogChaSrv = AV13CacheConnectionSrv.gxTpr_Server ;
                        n305LogChaSrv = false ;
                        A265LogCha = AV13CacheConnectionSrv.gxTpr_Challange ;
                        n265LogCha = false ;
                     }
                  }
                  else
                  {
                     // Password mismatch. Code 33 is set, and AV23RepAccess stays false. Because
                     // AV33UserNameOK is true, the post-loop checks leave 33 in place.
                     AV14Error.gxTpr_Code = 33 ;
                     AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
                  }
                  /* Using cursor P00114 */
                  pr_default.execute(2, new Object[] {n278LogChaDate, A278LogChaDate, n305LogChaSrv, A305LogChaSrv, n265LogCha, A265LogCha, A1RepId, A307LogUser});
                  pr_default.close(2);
                  // After each update the RepLogin data is marked as updated in the default
                  // store's smart cache, so cached reads of it are refreshed.
                  dsDefault.SmartCacheProvider.SetUpdated("RepLogin");
                  // Only the first row with a matching user name is handled. The break skips
                  // readNext, and cursor 0 is still closed after the loop.
                  if (true) break;
               }
               else
               {
                  /* Using cursor P00115 */
                  pr_default.execute(3, new Object[] {n278LogChaDate, A278LogChaDate, n305LogChaSrv, A305LogChaSrv, n265LogCha, A265LogCha, A1RepId, A307LogUser});
                  pr_default.close(3);
                  dsDefault.SmartCacheProvider.SetUpdated("RepLogin");
               }
               pr_default.readNext(0);
            }
            pr_default.close(0);
            // No login row at all for the repository sets code 30. Trace for an empty result: code
            // becomes 30. Then access is false, so the else branch runs. The code is not 0, so it
            // is left alone, but AV33UserNameOK is false, so the final code is 32.
            if ( AV39GXLvl9 == 0 )
            {
               AV14Error.gxTpr_Code = 30 ;
               AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
            }
            // Success path: access was granted and no code was set. Any other outcome ends in the
            // else branch, which fills in a code only if none is set yet.
            if ( AV23RepAccess && ( AV14Error.gxTpr_Code == 0 ) )
            {
               S151 ();
               if ( returnInSub )
               {
                  this.cleanup();
                  if (true) return;
               }
            }
            else
            {
               // Rows existed but access is false and no code was set. This is the case where no
               // row matched the user name. It first gets 30, which the next check then replaces
               // with 32.
               if ( AV14Error.gxTpr_Code == 0 )
               {
                  AV14Error.gxTpr_Code = 30 ;
                  AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
               }
               if ( ! AV33UserNameOK )
               {
                  AV14Error.gxTpr_Code = 32 ;
                  AV14Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code), AV12CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
               }
            }
         }
         // Builds the closing debug text from the final code, formatted to width 12 with no
         // decimals, followed by the message.
         AV31TxtDebug = "Error:" + StringUtil.Str( (decimal)(AV14Error.gxTpr_Code), 12, 0) + " - " + AV14Error.gxTpr_Message ;
         S121 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         AV31TxtDebug = "**************==========================================************** END" ;
         S121 ();
         if ( returnInSub )
         {
            this.cleanup();
            if (true) return;
         }
         // Normal exit. Every early return above also calls cleanup first, so the commit and exit
         // steps run once per run on every path.
         this.cleanup();
      }

      /// <summary>
      /// Loads the repository named by the client record into AV17CacheRepository, applies defaults
      /// and checks, then runs S134 and S144. Every check that fails closes cursor 4, empties the
      /// repository object and sets returnInSub so that executePrivate stops.
      /// </summary>
      protected void S111( )
      {
         AV31TxtDebug = " **GetRepositoryData:" + AV12CacheConnectionCli.gxTpr_Repository + "::" ;
         S121 ();
         if (returnInSub) return;
         // AV41GXLvl79 stays 0 when cursor 4 returns no row for the client's repository value.
         // This case is handled after the loop.
         AV41GXLvl79 = 0 ;
         /* Using cursor P00116 */
         pr_default.execute(4, new Object[] {AV12CacheConnectionCli.gxTpr_Repository});
         while ( (pr_default.getStatus(4) != 101) )
         {
            A285RepGUID = P00116_A285RepGUID[0] ;
            A200RepVer = P00116_A200RepVer[0] ;
            A201RepUpg = P00116_A201RepUpg[0] ;
            A1RepId = P00116_A1RepId[0] ;
            A438RepNameSpace = P00116_A438RepNameSpace[0] ;
            A202RepDefAutTypeName = P00116_A202RepDefAutTypeName[0] ;
            n202RepDefAutTypeName = P00116_n202RepDefAutTypeName[0] ;
            A206RepGenAud = P00116_A206RepGenAud[0] ;
            A282RepGenSesSta = P00116_A282RepGenSesSta[0] ;
            A204RepUserActType = P00116_A204RepUserActType[0] ;
            A205RepUserActTimeOut = P00116_A205RepUserActTimeOut[0] ;
            A308RepUserRemMeType = P00116_A308RepUserRemMeType[0] ;
            A280RepUserRemMeTimeOut = P00116_A280RepUserRemMeTimeOut[0] ;
            A501RepUserRecPwdKeyTimeOut = P00116_A501RepUserRecPwdKeyTimeOut[0] ;
            A284RepUserChrMinLog = P00116_A284RepUserChrMinLog[0] ;
            A547RepUserAttLogLockUser = P00116_A547RepUserAttLogLockUser[0] ;
            A548RepUserAttLogLockSession = P00116_A548RepUserAttLogLockSession[0] ;
            A288RepCanRegUser = P00116_A288RepCanRegUser[0] ;
            A309RepGiveAnoSes = P00116_A309RepGiveAnoSes[0] ;
            A366RepAnoUserId = P00116_A366RepAnoUserId[0] ;
            n366RepAnoUserId = P00116_n366RepAnoUserId[0] ;
            A367RepDefRoleId = P00116_A367RepDefRoleId[0] ;
            n367RepDefRoleId = P00116_n367RepDefRoleId[0] ;
            A208RepDefSecPolId = P00116_A208RepDefSecPolId[0] ;
            n208RepDefSecPolId = P00116_n208RepDefSecPolId[0] ;
            A526RepUserReqPwd = P00116_A526RepUserReqPwd[0] ;
            A527RepUserReqEmail = P00116_A527RepUserReqEmail[0] ;
            A528RepUserReqFirstName = P00116_A528RepUserReqFirstName[0] ;
            A529RepUserReqLastName = P00116_A529RepUserReqLastName[0] ;
            A530RepUserReqBir = P00116_A530RepUserReqBir[0] ;
            A531RepUserReqGen = P00116_A531RepUserReqGen[0] ;
            A532RepUserReqPhone = P00116_A532RepUserReqPhone[0] ;
            A533RepUserReqAddress = P00116_A533RepUserReqAddress[0] ;
            A534RepUserReqCity = P00116_A534RepUserReqCity[0] ;
            A535RepUserReqState = P00116_A535RepUserReqState[0] ;
            A536RepUserReqCountry = P00116_A536RepUserReqCountry[0] ;
            A537RepUserReqPostCode = P00116_A537RepUserReqPostCode[0] ;
            A538RepUserReqLng = P00116_A538RepUserReqLng[0] ;
            A539RepUserReqTimeZone = P00116_A539RepUserReqTimeZone[0] ;
            A540RepUserReqPhoto = P00116_A540RepUserReqPhoto[0] ;
            AV41GXLvl79 = 1 ;
            // Computes the repository key from this row's version and upgrade values. The key is
            // stored on the repository object and later decrypts stored passwords in
            // executePrivate.
            new gamreturnrepositorykey(context ).execute(  "",  A200RepVer,  "",  A201RepUpg, out  AV24Repkey) ;
            AV17CacheRepository.gxTpr_Id = A1RepId ;
            AV17CacheRepository.gxTpr_Guid = A285RepGUID ;
            AV17CacheRepository.gxTpr_Key = AV24Repkey ;
            AV17CacheRepository.gxTpr_Namespace = A438RepNameSpace ;
            AV17CacheRepository.gxTpr_Defaultauthenticationtypename = A202RepDefAutTypeName ;
            AV17CacheRepository.gxTpr_Generateauditory = A206RepGenAud ;
            AV17CacheRepository.gxTpr_Generatesessionstatistics = A282RepGenSesSta ;
            AV17CacheRepository.gxTpr_Userautomaticactivatetype = A204RepUserActType ;
            AV17CacheRepository.gxTpr_Userautomaticactivatetimeout = A205RepUserActTimeOut ;
            AV17CacheRepository.gxTpr_Userremembermetype = A308RepUserRemMeType ;
            AV17CacheRepository.gxTpr_Userremembermetimeout = A280RepUserRemMeTimeOut ;
            AV17CacheRepository.gxTpr_Userrecoverypasswordkeytimeout = A501RepUserRecPwdKeyTimeOut ;
            AV17CacheRepository.gxTpr_Minimumamountcharactersinlogin = A284RepUserChrMinLog ;
            AV17CacheRepository.gxTpr_Attemptslogintolockuser = A547RepUserAttLogLockUser ;
            AV17CacheRepository.gxTpr_Attemptslogintolocksession = A548RepUserAttLogLockSession ;
            AV17CacheRepository.gxTpr_Canregisterusers = A288RepCanRegUser ;
            AV17CacheRepository.gxTpr_Giveanonymoussession = A309RepGiveAnoSes ;
            AV17CacheRepository.gxTpr_Anonymoususerid = A366RepAnoUserId ;
            AV17CacheRepository.gxTpr_Defaultroleid = A367RepDefRoleId ;
            AV17CacheRepository.gxTpr_Defaultsecuritypolicyid = A208RepDefSecPolId ;
            AV17CacheRepository.gxTpr_Requiredpassword = A526RepUserReqPwd ;
            AV17CacheRepository.gxTpr_Requiredemail = A527RepUserReqEmail ;
            AV17CacheRepository.gxTpr_Requiredfirstname = A528RepUserReqFirstName ;
            AV17CacheRepository.gxTpr_Requiredlastname = A529RepUserReqLastName ;
            AV17CacheRepository.gxTpr_Requiredbirthday = A530RepUserReqBir ;
            AV17CacheRepository.gxTpr_Requiredgender = A531RepUserReqGen ;
            AV17CacheRepository.gxTpr_Requiredphone = A532RepUserReqPhone ;
            AV17CacheRepository.gxTpr_Requiredaddress = A533RepUserReqAddress ;
            AV17CacheRepository.gxTpr_Requiredcity = A534RepUserReqCity ;
            AV17CacheRepository.gxTpr_Requiredstate = A535RepUserReqState ;
            AV17CacheRepository.gxTpr_Requiredcountry = A536RepUserReqCountry ;
            AV17CacheRepository.gxTpr_Requiredpostcode = A537RepUserReqPostCode ;
            AV17CacheRepository.gxTpr_Requiredlanguage = A538RepUserReqLng ;
            AV17CacheRepository.gxTpr_Requiredtimezone = A539RepUserReqTimeZone ;
            AV17CacheRepository.gxTpr_Requiredphoto = A540RepUserReqPhoto ;
            // The remember-me type must be "None", "Auth", "Login" or "Both". Any other value, for
            // example an empty string, sets code 36, discards the repository, closes cursor 4 and
            // flags a return.
            if ( StringUtil.StrCmp(AV17CacheRepository.gxTpr_Userremembermetype, "None") == 0 )
            {
            }
            else
            {
               if ( ! ( ( StringUtil.StrCmp(AV17CacheRepository.gxTpr_Userremembermetype, "Auth") == 0 ) || ( StringUtil.StrCmp(AV17CacheRepository.gxTpr_Userremembermetype, "Login") == 0 ) || ( StringUtil.StrCmp(AV17CacheRepository.gxTpr_Userremembermetype, "Both") == 0 ) ) )
               {
                  AV14Error.gxTpr_Code = 36 ;
                  AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
                  AV17CacheRepository = new SdtCacheRepository(context) ;
                  pr_default.close(4);
                  returnInSub = true;
                  if (true) return;
               }
            }
            // A remember-me timeout of zero or less is replaced by 3. For example, -5 or 0 becomes
            // 3, while 10 is kept. The next check applies the same rule to the minimum login
            // length.
            if ( AV17CacheRepository.gxTpr_Userremembermetimeout <= 0 )
            {
               AV17CacheRepository.gxTpr_Userremembermetimeout = 3 ;
            }
            if ( AV17CacheRepository.gxTpr_Minimumamountcharactersinlogin <= 0 )
            {
               AV17CacheRepository.gxTpr_Minimumamountcharactersinlogin = 3 ;
            }
            // S134 and S144 read the repository id, anonymous user id and default authentication
            // name set above, so they must run after the object is filled. If either one flags a
            // return, cursor 4 is closed here before returnInSub is passed up.
            S134 ();
            if ( returnInSub )
            {
               pr_default.close(4);
               returnInSub = true;
               if (true) return;
            }
            S144 ();
            if ( returnInSub )
            {
               pr_default.close(4);
               returnInSub = true;
               if (true) return;
            }
            // Only the first repository row is used. The loop ends after one pass whether or not
            // more rows exist.
            if (true) break;
         }
         pr_default.close(4);
         // No repository row was found. The repository is emptied and code 2 is set, but
         // returnInSub is not set. executePrivate then continues, sees a non-zero code and skips
         // the login scan.
         if ( AV41GXLvl79 == 0 )
         {
            AV17CacheRepository = new SdtCacheRepository(context) ;
            AV14Error.gxTpr_Code = 2 ;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
         }
      }

      /// <summary>
      /// Loads each authentication type of the repository into its Authentications collection.
      /// Every row must have one of the four accepted ids and one of the two accepted functions;
      /// otherwise the repository is discarded and returnInSub is set. ExternalWebService and
      /// OpenId types also read their properties from their own cursors.
      /// </summary>
      protected void S144( )
      {
         // Marks the first row so that its type name can fill an empty default authentication
         // name.
         AV32FirstAuthType = true ;
         /* Using cursor P00117 */
         pr_default.execute(5, new Object[] {AV17CacheRepository.gxTpr_Id});
         while ( (pr_default.getStatus(5) != 101) )
         {
            A344RepAutTypeName = P00117_A344RepAutTypeName[0] ;
            A1RepId = P00117_A1RepId[0] ;
            A357RepAutTypeIsEna = P00117_A357RepAutTypeIsEna[0] ;
            A340RepAutTypeId = P00117_A340RepAutTypeId[0] ;
            A272RepAutTypeFun = P00117_A272RepAutTypeFun[0] ;
            // The code is cleared on each row. Any failure below returns immediately, so a code
            // that has been set is never cleared by a later row.
            AV14Error.gxTpr_Code = 0 ;
            AV36RepAutTypeId = A340RepAutTypeId ;
            if ( ! ( ( StringUtil.StrCmp(AV36RepAutTypeId, "GAMLocal") == 0 ) || ( StringUtil.StrCmp(AV36RepAutTypeId, "ExternalWebService") == 0 ) || ( StringUtil.StrCmp(AV36RepAutTypeId, "TrustedConnection") == 0 ) || ( StringUtil.StrCmp(StringUtil.Trim( A340RepAutTypeId), "OpenId") == 0 ) ) )
            {
               AV14Error.gxTpr_Code = 35 ;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV17CacheRepository = new SdtCacheRepository(context) ;
               // The loop is being abandoned, so cursor 5 is closed here. The normal close after
               // the loop is not reached on this path.
               pr_default.close(5);
               returnInSub = true;
               if (returnInSub) return;
            }
            if ( ! ( ( StringUtil.StrCmp(A272RepAutTypeFun, "OnlyAuthentication") == 0 ) || ( StringUtil.StrCmp(A272RepAutTypeFun, "AuthenticationAndRoles") == 0 ) ) )
            {
               AV14Error.gxTpr_Code = 4 ;
               AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
               AV17CacheRepository = new SdtCacheRepository(context) ;
               pr_default.close(5);
               returnInSub = true;
               if (returnInSub) return;
            }
            // Only the first row can supply the default. The RTrim makes a default that is only
            // spaces count as empty. For example, an empty default with first type name "Local"
            // becomes "Local".
            if ( AV32FirstAuthType )
            {
               AV32FirstAuthType = false ;
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17CacheRepository.gxTpr_Defaultauthenticationtypename)) )
               {
                  AV17CacheRepository.gxTpr_Defaultauthenticationtypename = A344RepAutTypeName ;
               }
            }
            // A new object is created for each row, so each collection entry is its own instance
            // and later rows do not overwrite earlier ones.
            AV27RepositoryAuth = new SdtCacheRepository_Authentication(context) ;
            // The stored name is trimmed and lower-cased. For example, "  Local " becomes "local".
            // The unchanged name is still used as the key in the property cursors below.
            AV27RepositoryAuth.gxTpr_Name = StringUtil.Trim( StringUtil.Lower( A344RepAutTypeName)) ;
            AV27RepositoryAuth.gxTpr_Id = A340RepAutTypeId ;
            AV27RepositoryAuth.gxTpr_Function = A272RepAutTypeFun ;
            // GAMLocal needs no extra properties and gets only the id, name and function.
            if ( StringUtil.StrCmp(AV27RepositoryAuth.gxTpr_Id, "GAMLocal") == 0 )
            {
            }
            else if ( StringUtil.StrCmp(AV27RepositoryAuth.gxTpr_Id, "ExternalWebService") == 0 )
            {
               /* Using cursor P00118 */
               pr_default.execute(6, new Object[] {A1RepId, A344RepAutTypeName});
               while ( (pr_default.getStatus(6) != 101) )
               {
                  A341RepAutTypePropId = P00118_A341RepAutTypePropId[0] ;
                  A343RepAutTypePropValue = P00118_A343RepAutTypePropValue[0] ;
                  if ( StringUtil.StrCmp(A341RepAutTypePropId, "PrivateEncryptKey") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Privateencryptkey = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Timeout") == 0 )
                  {
                     // Numeric properties are parsed with "." as the decimal separator and then
                     // cast. For example, "30" gives a timeout of 30.
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Timeout = (int)(NumberUtil.Val( A343RepAutTypePropValue, ".")) ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Version") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Version = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Package") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Package = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Name") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Name = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Extension") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Extension = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "NameSpace") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Namespace = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "SOAPAction") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Soapaction = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Method") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Method = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Server.Name") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Server.Port") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port = (int)(NumberUtil.Val( A343RepAutTypePropValue, ".")) ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Server.BaseURL") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl = A343RepAutTypePropValue ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Server.SecureProtocol") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol = (short)(NumberUtil.Val( A343RepAutTypePropValue, ".")) ;
                  }
                  pr_default.readNext(6);
               }
               pr_default.close(6);
            }
            else if ( StringUtil.StrCmp(AV27RepositoryAuth.gxTpr_Id, "OpenId") == 0 )
            {
               /* Using cursor P00119 */
               pr_default.execute(7, new Object[] {A1RepId, A344RepAutTypeName});
               while ( (pr_default.getStatus(7) != 101) )
               {
                  A341RepAutTypePropId = P00119_A341RepAutTypePropId[0] ;
                  A343RepAutTypePropValue = P00119_A343RepAutTypePropValue[0] ;
                  if ( StringUtil.StrCmp(A341RepAutTypePropId, "Timeout") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Openid.gxTpr_Timeout = (int)(NumberUtil.Val( A343RepAutTypePropValue, ".")) ;
                  }
                  else if ( StringUtil.StrCmp(A341RepAutTypePropId, "Version") == 0 )
                  {
                     AV27RepositoryAuth.gxTpr_Openid.gxTpr_Version = A343RepAutTypePropValue ;
                  }
                  pr_default.readNext(7);
               }
               pr_default.close(7);
            }
            // The entry is added only after all of its properties are loaded. A type with no
            // property rows is still added with its defaults.
            AV17CacheRepository.gxTpr_Authentications.Add(AV27RepositoryAuth, 0);
            pr_default.readNext(5);
         }
         pr_default.close(5);
      }

      /// <summary>
      /// Checks the repository's anonymous user id against cursor 8. If no row comes back, code 22
      /// is set, the repository is emptied and returnInSub is set, which makes S111 close cursor 4
      /// and stop.
      /// </summary>
      protected void S134( )
      {
         AV45GXLvl270 = 0 ;
         /* Using cursor P001110 */
         pr_default.execute(8, new Object[] {AV17CacheRepository.gxTpr_Anonymoususerid, AV17CacheRepository.gxTpr_Id});
         // The loop only counts rows. Reading at least one row is all that matters, and the values
         // copied into the A fields are not used afterwards.
         while ( (pr_default.getStatus(8) != 101) )
         {
            A38UserId = P001110_A38UserId[0] ;
            A1RepId = P001110_A1RepId[0] ;
            A78UserMemRoleRoleId = P001110_A78UserMemRoleRoleId[0] ;
            AV45GXLvl270 = 1 ;
            pr_default.readNext(8);
         }
         pr_default.close(8);
         if ( AV45GXLvl270 == 0 )
         {
            AV14Error.gxTpr_Code = 22 ;
            AV14Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV14Error.gxTpr_Code);
            AV17CacheRepository = new SdtCacheRepository(context) ;
            returnInSub = true;
            if (true) return;
         }
      }

      protected void S151( )
      {
      }

      protected void S121( )
      {
      }

      /// <summary>
      /// Runs on every exit of executePrivate. It commits the data stores, closes the cursors and,
      /// only for an instance built by the standalone constructor, closes the connections before
      /// exitApplication.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("GAMRepLogin");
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
      /// Runs once before each executePrivate. It resets the text fields and creates a one-element
      /// buffer array for each column of each cursor. It then builds pr_default, which fills those
      /// arrays on every execute and readNext.
      /// </summary>
      public override void initialize( )
      {
         AV31TxtDebug = "";
         scmdbuf = "";
         P00112_A307LogUser = new string[] {""} ;
         P00112_A1RepId = new int[1] ;
         P00112_A285RepGUID = new string[] {""} ;
         P00112_A264LogKey = new string[] {""} ;
         P00112_A290LogPwd = new string[] {""} ;
         P00112_A295LogSrvSpecify = new bool[] {false} ;
         P00112_A306LogChaExpire = new short[1] ;
         P00112_A278LogChaDate = new DateTime[] {DateTime.MinValue} ;
         P00112_n278LogChaDate = new bool[] {false} ;
         P00112_A305LogChaSrv = new string[] {""} ;
         P00112_n305LogChaSrv = new bool[] {false} ;
         P00112_A265LogCha = new string[] {""} ;
         P00112_n265LogCha = new bool[] {false} ;
         A307LogUser = "";
         A285RepGUID = "";
         A264LogKey = "";
         A290LogPwd = "";
         A278LogChaDate = (DateTime)(DateTime.MinValue);
         A305LogChaSrv = "";
         A265LogCha = "";
         P00113_A1RepId = new int[1] ;
         P00113_A307LogUser = new string[] {""} ;
         P00113_A296LogSrvCon = new string[] {""} ;
         A296LogSrvCon = "";
         AV11Challange = "";
         P00116_A285RepGUID = new string[] {""} ;
         P00116_A200RepVer = new string[] {""} ;
         P00116_A201RepUpg = new string[] {""} ;
         P00116_A1RepId = new int[1] ;
         P00116_A438RepNameSpace = new string[] {""} ;
         P00116_A202RepDefAutTypeName = new string[] {""} ;
         P00116_n202RepDefAutTypeName = new bool[] {false} ;
         P00116_A206RepGenAud = new string[] {""} ;
         P00116_A282RepGenSesSta = new string[] {""} ;
         P00116_A204RepUserActType = new string[] {""} ;
         P00116_A205RepUserActTimeOut = new short[1] ;
         P00116_A308RepUserRemMeType = new string[] {""} ;
         P00116_A280RepUserRemMeTimeOut = new short[1] ;
         P00116_A501RepUserRecPwdKeyTimeOut = new short[1] ;
         P00116_A284RepUserChrMinLog = new short[1] ;
         P00116_A547RepUserAttLogLockUser = new short[1] ;
         P00116_A548RepUserAttLogLockSession = new short[1] ;
         P00116_A288RepCanRegUser = new bool[] {false} ;
         P00116_A309RepGiveAnoSes = new bool[] {false} ;
         P00116_A366RepAnoUserId = new long[1] ;
         P00116_n366RepAnoUserId = new bool[] {false} ;
         P00116_A367RepDefRoleId = new long[1] ;
         P00116_n367RepDefRoleId = new bool[] {false} ;
         P00116_A208RepDefSecPolId = new int[1] ;
         P00116_n208RepDefSecPolId = new bool[] {false} ;
         P00116_A526RepUserReqPwd = new bool[] {false} ;
         P00116_A527RepUserReqEmail = new bool[] {false} ;
         P00116_A528RepUserReqFirstName = new bool[] {false} ;
         P00116_A529RepUserReqLastName = new bool[] {false} ;
         P00116_A530RepUserReqBir = new bool[] {false} ;
         P00116_A531RepUserReqGen = new bool[] {false} ;
         P00116_A532RepUserReqPhone = new bool[] {false} ;
         P00116_A533RepUserReqAddress = new bool[] {false} ;
         P00116_A534RepUserReqCity = new bool[] {false} ;
         P00116_A535RepUserReqState = new bool[] {false} ;
         P00116_A536RepUserReqCountry = new bool[] {false} ;
         P00116_A537RepUserReqPostCode = new bool[] {false} ;
         P00116_A538RepUserReqLng = new bool[] {false} ;
         P00116_A539RepUserReqTimeZone = new bool[] {false} ;
         P00116_A540RepUserReqPhoto = new bool[] {false} ;
         A200RepVer = "";
         A201RepUpg = "";
         A438RepNameSpace = "";
         A202RepDefAutTypeName = "";
         A206RepGenAud = "";
         A282RepGenSesSta = "";
         A204RepUserActType = "";
         A308RepUserRemMeType = "";
         AV24Repkey = "";
         P00117_A344RepAutTypeName = new string[] {""} ;
         P00117_A1RepId = new int[1] ;
         P00117_A357RepAutTypeIsEna = new bool[] {false} ;
         P00117_A340RepAutTypeId = new string[] {""} ;
         P00117_A272RepAutTypeFun = new string[] {""} ;
         A344RepAutTypeName = "";
         A340RepAutTypeId = "";
         A272RepAutTypeFun = "";
         AV36RepAutTypeId = "";
         AV27RepositoryAuth = new SdtCacheRepository_Authentication(context);
         P00118_A1RepId = new int[1] ;
         P00118_A344RepAutTypeName = new string[] {""} ;
         P00118_A341RepAutTypePropId = new string[] {""} ;
         P00118_A343RepAutTypePropValue = new string[] {""} ;
         A341RepAutTypePropId = "";
         A343RepAutTypePropValue = "";
         P00119_A1RepId = new int[1] ;
         P00119_A344RepAutTypeName = new string[] {""} ;
         P00119_A341RepAutTypePropId = new string[] {""} ;
         P00119_A343RepAutTypePropValue = new string[] {""} ;
         P001110_A38UserId = new long[1] ;
         P001110_A1RepId = new int[1] ;
         P001110_A78UserMemRoleRoleId = new int[1] ;
         // The inner arrays are ordered by cursor number, 0 through 8, matching the indexes passed
         // to execute, readNext and close. Cursors 2 and 3 only write rows, so they have no output
         // buffers.
         pr_default = new DataStoreProvider(context, new GAM.API.gamreplogin__default(),
            new Object[][] {
                new Object[] {
               P00112_A307LogUser, P00112_A1RepId, P00112_A285RepGUID, P00112_A264LogKey, P00112_A290LogPwd, P00112_A295LogSrvSpecify, P00112_A306LogChaExpire, P00112_A278LogChaDate, P00112_n278LogChaDate, P00112_A305LogChaSrv,
               P00112_n305LogChaSrv, P00112_A265LogCha, P00112_n265LogCha
               }
               , new Object[] {
               P00113_A1RepId, P00113_A307LogUser, P00113_A296LogSrvCon
               }
               , new Object[] {
               }
               , new Object[] {
               }
               , new Object[] {
               P00116_A285RepGUID, P00116_A200RepVer, P00116_A201RepUpg, P00116_A1RepId, P00116_A438RepNameSpace, P00116_A202RepDefAutTypeName, P00116_n202RepDefAutTypeName, P00116_A206RepGenAud, P00116_A282RepGenSesSta, P00116_A204RepUserActType,
               P00116_A205RepUserActTimeOut, P00116_A308RepUserRemMeType, P00116_A280RepUserRemMeTimeOut, P00116_A501RepUserRecPwdKeyTimeOut, P00116_A284RepUserChrMinLog, P00116_A547RepUserAttLogLockUser, P00116_A548RepUserAttLogLockSession, P00116_A288RepCanRegUser, P00116_A309RepGiveAnoSes, P00116_A366RepAnoUserId,
               P00116_n366RepAnoUserId, P00116_A367RepDefRoleId, P00116_n367RepDefRoleId, P00116_A208RepDefSecPolId, P00116_n208RepDefSecPolId, P00116_A526RepUserReqPwd, P00116_A527RepUserReqEmail, P00116_A528RepUserReqFirstName, P00116_A529RepUserReqLastName, P00116_A530RepUserReqBir,
               P00116_A531RepUserReqGen, P00116_A532RepUserReqPhone, P00116_A533RepUserReqAddress, P00116_A534RepUserReqCity, P00116_A535RepUserReqState, P00116_A536RepUserReqCountry, P00116_A537RepUserReqPostCode, P00116_A538RepUserReqLng, P00116_A539RepUserReqTimeZone, P00116_A540RepUserReqPhoto
               }
               , new Object[] {
               P00117_A344RepAutTypeName, P00117_A1RepId, P00117_A357RepAutTypeIsEna, P00117_A340RepAutTypeId, P00117_A272RepAutTypeFun
               }
               , new Object[] {
               P00118_A1RepId, P00118_A344RepAutTypeName, P00118_A341RepAutTypePropId, P00118_A343RepAutTypePropValue
               }
               , new Object[] {
               P00119_A1RepId, P00119_A344RepAutTypeName, P00119_A341RepAutTypePropId, P00119_A343RepAutTypePropValue
               }
               , new Object[] {
               P001110_A38UserId, P001110_A1RepId, P001110_A78UserMemRoleRoleId
               }
            }
         );
         // Clears the context error code before the run starts.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Set to 1 once cursor 0 returns a row. executePrivate uses it to tell an empty result from
      /// a missing user name.
      /// </summary>
      private short AV39GXLvl9 ;
      private short A306LogChaExpire ;
      /// <summary>
      /// Set to 1 once cursor 4 returns a repository row. S111 reads it after the loop to decide on
      /// code 2.
      /// </summary>
      private short AV41GXLvl79 ;
      private short A205RepUserActTimeOut ;
      private short A280RepUserRemMeTimeOut ;
      private short A501RepUserRecPwdKeyTimeOut ;
      private short A284RepUserChrMinLog ;
      private short A547RepUserAttLogLockUser ;
      private short A548RepUserAttLogLockSession ;
      /// <summary>
      /// Set to 1 once cursor 8 returns a row. S134 reads it to decide on code 22.
      /// </summary>
      private short AV45GXLvl270 ;
      private int A1RepId ;
      private int A208RepDefSecPolId ;
      private int A78UserMemRoleRoleId ;
      private long A366RepAnoUserId ;
      private long A367RepDefRoleId ;
      private long A38UserId ;
      /// <summary>
      /// Debug text set before each S121 call in executePrivate and S111.
      /// </summary>
      private string AV31TxtDebug ;
      private string scmdbuf ;
      private string A285RepGUID ;
      private string A264LogKey ;
      private string A290LogPwd ;
      private string A305LogChaSrv ;
      private string A265LogCha ;
      private string A296LogSrvCon ;
      private string AV11Challange ;
      private string A200RepVer ;
      private string A201RepUpg ;
      private string A438RepNameSpace ;
      private string A202RepDefAutTypeName ;
      private string A206RepGenAud ;
      private string A282RepGenSesSta ;
      private string A204RepUserActType ;
      private string A308RepUserRemMeType ;
      private string AV24Repkey ;
      private string A344RepAutTypeName ;
      private string A340RepAutTypeId ;
      private string A272RepAutTypeFun ;
      private string AV36RepAutTypeId ;
      private string A341RepAutTypePropId ;
      private DateTime A278LogChaDate ;
      /// <summary>
      /// Shared stop flag. S111, S134 and S144 set it on failure, and each caller checks it right
      /// after the call, closing its own cursor and returning. It is not reset within a run.
      /// </summary>
      private bool returnInSub ;
      /// <summary>
      /// Set when any login row matches the user name. executePrivate uses it after the loop to
      /// choose between codes 30 and 32.
      /// </summary>
      private bool AV33UserNameOK ;
      /// <summary>
      /// Becomes true only after both the password and the server checks pass for the matching row.
      /// </summary>
      private bool AV23RepAccess ;
      private bool A295LogSrvSpecify ;
      /// <summary>
      /// Each of these flags is read with its value from cursor 0 and passed just before that value
      /// to the update cursors. Assigning a new value during a successful login sets the flag to
      /// false.
      /// </summary>
      private bool n278LogChaDate ;
      private bool n305LogChaSrv ;
      private bool n265LogCha ;
      private bool n202RepDefAutTypeName ;
      private bool A288RepCanRegUser ;
      private bool A309RepGiveAnoSes ;
      private bool n366RepAnoUserId ;
      private bool n367RepDefRoleId ;
      private bool n208RepDefSecPolId ;
      private bool A526RepUserReqPwd ;
      private bool A527RepUserReqEmail ;
      private bool A528RepUserReqFirstName ;
      private bool A529RepUserReqLastName ;
      private bool A530RepUserReqBir ;
      private bool A531RepUserReqGen ;
      private bool A532RepUserReqPhone ;
      private bool A533RepUserReqAddress ;
      private bool A534RepUserReqCity ;
      private bool A535RepUserReqState ;
      private bool A536RepUserReqCountry ;
      private bool A537RepUserReqPostCode ;
      private bool A538RepUserReqLng ;
      private bool A539RepUserReqTimeZone ;
      private bool A540RepUserReqPhoto ;
      /// <summary>
      /// True until S144 processes its first authentication row.
      /// </summary>
      private bool AV32FirstAuthType ;
      private bool A357RepAutTypeIsEna ;
      private string A307LogUser ;
      private string A343RepAutTypePropValue ;
      /// <summary>
      /// Default data store. It is used only to mark RepLogin as updated in its smart cache after
      /// each write.
      /// </summary>
      private IGxDataStore dsDefault ;
      /// <summary>
      /// Cursor provider built in initialize. Cursor indexes 0 to 8 are shared by executePrivate,
      /// S111, S134 and S144, and each loop closes its own index.
      /// </summary>
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// One-element buffers that the provider refills for each row of cursor 0. The loop copies
      /// element 0 into the matching A field.
      /// </summary>
      private string[] P00112_A307LogUser ;
      private int[] P00112_A1RepId ;
      private string[] P00112_A285RepGUID ;
      private string[] P00112_A264LogKey ;
      private string[] P00112_A290LogPwd ;
      private bool[] P00112_A295LogSrvSpecify ;
      private short[] P00112_A306LogChaExpire ;
      private DateTime[] P00112_A278LogChaDate ;
      private bool[] P00112_n278LogChaDate ;
      private string[] P00112_A305LogChaSrv ;
      private bool[] P00112_n305LogChaSrv ;
      private string[] P00112_A265LogCha ;
      private bool[] P00112_n265LogCha ;
      private int[] P00113_A1RepId ;
      private string[] P00113_A307LogUser ;
      private string[] P00113_A296LogSrvCon ;
      private string[] P00116_A285RepGUID ;
      private string[] P00116_A200RepVer ;
      private string[] P00116_A201RepUpg ;
      private int[] P00116_A1RepId ;
      private string[] P00116_A438RepNameSpace ;
      private string[] P00116_A202RepDefAutTypeName ;
      private bool[] P00116_n202RepDefAutTypeName ;
      private string[] P00116_A206RepGenAud ;
      private string[] P00116_A282RepGenSesSta ;
      private string[] P00116_A204RepUserActType ;
      private short[] P00116_A205RepUserActTimeOut ;
      private string[] P00116_A308RepUserRemMeType ;
      private short[] P00116_A280RepUserRemMeTimeOut ;
      private short[] P00116_A501RepUserRecPwdKeyTimeOut ;
      private short[] P00116_A284RepUserChrMinLog ;
      private short[] P00116_A547RepUserAttLogLockUser ;
      private short[] P00116_A548RepUserAttLogLockSession ;
      private bool[] P00116_A288RepCanRegUser ;
      private bool[] P00116_A309RepGiveAnoSes ;
      private long[] P00116_A366RepAnoUserId ;
      private bool[] P00116_n366RepAnoUserId ;
      private long[] P00116_A367RepDefRoleId ;
      private bool[] P00116_n367RepDefRoleId ;
      private int[] P00116_A208RepDefSecPolId ;
      private bool[] P00116_n208RepDefSecPolId ;
      private bool[] P00116_A526RepUserReqPwd ;
      private bool[] P00116_A527RepUserReqEmail ;
      private bool[] P00116_A528RepUserReqFirstName ;
      private bool[] P00116_A529RepUserReqLastName ;
      private bool[] P00116_A530RepUserReqBir ;
      private bool[] P00116_A531RepUserReqGen ;
      private bool[] P00116_A532RepUserReqPhone ;
      private bool[] P00116_A533RepUserReqAddress ;
      private bool[] P00116_A534RepUserReqCity ;
      private bool[] P00116_A535RepUserReqState ;
      private bool[] P00116_A536RepUserReqCountry ;
      private bool[] P00116_A537RepUserReqPostCode ;
      private bool[] P00116_A538RepUserReqLng ;
      private bool[] P00116_A539RepUserReqTimeZone ;
      private bool[] P00116_A540RepUserReqPhoto ;
      private string[] P00117_A344RepAutTypeName ;
      private int[] P00117_A1RepId ;
      private bool[] P00117_A357RepAutTypeIsEna ;
      private string[] P00117_A340RepAutTypeId ;
      private string[] P00117_A272RepAutTypeFun ;
      private int[] P00118_A1RepId ;
      private string[] P00118_A344RepAutTypeName ;
      private string[] P00118_A341RepAutTypePropId ;
      private string[] P00118_A343RepAutTypePropValue ;
      private int[] P00119_A1RepId ;
      private string[] P00119_A344RepAutTypeName ;
      private string[] P00119_A341RepAutTypePropId ;
      private string[] P00119_A343RepAutTypePropValue ;
      private long[] P001110_A38UserId ;
      private int[] P001110_A1RepId ;
      private int[] P001110_A78UserMemRoleRoleId ;
      /// <summary>
      /// Working copies of the execute parameters. AV12 is the input, and AV13, AV17 and AV14
      /// become the outputs when execute copies them back.
      /// </summary>
      private SdtCacheConnectionCli AV12CacheConnectionCli ;
      private SdtCacheConnectionSrv AV13CacheConnectionSrv ;
      private SdtCacheRepository AV17CacheRepository ;
      private SdtCacheRepository_Authentication AV27RepositoryAuth ;
      private SdtErrorSDT AV14Error ;
      private SdtCacheConnectionCli aP0_CacheConnectionCli ;
      private SdtCacheConnectionSrv aP1_CacheConnectionSrv ;
      private SdtCacheRepository aP2_CacheRepository ;
      /// <summary>
      /// Target of the fourth out argument in executeUdp, which returns AV14Error instead.
      /// </summary>
      private SdtErrorSDT aP3_Error ;
   }

}
