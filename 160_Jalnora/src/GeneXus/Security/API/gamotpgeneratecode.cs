/*
 * Generates a one-time password for a user at step 1 of OTP authentication, using either a random
 * generator or a configured custom event subscription. The code is then sent through
 * gamotpsendcode, and only a hash of it is stored in the one-time-password structure. Finally, the
 * user's daily code counter is written to the database. execute copies the inputs into fields, and
 * initialize rebuilds the working state and data store providers. executePrivate runs the flow and
 * finishes with cleanup. The subroutines S141, S131 and S111 share their results through fields
 * such as the error collection, the plain code and the user-OK flag.
 */
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Mail;
using GeneXus.Midex;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.XML;
using System;
using System.Drawing.Printing;
using System.Web.Security;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Per-call state lives in fields named after the procedure's variables. The subroutines read
	/// and write these fields instead of passing arguments, so they only work after execute or
	/// executeSubmit has filled them and initialize has run.
	/// </summary>
	public class gamotpgeneratecode : GXProcedure
	{
		/// <summary>
		/// Standalone instance: it creates its own context and loads the data stores, and IsMain
		/// makes cleanup close the connections afterwards.
		/// </summary>
		public gamotpgeneratecode( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Uses the caller's context; because IsMain is false, cleanup leaves that context's
		/// connections open for the caller.
		/// </summary>
		public gamotpgeneratecode( IGxContext context )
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
		/// User and OneTimePasswordSDT are ref parameters, so the very objects passed in are
		/// modified and then assigned back. ValidRequiredDataPar is returned as a newly created
		/// object that executePrivate does not fill.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
                             SdtCacheRepository_Authentication aP1_AuthenticationType ,
                             SdtLoginTmpParSDT aP2_LoginTmpPar ,
                             SdtApplicationSDT aP3_Application ,
                             ref SdtUserSDT aP4_User ,
                             out SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
                             ref SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ,
                             out GXBaseCollection<SdtErrorSDT> aP7_Errors ,
                             out bool aP8_isCodeOK )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV9AuthenticationType = aP1_AuthenticationType;
			this.AV25LoginTmpPar = aP2_LoginTmpPar;
			this.AV8Application = aP3_Application;
			this.AV22User = aP4_User;
			this.AV23ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context) ;
			this.AV19OneTimePasswordSDT = aP6_OneTimePasswordSDT;
			this.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			this.AV15isCodeOK = false ;
			// initialize has to run before executePrivate. It creates pr_default, whose cursor 0
			// is the user UPDATE, and sets Gx_date to today, which drives the daily counter. It
			// also replaces the error collection and ValidRequiredDataPar created just above.
			initialize();
			executePrivate();
			aP4_User=this.AV22User;
			aP5_ValidRequiredDataPar=this.AV23ValidRequiredDataPar;
			aP6_OneTimePasswordSDT=this.AV19OneTimePasswordSDT;
			aP7_Errors=this.AV12Errors;
			aP8_isCodeOK=this.AV15isCodeOK;
		}

		/// <summary>
		/// Same as execute, except the code-OK flag is returned as the result instead of through an
		/// out parameter.
		/// </summary>
		public bool executeUdp( SdtCacheRepository aP0_CacheRepository ,
                                SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                SdtLoginTmpParSDT aP2_LoginTmpPar ,
                                SdtApplicationSDT aP3_Application ,
                                ref SdtUserSDT aP4_User ,
                                out SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
                                ref SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ,
                                out GXBaseCollection<SdtErrorSDT> aP7_Errors )
		{
			execute(aP0_CacheRepository, aP1_AuthenticationType, aP2_LoginTmpPar, aP3_Application, ref aP4_User, out aP5_ValidRequiredDataPar, ref aP6_OneTimePasswordSDT, out aP7_Errors, out aP8_isCodeOK);
			return AV15isCodeOK ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                   SdtCacheRepository_Authentication aP1_AuthenticationType ,
                                   SdtLoginTmpParSDT aP2_LoginTmpPar ,
                                   SdtApplicationSDT aP3_Application ,
                                   ref SdtUserSDT aP4_User ,
                                   out SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ,
                                   ref SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ,
                                   out GXBaseCollection<SdtErrorSDT> aP7_Errors ,
                                   out bool aP8_isCodeOK )
		{
			gamotpgeneratecode objgamotpgeneratecode;
			objgamotpgeneratecode = new gamotpgeneratecode();
			objgamotpgeneratecode.AV10CacheRepository = aP0_CacheRepository;
			objgamotpgeneratecode.AV9AuthenticationType = aP1_AuthenticationType;
			objgamotpgeneratecode.AV25LoginTmpPar = aP2_LoginTmpPar;
			objgamotpgeneratecode.AV8Application = aP3_Application;
			objgamotpgeneratecode.AV22User = aP4_User;
			objgamotpgeneratecode.AV23ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context) ;
			objgamotpgeneratecode.AV19OneTimePasswordSDT = aP6_OneTimePasswordSDT;
			objgamotpgeneratecode.AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamotpgeneratecode.AV15isCodeOK = false ;
			// The new instance has its own context (parameterless constructor), and
			// SetSubmitInitialConfig carries over settings from the caller's context before
			// initialize builds its providers.
			objgamotpgeneratecode.context.SetSubmitInitialConfig(context);
			objgamotpgeneratecode.initialize();
			// The queued instance runs executePrivate on a thread-pool thread through
			// executePrivateCatch, with the current culture propagated. This method does not wait
			// for it to finish.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgamotpgeneratecode);
			aP4_User=this.AV22User;
			aP5_ValidRequiredDataPar=this.AV23ValidRequiredDataPar;
			aP6_OneTimePasswordSDT=this.AV19OneTimePasswordSDT;
			aP7_Errors=this.AV12Errors;
			aP8_isCodeOK=this.AV15isCodeOK;
		}

		/// <summary>
		/// Exceptions from the background run are written to the event log and not rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamotpgeneratecode)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}
		void executePrivate( )
		{
			// With tracing enabled (Enabletracing greater than zero), the inputs are written as
			// status messages before any work starts.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"==+++GAMOTPGenerateCode ====== START ---");
				context.StatusMessage( "GAMTrace-"+"Parm1:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV10CacheRepository.gxTpr_Id), 9, 0)));
				context.StatusMessage( "GAMTrace-"+"Parm2:" + AV9AuthenticationType.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-"+"Parm3:" + AV25LoginTmpPar.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-"+"Parm4:" + AV8Application.gxTpr_Guid);
				context.StatusMessage( "GAMTrace-"+"Parm5:" + AV22User.gxTpr_Name);
			}
			// Cleared first so that every path except the fully successful one returns false.
			AV15isCodeOK = false;
			// Nothing happens unless the authentication type is "OTP" and the password structure
			// is at step 1. Any other combination adds no error, leaves the code flag false, and
			// goes straight to the closing trace and cleanup.
			if ( ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Type, "OTP") == 0 ) && ( AV19OneTimePasswordSDT.gxTpr_Step == 1 ) )
			{
				// The user is assumed valid; S141 clears this flag only when a configured
				// validation event fails or answers with output.
				AV17isUserOK = true;
				/* Execute user subroutine: 'EventValidateUser' */
				S141 ();
				// If a subroutine sets returnInSub, the run stops here after cleanup, before any
				// code is generated or sent.
				if ( returnInSub )
				{
					cleanup();
					returnInSub = true;
					if (true) return;
				}
				if ( AV17isUserOK )
				{
					// Reset before generating, so a failure at any later step leaves Isuserok
					// false.
					AV19OneTimePasswordSDT.gxTpr_Isuserok = false;
					if ( StringUtil.StrCmp(AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype, "custom") == 0 )
					{
						/* Execute user subroutine: 'CUSTOM' */
						S131 ();
						if ( returnInSub )
						{
							cleanup();
							returnInSub = true;
							if (true) return;
						}
					}
					else
					{
						/* Execute user subroutine: 'AUTOGENERATED' */
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							returnInSub = true;
							if (true) return;
						}
					}

					// If generation reported no error but produced an empty or all-blank code
					// (RTrim is applied before the check), error 430 is added. This catches, for
					// example, a custom event that returns valid JSON with no code in it.
					if ( ( AV12Errors.Count == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV20OTPCode)) )
					{
						AV11Error = new SdtErrorSDT(context);
						AV11Error.gxTpr_Code = 430;
						AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,AV11Error.gxTpr_Code);
						AV12Errors.Add(AV11Error, 0);
					}
					else if ( AV12Errors.Count == 0 )
					{
						// Success path: the plain code is placed in the structure so
						// gamotpsendcode can deliver it. The expiry is the current time plus the
						// configured Codeexpirationtimeout.
						AV18Now = DateTimeUtil.Now( context);
						AV19OneTimePasswordSDT.gxTpr_Isuserok = true;
						AV19OneTimePasswordSDT.gxTpr_Code = AV20OTPCode;
						AV19OneTimePasswordSDT.gxTpr_Expired = DateTimeUtil.TAdd( AV18Now, AV9AuthenticationType.gxTpr_Otp.gxTpr_Codeexpirationtimeout);
						GXt_boolean1 = false;
						// gamotpsendcode returns its own error collection through the out
						// parameter, which replaces AV12Errors.
						new gamotpsendcode(context ).execute(  AV10CacheRepository,  AV9AuthenticationType,  AV8Application,  AV22User,  AV19OneTimePasswordSDT, out  AV12Errors, out  GXt_boolean1) ;
						// If sending fails or reports any error, the plain code and the user-OK
						// flag are cleared, so no usable code is returned.
						if ( ! GXt_boolean1 || ( AV12Errors.Count > 0 ) )
						{
							AV19OneTimePasswordSDT.gxTpr_Isuserok = false;
							AV19OneTimePasswordSDT.gxTpr_Code = "";
						}
						else
						{
							GXt_char2 = AV24HashOTPCode;
							// The trimmed user GUID is joined to the plain code and hashed with
							// the "sh5" setting, and the hash overwrites the plain code in the
							// structure. For example, GUID "abc" and code "123456" hash the string
							// "abc123456".
							new gamhash(context ).execute( "sh5",  StringUtil.Trim( AV22User.gxTpr_Guid)+AV20OTPCode, out  GXt_char2) ;
							AV24HashOTPCode = GXt_char2;
							AV19OneTimePasswordSDT.gxTpr_Code = AV24HashOTPCode;
							// Daily counter: if the last request was today, it is incremented, so
							// 2 becomes 3. Otherwise it restarts at 1 and the date is set to
							// today, so a last request yesterday with a count of 5 becomes 1.
							if ( AV22User.gxTpr_Otplastdaterequestcode == Gx_date )
							{
								AV22User.gxTpr_Otpdailynumbercodes = (short)(AV22User.gxTpr_Otpdailynumbercodes+1);
							}
							else
							{
								AV22User.gxTpr_Otpdailynumbercodes = 1;
								AV22User.gxTpr_Otplastdaterequestcode = Gx_date;
							}
							// Codes for this user and the trimmed authentication type name are
							// revoked before the new counter is stored.
							new gamotprevokecodesindb(context ).execute(  AV10CacheRepository,  StringUtil.Trim( AV25LoginTmpPar.gxTpr_Authenticationtypename),  AV8Application,  AV22User) ;
							// The null indicators are set to false so that both columns are
							// written as values rather than NULL. Each indicator precedes its
							// value in the parameter array below, in the same order as the ParDef
							// list of cursor P00P72.
							n1156UserOTPLastDateRequestCode = false;
							n1143UserOTPDailyNumberCodes = false;
							/* Using cursor P00P72 */
							pr_default.execute(0, new Object[] {n1156UserOTPLastDateRequestCode, AV22User.gxTpr_Otplastdaterequestcode, n1143UserOTPDailyNumberCodes, AV22User.gxTpr_Otpdailynumbercodes, AV22User.gxTpr_Guid});
							pr_default.close(0);
							// Marks the User table as updated in the smart cache, so cached reads
							// of that table are not served after this write.
							dsDefault.SmartCacheProvider.SetUpdated("User");
							// The code is reported OK only after the counter update has been
							// committed.
							context.CommitDataStores( "gamotpgeneratecode",pr_default);
							AV15isCodeOK = true;
						}
					}
				}
			}
			// When tracing, the final user, password structure and errors are logged, even on the
			// paths that did nothing.
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"&User:" + AV22User.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-"+"&OneTimePassword:" + AV19OneTimePasswordSDT.ToJSonString(false, true));
				context.StatusMessage( "GAMTrace-"+"&Errors:" + AV12Errors.ToJSonString(false));
				context.StatusMessage( "GAMTrace-"+"==++-GAMOTPGenerateCode ====== END !!!");
			}
			cleanup();
		}

		protected void S111( )
		{
			/* 'AUTOGENERATED' Routine */
			returnInSub = false;
			if ( AV9AuthenticationType.gxTpr_Otp.gxTpr_Generatecodeonlynumbers )
			{
				AV20OTPCode = new SdtCryptographicHash(context).randomsecure(AV9AuthenticationType.gxTpr_Otp.gxTpr_Autogeneratedcodelength);
			}
			else
			{
				GXt_char2 = AV20OTPCode;
				GXt_dtime3 = AV18Now;
				// The token call takes AV18Now by ref. The success path overwrites AV18Now with
				// the current time before using it for the expiry.
				new gamgeneratetoken(context ).execute(  AV10CacheRepository,  64, ref  GXt_dtime3, out  GXt_char2) ;
				AV18Now = GXt_dtime3;
				AV20OTPCode = GXt_char2;
				// Substring is 1-based here, so a configured length of 6 keeps the first six
				// characters of the token.
				AV20OTPCode = StringUtil.Substring( AV20OTPCode, 1, AV9AuthenticationType.gxTpr_Otp.gxTpr_Autogeneratedcodelength);
			}
		}

		protected void S121( )
		{
			/* 'THROWOTPCODEEMPTY' Routine */
			returnInSub = false;
		}

		/// <summary>
		/// Custom generation: the application id and user GUID are sent as JSON to the
		/// "user-otp-generatecode" event of the subscription whose GUID is configured. The code is
		/// then taken from the event's output.
		/// </summary>
		protected void S131( )
		{
			/* 'CUSTOM' Routine */
			returnInSub = false;
			AV21OTPEventSubscriptionSDT.gxTpr_Applicationid = AV8Application.gxTpr_Id;
			AV21OTPEventSubscriptionSDT.gxTpr_Userguid = AV22User.gxTpr_Guid;
			AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV14ExecuteEventSubscriptions_IN.gxTpr_Guid = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Generationtype_customeventgeneratecode);
			AV14ExecuteEventSubscriptions_IN.gxTpr_Event = "user-otp-generatecode";
			AV14ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV21OTPEventSubscriptionSDT.ToJSonString(false, true);
			new executeeventsubscriptionguid(context ).execute(  AV10CacheRepository,  AV14ExecuteEventSubscriptions_IN, out  AV13EventOutput, out  AV16isEventOK) ;
			// Outcomes: if the event run fails, error 440 is added; if the output is empty or
			// blank, error 441. Otherwise the output is parsed first as the subscription structure
			// (which yields the code), then as an error object, and failing both, error 442 is
			// added with the raw output formatted into its message.
			if ( AV16isEventOK )
			{
				if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV13EventOutput)) )
				{
					// The payload object is reused, so a successful parse overwrites the fields
					// that were sent with those the event returned.
					if ( AV21OTPEventSubscriptionSDT.FromJSonString(AV13EventOutput, null))
					{
						AV20OTPCode = AV21OTPEventSubscriptionSDT.gxTpr_Otpcode;
					}
					else
					{
						AV11Error = new SdtErrorSDT(context);
						if ( AV11Error.FromJSonString(AV13EventOutput, null))
						{
							AV12Errors.Add(AV11Error, 0);
						}
						else
						{
							AV11Error = new SdtErrorSDT(context);
							AV11Error.gxTpr_Code = 442;
							AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,AV11Error.gxTpr_Code), StringUtil.Trim( AV13EventOutput), "", "", "", "", "", "", "", "");
							AV12Errors.Add(AV11Error, 0);
						}
					}
				}
				else
				{
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 441;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
				}
			}
			else
			{
				AV11Error = new SdtErrorSDT(context);
				AV11Error.gxTpr_Code = 440;
				AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,AV11Error.gxTpr_Code);
				AV12Errors.Add(AV11Error, 0);
			}
		}

		/// <summary>
		/// User validation runs only when a validation event GUID is configured; with none, the
		/// user stays valid. The event receives the same application id and user GUID payload.
		/// </summary>
		protected void S141( )
		{
			/* 'EVENTVALIDATEUSER' Routine */
			returnInSub = false;
			if ( AV10CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-"+"GAMOTPGenerateCode ==EventValidateUser ++++++");
			}
			if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventvaliduser)) )
			{
				AV21OTPEventSubscriptionSDT.gxTpr_Applicationid = AV8Application.gxTpr_Id;
				AV21OTPEventSubscriptionSDT.gxTpr_Userguid = AV22User.gxTpr_Guid;
				AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
				AV14ExecuteEventSubscriptions_IN.gxTpr_Guid = StringUtil.Trim( AV9AuthenticationType.gxTpr_Otp.gxTpr_Eventvaliduser);
				AV14ExecuteEventSubscriptions_IN.gxTpr_Event = "user-otp-validateuser";
				AV14ExecuteEventSubscriptions_IN.gxTpr_Input_json = AV21OTPEventSubscriptionSDT.ToJSonString(false, true);
				new executeeventsubscriptionguid(context ).execute(  AV10CacheRepository,  AV14ExecuteEventSubscriptions_IN, out  AV13EventOutput, out  AV16isEventOK) ;
				if ( AV16isEventOK )
				{
					// Any non-blank output counts as a rejection. If it parses as an error object,
					// that error is added; otherwise error 432 is added with the output in its
					// message. Blank output accepts the user.
					if ( !String.IsNullOrEmpty(StringUtil.RTrim( AV13EventOutput)) )
					{
						AV17isUserOK = false;
						AV11Error = new SdtErrorSDT(context);
						if ( AV11Error.FromJSonString(AV13EventOutput, null))
						{
							AV12Errors.Add(AV11Error, 0);
						}
						else
						{
							AV11Error = new SdtErrorSDT(context);
							AV11Error.gxTpr_Code = 432;
							AV11Error.gxTpr_Message = StringUtil.Format( GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,AV11Error.gxTpr_Code), StringUtil.Trim( AV13EventOutput), "", "", "", "", "", "", "", "");
							AV12Errors.Add(AV11Error, 0);
						}
					}
					else
					{
					}
				}
				else
				{
					// If the event itself fails, the user is rejected with error 431.
					AV11Error = new SdtErrorSDT(context);
					AV11Error.gxTpr_Code = 431;
					AV11Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription( context,AV11Error.gxTpr_Code);
					AV12Errors.Add(AV11Error, 0);
					AV17isUserOK = false;
				}
			}
		}

		/// <summary>
		/// CloseOpenCursors does nothing here. Connections are closed only for a standalone
		/// instance, and ExitApp is called on every run.
		/// </summary>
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
		/// Resets every working field for a fresh run. The default provider gets one result buffer,
		/// matching its single update cursor.
		/// </summary>
		public override void initialize( )
		{
			AV23ValidRequiredDataPar = new SdtValidRequiredDataParSDT(context);
			AV12Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV20OTPCode = "";
			AV11Error = new SdtErrorSDT(context);
			AV18Now = (DateTime)(DateTime.MinValue);
			AV24HashOTPCode = "";
			Gx_date = DateTime.MinValue;
			A1156UserOTPLastDateRequestCode = DateTime.MinValue;
			GXt_char2 = "";
			GXt_dtime3 = (DateTime)(DateTime.MinValue);
			AV21OTPEventSubscriptionSDT = new SdtOTPEventSubscriptionSDT(context);
			AV14ExecuteEventSubscriptions_IN = new SdtExecuteEventSubscriptions_IN(context);
			AV13EventOutput = "";
			// The GAM provider is built from a helper that defines no cursors.
			pr_gam = new DataStoreProvider(context, new gamotpgeneratecode__gam(),
				new Object[][] {
				}
			);
			pr_default =  new DataStoreProvider(context, new gamotpgeneratecode__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
		}

		private short A1143UserOTPDailyNumberCodes ;
		private String GXt_char2 ;
		private String AV13EventOutput ;
		private DateTime AV18Now ;
		private DateTime GXt_dtime3 ;
		private DateTime Gx_date ;
		private DateTime A1156UserOTPLastDateRequestCode ;
		private bool AV15isCodeOK ;
		private bool AV17isUserOK ;
		/// <summary>
		/// Checked after each subroutine call in executePrivate; each subroutine sets it to false
		/// when it starts.
		/// </summary>
		private bool returnInSub ;
		private bool GXt_boolean1 ;
		/// <summary>
		/// Null indicators for the two nullable columns of the update: false means the paired value
		/// is written, true means NULL.
		/// </summary>
		private bool n1156UserOTPLastDateRequestCode ;
		private bool n1143UserOTPDailyNumberCodes ;
		private bool AV16isEventOK ;
		/// <summary>
		/// The plain generated code; it leaves the procedure only through gamotpsendcode, and the
		/// returned structure holds its hash instead.
		/// </summary>
		private String AV20OTPCode ;
		private String AV24HashOTPCode ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtUserSDT aP4_User ;
		private SdtOneTimePasswordSDT aP6_OneTimePasswordSDT ;
		private IDataStoreProvider pr_gam ;
		private IDataStoreProvider pr_default ;
		private SdtErrorSDT AV11Error ;
		private SdtUserSDT AV22User ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtCacheRepository_Authentication AV9AuthenticationType ;
		private SdtLoginTmpParSDT AV25LoginTmpPar ;
		private SdtApplicationSDT AV8Application ;
		private SdtValidRequiredDataParSDT aP5_ValidRequiredDataPar ;
		private SdtOneTimePasswordSDT AV19OneTimePasswordSDT ;
		private SdtOTPEventSubscriptionSDT AV21OTPEventSubscriptionSDT ;
		private SdtExecuteEventSubscriptions_IN AV14ExecuteEventSubscriptions_IN ;
		private SdtValidRequiredDataParSDT AV23ValidRequiredDataPar ;
		private GXBaseCollection<SdtErrorSDT> aP7_Errors ;
		private bool aP8_isCodeOK ;
		private GXBaseCollection<SdtErrorSDT> AV12Errors ;
	}

	public class gamotpgeneratecode__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		/// <summary>
		/// Built lazily on first use and kept in a static field, so every instance of this helper
		/// shares the same empty definition array.
		/// </summary>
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

		public override String getDataStoreName( )
		{
			return "GAM";
		}
	}

	public class gamotpgeneratecode__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Exposes a single update cursor at index 0, which executePrivate runs with
		/// pr_default.execute(0, ...).
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new UpdateCursor(def[0])
			};
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00P72;
				// The three parameters match the UPDATE placeholders in order: the last request
				// date and daily count (both nullable), then the user GUID that selects the row.
				prmP00P72 = new Object[] {
				new ParDef("UserOTPLastDateRequestCode",GXType.Date,8,0){Nullable=true}
				,new ParDef("UserOTPDailyNumberCodes",GXType.Int16,4,0){Nullable=true}
				,new ParDef("AV22User__Guid",GXType.UniqueIdentifier,40,0)
				};
				// Updates only the two OTP counter columns of the user row whose GUID matches; no
				// other columns are touched.
				def= new CursorDef[] {
					new CursorDef("P00P72", "UPDATE gam.\"User\" SET UserOTPLastDateRequestCode=:UserOTPLastDateRequestCode, UserOTPDailyNumberCodes=:UserOTPDailyNumberCodes  WHERE UserGUID = ( :AV22User__Guid)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP00P72)
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
		}

		public override String getDataStoreName( )
		{
			return "GAM";
		}
	}

}
