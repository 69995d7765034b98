/*
 * Creates or updates an application record in a repository, after first checking the caller's
 * connection and user. execute, executeUdp and executeSubmit copy their arguments into fields,
 * call initialize, and then run executePrivate. executePrivate fills in any blank GUID, client id,
 * secret and encryption key, and requires a name. It then updates the row found by client id, or
 * else the row found by GUID, or else inserts a new row. The run shares the A-prefixed row fields
 * and the P007D2/P007D5 buffers that pr_default fills, so initialize must come before
 * executePrivate, and the changes are committed only when isOK ends true.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using gxdomaingamerrormessages = GeneXus.Security.API.gxdomaingamerrormessages;
using gamgenerateguid = GAM.API.gamgenerateguid;
using gamreturnidentificator = GAM.API.gamreturnidentificator;
namespace Jalnora.Security.API
{
	/// <summary>
	/// Holds the state of one run in fields: the arguments, the row being read or written and the
	/// cursor buffers.
	/// </summary>
	public class gamapplicationsdcreate : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain true makes cleanup close the
		/// connections when the run ends.
		/// </summary>
		public gamapplicationsdcreate( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, so the commit in executePrivate goes through that shared
		/// context; IsMain false leaves the connections open at cleanup.
		/// </summary>
		public gamapplicationsdcreate( IGxContext context )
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
		/// Application is passed by ref and copied back after the run. The caller therefore sees
		/// the generated GUID, client id, secret and key, and on an update the stored client id and
		/// secret. This holds even when isOK is false because the name was blank.
		/// </summary>
		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                           ref SdtApplicationCreateSDT aP1_Application ,
                           out bool aP2_isOK ,
                           out IGxCollection aP3_Errors )
		{
			this.AV26GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV25Application = aP1_Application;
			this.AV11isOK = false ;
			// executePrivate replaces this collection with the one that
			// gamgx_ide_validconnectionanduser returns at its start.
			this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API") ;
			initialize();
			executePrivate();
			aP1_Application=this.AV25Application;
			aP2_isOK=this.AV11isOK;
			aP3_Errors=this.AV10Errors;
		}

		/// <summary>
		/// Does the same work as execute but returns the error collection instead of using an out
		/// parameter.
		/// </summary>
		public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                       ref SdtApplicationCreateSDT aP1_Application ,
                                       out bool aP2_isOK )
		{
			this.AV26GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV25Application = aP1_Application;
			this.AV11isOK = false ;
			this.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API") ;
			initialize();
			executePrivate();
			aP1_Application=this.AV25Application;
			aP2_isOK=this.AV11isOK;
			aP3_Errors=this.AV10Errors;
			return AV10Errors ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread using a fresh instance, whose context takes this
		/// one's submit configuration. The out values are read from this instance's fields right
		/// after queuing, not from the queued run.
		/// </summary>
		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                 ref SdtApplicationCreateSDT aP1_Application ,
                                 out bool aP2_isOK ,
                                 out IGxCollection aP3_Errors )
		{
			gamapplicationsdcreate objgamapplicationsdcreate;
			objgamapplicationsdcreate = new gamapplicationsdcreate();
			objgamapplicationsdcreate.AV26GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgamapplicationsdcreate.AV25Application = aP1_Application;
			objgamapplicationsdcreate.AV11isOK = false ;
			objgamapplicationsdcreate.AV10Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API") ;
			objgamapplicationsdcreate.context.SetSubmitInitialConfig(context);
			objgamapplicationsdcreate.initialize();
			// Exceptions on the worker are written to the event log and not rethrown there, so the
			// caller never sees them.
			ThreadPool.QueueUserWorkItem( new WaitCallback(executePrivateCatch), objgamapplicationsdcreate);
			aP1_Application=this.AV25Application;
			aP2_isOK=this.AV11isOK;
			aP3_Errors=this.AV10Errors;
		}

		/// <summary>
		/// Thread-pool callback; stateInfo is the instance that executeSubmit built.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamapplicationsdcreate)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF",e);
			}
		}

		/// <summary>
		/// Every path ends in cleanup. isOK is set false first, so any early return reports
		/// failure.
		/// </summary>
		void executePrivate( )
		{
			AV11isOK = false;
			// Checks the connection and the user, and yields the repository and user. Any error
			// here ends the run with isOK false and nothing written.
			new gamgx_ide_validconnectionanduser(context ).execute( ref  AV26GAMGX_IDE_Connection, out  AV16CacheRepository, out  AV28User, out  AV10Errors) ;
			if ( AV10Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// The user's GUID is stored as creator and updater on the rows this run writes.
			AV27KBUserLogin = AV28User.gxTpr_Guid;
			// Read once, so the creation and update timestamps of a new row are equal.
			AV24Now = DateTimeUtil.ServerNow( context, "DEFAULT");
			// A value is blank when it is empty after right-trimming, so a value of only spaces is
			// replaced too. These values are generated before the name check, so they are returned
			// even when the name is missing.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25Application.gxTpr_Guid)) )
			{
				GXt_char1 = AV25Application.gxTpr_Guid;
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV25Application.gxTpr_Guid = GXt_char1;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25Application.gxTpr_Clientid)) )
			{
				GXt_char1 = AV25Application.gxTpr_Clientid;
				// The client id and the secret each come from their own gamgeneratetoken call with
				// the same arguments.
				new gamgeneratetoken(context ).execute(  AV16CacheRepository, 32, out  GXt_char1) ;
				AV25Application.gxTpr_Clientid = GXt_char1;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25Application.gxTpr_Clientsecret)) )
			{
				GXt_char1 = AV25Application.gxTpr_Clientsecret;
				new gamgeneratetoken(context ).execute(  AV16CacheRepository, 32, out  GXt_char1) ;
				AV25Application.gxTpr_Clientsecret = GXt_char1;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25Application.gxTpr_Clientencriptionkey)) )
			{
				AV25Application.gxTpr_Clientencriptionkey = GeneXus.Encryption.Crypto.GetEncryptionKey( );
			}
			// A blank name adds error 140 and ends the run before any database access, so nothing
			// is written or committed.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV25Application.gxTpr_Name)) )
			{
				AV9Error = new SdtErrorSDT(context);
				AV9Error.gxTpr_Code = 140;
				AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
				AV10Errors.Add(AV9Error, 0);
				cleanup();
				return  ;
			}
			// Example: an application with client id "abc" that already exists gets its name,
			// description, auto-register flag, updater and update date rewritten. Its stored GUID
			// and encryption key stay unchanged, and the caller's client id and secret are
			// replaced by the stored ones.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25Application.gxTpr_Clientid)) )
			{
				// Stays 0 until statement 0 yields a row; this decides whether the GUID lookup
				// runs.
				AV31GXLvl32 = 0;
				// Statement 0 runs with the repository id and the client id; a found row's columns
				// land in the P007D2 buffers.
				pr_default.execute(0, new Object[] {AV16CacheRepository.gxTpr_Id, AV25Application.gxTpr_Clientid});
				// The body runs at most once, because the break after the update makes this a
				// first-row lookup.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A867AppCliId = P007D2_A867AppCliId[0];
					n867AppCliId = P007D2_n867AppCliId[0];
					A1RepId = P007D2_A1RepId[0];
					A310AppName = P007D2_A310AppName[0];
					n310AppName = P007D2_n310AppName[0];
					A445AppDsc = P007D2_A445AppDsc[0];
					n445AppDsc = P007D2_n445AppDsc[0];
					A1035AppCliAutoRegAnomymousUser = P007D2_A1035AppCliAutoRegAnomymousUser[0];
					A403AppUpdUser = P007D2_A403AppUpdUser[0];
					n403AppUpdUser = P007D2_n403AppUpdUser[0];
					A402AppUpdDate = P007D2_A402AppUpdDate[0];
					n402AppUpdDate = P007D2_n402AppUpdDate[0];
					A868AppCliSecret = P007D2_A868AppCliSecret[0];
					n868AppCliSecret = P007D2_n868AppCliSecret[0];
					A131AppId = P007D2_A131AppId[0];
					AV31GXLvl32 = 1;
					// Only these columns and the updater fields change; setting the n-flags false
					// marks the values as present.
					A310AppName = AV25Application.gxTpr_Name;
					n310AppName = false;
					A445AppDsc = AV25Application.gxTpr_Description;
					n445AppDsc = false;
					A1035AppCliAutoRegAnomymousUser = AV25Application.gxTpr_Clientautoregisteranomymoususer;
					A403AppUpdUser = AV27KBUserLogin;
					n403AppUpdUser = false;
					A402AppUpdDate = AV24Now;
					n402AppUpdDate = false;
					// Returned to the caller so it holds the stored credentials rather than the
					// ones generated above.
					AV25Application.gxTpr_Clientid = A867AppCliId;
					AV25Application.gxTpr_Clientsecret = A868AppCliSecret;
					AV11isOK = true;
					// Statement 1 writes the changed columns, keyed by the repository id and
					// application id read from the row.
					pr_default.execute(1, new Object[] {n310AppName, A310AppName, n445AppDsc, A445AppDsc, A1035AppCliAutoRegAnomymousUser, n403AppUpdUser, A403AppUpdUser, n402AppUpdDate, A402AppUpdDate, A1RepId, A131AppId});
					pr_default.close(1);
					// Marks the Application table as changed in the Default store's cache after
					// each write.
					dsDefault.SmartCacheProvider.SetUpdated("Application") ;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(0);
				// No row has that client id, so the GUID is tried next; it was filled in above if
				// it was blank.
				if ( AV31GXLvl32 == 0 )
				{
					AV32GXLvl47 = 0;
					// Statement 3 looks up by repository id and GUID; a found row gets the same
					// update as above, written through statement 4.
					pr_default.execute(3, new Object[] {AV16CacheRepository.gxTpr_Id, AV25Application.gxTpr_Guid});
					while ( (pr_default.getStatus(3) != 101) )
					{
						A311AppGUID = P007D5_A311AppGUID[0];
						A1RepId = P007D5_A1RepId[0];
						A310AppName = P007D5_A310AppName[0];
						n310AppName = P007D5_n310AppName[0];
						A445AppDsc = P007D5_A445AppDsc[0];
						n445AppDsc = P007D5_n445AppDsc[0];
						A1035AppCliAutoRegAnomymousUser = P007D5_A1035AppCliAutoRegAnomymousUser[0];
						A403AppUpdUser = P007D5_A403AppUpdUser[0];
						n403AppUpdUser = P007D5_n403AppUpdUser[0];
						A402AppUpdDate = P007D5_A402AppUpdDate[0];
						n402AppUpdDate = P007D5_n402AppUpdDate[0];
						A868AppCliSecret = P007D5_A868AppCliSecret[0];
						n868AppCliSecret = P007D5_n868AppCliSecret[0];
						A867AppCliId = P007D5_A867AppCliId[0];
						n867AppCliId = P007D5_n867AppCliId[0];
						A131AppId = P007D5_A131AppId[0];
						AV32GXLvl47 = 1;
						A310AppName = AV25Application.gxTpr_Name;
						n310AppName = false;
						A445AppDsc = AV25Application.gxTpr_Description;
						n445AppDsc = false;
						A1035AppCliAutoRegAnomymousUser = AV25Application.gxTpr_Clientautoregisteranomymoususer;
						A403AppUpdUser = AV27KBUserLogin;
						n403AppUpdUser = false;
						A402AppUpdDate = AV24Now;
						n402AppUpdDate = false;
						AV25Application.gxTpr_Clientid = A867AppCliId;
						AV25Application.gxTpr_Clientsecret = A868AppCliSecret;
						AV11isOK = true;
						pr_default.execute(4, new Object[] {n310AppName, A310AppName, n445AppDsc, A445AppDsc, A1035AppCliAutoRegAnomymousUser, n403AppUpdUser, A403AppUpdUser, n402AppUpdDate, A402AppUpdDate, A1RepId, A131AppId});
						pr_default.close(4);
						dsDefault.SmartCacheProvider.SetUpdated("Application") ;
						/* Exiting from a For First loop. */
						if (true) break;
					}
					pr_default.close(3);
					// Neither lookup found a row, so a new application is inserted.
					if ( AV32GXLvl47 == 0 )
					{
						A1RepId = AV16CacheRepository.gxTpr_Id;
						GXt_int2 = A131AppId;
						// The new application id comes from gamreturnidentificator, given this
						// repository and the name "Application".
						new gamreturnidentificator(context ).execute( AV16CacheRepository.gxTpr_Id, "Application", out  GXt_int2) ;
						A131AppId = GXt_int2;
						A311AppGUID = AV25Application.gxTpr_Guid;
						// The remaining columns get fixed defaults on every new row; only the
						// values taken from the application, the user and the time vary.
						A325AppVer = "1.0.0";
						A310AppName = AV25Application.gxTpr_Name;
						n310AppName = false;
						A445AppDsc = AV25Application.gxTpr_Description;
						n445AppDsc = false;
						A867AppCliId = AV25Application.gxTpr_Clientid;
						n867AppCliId = false;
						// The checked user's GUID becomes the client user GUID, as well as the
						// creator and updater.
						A869AppCliUserGUID = AV28User.gxTpr_Guid;
						n869AppCliUserGUID = false;
						A868AppCliSecret = AV25Application.gxTpr_Clientsecret;
						n868AppCliSecret = false;
						A913AppCliEncKey = AV25Application.gxTpr_Clientencriptionkey;
						A1035AppCliAutoRegAnomymousUser = AV25Application.gxTpr_Clientautoregisteranomymoususer;
						A748AppIsBaseApplication = false;
						A640AppRetMnuOptWithoutPrm = false;
						A1025AppAccessReqPrm = true;
						A1029AppCliAccessUniqueByUser = false;
						A873AppCliRevoked = DateTime.MinValue;
						n873AppCliRevoked = false;
						A897AppType = 2;
						A401AppCreUser = AV27KBUserLogin;
						n401AppCreUser = false;
						A400AppCreDate = AV24Now;
						n400AppCreDate = false;
						A403AppUpdUser = AV27KBUserLogin;
						n403AppUpdUser = false;
						A402AppUpdDate = AV24Now;
						n402AppUpdDate = false;
						A573AppOrder = 0;
						AV11isOK = true;
						// Statement 6 takes each value together with its n-flag; the buffer list
						// for this index is empty, so nothing is read back.
						pr_default.execute(6, new Object[] {A1RepId, A131AppId, n310AppName, A310AppName, A311AppGUID, A325AppVer, n445AppDsc, A445AppDsc, A573AppOrder, A640AppRetMnuOptWithoutPrm, n400AppCreDate, A400AppCreDate, n401AppCreUser, A401AppCreUser, n402AppUpdDate, A402AppUpdDate, n403AppUpdUser, A403AppUpdUser, A748AppIsBaseApplication, n867AppCliId, A867AppCliId, n868AppCliSecret, A868AppCliSecret, n869AppCliUserGUID, A869AppCliUserGUID, n873AppCliRevoked, A873AppCliRevoked, A897AppType, A913AppCliEncKey, A1025AppAccessReqPrm, A1029AppCliAccessUniqueByUser, A1035AppCliAutoRegAnomymousUser});
						pr_default.close(6);
						dsDefault.SmartCacheProvider.SetUpdated("Application") ;
						// Status 1 after the insert is treated as failure. isOK goes back to false
						// so nothing is committed, error 138 is added and Gx_err is set to 1;
						// otherwise Gx_err is cleared.
						if ( (pr_default.getStatus(6) == 1) )
						{
							context.Gx_err = 1;
							Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
							AV11isOK = false;
							AV9Error = new SdtErrorSDT(context);
							AV9Error.gxTpr_Code = 138;
							AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
							AV10Errors.Add(AV9Error, 0);
						}
						else
						{
							context.Gx_err = 0;
							Gx_emsg = "";
						}
					}
				}
				// Commits only on success; on the error paths the run returns without committing.
				if ( AV11isOK )
				{
					context.CommitDataStores("GAMApplicationSDCreate");
				}
			}
			cleanup();
		}

		/// <summary>
		/// Closes the cursors, closes the connections only when this instance built its own
		/// context, then calls exitApplication.
		/// </summary>
		public void cleanup( )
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
		/// Resets the row fields and buffers and creates pr_default. It leaves Application, isOK
		/// and Errors as the entry method set them.
		/// </summary>
		public override void initialize( )
		{
			AV16CacheRepository = new SdtCacheRepository(context);
			AV28User = new SdtUserSDT(context);
			AV27KBUserLogin = "";
			AV24Now = (DateTime)(DateTime.MinValue);
			GXt_char1 = "";
			AV9Error = new SdtErrorSDT(context);
			scmdbuf = "";
			P007D2_A867AppCliId = new String[] {""} ;
			P007D2_n867AppCliId = new bool[] {false} ;
			P007D2_A1RepId = new int[1] ;
			P007D2_A310AppName = new String[] {""} ;
			P007D2_n310AppName = new bool[] {false} ;
			P007D2_A445AppDsc = new String[] {""} ;
			P007D2_n445AppDsc = new bool[] {false} ;
			P007D2_A1035AppCliAutoRegAnomymousUser = new bool[] {false} ;
			P007D2_A403AppUpdUser = new String[] {""} ;
			P007D2_n403AppUpdUser = new bool[] {false} ;
			P007D2_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
			P007D2_n402AppUpdDate = new bool[] {false} ;
			P007D2_A868AppCliSecret = new String[] {""} ;
			P007D2_n868AppCliSecret = new bool[] {false} ;
			P007D2_A131AppId = new long[1] ;
			A867AppCliId = "";
			A310AppName = "";
			A445AppDsc = "";
			A403AppUpdUser = "";
			A402AppUpdDate = (DateTime)(DateTime.MinValue);
			A868AppCliSecret = "";
			P007D5_A311AppGUID = new String[] {""} ;
			P007D5_A1RepId = new int[1] ;
			P007D5_A310AppName = new String[] {""} ;
			P007D5_n310AppName = new bool[] {false} ;
			P007D5_A445AppDsc = new String[] {""} ;
			P007D5_n445AppDsc = new bool[] {false} ;
			P007D5_A1035AppCliAutoRegAnomymousUser = new bool[] {false} ;
			P007D5_A403AppUpdUser = new String[] {""} ;
			P007D5_n403AppUpdUser = new bool[] {false} ;
			P007D5_A402AppUpdDate = new DateTime[] {DateTime.MinValue} ;
			P007D5_n402AppUpdDate = new bool[] {false} ;
			P007D5_A868AppCliSecret = new String[] {""} ;
			P007D5_n868AppCliSecret = new bool[] {false} ;
			P007D5_A867AppCliId = new String[] {""} ;
			P007D5_n867AppCliId = new bool[] {false} ;
			P007D5_A131AppId = new long[1] ;
			A311AppGUID = "";
			A325AppVer = "";
			A869AppCliUserGUID = "";
			A913AppCliEncKey = "";
			A873AppCliRevoked = (DateTime)(DateTime.MinValue);
			A401AppCreUser = "";
			A400AppCreDate = (DateTime)(DateTime.MinValue);
			Gx_emsg = "";
			// Each inner array is the output buffer list for one statement index; only indexes 0
			// and 3 read rows, and the others only write.
			pr_default = new DataStoreProvider(context, new gamapplicationsdcreate__default(),
				new Object[][] {
					new Object[] {
					P007D2_A867AppCliId, P007D2_n867AppCliId, P007D2_A1RepId, P007D2_A310AppName, P007D2_n310AppName, P007D2_A445AppDsc, P007D2_n445AppDsc, P007D2_A1035AppCliAutoRegAnomymousUser, P007D2_A403AppUpdUser, P007D2_n403AppUpdUser,
					P007D2_A402AppUpdDate, P007D2_n402AppUpdDate, P007D2_A868AppCliSecret, P007D2_n868AppCliSecret, P007D2_A131AppId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P007D5_A311AppGUID, P007D5_A1RepId, P007D5_A310AppName, P007D5_n310AppName, P007D5_A445AppDsc, P007D5_n445AppDsc, P007D5_A1035AppCliAutoRegAnomymousUser, P007D5_A403AppUpdUser, P007D5_n403AppUpdUser, P007D5_A402AppUpdDate,
					P007D5_n402AppUpdDate, P007D5_A868AppCliSecret, P007D5_n868AppCliSecret, P007D5_A867AppCliId, P007D5_n867AppCliId, P007D5_A131AppId
					}
					, new Object[] {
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
		/// Found flags for the client-id and GUID lookups: 0 means no row, and 1 means a row was
		/// updated.
		/// </summary>
		private short AV31GXLvl32 ;
		private short AV32GXLvl47 ;
		private short A897AppType ;
		private int A1RepId ;
		private int GX_INS120 ;
		private int A573AppOrder ;
		private long A131AppId ;
		private long GXt_int2 ;
		private String GXt_char1 ;
		private String scmdbuf ;
		private String A867AppCliId ;
		private String A310AppName ;
		private String A445AppDsc ;
		private String A868AppCliSecret ;
		private String A311AppGUID ;
		private String A325AppVer ;
		private String A869AppCliUserGUID ;
		private String A913AppCliEncKey ;
		private String Gx_emsg ;
		private DateTime AV24Now ;
		private DateTime A402AppUpdDate ;
		private DateTime A873AppCliRevoked ;
		private DateTime A400AppCreDate ;
		private bool AV11isOK ;
		/// <summary>
		/// Each n-prefixed flag travels with its value into every statement as that value's null
		/// flag.
		/// </summary>
		private bool n867AppCliId ;
		private bool n310AppName ;
		private bool n445AppDsc ;
		private bool A1035AppCliAutoRegAnomymousUser ;
		private bool n403AppUpdUser ;
		private bool n402AppUpdDate ;
		private bool n868AppCliSecret ;
		private bool n869AppCliUserGUID ;
		private bool A748AppIsBaseApplication ;
		private bool A640AppRetMnuOptWithoutPrm ;
		private bool A1025AppAccessReqPrm ;
		private bool A1029AppCliAccessUniqueByUser ;
		private bool n873AppCliRevoked ;
		private bool n401AppCreUser ;
		private bool n400AppCreDate ;
		private String AV27KBUserLogin ;
		private String A403AppUpdUser ;
		private String A401AppCreUser ;
		private GeneXus.Data.IGxDataStore dsGAM ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		private SdtApplicationCreateSDT aP1_Application ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers for statement 0, copied into the A fields for the row that was read.
		/// </summary>
		private String[] P007D2_A867AppCliId ;
		private bool[] P007D2_n867AppCliId ;
		private int[] P007D2_A1RepId ;
		private String[] P007D2_A310AppName ;
		private bool[] P007D2_n310AppName ;
		private String[] P007D2_A445AppDsc ;
		private bool[] P007D2_n445AppDsc ;
		private bool[] P007D2_A1035AppCliAutoRegAnomymousUser ;
		private String[] P007D2_A403AppUpdUser ;
		private bool[] P007D2_n403AppUpdUser ;
		private DateTime[] P007D2_A402AppUpdDate ;
		private bool[] P007D2_n402AppUpdDate ;
		private String[] P007D2_A868AppCliSecret ;
		private bool[] P007D2_n868AppCliSecret ;
		private long[] P007D2_A131AppId ;
		/// <summary>
		/// The same kind of buffers for statement 3, which also returns the client id and GUID.
		/// </summary>
		private String[] P007D5_A311AppGUID ;
		private int[] P007D5_A1RepId ;
		private String[] P007D5_A310AppName ;
		private bool[] P007D5_n310AppName ;
		private String[] P007D5_A445AppDsc ;
		private bool[] P007D5_n445AppDsc ;
		private bool[] P007D5_A1035AppCliAutoRegAnomymousUser ;
		private String[] P007D5_A403AppUpdUser ;
		private bool[] P007D5_n403AppUpdUser ;
		private DateTime[] P007D5_A402AppUpdDate ;
		private bool[] P007D5_n402AppUpdDate ;
		private String[] P007D5_A868AppCliSecret ;
		private bool[] P007D5_n868AppCliSecret ;
		private String[] P007D5_A867AppCliId ;
		private bool[] P007D5_n867AppCliId ;
		private long[] P007D5_A131AppId ;
		private bool aP2_isOK ;
		private IGxCollection aP3_Errors ;
		/// <summary>
		/// Holds the errors; the attribute declares SdtErrorSDT as the item type.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV10Errors ;
		private SdtApplicationCreateSDT AV25Application ;
		private SdtCacheRepository AV16CacheRepository ;
		private SdtErrorSDT AV9Error ;
		private SdtGAMGX_IDE_Connection AV26GAMGX_IDE_Connection ;
		private SdtUserSDT AV28User ;
	}

}
