/*
 * Authenticates a user against a cached repository and reports the outcome through an error object
 * and a session parameter object. A call enters through execute, executeUdp or executeSubmit,
 * which copy the arguments into fields, run initialize and then executePrivate. The subroutines
 * S111 to S201 share state only through this instance's fields and the returnInSub flag, which
 * makes every caller unwind to cleanup. executePrivate validates the login, then dispatches on the
 * authentication type id: a local password check against the User table, an external SOAP web
 * service that creates or updates the local user and its roles, a row lookup for trusted
 * connections, or an OpenID discovery that sets a redirect. Database access goes through cursor
 * buffers bound to pr_default in initialize, and cleanup commits the data stores before closing
 * connections this instance owns.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
namespace GAM.API
{
	/// <summary>
	/// Keeps every input, intermediate and output value of one login in fields rather than locals,
	/// so the numbered subroutines can read and write them without parameters; one instance carries
	/// one call from execute through cleanup.
	/// </summary>
	public class login : GXProcedure
	{

		/// <summary>
		/// Standalone construction: creates its own context and loads the data stores into it.
		/// IsMain = true makes cleanup close that context's connections, since no caller holds
		/// them.
		/// </summary>
		public login( )
		{
			context = new GxContext();
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			// dsDefault is used later to mark the User and UserMemRole tables as updated in the
			// smart cache after S171 and S181 write to them.
			dsDefault = context.GetDataStore("Default");
			// Sets the theme on this new context only; the constructor that takes a context leaves
			// the caller's theme unchanged.
			context.SetDefaultTheme("Modern");
			IsMain = true;
		}

		/// <summary>
		/// Runs inside a caller's context and shares its data stores. IsMain = false makes cleanup
		/// leave the connections open for the caller.
		/// </summary>
		public login( IGxContext context )
		{
			this.context = context;
			 dsDefault = context.GetDataStore("Default");
			IsMain = false;
		}

		/// <summary>
		/// Has no body; calling it has no effect, and the data store work is finished in cleanup
		/// instead.
		/// </summary>
		public void release( )
		{
		}

      /// <summary>
      /// Synchronous entry. Copies the five inputs into fields and gives AV49Error a new error
      /// object; the out parameter then receives that same object after the subroutines have
      /// written their codes and messages into it.
      /// </summary>
      public void execute( string aP0_UserAutType ,
                           string aP1_UserName ,
                           string aP2_UserPassword ,
                           String aP3_RememberUser ,
                           IGxCollection aP4_AdditionalParameters ,
                           out SdtErrorSDT aP5_Error )
      {
         this.AV119UserAutType = aP0_UserAutType;
         this.AV73UserName = aP1_UserName;
         this.AV74UserPassword = aP2_UserPassword;
         this.AV117RememberUser = aP3_RememberUser;
         this.AV44AdditionalParameters = aP4_AdditionalParameters;
         // A new error object per call, so codes left by an earlier call on the same instance
         // cannot leak into this one.
         this.AV49Error = new SdtErrorSDT(context) ;
         // Order matters: initialize resets every field and builds pr_default, and executePrivate
         // reads both.
         initialize();
         executePrivate();
         aP5_Error=this.AV49Error;
      }

		/// <summary>
		/// Function-style wrapper around execute for callers that cannot take out parameters: the
		/// out value lands in the aP5_Error field, and the same AV49Error object is returned.
		/// </summary>
		public SdtErrorSDT executeUdp( string aP0_UserAutType ,
                                     string aP1_UserName ,
                                     string aP2_UserPassword ,
                                     String aP3_RememberUser ,
                                     IGxCollection aP4_AdditionalParameters )
      {
         execute(aP0_UserAutType, aP1_UserName, aP2_UserPassword, aP3_RememberUser, aP4_AdditionalParameters, out aP5_Error);
         return AV49Error ;
      }

      /// <summary>
      /// Asynchronous entry: builds a second login instance with its own context, copies the inputs
      /// into it, and queues its executePrivate on the thread pool, so this call returns before the
      /// login has run. The out value is read from this instance's AV49Error field, not from the
      /// queued object's error.
      /// </summary>
      public void executeSubmit( string aP0_UserAutType ,
                                 string aP1_UserName ,
                                 string aP2_UserPassword ,
                                 String aP3_RememberUser ,
                                 IGxCollection aP4_AdditionalParameters ,
                                 out SdtErrorSDT aP5_Error )
      {
         // The parameterless constructor gives the queued object its own context with IsMain =
         // true, so its cleanup closes its own connections.
         login objlogin;
         objlogin = new login();
         objlogin.AV119UserAutType = aP0_UserAutType;
         objlogin.AV73UserName = aP1_UserName;
         objlogin.AV74UserPassword = aP2_UserPassword;
         objlogin.AV117RememberUser = aP3_RememberUser;
         objlogin.AV44AdditionalParameters = aP4_AdditionalParameters;
         objlogin.AV49Error = new SdtErrorSDT(context) ;
         // Copies configuration from this instance's context into the new one before initialize
         // creates objects from it.
         objlogin.context.SetSubmitInitialConfig(context);
         objlogin.initialize();
         // The queued callback receives objlogin as its state argument, so the work runs on that
         // object and not on this one.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objlogin);
         aP5_Error=this.AV49Error;
      }

      /// <summary>
      /// Thread-pool body: any exception is written to the event log and not rethrown, because an
      /// unhandled exception on a thread-pool thread would end the process.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((login)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog(  "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// Main flow. Without a nonzero error from the repository connection, it builds the full
      /// login, validates it in S121, dispatches on the authentication type id, and records the
      /// result in AV66SessionPar for all types but OpenId, or through S111 for OpenId. It stops at
      /// the first subroutine that sets returnInSub, and every path ends in cleanup.
      /// </summary>
      void executePrivate()
      {
         AV70TxtDebug = "**************==========================================**************";
         /* Execute user subroutine: 'DELETE TEMP LOGS' */
         S141 ();
         // S141 never sets returnInSub, so this check and every one like it after an S141 call
         // lets the flow continue.
         if (returnInSub) { cleanup(); return; }
         // Fills the cached repository, which later supplies the namespace, the password key, the
         // repository id, the anonymous user id and the required-field flags used by S201. A
         // nonzero code here skips authentication and goes straight to cleanup.
         new gamgetrepositoryconnection(context ).execute(  out  AV53CacheRepository, out  AV80CacheConnectionCli, out  AV49Error) ;
         if ( AV49Error.gxTpr_Code == 0 )
         {
            AV83UserLogin = StringUtil.Trim( AV53CacheRepository.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV119UserAutType) + "\\" + StringUtil.Trim( AV73UserName);
            /* Execute user subroutine: 'VALIDATE USER LOGIN' */
            S121 ();
            // A failed validation in S121 ends the call here, before AV71User and AV66SessionPar
            // are filled.
            if (returnInSub) { cleanup(); return; }
            // A fresh user object carrying only login, type name and name. The dispatched branch
            // is what sets a nonzero Id; if none does, the session mode below becomes LOGINFAILED.
            AV71User = new SdtUserSDT(context);
            AV71User.gxTpr_Login = AV83UserLogin;
            AV71User.gxTpr_Authenticationtypename = AV119UserAutType;
            AV71User.gxTpr_Name = AV73UserName;
            // Dispatch compares the Id of the authentication type returned by S121 with four
            // literals; any other Id sets error code 3 and leaves AV71User without an Id.
            if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Id, "GAMLocal") == 0 )
            {
               /* Execute user subroutine: 'SECURITY GAMLOCAL' */
               S131 ();
               if (returnInSub) { cleanup(); return; }
            }
            else if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Id, "ExternalWebService") == 0 )
            {
               /* Execute user subroutine: 'SECURITY EXTERNAL' */
               S151 ();
               // returnInSub here comes from S171 through S161 and S151, after a role membership
               // save failed.
               if (returnInSub) { cleanup(); return; }
            }
            else if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Id, "TrustedConnection") == 0 )
            {
               /* Execute user subroutine: 'SECURITY WINDOWS AUT' */
               S191 ();
               if (returnInSub) { cleanup(); return; }
            }
            else if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Id, "OpenId") == 0 )
            {
               /* Execute user subroutine: 'SECURITY OPENID' */
               S201 ();
               if (returnInSub) { cleanup(); return; }
            }
            else
            {
               AV49Error.gxTpr_Code = 3;
               AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
            }
            AV70TxtDebug = "EN LOGIN 1 - " + StringUtil.Trim( StringUtil.Str( (decimal)(AV49Error.gxTpr_Code), 12, 0)) + ":" + AV49Error.gxTpr_Message;
            /* Execute user subroutine: 'DELETE TEMP LOGS' */
            S141 ();
            if (returnInSub) { cleanup(); return; }
            // Built after the branch ran, so it shows the Id that branch set, or 0.
            AV70TxtDebug = "EN LOGIN 1 - " + StringUtil.Str( (decimal)(AV71User.gxTpr_Id), 12, 0) + ":" + AV71User.gxTpr_Name;
            /* Execute user subroutine: 'DELETE TEMP LOGS' */
            S141 ();
            if (returnInSub) { cleanup(); return; }
            // Every type but OpenId fills the session parameters here. OpenId goes through S111
            // instead, because S201 only sets a redirect and never sets a user Id.
            if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Id, "OpenId") != 0 )
            {
               // The remember flag is passed through exactly as the caller supplied it.
               AV66SessionPar.gxTpr_Rememberuser = AV117RememberUser;
               // The mode depends only on whether a branch set a nonzero Id, not on AV49Error. For
               // example, when S171 stores a user but the repository link insert fails with 42,
               // the mode is still LOGIN while AV49Error holds 42.
               if ( AV71User.gxTpr_Id != 0 )
               {
                  AV66SessionPar.gxTpr_Mode = "LOGIN";
               }
               else
               {
                  AV66SessionPar.gxTpr_Mode = "LOGINFAILED";
               }
               AV66SessionPar.gxTpr_Type = 1;
               AV66SessionPar.gxTpr_User = (SdtUserSDT)(AV71User);
               // Only a nonzero code in AV8GAMError replaces AV49Error. AV8GAMError is created in
               // initialize and is not filled anywhere in this class.
               if ( AV8GAMError.gxTpr_Code != 0 )
               {
                  AV49Error = AV8GAMError;
               }
            }
            else
            {
               /* Execute user subroutine: 'PROCESS OPENID' */
               S111 ();
               if (returnInSub) { cleanup(); return; }
            }
            AV70TxtDebug = "EN LOGIN 2 - " + StringUtil.Trim( StringUtil.Str( (decimal)(AV49Error.gxTpr_Code), 12, 0)) + ":" + AV49Error.gxTpr_Message;
            /* Execute user subroutine: 'DELETE TEMP LOGS' */
            S141 ();
            if (returnInSub) { cleanup(); return; }
         }
         cleanup();
      }

      /// <summary>
      /// Records the start of an OpenId login: session mode GET, type 1, and the repository's
      /// anonymous user id as the user. When AV49Error has code 0 it is replaced by the AV8GAMError
      /// object; a nonzero code from S201, such as 54 or 5, is kept.
      /// </summary>
      protected void S111( )
      {
         /* 'PROCESS OPENID' Routine */
         AV66SessionPar.gxTpr_Mode = "GET";
         AV66SessionPar.gxTpr_Type = 1;
         AV71User.gxTpr_Id = AV53CacheRepository.gxTpr_Anonymoususerid;
         AV66SessionPar.gxTpr_User = (SdtUserSDT)(AV71User);
         if ( AV49Error.gxTpr_Code == 0 )
         {
            AV49Error = AV8GAMError;
         }
      }

      /// <summary>
      /// Asks gamvaliduserlogin to check the login key. That call may rewrite AV83UserLogin and
      /// AV73UserName, and it returns the authentication type that executePrivate dispatches on. On
      /// a nonzero code it sets returnInSub, so the caller cleans up without storing anything.
      /// Otherwise it saves the login, name, remember flag and current URL in the web session
      /// through gamwebsessionloginapi with the Set action.
      /// </summary>
      protected void S121( )
      {
         /* 'VALIDATE USER LOGIN' Routine */
         new gamvaliduserlogin(context ).execute(  AV53CacheRepository,  ref AV83UserLogin,  out  AV73UserName,  out  AV45AuthenticationType,  out  AV49Error) ;
         if ( AV49Error.gxTpr_Code != 0 )
         {
            returnInSub = true;
            // The subroutine leaves this way everywhere in this class; the caller still has to
            // test returnInSub to stop its own flow.
            if (true) return;
         }
         AV123WSLogin.gxTpr_Userlogin = AV83UserLogin;
         AV123WSLogin.gxTpr_Username = AV73UserName;
         AV123WSLogin.gxTpr_Rememberuser = AV117RememberUser;
         // AV81CurrentURL is set to empty in initialize and not assigned elsewhere in this class,
         // so the stored FromURL is empty.
         AV123WSLogin.gxTpr_Fromurl = AV81CurrentURL;
         new gamwebsessionloginapi(context ).execute( "Set",  ref AV123WSLogin) ;
      }

      /// <summary>
      /// Local password check. Reads the first user row matching namespace, authentication type
      /// name and user name, then rejects it in this order: not active (9), blocked (10). If the
      /// decrypted password matches, it then rejects a required change at next login (23) and an
      /// expired password (24); if it does not match, it sets 11. Only a row that passes every
      /// check replaces AV71User with the full profile. When no row matched at all, AV126GXLvl112
      /// stays 0 and the code is 8.
      /// </summary>
      protected void S131( )
      {
         /* 'SECURITY GAMLOCAL' Routine */
         AV70TxtDebug = "SecurityGAMLocal ================= STA";
         /* Execute user subroutine: 'DELETE TEMP LOGS' */
         S141 ();
         if (returnInSub) return;
         // Row-found flag for the loop below: 0 before the query, set to 1 as soon as any row is
         // read.
         AV126GXLvl112 = 0;
         // Query parameters are copied into dedicated fields first; cursor 0 receives the
         // namespace, type name and user name in that order.
         AV127UserLogin_1_Cacherepository = AV53CacheRepository;
         AV128UserLogin_2_Auttypename = AV45AuthenticationType.gxTpr_Name;
         AV129UserLogin_3_Username = AV73UserName;
         /* Using cursor P00042 */
         pr_default.execute(0, new Object[] {AV127UserLogin_1_Cacherepository.gxTpr_Namespace, AV128UserLogin_2_Auttypename, AV129UserLogin_3_Username});
         // Loops while getStatus(0) is not 101. The cursor fills the single-element P00042 arrays,
         // and each pass copies element 0 into the A fields.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A39UserIsDlt = P00042_A39UserIsDlt[0];
            A40UserName = P00042_A40UserName[0];
            A358UserAutTypeName = P00042_A358UserAutTypeName[0];
            A437UserNameSpace = P00042_A437UserNameSpace[0];
            A53UserIsAct = P00042_A53UserIsAct[0];
            A59UserIsBlk = P00042_A59UserIsBlk[0];
            A51UserPwd = P00042_A51UserPwd[0];
            n51UserPwd = P00042_n51UserPwd[0];
            A56UserChgPwdNexLog = P00042_A56UserChgPwdNexLog[0];
            A38UserId = P00042_A38UserId[0];
            A58UserPwdNevExp = P00042_A58UserPwdNevExp[0];
            A52UserDateLastChgPwd = P00042_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = P00042_n52UserDateLastChgPwd[0];
            A41UserEMail = P00042_A41UserEMail[0];
            A42UserExtId = P00042_A42UserExtId[0];
            n42UserExtId = P00042_n42UserExtId[0];
            A43UserFirstName = P00042_A43UserFirstName[0];
            n43UserFirstName = P00042_n43UserFirstName[0];
            A44UserLastName = P00042_A44UserLastName[0];
            n44UserLastName = P00042_n44UserLastName[0];
            A46UserBir = P00042_A46UserBir[0];
            n46UserBir = P00042_n46UserBir[0];
            A45UserGen = P00042_A45UserGen[0];
            A520UserPhone = P00042_A520UserPhone[0];
            n520UserPhone = P00042_n520UserPhone[0];
            A521UserAddress = P00042_A521UserAddress[0];
            n521UserAddress = P00042_n521UserAddress[0];
            A522UserAddress2 = P00042_A522UserAddress2[0];
            n522UserAddress2 = P00042_n522UserAddress2[0];
            A523UserCity = P00042_A523UserCity[0];
            n523UserCity = P00042_n523UserCity[0];
            A524UserState = P00042_A524UserState[0];
            n524UserState = P00042_n524UserState[0];
            A517UserCountry = P00042_A517UserCountry[0];
            n517UserCountry = P00042_n517UserCountry[0];
            A516UserPostCode = P00042_A516UserPostCode[0];
            n516UserPostCode = P00042_n516UserPostCode[0];
            A525UserLng = P00042_A525UserLng[0];
            n525UserLng = P00042_n525UserLng[0];
            A519UserTimeZone = P00042_A519UserTimeZone[0];
            n519UserTimeZone = P00042_n519UserTimeZone[0];
            A57UserNotChgPwd = P00042_A57UserNotChgPwd[0];
            A289UserPhoto = P00042_A289UserPhoto[0];
            n289UserPhoto = P00042_n289UserPhoto[0];
            AV126GXLvl112 = 1;
            // The then-branch is empty and the error sits in else: an inactive user stops the loop
            // at once with code 9, before the blocked and password checks run.
            if ( A53UserIsAct )
            {
            }
            else
            {
               AV49Error.gxTpr_Code = 9;
               AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            // Reached only by an active user, so a user who is both inactive and blocked reports
            // 9, not 10.
            if ( A59UserIsBlk )
            {
               AV49Error.gxTpr_Code = 10;
               AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
               /* Exit For each command. Update data (if necessary), close cursors & exit. */
               if (true) break;
            }
            // The stored password is decrypted with the repository key and compared with the
            // supplied one using StrCmp. A mismatch sets 11 without touching AV71User, so its Id
            // stays 0 and the mode becomes LOGINFAILED.
            AV56GAMUsrPwd = Crypto.Decrypt64( A51UserPwd, AV53CacheRepository.gxTpr_Key);
            if ( StringUtil.StrCmp(AV56GAMUsrPwd, AV74UserPassword) == 0 )
            {
               // Checked only after the password matched, so a wrong password reports 11 even when
               // a change is pending.
               if ( A56UserChgPwdNexLog )
               {
                  AV49Error.gxTpr_Code = 23;
                  AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               // Loads the security policy for this user. This call writes its own result into
               // AV49Error, replacing whatever was there before.
               new gamgetsecuritypolicy(context ).execute(  AV53CacheRepository, A38UserId, out  AV64SecurityPolicy, out  AV49Error) ;
               // Expiry applies only when the policy period is positive and the row does not mark
               // the password as never expiring. The timeout is the last-change date with its time
               // cleared, plus the period in days: a change on day D at 15:00 with period 30 gives
               // midnight of D+30. A login on D+30 still passes because the comparison is strictly
               // greater, while one on D+31 fails with 24.
               if ( ( AV64SecurityPolicy.gxTpr_Periodchangepassword > 0 ) && ! A58UserPwdNevExp )
               {
                  AV61PasswordTimeOut = DateTimeUtil.ResetTime( A52UserDateLastChgPwd ) ;
                  AV61PasswordTimeOut = DateTimeUtil.DAdd( AV61PasswordTimeOut, (int)(AV64SecurityPolicy.gxTpr_Periodchangepassword));
                  if ( Gx_date > AV61PasswordTimeOut )
                  {
                     AV49Error.gxTpr_Code = 24;
                     AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
                     /* Exit For each command. Update data (if necessary), close cursors & exit. */
                     if (true) break;
                  }
               }
               // Only a fully accepted row reaches here. The new object replaces the one from
               // executePrivate and carries the row's id, which executePrivate reads to set mode
               // LOGIN.
               AV71User = new SdtUserSDT(context);
               AV71User.gxTpr_Login = AV83UserLogin;
               AV71User.gxTpr_Id = A38UserId;
               AV71User.gxTpr_Authenticationtypename = A358UserAutTypeName;
               AV71User.gxTpr_Name = A40UserName;
               AV71User.gxTpr_Email = A41UserEMail;
               AV71User.gxTpr_Externalid = A42UserExtId;
               AV71User.gxTpr_Firstname = A43UserFirstName;
               AV71User.gxTpr_Lastname = A44UserLastName;
               AV71User.gxTpr_Birthday = A46UserBir;
               AV71User.gxTpr_Gender = A45UserGen;
               AV71User.gxTpr_Phone = A520UserPhone;
               AV71User.gxTpr_Address = A521UserAddress;
               AV71User.gxTpr_Address2 = A522UserAddress2;
               AV71User.gxTpr_City = A523UserCity;
               AV71User.gxTpr_State = A524UserState;
               AV71User.gxTpr_Country = A517UserCountry;
               AV71User.gxTpr_Postcode = A516UserPostCode;
               AV71User.gxTpr_Language = A525UserLng;
               AV71User.gxTpr_Timezone = A519UserTimeZone;
               AV71User.gxTpr_Photo = A289UserPhoto;
               AV71User.gxTpr_Isactive = A53UserIsAct;
               AV71User.gxTpr_Isblocked = A59UserIsBlk;
               AV71User.gxTpr_Canotchangepassword = A57UserNotChgPwd;
               AV71User.gxTpr_Mustchangepassword = A56UserChgPwdNexLog;
               AV71User.gxTpr_Passwordneverexpires = A58UserPwdNevExp;
               AV71User.gxTpr_Datelastchangepassword = A52UserDateLastChgPwd;
            }
            else
            {
               // A wrong password ends the loop through the break that follows, like every other
               // outcome.
               AV49Error.gxTpr_Code = 11;
               AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
            }
            /* Exit For each command. Update data (if necessary), close cursors & exit. */
            if (true) break;
         }
         // Closed on every way out of the loop, including the early breaks.
         pr_default.close(0);
         // No row matched the three keys, so code 8 is set; any code already in AV49Error is
         // overwritten.
         if ( AV126GXLvl112 == 0 )
         {
            AV49Error.gxTpr_Code = 8;
            AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
         }
      }

      /// <summary>
      /// Chooses the web-service protocol by the external service's version string. GAM00 gives
      /// code 38; GAM10 calls the service through S161; GAM30 does nothing, leaving AV71User
      /// without an Id; any other value gives 37. A returnInSub raised inside S161 is passed up by
      /// returning at once.
      /// </summary>
      protected void S151( )
      {
         /* 'SECURITY EXTERNAL' Routine */
         if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM00") == 0 )
         {
            AV49Error.gxTpr_Code = 38;
            AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
         }
         else if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM10") == 0 )
         {
            /* Execute user subroutine: 'CALL EXTERNAL GAM WS' */
            S161 ();
            if (returnInSub) return;
         }
         else if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Version, "GAM30") == 0 )
         {
         }
         else
         {
            AV49Error.gxTpr_Code = 37;
            AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
         }
      }

      /// <summary>
      /// Builds a SOAP request by hand, posts it, extracts the result element and maps its status
      /// either to a local user through S171 or to an error code. The writer is opened on
      /// AV47client, so the text written between OpenRequest and Close becomes the body that
      /// Execute sends.
      /// </summary>
      protected void S161( )
      {
         /* 'CALL EXTERNAL GAM WS' Routine */
         AV47client.Host = StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Name);
         AV47client.Port = AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Port;
         AV47client.Secure =  (short)(AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Secureprotocol);
         AV47client.BaseURL = StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Server.gxTpr_Baseurl);
         AV47client.Timeout = (short)(AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Timeout);
         // Fixed content type for the request body.
         AV47client.AddHeader("Content-Type", "text/xml; charset=UTF-8");
         // The SOAPAction value is trimmed and wrapped in double quotes, so an action A is sent as
         // "A" with the quotes.
         AV47client.AddHeader("SOAPAction", "\""+StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Soapaction)+"\"");
         AV75writer.OpenRequest(AV47client);
         // Raw text writes, so nothing is escaped: the envelope, the body and the method element
         // are assembled from literal strings plus the trimmed method name and namespace.
         AV75writer.WriteRawText("<?xml version = \"1.0\" encoding = \"UTF-8\"?>");
         AV67SOAPElement = "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://schemas.xmlsoap.org/soap/envelope/\" ";
         AV67SOAPElement += "xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" ";
         AV67SOAPElement += "xmlns:SOAP-ENC=\"http://schemas.xmlsoap.org/soap/encoding/\" ";
         AV67SOAPElement += "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">";
         AV75writer.WriteRawText(AV67SOAPElement);
         AV75writer.WriteRawText("<SOAP-ENV:Body>");
         AV75writer.WriteRawText("<"+StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Method)+" xmlns=\""+StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Namespace)+"\">");
         // A new input object per call, so values from an earlier request cannot carry over.
         AV58GAMWSLoginIn = new SdtGAMWSLoginInSDT(context);
         // When the private key is empty or only spaces, login and password are sent as given;
         // otherwise both are encrypted with Encrypt64 under that key. The two always follow the
         // same rule.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey)) )
         {
            AV58GAMWSLoginIn.gxTpr_Gamusrlogin = AV73UserName;
            AV58GAMWSLoginIn.gxTpr_Gamusrpwd = AV74UserPassword;
         }
         else
         {
            AV58GAMWSLoginIn.gxTpr_Gamusrlogin = Crypto.Encrypt64( AV73UserName, AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
            AV58GAMWSLoginIn.gxTpr_Gamusrpwd = Crypto.Encrypt64( AV74UserPassword, AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Privateencryptkey);
         }
         // The additional parameters passed to execute are forwarded as they are.
         AV58GAMWSLoginIn.gxTpr_Gamusraddpar = AV44AdditionalParameters;
         // Serializes the input with root name GAMWSLoginInSDT and namespace GAM, then renames
         // every occurrence of that root name, in opening and closing tags alike, to the prefixed
         // name Gamwslogininns:Gamwsloginin.
         AV77WSResponse = AV58GAMWSLoginIn.ToXml(false, true, "GAMWSLoginInSDT", "GAM");
         AV77WSResponse = StringUtil.StringReplace( AV77WSResponse, "GAMWSLoginInSDT", "Gamwslogininns:Gamwsloginin");
         // Keeps the default namespace GAM and adds a declaration that binds the Gamwslogininns
         // prefix to the service namespace, replacing the xmlns="GAM" text wherever it occurs.
         AV68Text = "xmlns:Gamwslogininns=\""+ StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Namespace) + "\" xmlns=\"GAM\"";
         AV77WSResponse = StringUtil.StringReplace( AV77WSResponse, "xmlns=\"GAM\"", AV68Text);
         AV75writer.WriteRawText(AV77WSResponse);
         AV75writer.WriteRawText("</"+StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Method)+">");
         AV75writer.WriteRawText("</SOAP-ENV:Body>");
         AV75writer.WriteRawText("</SOAP-ENV:Envelope>");
         // Closing the writer completes the body before Execute posts it.
         AV75writer.Close();
         // Request path is package, name and extension, each trimmed and joined with no separator:
         // package p/, name Login and extension .ext give p/Login.ext.
         AV76WSExecute = StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Package) + StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Name) + StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Extension);
         AV47client.Execute("POST", AV76WSExecute);
         // A positive ErrCode means the call failed. The message joins the domain description with
         // the client's code and description: code 3 with text T appends " - 3:T".
         if ( AV47client.ErrCode > 0 )
         {
            AV49Error.gxTpr_Code = 12;
            AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code) + " - "+StringUtil.Trim( StringUtil.Str( (decimal)(AV47client.ErrCode), 10, 0))+":"+StringUtil.Trim( AV47client.ErrDescription);
         }
         else
         {
            // Scans nodes until it meets an element named GAMWSLOGIN.EXECUTERESPONSE, or the
            // method name followed by RESULT, both compared after upper-casing; for method Login
            // the name LoginResult matches. The next Read moves past that marker, and ReadRawXML
            // captures the raw XML of the node reached, after which reading stops.
            AV78XMLReader.OpenResponse(AV47client);
            AV48EndRead = false;
            AV60NextResponse = false;
            while ( ! AV78XMLReader.EOF && ! AV48EndRead )
            {
               AV78XMLReader.Read();
               if ( ! AV60NextResponse )
               {
                  if ( ( StringUtil.StrCmp(StringUtil.Upper( AV78XMLReader.Name), "GAMWSLOGIN.EXECUTERESPONSE") == 0 ) || ( StringUtil.StrCmp(StringUtil.Upper( AV78XMLReader.Name), StringUtil.Upper( StringUtil.Trim( AV45AuthenticationType.gxTpr_Externalwebservice.gxTpr_Method)) + "RESULT") == 0 ) )
                  {
                     AV60NextResponse = true;
                  }
               }
               else
               {
                  AV77WSResponse = StringUtil.Trim( AV78XMLReader.ReadRawXML( ));
                  AV48EndRead = true;
               }
            }
            // Closed whether or not a marker element was found.
            AV78XMLReader.Close();
            // Blank text skips the status mapping entirely, leaving AV49Error as earlier steps set
            // it.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV77WSResponse)) )
            {
               AV59GAMWSLoginOut = new SdtGAMWSLoginOutSDT(context);
               // Removes the GAMWSLoginOutUserSDT. prefix from element names and replaces a fixed
               // action namespace text with GAM before FromXml reads the payload into the output
               // object.
               AV77WSResponse = StringUtil.StringReplace( AV77WSResponse, "GAMWSLoginOutUserSDT.", "");
               AV77WSResponse = StringUtil.StringReplace( AV77WSResponse, "http://tempuri.org/action/", "GAM");
               AV59GAMWSLoginOut.FromXml(AV77WSResponse, "");
               // Status 1 accepts the user and runs S171. Statuses 2, 3 and 4 map to 8, 11 and 9,
               // the same codes S131 sets for no matching row, a wrong password and an inactive
               // user. Any other status gives 40 with the status and the service's message: status
               // 7 with message M gives "7: M".
               if ( AV59GAMWSLoginOut.gxTpr_Wsstatus == 1 )
               {
                  /* Execute user subroutine: 'CREATE USER' */
                  S171 ();
                  if (returnInSub) return;
               }
               else if ( AV59GAMWSLoginOut.gxTpr_Wsstatus == 2 )
               {
                  AV49Error.gxTpr_Code = 8;
                  AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
               }
               else if ( AV59GAMWSLoginOut.gxTpr_Wsstatus == 3 )
               {
                  AV49Error.gxTpr_Code = 11;
                  AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
               }
               else if ( AV59GAMWSLoginOut.gxTpr_Wsstatus == 4 )
               {
                  AV49Error.gxTpr_Code = 9;
                  AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
               }
               else
               {
                  AV49Error.gxTpr_Code = 40;
                  AV49Error.gxTpr_Message = StringUtil.Trim( StringUtil.Str( (decimal)(AV59GAMWSLoginOut.gxTpr_Wsstatus), 5, 0)) + ": " + StringUtil.Trim( AV59GAMWSLoginOut.gxTpr_Wsmessage);
               }
            }
         }
      }

      /// <summary>
      /// Makes the externally authenticated user local. AV71User is filled from the service's
      /// answer with fixed flags: active, not blocked, not deleted, password never expires, last
      /// change today. Every local row matching namespace, type name and user name is updated and
      /// linked to the repository; when none match, userapi inserts a new user. Then, for a valid
      /// id and the AuthenticationAndRoles function, role memberships are rebuilt from the
      /// service's role list.
      /// </summary>
      protected void S171( )
      {
         /* 'CREATE USER' Routine */
         AV71User.gxTpr_Namespace = AV53CacheRepository.gxTpr_Namespace;
         AV71User.gxTpr_Authenticationtypename = AV45AuthenticationType.gxTpr_Name;
         AV71User.gxTpr_Login = AV83UserLogin;
         AV71User.gxTpr_Name = AV73UserName;
         AV71User.gxTpr_Email = AV59GAMWSLoginOut.gxTpr_User.gxTpr_Email;
         // The service's user code becomes the external id.
         AV71User.gxTpr_Externalid = AV59GAMWSLoginOut.gxTpr_User.gxTpr_Code;
         AV71User.gxTpr_Firstname = AV59GAMWSLoginOut.gxTpr_User.gxTpr_Firstname;
         AV71User.gxTpr_Lastname = AV59GAMWSLoginOut.gxTpr_User.gxTpr_Lastname;
         AV71User.gxTpr_Isactive = true;
         AV71User.gxTpr_Isblocked = false;
         AV71User.gxTpr_Isdeleted = false;
         AV71User.gxTpr_Canotchangepassword = false;
         AV71User.gxTpr_Passwordneverexpires = true;
         // Today's date with its time cleared becomes the last password change date.
         GXt_dtime1 = DateTimeUtil.ResetTime( Gx_date ) ;
         AV71User.gxTpr_Datelastchangepassword = GXt_dtime1;
         // Row-found flag for cursor 1: stays 0 when no local row matched, which selects the
         // insert through userapi below.
         AV131GXLvl361 = 0;
         AV127UserLogin_1_Cacherepository = AV53CacheRepository;
         AV128UserLogin_2_Auttypename = AV45AuthenticationType.gxTpr_Name;
         AV129UserLogin_3_Username = AV73UserName;
         /* Using cursor P00043 */
         pr_default.execute(1, new Object[] {AV127UserLogin_1_Cacherepository.gxTpr_Namespace, AV128UserLogin_2_Auttypename, AV129UserLogin_3_Username});
         // Unlike the loop in S131, this one calls readNext, so every matching row is updated, and
         // AV71User.Id ends up holding the id of the last row read.
         while ( (pr_default.getStatus(1) != 101) )
         {
            A39UserIsDlt = P00043_A39UserIsDlt[0];
            A40UserName = P00043_A40UserName[0];
            A358UserAutTypeName = P00043_A358UserAutTypeName[0];
            A437UserNameSpace = P00043_A437UserNameSpace[0];
            A38UserId = P00043_A38UserId[0];
            A41UserEMail = P00043_A41UserEMail[0];
            A42UserExtId = P00043_A42UserExtId[0];
            n42UserExtId = P00043_n42UserExtId[0];
            A43UserFirstName = P00043_A43UserFirstName[0];
            n43UserFirstName = P00043_n43UserFirstName[0];
            A44UserLastName = P00043_A44UserLastName[0];
            n44UserLastName = P00043_n44UserLastName[0];
            A51UserPwd = P00043_A51UserPwd[0];
            n51UserPwd = P00043_n51UserPwd[0];
            A53UserIsAct = P00043_A53UserIsAct[0];
            A59UserIsBlk = P00043_A59UserIsBlk[0];
            A57UserNotChgPwd = P00043_A57UserNotChgPwd[0];
            A58UserPwdNevExp = P00043_A58UserPwdNevExp[0];
            A52UserDateLastChgPwd = P00043_A52UserDateLastChgPwd[0];
            n52UserDateLastChgPwd = P00043_n52UserDateLastChgPwd[0];
            AV131GXLvl361 = 1;
            AV71User.gxTpr_Id = A38UserId;
            // Service values overwrite the row's email, external id and names only when they are
            // not blank, so an empty field in the answer keeps what the table had.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71User.gxTpr_Email)) )
            {
               A41UserEMail = AV71User.gxTpr_Email;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71User.gxTpr_Externalid)) )
            {
               A42UserExtId = AV71User.gxTpr_Externalid;
               n42UserExtId = false;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71User.gxTpr_Firstname)) )
            {
               A43UserFirstName = AV71User.gxTpr_Firstname;
               n43UserFirstName = false;
            }
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV71User.gxTpr_Lastname)) )
            {
               A44UserLastName = AV71User.gxTpr_Lastname;
               n44UserLastName = false;
            }
            // The stored password is set to an empty string for users authenticated by the web
            // service.
            A51UserPwd = "";
            n51UserPwd = false;
            // These flags come from the fixed values set on AV71User above, so every matching row
            // is made active, unblocked and undeleted.
            A53UserIsAct = AV71User.gxTpr_Isactive;
            A59UserIsBlk = AV71User.gxTpr_Isblocked;
            A39UserIsDlt = AV71User.gxTpr_Isdeleted;
            A57UserNotChgPwd = AV71User.gxTpr_Canotchangepassword;
            A58UserPwdNevExp = AV71User.gxTpr_Passwordneverexpires;
            A52UserDateLastChgPwd = AV71User.gxTpr_Datelastchangepassword;
            n52UserDateLastChgPwd = false;
            // Links the user to the current repository by an Insert through userrepositorybc.
            AV122UserRepBC.gxTpr_Userid = AV71User.gxTpr_Id;
            AV122UserRepBC.gxTpr_Repid = AV53CacheRepository.gxTpr_Id;
            GXt_char2 = "Insert";
            new userrepositorybc(context ).execute(  ref AV122UserRepBC,  ref GXt_char2,  ref AV88Messages,  out  AV89Return) ;
            if ( ! AV89Return )
            {
               // A failure whose first message id, trimmed and lower-cased, is duplicateprimarykey
               // means the link already exists and is ignored. Any other failure sets 42 with that
               // message's description, and the row update below still runs. The message
               // collection is 1-based.
               if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( ((SdtMessages_Message)AV88Messages.Item(1)).gxTpr_Id)), "duplicateprimarykey") != 0 )
               {
                  AV49Error.gxTpr_Code = 42;
                  AV49Error.gxTpr_Message = ((SdtMessages_Message)AV88Messages.Item(1)).gxTpr_Description;
               }
            }
            // Cursor 2 writes the row back, keyed by A38UserId as the last parameter. Each
            // n-prefixed flag is passed just before the value it pairs with, and the assignments
            // above clear it whenever they set that value. The cursor is closed at once, and the
            // User table is marked as updated in the smart cache.
            pr_default.execute( 2, new Object[] {A39UserIsDlt, A41UserEMail, n42UserExtId, A42UserExtId, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, n51UserPwd, A51UserPwd, A53UserIsAct, A59UserIsBlk, A57UserNotChgPwd, A58UserPwdNevExp, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A38UserId});
            pr_default.close(2);
            dsDefault.SmartCacheProvider.SetUpdated("User") ;
            pr_default.readNext(1);
         }
         pr_default.close(1);
         if ( AV131GXLvl361 == 0 )
         {
            // No local row exists, so userapi creates the user from AV71User and writes its own
            // result into AV49Error. The next check reads AV71User.Id after this call, so an
            // insert that leaves it at 0 ends in code 41.
            new userapi(context ).execute( "Insert", ref  AV71User, out  AV49Error) ;
         }
         // Roles are touched only for a real id that is not the repository's anonymous id; an id
         // of 0 or the anonymous id gives 41. The function must be exactly AuthenticationAndRoles,
         // otherwise existing memberships are left as they are.
         if ( ( AV71User.gxTpr_Id != 0 ) && ( AV71User.gxTpr_Id != AV53CacheRepository.gxTpr_Anonymoususerid ) )
         {
            if ( StringUtil.StrCmp(AV45AuthenticationType.gxTpr_Function, "AuthenticationAndRoles") == 0 )
            {
               /* Execute user subroutine: 'DELETE MEM ROLES' */
               S181 ();
               // S181 has deleted every membership of this user in the repository, so the result
               // mirrors the service's current list, and an empty list leaves the user with no
               // roles. S181 never sets returnInSub.
               if (returnInSub) return;
               AV101HasSameRole = false;
               AV118RoleOrder = 1;
               AV132GXV1 = 1;
               // Walks the service's roles with a 1-based index, up to and including Count; roles
               // with a blank code are skipped.
               while ( AV132GXV1 <= AV59GAMWSLoginOut.gxTpr_User.gxTpr_Roles.Count )
               {
                  AV97GAMWSLoginUserRole = (SdtGAMWSLoginOutUserSDT_RoleItem)(AV59GAMWSLoginOut.gxTpr_User.gxTpr_Roles.Item(AV132GXV1));
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV97GAMWSLoginUserRole.gxTpr_Rolecode)) )
                  {
                     /* Using cursor P00045 */
                     pr_default.execute(3, new Object[] {AV53CacheRepository.gxTpr_Id, AV97GAMWSLoginUserRole.gxTpr_Rolecode});
                     // Cursor 3 is queried with the repository id and the role code, and every
                     // role row it returns gets a membership saved through SdtUserMemRole.
                     while ( (pr_default.getStatus(3) != 101) )
                     {
                        A3RoleExtId = P00045_A3RoleExtId[0];
                        n3RoleExtId = P00045_n3RoleExtId[0];
                        A1RepId = P00045_A1RepId[0];
                        A2RoleId = P00045_A2RoleId[0];
                        AV101HasSameRole = true;
                        AV120UserMemRoleBC = new SdtUserMemRole(context);
                        AV120UserMemRoleBC.gxTpr_Repid = AV53CacheRepository.gxTpr_Id;
                        AV120UserMemRoleBC.gxTpr_Userid = AV71User.gxTpr_Id;
                        AV120UserMemRoleBC.gxTpr_Usermemroleroleid = (int)(A2RoleId);
                        AV120UserMemRoleBC.Save();
                        // A failed save stops everything: code 42 with the first message, cursor 3
                        // closed, and returnInSub set. That unwinds S161, S151 and executePrivate
                        // straight to cleanup, without filling the session parameters.
                        if ( AV120UserMemRoleBC.Fail() )
                        {
                           AV49Error.gxTpr_Code = 42;
                           AV49Error.gxTpr_Message = ((SdtMessages_Message)AV120UserMemRoleBC.GetMessages().Item(1)).gxTpr_Description;
                           pr_default.close(3);
                           returnInSub = true;
                           if (true) return;
                        }
                        // Advances cursor 3; when the code matches several role rows, each of them
                        // gets a membership.
                        pr_default.readNext(3);
                     }
                     pr_default.close(3);
                  }
                  AV132GXV1 = (int)(AV132GXV1+1);
               }
            }
         }
         else
         {
            AV49Error.gxTpr_Code = 41;
            AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
         }
      }

      /// <summary>
      /// Deletes every role membership of AV71User.Id in the current repository through cursor 4,
      /// closes the cursor, and marks UserMemRole as updated in the smart cache. It takes no error
      /// path and never sets returnInSub.
      /// </summary>
      protected void S181( )
      {
         /* 'DELETE MEM ROLES' Routine */
         pr_default.execute(4, new Object[] {AV71User.gxTpr_Id, AV53CacheRepository.gxTpr_Id});
         pr_default.close(4);
         dsDefault.SmartCacheProvider.SetUpdated("UserMemRole") ;
      }

      /// <summary>
      /// Trusted connection: checks only that a row exists for namespace, type name and user name,
      /// and compares no password here. Each matching row sets AV71User.Id, so the last row read
      /// wins; when there is none, the code is 17 and the Id stays 0.
      /// </summary>
      protected void S191( )
      {
         /* 'SECURITY WINDOWS AUT' Routine */
         AV135GXLvl449 = 0;
         AV127UserLogin_1_Cacherepository = AV53CacheRepository;
         AV128UserLogin_2_Auttypename = AV45AuthenticationType.gxTpr_Name;
         AV129UserLogin_3_Username = AV73UserName;
         /* Using cursor P00047 */
         pr_default.execute(5, new Object[] {AV127UserLogin_1_Cacherepository.gxTpr_Namespace, AV128UserLogin_2_Auttypename, AV129UserLogin_3_Username});
         // Same loop shape as S171's: readNext advances through every match until getStatus(5) is
         // 101.
         while ( (pr_default.getStatus(5) != 101) )
         {
            A39UserIsDlt = P00047_A39UserIsDlt[0];
            A40UserName = P00047_A40UserName[0];
            A358UserAutTypeName = P00047_A358UserAutTypeName[0];
            A437UserNameSpace = P00047_A437UserNameSpace[0];
            A38UserId = P00047_A38UserId[0];
            AV135GXLvl449 = 1;
            AV71User.gxTpr_Id = A38UserId;
            pr_default.readNext(5);
         }
         pr_default.close(5);
         if ( AV135GXLvl449 == 0 )
         {
            AV49Error.gxTpr_Code = 17;
            AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
         }
      }

      /// <summary>
      /// Treats the user name as an OpenID identifier URL. It sets Secure when the name starts with
      /// https:, then splits out port, host and path by 1-based character positions, as
      /// StringSearch and Substring use them. It fetches the page and looks for link tags naming
      /// openid.server and openid.delegate. When a server is found, it builds a checkid_setup
      /// request and stores it in context.wjLoc; a blank host gives code 5, and a failed fetch
      /// gives 54.
      /// </summary>
      protected void S201( )
      {
         /* 'SECURITY OPENID' Routine */
         AV70TxtDebug = "&UserName: " + StringUtil.Trim( AV73UserName);
         /* Execute user subroutine: 'DELETE TEMP LOGS' */
         S141 ();
         if (returnInSub) return;
         // Compares only the first six characters, so any other scheme, or no scheme, leaves
         // Secure at 0.
         if ( StringUtil.StrCmp(StringUtil.Substring( AV73UserName, 1, 6), "https:") == 0 )
         {
            AV47client.Secure = 1;
         }
         else
         {
            AV47client.Secure = 0;
         }
         AV105Index =  (short)(StringUtil.StringSearch( AV73UserName, ":", 1));
         AV106Index2 =  (short)(StringUtil.StringSearch( AV73UserName, "//", 1));
         if ( ( AV105Index > 0 ) && ( AV106Index2 > 0 ) )
         {
            AV107Lenght = (short)(AV106Index2-AV105Index-1);
            if ( AV107Lenght > 0 )
            {
               AV47client.Port = (int)(NumberUtil.Val( StringUtil.Substring( AV73UserName, AV105Index+1, AV107Lenght), "."));
            }
         }
         // The host starts two characters after "//" and runs up to the next "/": with "//" at 7
         // the host starts at 9, and a "/" at 14 gives a 5-character host. With no further "/",
         // the rest of the text is taken, using the full length as the count. When there is no
         // "//", Index2 is 0 and the host starts at position 2.
         AV105Index = (short)(AV106Index2+2);
         AV106Index2 =  (short)(StringUtil.StringSearch( AV73UserName, "/", AV105Index));
         if ( AV106Index2 == 0 )
         {
            AV107Lenght = (short)(StringUtil.Len( AV73UserName));
            AV47client.Host = StringUtil.Trim( StringUtil.Substring( AV73UserName, AV105Index, AV107Lenght));
         }
         else
         {
            AV107Lenght = (short)(AV106Index2-AV105Index);
            AV47client.Host = StringUtil.Trim( StringUtil.Substring( AV73UserName, AV105Index, AV107Lenght));
         }
         // A timeout of 0 in the OpenId settings leaves the client's timeout unchanged.
         if ( AV45AuthenticationType.gxTpr_Openid.gxTpr_Timeout != 0 )
         {
            AV47client.Timeout = (short)(AV45AuthenticationType.gxTpr_Openid.gxTpr_Timeout);
         }
         // The path sent with GET starts after the "/" found above. When there was none, Index2 is
         // 0, so the start falls back to position 1 and the whole user name is used.
         AV105Index = (short)(AV106Index2+1);
         AV107Lenght = (short)(StringUtil.Len( AV73UserName));
         AV121UserOpenId = StringUtil.Trim( StringUtil.Substring( AV73UserName, AV105Index, AV107Lenght));
         // A blank host means nothing is fetched, and code 5 is set in the else branch.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV47client.Host)) )
         {
            AV47client.Execute("GET", AV121UserOpenId);
            if ( AV47client.ErrCode > 0 )
            {
               AV49Error.gxTpr_Code = 54;
               AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code) + " - "+StringUtil.Trim( StringUtil.Str( (decimal)(AV47client.ErrCode), 10, 0))+":"+StringUtil.Trim( AV47client.ErrDescription);
            }
            else
            {
               // The page body is read through the client's ToString and scanned for link tags
               // with a case-insensitive regex; the match collections are 1-based.
               AV114PageHTML = ((Object)(AV47client)).ToString();
               AV137GXV3 = 1;
               AV136GXV2 = GxRegex.Matches(AV114PageHTML,"<(?i:link)[^>]*/?>");
               while ( AV137GXV3 <= AV136GXV2.Count )
               {
                  AV108match = ((GxRegexMatch)(AV136GXV2.Item(AV137GXV3)));
                  // For each link that mentions openid.server or openid.delegate, the first href
                  // value, quoted or bare, is taken from group 1. A later matching link overwrites
                  // the value from an earlier one.
                  if ( StringUtil.StringSearch( AV108match.Value, "openid.server", 1) > 0 )
                  {
                     AV139GXV5 = 1;
                     AV138GXV4 = GxRegex.Matches( AV108match.Value, "(?i:href)\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))");
                     while ( AV139GXV5 <= AV138GXV4.Count )
                     {
                        AV9hrefMatch = ((GxRegexMatch)(AV138GXV4.Item(AV139GXV5)));
                        AV113OpenIdServer = AV9hrefMatch.Groups.Item(1);
                        if (true) break;
                     }
                  }
                  if ( StringUtil.StringSearch( AV108match.Value, "openid.delegate", 1) > 0 )
                  {
                     AV141GXV7 = 1;
                     AV140GXV6 = GxRegex.Matches( AV108match.Value, "(?i:href)\\s*=\\s*(?:\"(?<1>[^\"]*)\"|(?<1>\\S+))");
                     while ( AV141GXV7 <= AV140GXV6.Count )
                     {
                        AV9hrefMatch = ((GxRegexMatch)(AV140GXV6.Item(AV141GXV7)));
                        AV109OpenIdDelegate = AV9hrefMatch.Groups.Item(1);
                        if (true) break;
                     }
                  }
                  AV137GXV3 = (int)(AV137GXV3+1);
               }
               // Without a delegate link, the identity sent is the user name itself.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV109OpenIdDelegate)) )
               {
                  AV109OpenIdDelegate = AV73UserName;
               }
               AV70TxtDebug = "openid.server:" + AV113OpenIdServer;
               /* Execute user subroutine: 'DELETE TEMP LOGS' */
               S141 ();
               if (returnInSub) return;
               AV70TxtDebug = "openid.delegate:" + AV109OpenIdDelegate;
               /* Execute user subroutine: 'DELETE TEMP LOGS' */
               S141 ();
               if (returnInSub) return;
               // When the page has no server link, S201 ends without an error and without a
               // redirect; S111 then still records mode GET.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV113OpenIdServer)) )
               {
                  // return_to points at agamauthenticationopenid.aspx on the current domain that
                  // gamreturncurrentdomain returns; the page name is appended with no separator.
                  new gamreturncurrentdomain(context ).execute( out  AV115RedirURL) ;
                  AV115RedirURL += "agamauthenticationopenid.aspx";
                  AV111OpenIdParameters = "?openid.ns=http://specs.openid.net/auth/2.0";
                  AV111OpenIdParameters += "&openid.mode=checkid_setup";
                  AV111OpenIdParameters = AV111OpenIdParameters + "&openid.identity=" + AV109OpenIdDelegate;
                  AV111OpenIdParameters = AV111OpenIdParameters + "&openid.claimed_id=" + StringUtil.Trim( AV73UserName);
                  AV111OpenIdParameters = AV111OpenIdParameters + "&openid.return_to=" + AV115RedirURL;
                  // Each of the seven profile fields goes into exactly one list, required when the
                  // repository flags it and optional otherwise, joined by commas. With only email
                  // required, the required list is email and the optional list is
                  // fullname,dob,gender,postcode,country,language,timezone.
                  AV112OpenIdRequiredParameters = "";
                  AV110OpenIdOptionalParameters = "";
                  if ( AV53CacheRepository.gxTpr_Requiredemail )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "email";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "email";
                  }
                  // fullname is required when either the first or the last name is required.
                  if ( AV53CacheRepository.gxTpr_Requiredfirstname || AV53CacheRepository.gxTpr_Requiredlastname )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "fullname";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "fullname";
                  }
                  if ( AV53CacheRepository.gxTpr_Requiredbirthday )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "dob";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "dob";
                  }
                  if ( AV53CacheRepository.gxTpr_Requiredgender )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "gender";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "gender";
                  }
                  if ( AV53CacheRepository.gxTpr_Requiredpostcode )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "postcode";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "postcode";
                  }
                  if ( AV53CacheRepository.gxTpr_Requiredcountry )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "country";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "country";
                  }
                  if ( AV53CacheRepository.gxTpr_Requiredlanguage )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "language";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "language";
                  }
                  if ( AV53CacheRepository.gxTpr_Requiredtimezone )
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV112OpenIdRequiredParameters += ",";
                     }
                     AV112OpenIdRequiredParameters += "timezone";
                  }
                  else
                  {
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV110OpenIdOptionalParameters += ",";
                     }
                     AV110OpenIdOptionalParameters += "timezone";
                  }
                  AV70TxtDebug = "OpenIdRequiredParameters:" + AV112OpenIdRequiredParameters;
                  /* Execute user subroutine: 'DELETE TEMP LOGS' */
                  S141 ();
                  if (returnInSub) return;
                  AV70TxtDebug = "OpenIdOptionalParameters:" + AV110OpenIdOptionalParameters;
                  /* Execute user subroutine: 'DELETE TEMP LOGS' */
                  S141 ();
                  if (returnInSub) return;
                  // Every field lands in one of the two lists, so this condition always holds: the
                  // sreg namespace and at least one of the lists are always appended.
                  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) || ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                  {
                     AV111OpenIdParameters += "&openid.ns.sreg=http://openid.net/extensions/sreg/1.1";
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV112OpenIdRequiredParameters)) )
                     {
                        AV111OpenIdParameters = AV111OpenIdParameters + "&openid.sreg.required=" + AV112OpenIdRequiredParameters;
                     }
                     if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV110OpenIdOptionalParameters)) )
                     {
                        AV111OpenIdParameters = AV111OpenIdParameters + "&openid.sreg.optional=" + AV110OpenIdOptionalParameters;
                     }
                  }
                  // The parameters, which begin with "?", are appended directly to the discovered
                  // server URL, and the result becomes the redirect target in context.wjLoc with
                  // wjLocDisableFrm set to 0.
                  AV113OpenIdServer += AV111OpenIdParameters;
                  AV70TxtDebug = "LINK OpenId:" + AV113OpenIdServer;
                  /* Execute user subroutine: 'DELETE TEMP LOGS' */
                  S141 ();
                  if (returnInSub) return;
                  context.wjLoc = AV113OpenIdServer;
                  context.wjLocDisableFrm = 0;
               }
            }
         }
         else
         {
            AV49Error.gxTpr_Code = 5;
            AV49Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV49Error.gxTpr_Code);
         }
      }

      /// <summary>
      /// Has no body; every call returns at once and never sets returnInSub.
      /// </summary>
      protected void S141( )
      {
         /* 'DELETE TEMP LOGS' Routine */
      }

      /// <summary>
      /// Commits the data stores under the name Login, closes the connections only when this
      /// instance created its own context (IsMain), and ends through exitApplication. Every exit of
      /// executePrivate calls it, so the user updates and role changes from S171 are committed even
      /// when AV49Error holds a code.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("Login");
         CloseOpenCursors();
         if (IsMain)
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      /// <summary>
      /// Has no body; each routine closes the cursors it opened before it leaves.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets every field and creates every object the subroutines use, so it must run before
      /// executePrivate. It also builds pr_default, binding the output arrays to the cursors by
      /// position.
      /// </summary>
      public override void initialize( )
      {
         AV70TxtDebug = "";
         AV53CacheRepository = new SdtCacheRepository(context);
         AV80CacheConnectionCli = new SdtCacheConnectionCli(context);
         AV83UserLogin = "";
         AV71User = new SdtUserSDT(context);
         AV45AuthenticationType = new SdtCacheRepository_Authentication(context);
         AV66SessionPar = new SdtAPISessionParSDT(context);
         AV8GAMError = new SdtErrorSDT(context);
         AV123WSLogin = new SdtWebSessionLoginsdt(context);
         AV81CurrentURL = "";
         AV127UserLogin_1_Cacherepository = new SdtCacheRepository(context);
         AV128UserLogin_2_Auttypename = "";
         AV129UserLogin_3_Username = "";
         scmdbuf = "";
         // Single-element arrays that the cursor provider fills for each row read by cursor 0; the
         // routines read element 0.
         P00042_A39UserIsDlt = new bool[] {false} ;
         P00042_A40UserName = new string[] {""} ;
         P00042_A358UserAutTypeName = new string[] {""} ;
         P00042_A437UserNameSpace = new string[] {""} ;
         P00042_A53UserIsAct = new bool[] {false} ;
         P00042_A59UserIsBlk = new bool[] {false} ;
         P00042_A51UserPwd = new string[] {""} ;
         P00042_n51UserPwd = new bool[] {false} ;
         P00042_A56UserChgPwdNexLog = new bool[] {false} ;
         P00042_A38UserId = new long[1] ;
         P00042_A58UserPwdNevExp = new bool[] {false} ;
         P00042_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         P00042_n52UserDateLastChgPwd = new bool[] {false} ;
         P00042_A41UserEMail = new string[] {""} ;
         P00042_A42UserExtId = new string[] {""} ;
         P00042_n42UserExtId = new bool[] {false} ;
         P00042_A43UserFirstName = new string[] {""} ;
         P00042_n43UserFirstName = new bool[] {false} ;
         P00042_A44UserLastName = new string[] {""} ;
         P00042_n44UserLastName = new bool[] {false} ;
         P00042_A46UserBir = new DateTime[] {DateTime.MinValue} ;
         P00042_n46UserBir = new bool[] {false} ;
         P00042_A45UserGen = new string[] {""} ;
         P00042_A520UserPhone = new string[] {""} ;
         P00042_n520UserPhone = new bool[] {false} ;
         P00042_A521UserAddress = new string[] {""} ;
         P00042_n521UserAddress = new bool[] {false} ;
         P00042_A522UserAddress2 = new string[] {""} ;
         P00042_n522UserAddress2 = new bool[] {false} ;
         P00042_A523UserCity = new string[] {""} ;
         P00042_n523UserCity = new bool[] {false} ;
         P00042_A524UserState = new string[] {""} ;
         P00042_n524UserState = new bool[] {false} ;
         P00042_A517UserCountry = new string[] {""} ;
         P00042_n517UserCountry = new bool[] {false} ;
         P00042_A516UserPostCode = new string[] {""} ;
         P00042_n516UserPostCode = new bool[] {false} ;
         P00042_A525UserLng = new string[] {""} ;
         P00042_n525UserLng = new bool[] {false} ;
         P00042_A519UserTimeZone = new string[] {""} ;
         P00042_n519UserTimeZone = new bool[] {false} ;
         P00042_A57UserNotChgPwd = new bool[] {false} ;
         P00042_A289UserPhoto = new string[] {""} ;
         P00042_n289UserPhoto = new bool[] {false} ;
         A40UserName = "";
         A358UserAutTypeName = "";
         A437UserNameSpace = "";
         A51UserPwd = "";
         A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
         A41UserEMail = "";
         A42UserExtId = "";
         A43UserFirstName = "";
         A44UserLastName = "";
         A46UserBir = DateTime.MinValue;
         A45UserGen = "";
         A520UserPhone = "";
         A521UserAddress = "";
         A522UserAddress2 = "";
         A523UserCity = "";
         A524UserState = "";
         A517UserCountry = "";
         A516UserPostCode = "";
         A525UserLng = "";
         A519UserTimeZone = "";
         A289UserPhoto = "";
         AV56GAMUsrPwd = "";
         AV64SecurityPolicy = new SdtSecurityPolicySDT(context);
         AV61PasswordTimeOut = (DateTime)(DateTime.MinValue);
         Gx_date = DateTime.MinValue;
         // One HTTP client is shared by S161 and S201; a single call takes only one of those
         // branches.
         AV47client = new GxHttpClient( context);
         // The XML writer and reader are rooted at the context's physical path.
         AV75writer = new GXXMLWriter(context.GetPhysicalPath());
         AV67SOAPElement = "";
         AV58GAMWSLoginIn = new SdtGAMWSLoginInSDT(context);
         AV77WSResponse = "";
         AV68Text = "";
         AV76WSExecute = "";
         AV78XMLReader = new GXXMLReader(context.GetPhysicalPath());
         AV59GAMWSLoginOut = new SdtGAMWSLoginOutSDT(context);
         GXt_dtime1 = (DateTime)(DateTime.MinValue);
         P00043_A39UserIsDlt = new bool[] {false} ;
         P00043_A40UserName = new string[] {""} ;
         P00043_A358UserAutTypeName = new string[] {""} ;
         P00043_A437UserNameSpace = new string[] {""} ;
         P00043_A38UserId = new long[1] ;
         P00043_A41UserEMail = new string[] {""} ;
         P00043_A42UserExtId = new string[] {""} ;
         P00043_n42UserExtId = new bool[] {false} ;
         P00043_A43UserFirstName = new string[] {""} ;
         P00043_n43UserFirstName = new bool[] {false} ;
         P00043_A44UserLastName = new string[] {""} ;
         P00043_n44UserLastName = new bool[] {false} ;
         P00043_A51UserPwd = new string[] {""} ;
         P00043_n51UserPwd = new bool[] {false} ;
         P00043_A53UserIsAct = new bool[] {false} ;
         P00043_A59UserIsBlk = new bool[] {false} ;
         P00043_A57UserNotChgPwd = new bool[] {false} ;
         P00043_A58UserPwdNevExp = new bool[] {false} ;
         P00043_A52UserDateLastChgPwd = new DateTime[] {DateTime.MinValue} ;
         P00043_n52UserDateLastChgPwd = new bool[] {false} ;
         AV122UserRepBC = new SdtUserRepository(context);
         GXt_char2 = "";
         AV88Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
         AV97GAMWSLoginUserRole = new SdtGAMWSLoginOutUserSDT_RoleItem(context);
         P00045_A3RoleExtId = new string[] {""} ;
         P00045_n3RoleExtId = new bool[] {false} ;
         P00045_A1RepId = new int[1] ;
         P00045_A2RoleId = new long[1] ;
         A3RoleExtId = "";
         AV120UserMemRoleBC = new SdtUserMemRole(context);
         P00047_A39UserIsDlt = new bool[] {false} ;
         P00047_A40UserName = new string[] {""} ;
         P00047_A358UserAutTypeName = new string[] {""} ;
         P00047_A437UserNameSpace = new string[] {""} ;
         P00047_A38UserId = new long[1] ;
         AV121UserOpenId = "";
         AV114PageHTML = "";
         AV136GXV2 = new GxUnknownObjectCollection();
         AV108match = new GxRegexMatch();
         AV138GXV4 = new GxUnknownObjectCollection();
         AV9hrefMatch = new GxRegexMatch();
         AV113OpenIdServer = "";
         AV140GXV6 = new GxUnknownObjectCollection();
         AV109OpenIdDelegate = "";
         AV115RedirURL = "";
         AV111OpenIdParameters = "";
         AV112OpenIdRequiredParameters = "";
         AV110OpenIdOptionalParameters = "";
         // The position in Object[][] is the cursor number used in execute and getStatus: 0 is the
         // local lookup, 1 the lookup before the update, 2 the update, 3 the role lookup, 4 the
         // membership delete and 5 the trusted lookup. Positions 2 and 4 bind no outputs because
         // those cursors read no rows here.
         pr_default = new DataStoreProvider(context, new GAM.API.login__default(),
            new Object[][] {
                new Object[] {
               P00042_A39UserIsDlt, P00042_A40UserName, P00042_A358UserAutTypeName, P00042_A437UserNameSpace, P00042_A53UserIsAct, P00042_A59UserIsBlk, P00042_A51UserPwd, P00042_n51UserPwd, P00042_A56UserChgPwdNexLog, P00042_A38UserId,
               P00042_A58UserPwdNevExp, P00042_A52UserDateLastChgPwd, P00042_n52UserDateLastChgPwd, P00042_A41UserEMail, P00042_A42UserExtId, P00042_n42UserExtId, P00042_A43UserFirstName, P00042_n43UserFirstName, P00042_A44UserLastName, P00042_n44UserLastName,
               P00042_A46UserBir, P00042_n46UserBir, P00042_A45UserGen, P00042_A520UserPhone, P00042_n520UserPhone, P00042_A521UserAddress, P00042_n521UserAddress, P00042_A522UserAddress2, P00042_n522UserAddress2, P00042_A523UserCity,
               P00042_n523UserCity, P00042_A524UserState, P00042_n524UserState, P00042_A517UserCountry, P00042_n517UserCountry, P00042_A516UserPostCode, P00042_n516UserPostCode, P00042_A525UserLng, P00042_n525UserLng, P00042_A519UserTimeZone,
               P00042_n519UserTimeZone, P00042_A57UserNotChgPwd, P00042_A289UserPhoto, P00042_n289UserPhoto
               }
               , new Object[] {
               P00043_A39UserIsDlt, P00043_A40UserName, P00043_A358UserAutTypeName, P00043_A437UserNameSpace, P00043_A38UserId, P00043_A41UserEMail, P00043_A42UserExtId, P00043_n42UserExtId, P00043_A43UserFirstName, P00043_n43UserFirstName,
               P00043_A44UserLastName, P00043_n44UserLastName, P00043_A51UserPwd, P00043_n51UserPwd, P00043_A53UserIsAct, P00043_A59UserIsBlk, P00043_A57UserNotChgPwd, P00043_A58UserPwdNevExp, P00043_A52UserDateLastChgPwd, P00043_n52UserDateLastChgPwd
               }
               , new Object[] {
               }
               , new Object[] {
               P00045_A3RoleExtId, P00045_n3RoleExtId, P00045_A1RepId, P00045_A2RoleId
               }
               , new Object[] {
               }
               , new Object[] {
               P00047_A39UserIsDlt, P00047_A40UserName, P00047_A358UserAutTypeName, P00047_A437UserNameSpace, P00047_A38UserId
               }
            }
         );
         // Gx_date holds today's date from the context; the expiry check in S131 and the last
         // change date in S171 read it.
         Gx_date = DateTimeUtil.Today( context);
         Gx_date = DateTimeUtil.Today( context);
         // Clears the context error indicator before the procedure runs.
         context.Gx_err = 0;
      }

      /// <summary>
      /// Row-found flags, 0 until a cursor loop reads a row and then 1: this one for S131,
      /// AV131GXLvl361 for S171 and AV135GXLvl449 for S191.
      /// </summary>
      private short AV126GXLvl112 ;
      private short AV131GXLvl361 ;
      private short AV118RoleOrder ;
      private short AV135GXLvl449 ;
      /// <summary>
      /// Character positions and a length used while S201 splits the user name into port, host and
      /// path.
      /// </summary>
      private short AV105Index ;
      private short AV106Index2 ;
      private short AV107Lenght ;
      private int AV132GXV1 ;
      private int A1RepId ;
      private int AV137GXV3 ;
      private int AV139GXV5 ;
      private int AV141GXV7 ;
      private long A38UserId ;
      private long A2RoleId ;
      private String AV119UserAutType ;
      private String AV74UserPassword ;
      private String AV117RememberUser ;
      private String AV70TxtDebug ;
      private String AV128UserLogin_2_Auttypename ;
      private String scmdbuf ;
      private String A358UserAutTypeName ;
      private String A437UserNameSpace ;
      private String A51UserPwd ;
      private String A41UserEMail ;
      private String A43UserFirstName ;
      private String A44UserLastName ;
      private String A45UserGen ;
      private String A520UserPhone ;
      private String A521UserAddress ;
      private String A522UserAddress2 ;
      private String A523UserCity ;
      private String A524UserState ;
      private String A517UserCountry ;
      private String A516UserPostCode ;
      private String A525UserLng ;
      private String A519UserTimeZone ;
      private String AV56GAMUsrPwd ;
      private String AV67SOAPElement ;
      private String AV68Text ;
      private String AV76WSExecute ;
      private String GXt_char2 ;
      private String AV121UserOpenId ;
      private String AV114PageHTML ;
      private String AV113OpenIdServer ;
      private String AV109OpenIdDelegate ;
      private String AV111OpenIdParameters ;
      private String AV112OpenIdRequiredParameters ;
      private String AV110OpenIdOptionalParameters ;
      private DateTime A52UserDateLastChgPwd ;
      private DateTime GXt_dtime1 ;
      private DateTime A46UserBir ;
      private DateTime AV61PasswordTimeOut ;
      private DateTime Gx_date ;
      /// <summary>
      /// Set by a subroutine that needs the whole procedure to stop. Each caller checks it after
      /// the call and returns, and executePrivate then runs cleanup.
      /// </summary>
      private bool returnInSub ;
      private bool A39UserIsDlt ;
      private bool A53UserIsAct ;
      private bool A59UserIsBlk ;
      private bool n51UserPwd ;
      private bool A56UserChgPwdNexLog ;
      private bool A58UserPwdNevExp ;
      private bool n52UserDateLastChgPwd ;
      private bool n42UserExtId ;
      private bool n43UserFirstName ;
      private bool n44UserLastName ;
      private bool n46UserBir ;
      private bool n520UserPhone ;
      private bool n521UserAddress ;
      private bool n522UserAddress2 ;
      private bool n523UserCity ;
      private bool n524UserState ;
      private bool n517UserCountry ;
      private bool n516UserPostCode ;
      private bool n525UserLng ;
      private bool n519UserTimeZone ;
      private bool A57UserNotChgPwd ;
      private bool n289UserPhoto ;
      private bool AV48EndRead ;
      private bool AV60NextResponse ;
      private bool AV89Return ;
      private bool AV101HasSameRole ;
      private bool n3RoleExtId ;
      private String AV77WSResponse ;
      private String AV73UserName ;
      private String AV83UserLogin ;
      private String AV81CurrentURL ;
      private String AV129UserLogin_3_Username ;
      private String A40UserName ;
      private String A42UserExtId ;
      private String A3RoleExtId ;
      private String AV115RedirURL ;
      private String A289UserPhoto ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private bool[] P00042_A39UserIsDlt ;
      private String[] P00042_A40UserName ;
      private String[] P00042_A358UserAutTypeName ;
      private String[] P00042_A437UserNameSpace ;
      private bool[] P00042_A53UserIsAct ;
      private bool[] P00042_A59UserIsBlk ;
      private String[] P00042_A51UserPwd ;
      private bool[] P00042_n51UserPwd ;
      private bool[] P00042_A56UserChgPwdNexLog ;
      private long[] P00042_A38UserId ;
      private bool[] P00042_A58UserPwdNevExp ;
      private DateTime[] P00042_A52UserDateLastChgPwd ;
      private bool[] P00042_n52UserDateLastChgPwd ;
      private String[] P00042_A41UserEMail ;
      private String[] P00042_A42UserExtId ;
      private bool[] P00042_n42UserExtId ;
      private String[] P00042_A43UserFirstName ;
      private bool[] P00042_n43UserFirstName ;
      private String[] P00042_A44UserLastName ;
      private bool[] P00042_n44UserLastName ;
      private DateTime[] P00042_A46UserBir ;
      private bool[] P00042_n46UserBir ;
      private String[] P00042_A45UserGen ;
      private String[] P00042_A520UserPhone ;
      private bool[] P00042_n520UserPhone ;
      private String[] P00042_A521UserAddress ;
      private bool[] P00042_n521UserAddress ;
      private String[] P00042_A522UserAddress2 ;
      private bool[] P00042_n522UserAddress2 ;
      private String[] P00042_A523UserCity ;
      private bool[] P00042_n523UserCity ;
      private String[] P00042_A524UserState ;
      private bool[] P00042_n524UserState ;
      private String[] P00042_A517UserCountry ;
      private bool[] P00042_n517UserCountry ;
      private String[] P00042_A516UserPostCode ;
      private bool[] P00042_n516UserPostCode ;
      private String[] P00042_A525UserLng ;
      private bool[] P00042_n525UserLng ;
      private String[] P00042_A519UserTimeZone ;
      private bool[] P00042_n519UserTimeZone ;
      private bool[] P00042_A57UserNotChgPwd ;
      private String[] P00042_A289UserPhoto ;
      private bool[] P00042_n289UserPhoto ;
      private bool[] P00043_A39UserIsDlt ;
      private String[] P00043_A40UserName ;
      private String[] P00043_A358UserAutTypeName ;
      private String[] P00043_A437UserNameSpace ;
      private long[] P00043_A38UserId ;
      private String[] P00043_A41UserEMail ;
      private String[] P00043_A42UserExtId ;
      private bool[] P00043_n42UserExtId ;
      private String[] P00043_A43UserFirstName ;
      private bool[] P00043_n43UserFirstName ;
      private String[] P00043_A44UserLastName ;
      private bool[] P00043_n44UserLastName ;
      private String[] P00043_A51UserPwd ;
      private bool[] P00043_n51UserPwd ;
      private bool[] P00043_A53UserIsAct ;
      private bool[] P00043_A59UserIsBlk ;
      private bool[] P00043_A57UserNotChgPwd ;
      private bool[] P00043_A58UserPwdNevExp ;
      private DateTime[] P00043_A52UserDateLastChgPwd ;
      private bool[] P00043_n52UserDateLastChgPwd ;
      private String[] P00045_A3RoleExtId ;
      private bool[] P00045_n3RoleExtId ;
      private int[] P00045_A1RepId ;
      private long[] P00045_A2RoleId ;
      private bool[] P00047_A39UserIsDlt ;
      private String[] P00047_A40UserName ;
      private String[] P00047_A358UserAutTypeName ;
      private String[] P00047_A437UserNameSpace ;
      private long[] P00047_A38UserId ;
      /// <summary>
      /// Receives the out value when executeUdp calls execute; executeUdp itself returns AV49Error.
      /// </summary>
      private SdtErrorSDT aP5_Error ;
      private GXXMLReader AV78XMLReader ;
      private GXXMLWriter AV75writer ;
      private GxHttpClient AV47client ;
      /// <summary>
      /// Forwarded unchanged to the web service in S161.
      /// </summary>
      [ObjectCollection(ItemType=typeof( SdtWSAdditionalParametersSDT_Item ))]
      private IGxCollection AV44AdditionalParameters ;
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private IGxCollection AV88Messages ;
      private GxRegexMatch AV108match ;
      private GxRegexMatch AV9hrefMatch ;
      private GxUnknownObjectCollection AV136GXV2 ;
      private GxUnknownObjectCollection AV138GXV4 ;
      private GxUnknownObjectCollection AV140GXV6 ;
      /// <summary>
      /// The single result of a call: each step writes its code and message here, and later steps
      /// can overwrite earlier ones.
      /// </summary>
      private SdtErrorSDT AV49Error ;
      private SdtErrorSDT AV8GAMError ;
      /// <summary>
      /// Loaded once by gamgetrepositoryconnection. It supplies the namespace, password key,
      /// repository id, anonymous user id and required-field flags.
      /// </summary>
      private SdtCacheRepository AV53CacheRepository ;
      private SdtCacheRepository AV127UserLogin_1_Cacherepository ;
      private SdtCacheRepository_Authentication AV45AuthenticationType ;
      private SdtCacheConnectionCli AV80CacheConnectionCli ;
      private SdtGAMWSLoginInSDT AV58GAMWSLoginIn ;
      private SdtGAMWSLoginOutSDT AV59GAMWSLoginOut ;
      private SdtGAMWSLoginOutUserSDT_RoleItem AV97GAMWSLoginUserRole ;
      private SdtSecurityPolicySDT AV64SecurityPolicy ;
      /// <summary>
      /// The user being authenticated; executePrivate treats a nonzero Id as a successful login
      /// when it sets the session mode.
      /// </summary>
      private SdtUserSDT AV71User ;
      /// <summary>
      /// Session parameters filled by executePrivate or S111 with mode, type, user and remember
      /// flag.
      /// </summary>
      private SdtAPISessionParSDT AV66SessionPar ;
      private SdtUserMemRole AV120UserMemRoleBC ;
      private SdtUserRepository AV122UserRepBC ;
      private SdtWebSessionLoginsdt AV123WSLogin ;
   }

}
