/*
 * Registers or refreshes an application record for a connected IDE user and writes the result back
 * to the caller. execute checks the connection and user first. It then looks the application up by
 * repository id and GUID: an existing row is updated and keeps its client credentials, and a
 * missing one is inserted with newly generated credentials. S111 updates or creates the
 * application's environment from a URL, and S121 gives every application returned by cursor 13
 * that has no environment a default one. S141 makes sure an administrator permission exists and
 * grants it to one of the user's roles. The subroutines share data only through instance fields,
 * and both stores are committed only when AV16isOK ends up true.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// Every working value, including cursor buffers, audit values and the parsed URL parts, is an
	/// instance field shared by executePrivate and the S-subroutines, so one instance carries the
	/// state of a single run.
	/// </summary>
	public class gam_gxdevenv_applicationwebregister : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds its own context and loads its data stores, and sets
		/// IsMain to true so that cleanup closes this context's connections when the run ends.
		/// </summary>
		public gam_gxdevenv_applicationwebregister( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context and sets IsMain to false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gam_gxdevenv_applicationwebregister( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// Does nothing; connection handling is done in cleanup.
		/// </summary>
		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. The application object is passed by ref and written back, and
		/// it returns carrying the Id, the client id, the client secret, the encryption key and, if
		/// one was generated, the environment GUID.
		/// </summary>
		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                     ref SdtApplicationCreateSDT aP1_Application ,
		                     out bool aP2_isOK ,
		                     out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV28GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV9Application = aP1_Application;
			// initialize does not set AV16isOK or AV14Errors, so they are reset here for each
			// call.
			this.AV16isOK = false ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			// initialize must run before executePrivate because it allocates the cursor buffers
			// and the data store providers that every step reads.
			initialize();
			executePrivate();
			aP1_Application=this.AV9Application;
			aP2_isOK=this.AV16isOK;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Does the same as execute but returns the error collection as the method result.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                                                 ref SdtApplicationCreateSDT aP1_Application ,
		                                                 out bool aP2_isOK )
		{
			this.AV28GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV9Application = aP1_Application;
			this.AV16isOK = false ;
			this.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			initialize();
			executePrivate();
			aP1_Application=this.AV9Application;
			aP2_isOK=this.AV16isOK;
			aP3_Errors=this.AV14Errors;
			return AV14Errors ;
		}

		/// <summary>
		/// Runs the procedure on a thread-pool worker using a separate new instance that gets the
		/// inputs, copies this context's settings through SetSubmitInitialConfig, and is
		/// initialized before it is queued.
		/// </summary>
		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                           ref SdtApplicationCreateSDT aP1_Application ,
		                           out bool aP2_isOK ,
		                           out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gam_gxdevenv_applicationwebregister objgam_gxdevenv_applicationwebregister;
			objgam_gxdevenv_applicationwebregister = new gam_gxdevenv_applicationwebregister();
			objgam_gxdevenv_applicationwebregister.AV28GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgam_gxdevenv_applicationwebregister.AV9Application = aP1_Application;
			objgam_gxdevenv_applicationwebregister.AV16isOK = false ;
			objgam_gxdevenv_applicationwebregister.AV14Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security") ;
			objgam_gxdevenv_applicationwebregister.context.SetSubmitInitialConfig(context);
			objgam_gxdevenv_applicationwebregister.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objgam_gxdevenv_applicationwebregister);
			aP1_Application=this.AV9Application;
			aP2_isOK=this.AV16isOK;
			aP3_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Thread-pool callback: stateInfo is the instance that executeSubmit queued.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gam_gxdevenv_applicationwebregister)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is written to the event log and not rethrown on the pool thread.
				GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
			}
		}

		/// <summary>
		/// Main flow, in this order: check the connection, check the GUID, resolve the parent,
		/// update or insert the application, grant the administrator permission, commit. Every exit
		/// passes through cleanup.
		/// </summary>
		void executePrivate( )
		{
			AV16isOK = false;
			// AV14Errors is replaced by the collection this call returns, so any error it reports
			// stops the run before any application query.
			new gam_gxdevenv_validconnectionanduser(context ).execute( ref  AV28GAMGX_IDE_Connection, out  AV12CacheRepository, out  AV29User, out  AV14Errors) ;
			if ( AV14Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// The user's GUID is used as the audit user on every row written in this run.
			AV26KBUserLogin = AV29User.gxTpr_Guid;
			// RTrim makes a GUID of only spaces count as blank. A blank GUID adds error code 39
			// and ends the run without a commit.
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV9Application.gxTpr_Guid), "") == 0 )
			{
				AV13Error = new SdtErrorSDT(context);
				AV13Error.gxTpr_Code = 39;
				AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
				AV14Errors.Add(AV13Error, 0);
				cleanup();
				return  ;
			}
			// One timestamp is taken here and used for all create and update dates in the run.
			AV27Now = DateTimeUtil.Now( context);
			// Errors that S131 adds do not end the run here; they block only the insert branch,
			// through the error count check before the insert.
			S131 ();
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			// Stays 0 unless cursor 0 returns a row, and that decides whether the application is
			// inserted below.
			AV39GXLvl19 = 0;
			/* Using cursor P00AJ2 */
			pr_default.execute(0, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Guid});
			// First-row loop: the break at the end means only one matching row is handled.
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
				AV39GXLvl19 = 1;
				// S111 reads AV9Application.gxTpr_Id, so the id must be set before the call.
				AV9Application.gxTpr_Id = A131AppId;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(0);
					cleanup();
					return;
				}
				// AV25AppEnvId comes from S111 and is 0 when S111 could not create the
				// environment.
				A641AppCurEnvId = AV25AppEnvId;
				n641AppCurEnvId = false;
				A403AppUpdUser = AV26KBUserLogin;
				n403AppUpdUser = false;
				A402AppUpdDate = AV27Now;
				n402AppUpdDate = false;
				// An existing application returns its stored client id, secret and key; they are
				// not regenerated.
				AV9Application.gxTpr_Clientid = A867AppCliId;
				AV9Application.gxTpr_Clientsecret = A868AppCliSecret;
				AV9Application.gxTpr_Clientencriptionkey = A913AppCliEncKey;
				AV16isOK = true;
				/* Using cursor P00AJ3 */
				pr_default.execute(1, new Object[] {n641AppCurEnvId, A641AppCurEnvId, n403AppUpdUser, A403AppUpdUser, n402AppUpdDate, A402AppUpdDate, A1RepId, A131AppId});
				pr_default.close(1);
				// Marks Application as changed in the data store's smart cache after the write.
				dsDefault.SmartCacheProvider.SetUpdated("Application") ;
				if (true) break;
			}
			pr_default.close(0);
			// No row was found, so the application is built and inserted through the business
			// component.
			if ( AV39GXLvl19 == 0 )
			{
				AV10ApplicationBC.gxTpr_Repid = AV12CacheRepository.gxTpr_Id;
				AV10ApplicationBC.gxTpr_Appguid = AV9Application.gxTpr_Guid;
				AV10ApplicationBC.gxTpr_Appver = AV9Application.gxTpr_Version;
				AV10ApplicationBC.gxTpr_Appname = AV9Application.gxTpr_Name;
				AV10ApplicationBC.gxTpr_Appdsc = AV9Application.gxTpr_Description;
				// The current environment starts as 0 and is set through cursor 3 once S111 has
				// created the environment.
				AV10ApplicationBC.gxTpr_Appcurenvid = 0;
				AV10ApplicationBC.gxTpr_Appcomname = AV9Application.gxTpr_Companyname;
				AV10ApplicationBC.gxTpr_Appcopyright = AV9Application.gxTpr_Copyright;
				AV10ApplicationBC.gxTpr_Appaccessreqprm = true;
				AV10ApplicationBC.gxTpr_Appretmnuoptwithoutprm = false;
				// AV11AppParAppId is 0 when no parent GUID was given, or it holds the parent id
				// that S131 resolved.
				AV10ApplicationBC.gxTpr_Appparappid = AV11AppParAppId;
				AV10ApplicationBC.gxTpr_Appbaseappid = AV8AppBaseAppId;
				AV10ApplicationBC.gxTpr_Apporder = 0;
				AV10ApplicationBC.gxTpr_Appisbaseapplication = false;
				AV10ApplicationBC.gxTpr_Apptype = 1;
				GXt_char1 = "";
				// Two separate calls with the same arguments give the client id and the client
				// secret. AV27Now is passed by ref, so the call may change it.
				new gamgeneratetoken(context ).execute( AV12CacheRepository, 32, ref  AV27Now, out  GXt_char1) ;
				AV10ApplicationBC.gxTpr_Appcliid = GXt_char1;
				GXt_char1 = "";
				new gamgeneratetoken(context ).execute( AV12CacheRepository, 32, ref  AV27Now, out  GXt_char1) ;
				AV10ApplicationBC.gxTpr_Appclisecret = GXt_char1;
				AV10ApplicationBC.gxTpr_Appclienckey = GeneXus.Encryption.Crypto.GetEncryptionKey( );
				// The new credentials are copied into the caller's object whether or not the
				// insert succeeds.
				AV9Application.gxTpr_Clientid = AV10ApplicationBC.gxTpr_Appcliid;
				AV9Application.gxTpr_Clientsecret = AV10ApplicationBC.gxTpr_Appclisecret;
				AV9Application.gxTpr_Clientencriptionkey = AV10ApplicationBC.gxTpr_Appclienckey;
				// Any error recorded so far, for example codes 80 or 81 from S131, skips the
				// insert. AV16isOK then stays false and nothing is committed.
				if ( AV14Errors.Count == 0 )
				{
					GXt_char1 = "Insert";
					// On failure the business component messages are appended to AV14Errors and
					// AV16isOK stays false.
					new applicationbc(context ).execute( ref  AV10ApplicationBC, ref  GXt_char1, ref  AV17Messages, out  AV22StatusBC) ;
					if ( ! AV22StatusBC )
					{
						new gamconcaterrorsmessagesbc(context ).execute(  ref AV14Errors,  AV17Messages) ;
					}
					else
					{
						// S111 needs the id assigned by the insert, so it is copied into the
						// caller's object first.
						AV9Application.gxTpr_Id = AV10ApplicationBC.gxTpr_Appid;
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
						/* Using cursor P00AJ4 */
						pr_default.execute(2, new Object[] {AV12CacheRepository.gxTpr_Id, AV10ApplicationBC.gxTpr_Appguid});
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
							/* Using cursor P00AJ5 */
							pr_default.execute(3, new Object[] {n641AppCurEnvId, A641AppCurEnvId, A1RepId, A131AppId});
							pr_default.close(3);
							dsDefault.SmartCacheProvider.SetUpdated("Application") ;
							if (true) break;
						}
						pr_default.close(2);
					}
				}
			}
			// S141 runs before the commit so the permission rows are committed together with the
			// application. The GAM store is committed first, then the default store.
			if ( AV16isOK )
			{
				S141 ();
				if ( returnInSub )
				{
					cleanup();
					return;
				}
				pr_gam.commit( "GAM_GXDevEnv_ApplicationWebRegister");
				pr_default.commit( "GAM_GXDevEnv_ApplicationWebRegister");
			}
			cleanup();
		}

		/// <summary>
		/// Updates or creates the environment that matches the repository, the application id and
		/// the caller's environment GUID. If it exists, its name and server settings are rewritten
		/// and its id goes to AV25AppEnvId. If not, it is inserted through appenvironmentbc. Either
		/// way the parsed URL parts are left in AV15Host, AV18Port, AV23VirtualDirectory and
		/// AV21SecureProtocol, which S121 reads afterwards.
		/// </summary>
		protected void S111( )
		{
			AV41GXLvl85 = 0;
			/* Using cursor P00AJ7 */
			pr_default.execute(5, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Id, AV9Application.gxTpr_Environment.gxTpr_Guid});
			while ( (pr_default.getStatus(5) != 101) )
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
				AV41GXLvl85 = 1;
				AV25AppEnvId = A576AppEnvId;
				A715AppEnvName = AV9Application.gxTpr_Environment.gxTpr_Name;
				n715AppEnvName = false;
				// Splits the environment URL into a secure-protocol flag, a host, a port and a
				// virtual directory.
				new gamparseurl(context ).execute(  AV9Application.gxTpr_Environment.gxTpr_Url, out  AV21SecureProtocol, out  AV15Host, out  AV18Port, out  AV23VirtualDirectory) ;
				A578AppEnvSrvHost = AV15Host;
				A579AppEnvSrvPort = AV18Port;
				n579AppEnvSrvPort = false;
				A580AppEnvSrvVirDir = AV23VirtualDirectory;
				n580AppEnvSrvVirDir = false;
				A581AppEnvSrvHttps = AV21SecureProtocol;
				A582AppEnvSrvPgmPac = AV9Application.gxTpr_Environment.gxTpr_Packagename;
				n582AppEnvSrvPgmPac = false;
				// The program extension depends on the language: "CSharp" gives "aspx", "Ruby"
				// gives "html", and "Java" or any other value gives an empty string.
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
				/* Using cursor P00AJ8 */
				pr_default.execute(6, new Object[] {n715AppEnvName, A715AppEnvName, A578AppEnvSrvHost, n579AppEnvSrvPort, A579AppEnvSrvPort, n580AppEnvSrvVirDir, A580AppEnvSrvVirDir, A581AppEnvSrvHttps, n582AppEnvSrvPgmPac, A582AppEnvSrvPgmPac, n583AppEnvSrvPgmExt, A583AppEnvSrvPgmExt, A1RepId, A131AppId, A576AppEnvId});
				pr_default.close(6);
				dsDefault.SmartCacheProvider.SetUpdated("AppEnvironment") ;
				if (true) break;
			}
			pr_default.close(5);
			if ( AV41GXLvl85 == 0 )
			{
				AV24ApplicationEnvironmentBC.gxTpr_Appid = AV9Application.gxTpr_Id;
				AV24ApplicationEnvironmentBC.gxTpr_Repid = AV12CacheRepository.gxTpr_Id;
				// A blank environment GUID is replaced by a generated one, and the new GUID is
				// written back into the caller's object.
				if ( StringUtil.StrCmp(StringUtil.RTrim( AV9Application.gxTpr_Environment.gxTpr_Guid), "") == 0 )
				{
					GXt_char1 = "";
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					AV9Application.gxTpr_Environment.gxTpr_Guid = GXt_char1;
				}
				AV24ApplicationEnvironmentBC.gxTpr_Appenvguid = AV9Application.gxTpr_Environment.gxTpr_Guid;
				AV24ApplicationEnvironmentBC.gxTpr_Appenvname = AV9Application.gxTpr_Environment.gxTpr_Name;
				AV24ApplicationEnvironmentBC.gxTpr_Appenvorder = 1;
				new gamparseurl(context ).execute(  AV9Application.gxTpr_Environment.gxTpr_Url, out  AV21SecureProtocol, out  AV15Host, out  AV18Port, out  AV23VirtualDirectory) ;
				AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvhost = AV15Host;
				AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvport = AV18Port;
				AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvvirdir = AV23VirtualDirectory;
				AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvhttps = AV21SecureProtocol;
				AV36AppEnvSrvPgmPac = AV9Application.gxTpr_Environment.gxTpr_Packagename;
				AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvpgmpac = AV36AppEnvSrvPgmPac;
				if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "CSharp") == 0 )
				{
					AV35AppEnvSrvPgmExt = "aspx";
				}
				else if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "Java") == 0 )
				{
					AV35AppEnvSrvPgmExt = "";
				}
				else if ( StringUtil.StrCmp(AV9Application.gxTpr_Environment.gxTpr_Programminglanguage, "Ruby") == 0 )
				{
					// In this branch the Ruby extension is passed through context.GetMessage with
					// "html" as the key.
					AV35AppEnvSrvPgmExt = context.GetMessage( "html", "");
				}
				else
				{
					AV35AppEnvSrvPgmExt = "";
				}
				AV24ApplicationEnvironmentBC.gxTpr_Appenvsrvpgmext = AV35AppEnvSrvPgmExt;
				GXt_char1 = "Insert";
				new appenvironmentbc(context ).execute( ref  AV24ApplicationEnvironmentBC, ref  GXt_char1, ref  AV17Messages, out  AV22StatusBC) ;
				// When the insert fails, the errors are merged and AV25AppEnvId becomes 0, so the
				// application's current environment is set to 0.
				if ( ! AV22StatusBC )
				{
					new gamconcaterrorsmessagesbc(context ).execute(  ref AV14Errors,  AV17Messages) ;
					if ( AV14Errors.Count > 0 )
					{
						// Shows the error at Item(1) with its code and the environment GUID. For
						// example, message "M" with code 12 becomes "M (GAM12) Environment:
						// <guid>", because Str pads the code to width 12 and LTrim then removes
						// the padding.
						context.StatusMessage( StringUtil.Format( "%1 (GAM%2) Environment: %3", ((SdtErrorSDT)AV14Errors.Item(1)).gxTpr_Message, StringUtil.LTrim( StringUtil.Str( (decimal)(((SdtErrorSDT)AV14Errors.Item(1)).gxTpr_Code), 12, 0)), AV24ApplicationEnvironmentBC.gxTpr_Appenvguid, "", "", "", "", "", ""));
					}
					AV25AppEnvId = 0;
				}
				else
				{
					// The new environment id comes from the business component, and S121 then adds
					// default environments where they are missing.
					AV25AppEnvId = AV24ApplicationEnvironmentBC.gxTpr_Appenvid;
					S121 ();
					if (returnInSub) return;
				}
			}
		}

		/// <summary>
		/// Resolves the parent application GUID into AV11AppParAppId. A blank GUID gives 0.
		/// Otherwise the first row of cursor 8 is used: a row that is not a base application
		/// supplies the id, a base application adds error 80, and no row adds error 81. In both
		/// error cases AV11AppParAppId keeps its current value.
		/// </summary>
		protected void S131( )
		{
			if ( StringUtil.StrCmp(StringUtil.RTrim( AV9Application.gxTpr_Applicationparent), "") == 0 )
			{
				AV11AppParAppId = 0;
			}
			else
			{
				AV42GXLvl165 = 0;
				/* Using cursor P00AJ10 */
				pr_default.execute(8, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Applicationparent});
				while ( (pr_default.getStatus(8) != 101) )
				{
					A897AppType = P00AJ10_A897AppType[0];
					A311AppGUID = P00AJ10_A311AppGUID[0];
					A1RepId = P00AJ10_A1RepId[0];
					A748AppIsBaseApplication = P00AJ10_A748AppIsBaseApplication[0];
					A131AppId = P00AJ10_A131AppId[0];
					AV42GXLvl165 = 1;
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
					if (true) break;
				}
				pr_default.close(8);
				if ( AV42GXLvl165 == 0 )
				{
					AV13Error = new SdtErrorSDT(context);
					AV13Error.gxTpr_Code = 81;
					AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
					AV14Errors.Add(AV13Error, 0);
				}
			}
		}

		/// <summary>
		/// Runs only when the application has a non-zero id. It finds or creates the permission
		/// named is_gam_administrator for this application and then links it to one of the user's
		/// roles.
		/// </summary>
		protected void S141( )
		{
			if ( ! (0==AV9Application.gxTpr_Id) )
			{
				AV33AppPrmName = "is_gam_administrator";
				AV43GXLvl194 = 0;
				/* Using cursor P00AJ11 */
				pr_default.execute(9, new Object[] {AV12CacheRepository.gxTpr_Id, AV9Application.gxTpr_Id, AV33AppPrmName});
				while ( (pr_default.getStatus(9) != 101) )
				{
					A599AppPrmName = P00AJ11_A599AppPrmName[0];
					A131AppId = P00AJ11_A131AppId[0];
					A1RepId = P00AJ11_A1RepId[0];
					A596AppPrmGUID = P00AJ11_A596AppPrmGUID[0];
					OV32AppPrmGUID = AV32AppPrmGUID;
					AV43GXLvl194 = 1;
					AV32AppPrmGUID = A596AppPrmGUID;
					if (true) break;
				}
				pr_default.close(9);
				// When no permission exists, a new GUID is generated and a row is inserted through
				// cursor 10 with definition type "R", the auto flag set to true, and the same user
				// and timestamp for the create and update audit fields.
				if ( AV43GXLvl194 == 0 )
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
					/* Using cursor P00AJ12 */
					pr_default.execute(10, new Object[] {A1RepId, A131AppId, A596AppPrmGUID, A599AppPrmName, n876AppPrmDsc, A876AppPrmDsc, n875AppPrmPgmName, A875AppPrmPgmName, A877AppPrmDefType, n412AppPrmCreDate, A412AppPrmCreDate, n413AppPrmCreUser, A413AppPrmCreUser, n414AppPrmUpdDate, A414AppPrmUpdDate, n415AppPrmUpdUser, A415AppPrmUpdUser, n890AppPrmCurEnvId, A890AppPrmCurEnvId, A1026AppPrmIsGXAuto});
					pr_default.close(10);
					dsDefault.SmartCacheProvider.SetUpdated("AppPermission") ;
					// When cursor 10 reports status 1, Gx_err becomes 1 and Gx_emsg the
					// "GXM_noupdate" message. This does not add to AV14Errors and does not stop
					// the flow.
					if ( (pr_default.getStatus(10) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "");
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
				}
				// Reset before the role lookup so that a leftover value cannot be used.
				AV31AdminRoleId = 0;
				S151 ();
				if ( returnInSub )
				{
					if (true) return;
				}
				// The user's main role in the repository is preferred. If it is 0, the first role
				// returned by cursor 11 for the user's GUID and repository is used.
				if ( ! (0==AV30UserRepMainRoleId) )
				{
					AV31AdminRoleId = AV30UserRepMainRoleId;
				}
				else
				{
					/* Using cursor P00AJ13 */
					pr_default.execute(11, new Object[] {AV29User.gxTpr_Guid, AV12CacheRepository.gxTpr_Id});
					while ( (pr_default.getStatus(11) != 101) )
					{
						A1RepId = P00AJ13_A1RepId[0];
						A286UserGUID = P00AJ13_A286UserGUID[0];
						A78UserMemRoleRoleId = P00AJ13_A78UserMemRoleRoleId[0];
						AV31AdminRoleId = A78UserMemRoleRoleId;
						if (true) break;
					}
					pr_default.close(11);
				}
				// A grant is inserted only when both a role and a permission GUID are present.
				if ( ! (0==AV31AdminRoleId) && StringUtil.StrCmp(StringUtil.RTrim( AV32AppPrmGUID), "") != 0 )
				{
					AV34RoleAppPrmBC = new SdtRoleAppPrm(context);
					AV34RoleAppPrmBC.gxTpr_Repid = AV12CacheRepository.gxTpr_Id;
					AV34RoleAppPrmBC.gxTpr_Roleid = AV31AdminRoleId;
					AV34RoleAppPrmBC.gxTpr_Appid = AV9Application.gxTpr_Id;
					AV34RoleAppPrmBC.gxTpr_Appprmguid = AV32AppPrmGUID;
					// Grants the permission with token "*", type "A" and inheritance off, through
					// roleappprmbc in insert mode.
					AV34RoleAppPrmBC.gxTpr_Roleappprmtoken = "*";
					AV34RoleAppPrmBC.gxTpr_Roleappprmtype = "A";
					AV34RoleAppPrmBC.gxTpr_Roleappprminh = false;
					GXt_char1 = "Insert";
					new roleappprmbc(context ).execute( ref  AV34RoleAppPrmBC, ref  GXt_char1, ref  AV17Messages, out  AV22StatusBC) ;
				}
			}
		}

		/// <summary>
		/// Reads the user's main role in the repository from the first row of cursor 12 and sets it
		/// to 0 when there is no row.
		/// </summary>
		protected void S151( )
		{
			AV45GXLvl249 = 0;
			/* Using cursor P00AJ14 */
			pr_default.execute(12, new Object[] {AV29User.gxTpr_Guid, AV12CacheRepository.gxTpr_Id});
			while ( (pr_default.getStatus(12) != 101) )
			{
				A1RepId = P00AJ14_A1RepId[0];
				A286UserGUID = P00AJ14_A286UserGUID[0];
				A503UserRepMainRoleId = P00AJ14_A503UserRepMainRoleId[0];
				n503UserRepMainRoleId = P00AJ14_n503UserRepMainRoleId[0];
				AV45GXLvl249 = 1;
				AV30UserRepMainRoleId = A503UserRepMainRoleId;
				if (true) break;
			}
			pr_default.close(12);
			if ( AV45GXLvl249 == 0 )
			{
				AV30UserRepMainRoleId = 0;
			}
		}

		/// <summary>
		/// Adds a default environment to every row from cursor 13 that has none. For each row,
		/// cursor 14 checks whether the repository and application pair already has an environment.
		/// If not, an environment with id 1, a new GUID, the "Default" name, the server settings
		/// parsed in S111 and order 1 is inserted, followed by an ApplicationNum row "AppEnv" whose
		/// last number is 1.
		/// </summary>
		protected void S121( )
		{
			/* Using cursor P00AJ15 */
			pr_default.execute(13);
			while ( (pr_default.getStatus(13) != 101) )
			{
				A131AppId = P00AJ15_A131AppId[0];
				A1RepId = P00AJ15_A1RepId[0];
				// Reset for each application so the environment check from the previous row does
				// not carry over.
				AV47GXLvl261 = 0;
				/* Using cursor P00AJ16 */
				pr_default.execute(14, new Object[] {A1RepId, A131AppId});
				while ( (pr_default.getStatus(14) != 101) )
				{
					A576AppEnvId = P00AJ16_A576AppEnvId[0];
					AV47GXLvl261 = 1;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(14);
				if ( AV47GXLvl261 == 0 )
				{
					// The A fields are shared with S111 and the caller. They are saved in the W
					// fields before the insert overwrites them, and restored afterwards.
					W1RepId = A1RepId;
					W131AppId = A131AppId;
					W576AppEnvId = A576AppEnvId;
					W577AppEnvGUID = A577AppEnvGUID;
					W715AppEnvName = A715AppEnvName;
					n715AppEnvName = false;
					W581AppEnvSrvHttps = A581AppEnvSrvHttps;
					W578AppEnvSrvHost = A578AppEnvSrvHost;
					W579AppEnvSrvPort = A579AppEnvSrvPort;
					n579AppEnvSrvPort = false;
					W580AppEnvSrvVirDir = A580AppEnvSrvVirDir;
					n580AppEnvSrvVirDir = false;
					W582AppEnvSrvPgmPac = A582AppEnvSrvPgmPac;
					n582AppEnvSrvPgmPac = false;
					W583AppEnvSrvPgmExt = A583AppEnvSrvPgmExt;
					n583AppEnvSrvPgmExt = false;
					W584AppEnvOrder = A584AppEnvOrder;
					W623AppEnvCreUser = A623AppEnvCreUser;
					n623AppEnvCreUser = false;
					W622AppEnvCreDate = A622AppEnvCreDate;
					n622AppEnvCreDate = false;
					W625AppEnvUpdUser = A625AppEnvUpdUser;
					n625AppEnvUpdUser = false;
					W624AppEnvUpdDate = A624AppEnvUpdDate;
					n624AppEnvUpdDate = false;
					// The fixed id 1 matches the AppEnv counter row below, whose last number is
					// set to 1.
					A576AppEnvId = 1;
					GXt_char1 = A577AppEnvGUID;
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					A577AppEnvGUID = GXt_char1;
					A715AppEnvName = context.GetMessage( "Default", "");
					n715AppEnvName = false;
					// These values come from the last gamparseurl call in S111, so every
					// environment added here gets the same host, port, directory and protocol as
					// the new one.
					A581AppEnvSrvHttps = AV21SecureProtocol;
					A578AppEnvSrvHost = AV15Host;
					A579AppEnvSrvPort = AV18Port;
					n579AppEnvSrvPort = false;
					A580AppEnvSrvVirDir = AV23VirtualDirectory;
					n580AppEnvSrvVirDir = false;
					A582AppEnvSrvPgmPac = AV36AppEnvSrvPgmPac;
					n582AppEnvSrvPgmPac = false;
					A583AppEnvSrvPgmExt = AV35AppEnvSrvPgmExt;
					n583AppEnvSrvPgmExt = false;
					A584AppEnvOrder = 1;
					A623AppEnvCreUser = AV26KBUserLogin;
					n623AppEnvCreUser = false;
					A622AppEnvCreDate = AV27Now;
					n622AppEnvCreDate = false;
					A625AppEnvUpdUser = AV26KBUserLogin;
					n625AppEnvUpdUser = false;
					A624AppEnvUpdDate = AV27Now;
					n624AppEnvUpdDate = false;
					/* Using cursor P00AJ17 */
					pr_default.execute(15, new Object[] {A1RepId, A131AppId, A576AppEnvId, A577AppEnvGUID, A578AppEnvSrvHost, n579AppEnvSrvPort, A579AppEnvSrvPort, n580AppEnvSrvVirDir, A580AppEnvSrvVirDir, A581AppEnvSrvHttps, n582AppEnvSrvPgmPac, A582AppEnvSrvPgmPac, n583AppEnvSrvPgmExt, A583AppEnvSrvPgmExt, A584AppEnvOrder, n715AppEnvName, A715AppEnvName, n622AppEnvCreDate, A622AppEnvCreDate, n623AppEnvCreUser, A623AppEnvCreUser, n624AppEnvUpdDate, A624AppEnvUpdDate, n625AppEnvUpdUser, A625AppEnvUpdUser});
					pr_default.close(15);
					dsDefault.SmartCacheProvider.SetUpdated("AppEnvironment") ;
					if ( (pr_default.getStatus(15) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "");
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
					A1RepId = W1RepId;
					A131AppId = W131AppId;
					A576AppEnvId = W576AppEnvId;
					A577AppEnvGUID = W577AppEnvGUID;
					A715AppEnvName = W715AppEnvName;
					n715AppEnvName = false;
					A581AppEnvSrvHttps = W581AppEnvSrvHttps;
					A578AppEnvSrvHost = W578AppEnvSrvHost;
					A579AppEnvSrvPort = W579AppEnvSrvPort;
					n579AppEnvSrvPort = false;
					A580AppEnvSrvVirDir = W580AppEnvSrvVirDir;
					n580AppEnvSrvVirDir = false;
					A582AppEnvSrvPgmPac = W582AppEnvSrvPgmPac;
					n582AppEnvSrvPgmPac = false;
					A583AppEnvSrvPgmExt = W583AppEnvSrvPgmExt;
					n583AppEnvSrvPgmExt = false;
					A584AppEnvOrder = W584AppEnvOrder;
					A623AppEnvCreUser = W623AppEnvCreUser;
					n623AppEnvCreUser = false;
					A622AppEnvCreDate = W622AppEnvCreDate;
					n622AppEnvCreDate = false;
					A625AppEnvUpdUser = W625AppEnvUpdUser;
					n625AppEnvUpdUser = false;
					A624AppEnvUpdDate = W624AppEnvUpdDate;
					n624AppEnvUpdDate = false;
					// The key is saved again so it is still intact after the counter insert.
					W1RepId = A1RepId;
					W131AppId = A131AppId;
					A677AppNumId = "AppEnv";
					A678AppNumLast = 1;
					// ResetTime keeps only the date; for example, today at 14:35 becomes today at
					// 00:00.
					A679AppNumDate = DateTimeUtil.ResetTime( AV27Now ) ;
					/* Using cursor P00AJ18 */
					pr_default.execute(16, new Object[] {A1RepId, A131AppId, A677AppNumId, A678AppNumLast, A679AppNumDate});
					pr_default.close(16);
					dsDefault.SmartCacheProvider.SetUpdated("ApplicationNum") ;
					if ( (pr_default.getStatus(16) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "");
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
					A1RepId = W1RepId;
					A131AppId = W131AppId;
				}
				// readNext moves cursor 13 to its next row. Unlike the first-row loops, this loop
				// goes through every row.
				pr_default.readNext(13);
			}
			pr_default.close(13);
		}

		/// <summary>
		/// Runs on every exit path. It closes connections only when this instance created its own
		/// context.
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
		/// Allocates every field the run reads. The one-element arrays are the buffers each cursor
		/// fills, and the code reads them at index 0.
		/// </summary>
		public override void initialize( )
		{
			AV12CacheRepository = new SdtCacheRepository(context);
			AV29User = new SdtUserSDT(context);
			AV26KBUserLogin = "";
			AV13Error = new SdtErrorSDT(context);
			AV27Now = (DateTime)(DateTime.MinValue);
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
			AV10ApplicationBC = new SdtApplication(context);
			AV17Messages = new GXBaseCollection<SdtMessages_Message>( context, "Messages.Message", "GeneXus");
			P00AJ4_A311AppGUID = new string[] {""} ;
			P00AJ4_A1RepId = new int[1] ;
			P00AJ4_A641AppCurEnvId = new long[1] ;
			P00AJ4_n641AppCurEnvId = new bool[] {false} ;
			P00AJ4_A131AppId = new long[1] ;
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
			AV36AppEnvSrvPgmPac = "";
			AV35AppEnvSrvPgmExt = "";
			P00AJ10_A897AppType = new short[1] ;
			P00AJ10_A311AppGUID = new string[] {""} ;
			P00AJ10_A1RepId = new int[1] ;
			P00AJ10_A748AppIsBaseApplication = new bool[] {false} ;
			P00AJ10_A131AppId = new long[1] ;
			AV33AppPrmName = "";
			P00AJ11_A599AppPrmName = new string[] {""} ;
			P00AJ11_A131AppId = new long[1] ;
			P00AJ11_A1RepId = new int[1] ;
			P00AJ11_A596AppPrmGUID = new string[] {""} ;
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
			P00AJ13_A1RepId = new int[1] ;
			P00AJ13_A286UserGUID = new string[] {""} ;
			P00AJ13_A78UserMemRoleRoleId = new long[1] ;
			A286UserGUID = "";
			AV34RoleAppPrmBC = new SdtRoleAppPrm(context);
			P00AJ14_A1RepId = new int[1] ;
			P00AJ14_A286UserGUID = new string[] {""} ;
			P00AJ14_A503UserRepMainRoleId = new long[1] ;
			P00AJ14_n503UserRepMainRoleId = new bool[] {false} ;
			P00AJ15_A131AppId = new long[1] ;
			P00AJ15_A1RepId = new int[1] ;
			P00AJ16_A1RepId = new int[1] ;
			P00AJ16_A131AppId = new long[1] ;
			P00AJ16_A576AppEnvId = new long[1] ;
			W577AppEnvGUID = "";
			W715AppEnvName = "";
			W578AppEnvSrvHost = "";
			W580AppEnvSrvVirDir = "";
			W582AppEnvSrvPgmPac = "";
			W583AppEnvSrvPgmExt = "";
			W623AppEnvCreUser = "";
			A623AppEnvCreUser = "";
			W622AppEnvCreDate = (DateTime)(DateTime.MinValue);
			A622AppEnvCreDate = (DateTime)(DateTime.MinValue);
			W625AppEnvUpdUser = "";
			A625AppEnvUpdUser = "";
			W624AppEnvUpdDate = (DateTime)(DateTime.MinValue);
			A624AppEnvUpdDate = (DateTime)(DateTime.MinValue);
			GXt_char1 = "";
			A677AppNumId = "";
			A679AppNumDate = (DateTime)(DateTime.MinValue);
			// The GAM provider has no cursors here; it is used only for the commit.
			pr_gam = new DataStoreProvider(context, new gam_gxdevenv_applicationwebregister__gam(),
				new Object[][] {
				}
			);
			// The position in this outer array is the cursor number passed to execute: 0 is
			// P00AJ2, 2 is P00AJ4, 5 is P00AJ7, 8 is P00AJ10, 9 is P00AJ11, 11 is P00AJ13, 12 is
			// P00AJ14, 13 is P00AJ15 and 14 is P00AJ16. The empty entries return no columns;
			// cursors 1, 3, 6, 10, 15 and 16 are the updates and inserts run above.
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
				}
				, new Object[] {
				}
				, new Object[] {
				P00AJ10_A897AppType, P00AJ10_A311AppGUID, P00AJ10_A1RepId, P00AJ10_A748AppIsBaseApplication, P00AJ10_A131AppId
				}
				, new Object[] {
				P00AJ11_A599AppPrmName, P00AJ11_A131AppId, P00AJ11_A1RepId, P00AJ11_A596AppPrmGUID
				}
				, new Object[] {
				}
				, new Object[] {
				P00AJ13_A1RepId, P00AJ13_A286UserGUID, P00AJ13_A78UserMemRoleRoleId
				}
				, new Object[] {
				P00AJ14_A1RepId, P00AJ14_A286UserGUID, P00AJ14_A503UserRepMainRoleId, P00AJ14_n503UserRepMainRoleId
				}
				, new Object[] {
				P00AJ15_A131AppId, P00AJ15_A1RepId
				}
				, new Object[] {
				P00AJ16_A1RepId, P00AJ16_A131AppId, P00AJ16_A576AppEnvId
				}
				, new Object[] {
				}
				, new Object[] {
				}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Found flags: 0 before each first-row loop and 1 once it sees a row; they are tested
		/// afterwards to choose the not-found branch.
		/// </summary>
		private short AV39GXLvl19 ;
		private short AV41GXLvl85 ;
		private short AV42GXLvl165 ;
		private short A897AppType ;
		private short AV43GXLvl194 ;
		private short AV45GXLvl249 ;
		private short AV47GXLvl261 ;
		/// <summary>
		/// A-prefixed fields hold the current row's column values and are also the values written
		/// back by cursors.
		/// </summary>
		private int A1RepId ;
		private int A579AppEnvSrvPort ;
		private int AV18Port ;
		private int GX_INS164 ;
		private int GX_INS105 ;
		private int W1RepId ;
		private int W579AppEnvSrvPort ;
		private int W584AppEnvOrder ;
		private int A584AppEnvOrder ;
		private int GX_INS123 ;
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
		private long W131AppId ;
		private long W576AppEnvId ;
		private long A678AppNumLast ;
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
		private string AV36AppEnvSrvPgmPac ;
		private string AV35AppEnvSrvPgmExt ;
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
		private string W577AppEnvGUID ;
		private string W715AppEnvName ;
		private string W578AppEnvSrvHost ;
		private string W580AppEnvSrvVirDir ;
		private string W582AppEnvSrvPgmPac ;
		private string W583AppEnvSrvPgmExt ;
		private string GXt_char1 ;
		private string A677AppNumId ;
		private DateTime AV27Now ;
		private DateTime A402AppUpdDate ;
		private DateTime A412AppPrmCreDate ;
		private DateTime A414AppPrmUpdDate ;
		private DateTime W622AppEnvCreDate ;
		private DateTime A622AppEnvCreDate ;
		private DateTime W624AppEnvUpdDate ;
		private DateTime A624AppEnvUpdDate ;
		private DateTime A679AppNumDate ;
		private bool AV16isOK ;
		/// <summary>
		/// Tested after each subroutine call; when true, the caller runs cleanup and returns.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// n-prefixed flags are sent to the cursors just before the values they belong to, and the
		/// code sets them to false whenever it assigns a value.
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
		private bool W581AppEnvSrvHttps ;
		private bool n623AppEnvCreUser ;
		private bool n622AppEnvCreDate ;
		private bool n625AppEnvUpdUser ;
		private bool n624AppEnvUpdDate ;
		private string AV26KBUserLogin ;
		private string A403AppUpdUser ;
		private string A413AppPrmCreUser ;
		private string A415AppPrmUpdUser ;
		private string W623AppEnvCreUser ;
		private string A623AppEnvCreUser ;
		private string W625AppEnvUpdUser ;
		private string A625AppEnvUpdUser ;
		/// <summary>
		/// Data stores fetched by the constructors; dsDefault's smart cache is told which tables
		/// were written.
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtApplicationCreateSDT aP1_Application ;
		private IDataStoreProvider pr_default ;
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
		private IDataStoreProvider pr_gam ;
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
		private short[] P00AJ10_A897AppType ;
		private string[] P00AJ10_A311AppGUID ;
		private int[] P00AJ10_A1RepId ;
		private bool[] P00AJ10_A748AppIsBaseApplication ;
		private long[] P00AJ10_A131AppId ;
		private string[] P00AJ11_A599AppPrmName ;
		private long[] P00AJ11_A131AppId ;
		private int[] P00AJ11_A1RepId ;
		private string[] P00AJ11_A596AppPrmGUID ;
		private int[] P00AJ13_A1RepId ;
		private string[] P00AJ13_A286UserGUID ;
		private long[] P00AJ13_A78UserMemRoleRoleId ;
		private int[] P00AJ14_A1RepId ;
		private string[] P00AJ14_A286UserGUID ;
		private long[] P00AJ14_A503UserRepMainRoleId ;
		private bool[] P00AJ14_n503UserRepMainRoleId ;
		private long[] P00AJ15_A131AppId ;
		private int[] P00AJ15_A1RepId ;
		private int[] P00AJ16_A1RepId ;
		private long[] P00AJ16_A131AppId ;
		private long[] P00AJ16_A576AppEnvId ;
		private bool aP2_isOK ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtMessages_Message> AV17Messages ;
		/// <summary>
		/// Collects the errors returned to the caller; validconnectionanduser, S131, S111 and the
		/// business component messages add to it.
		/// </summary>
		private GXBaseCollection<SdtErrorSDT> AV14Errors ;
		private SdtApplicationCreateSDT AV9Application ;
		private SdtApplication AV10ApplicationBC ;
		private SdtAppEnvironment AV24ApplicationEnvironmentBC ;
		/// <summary>
		/// Filled by validconnectionanduser; its Id is the repository key in every query and
		/// insert.
		/// </summary>
		private SdtCacheRepository AV12CacheRepository ;
		private SdtErrorSDT AV13Error ;
		private SdtGAMGX_IDE_Connection AV28GAMGX_IDE_Connection ;
		private SdtUserSDT AV29User ;
		private SdtRoleAppPrm AV34RoleAppPrmBC ;
	}

}
