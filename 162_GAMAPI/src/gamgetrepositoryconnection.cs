/*
 * Returns the cached repository and client connection data, and logs in to the repository again
 * when the cached session cannot be reused. executePrivate reads the client connection cache and
 * then the repository cache ("GET"), and stops when either call returns a non-zero error code. It
 * assumes a reconnect is needed. S111 can cancel that only when a repository id is cached and the
 * server cache matches the client cache and has not expired. On reconnect, S141 logs in, and a
 * zero error code leads to the repository cache being written back with "SET".
 */
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GAM.API
{
	public class gamgetrepositoryconnection : GXProcedure
	{
		private string AV34TxtDebug;
		private string GXt_char1;
		private bool returnInSub;
		private bool AV30ReconectRep;
		private SdtCacheRepository aP0_CacheRepository;
		private SdtCacheConnectionCli aP1_CacheConnectionCli;
		private SdtErrorSDT aP2_Error;
		private SdtCacheConnectionCli AV18CacheConnectionCli;
		private SdtCacheConnectionSrv AV28CacheConnectionSrv;
		private SdtCacheRepository AV12CacheRepository;
		private SdtErrorSDT AV9Error;
		public gamgetrepositoryconnection()
		{
			base.DisconnectAtCleanup = true;
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}
		/// <summary>
		/// Works on context.UtlClone() rather than the caller's context object, and sets
		/// DisconnectAtCleanup as the parameterless constructor does.
		/// </summary>
		public gamgetrepositoryconnection(GeneXus.Application.IGxContext context)
		{
			this.DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
		}
		public void release()
		{
		}
		public void execute(out SdtCacheRepository aP0_CacheRepository, out SdtCacheConnectionCli aP1_CacheConnectionCli, out SdtErrorSDT aP2_Error)
		{
			this.AV12CacheRepository = new SdtCacheRepository(context);
			this.AV18CacheConnectionCli = new SdtCacheConnectionCli(context);
			this.AV9Error = new SdtErrorSDT(context);
			initialize();
			executePrivate();
			aP0_CacheRepository = this.AV12CacheRepository;
			aP1_CacheConnectionCli = this.AV18CacheConnectionCli;
			aP2_Error = this.AV9Error;
		}
		public SdtErrorSDT executeUdp(out SdtCacheRepository aP0_CacheRepository, out SdtCacheConnectionCli aP1_CacheConnectionCli)
		{
			this.AV12CacheRepository = new SdtCacheRepository(context);
			this.AV18CacheConnectionCli = new SdtCacheConnectionCli(context);
			this.AV9Error = new SdtErrorSDT(context);
			initialize();
			executePrivate();
			aP0_CacheRepository = this.AV12CacheRepository;
			aP1_CacheConnectionCli = this.AV18CacheConnectionCli;
			aP2_Error=this.AV9Error;
			return AV9Error ;
		}
		public void executeSubmit(out SdtCacheRepository aP0_CacheRepository, out SdtCacheConnectionCli aP1_CacheConnectionCli, out SdtErrorSDT aP2_Error)
		{
			gamgetrepositoryconnection objgamgetrepositoryconnection;
			objgamgetrepositoryconnection = new gamgetrepositoryconnection();
			objgamgetrepositoryconnection.AV12CacheRepository = new SdtCacheRepository(context);
			objgamgetrepositoryconnection.AV18CacheConnectionCli = new SdtCacheConnectionCli(context);
			objgamgetrepositoryconnection.AV9Error = new SdtErrorSDT(context);
			objgamgetrepositoryconnection.context.SetSubmitInitialConfig(context);
			objgamgetrepositoryconnection.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objgamgetrepositoryconnection);
			aP0_CacheRepository = this.AV12CacheRepository;
			aP1_CacheConnectionCli = this.AV18CacheConnectionCli;
			aP2_Error = this.AV9Error;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((gamgetrepositoryconnection)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}
		private void executePrivate()
		{
			this.AV34TxtDebug = "****************================================**************** ";
			S121();
			if (returnInSub)
			{
				this.cleanup();
				return;
			}
			// Reads the client cache first, because its Repository and Challange values decide
			// later whether S111 runs.
			new gamgetconnectioncli(context).execute(out this.AV18CacheConnectionCli, out this.AV9Error);
			if (!(0==AV9Error.gxTpr_Code))
			{
				this.cleanup();
				return;
			}
			this.AV34TxtDebug = "CacheConnectionCli.Repository: " + this.AV18CacheConnectionCli.gxTpr_Repository;
			S121();
			if (returnInSub)
			{
				this.cleanup();
				return;
			}
			// The "GET" call fills AV12CacheRepository by ref; its Key is later used in S111 to
			// decrypt the server-side password.
			new gamapirepositorycache(context).execute( "GET", ref AV12CacheRepository, out AV9Error);
			if (!(0== AV9Error.gxTpr_Code))
			{
				this.cleanup();
				return;
			}
			this.AV34TxtDebug = "CacheRepository.id: " + StringUtil.Str( (decimal)(this.AV12CacheRepository.gxTpr_Id), 9, 0);
			S121();
			if (returnInSub)
			{
				this.cleanup();
				return;
			}
			// Reconnect is the default, and only S111 can set it to false.
			AV30ReconectRep = true;
			if (AV12CacheRepository.gxTpr_Id != 0)
			{
				// Runs only when a cached repository id is non-zero; id 0 leads straight to a
				// reconnect. This call replaces AV9Error with the server-cache result.
				new gamgetconnectionsrv(context).execute(out this.AV28CacheConnectionSrv, out this.AV9Error);
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( this.AV28CacheConnectionSrv.gxTpr_Repository)) && ! String.IsNullOrEmpty(StringUtil.RTrim( this.AV18CacheConnectionCli.gxTpr_Challange)))
				{
					S111();
					if (returnInSub)
					{
						this.cleanup();
						return;
					}
				}
			}
			if ( AV30ReconectRep )
			{
				this.AV34TxtDebug = "Re-Conectarse al Repositorio";
				S121();
				if (returnInSub)
				{
					this.cleanup();
					return;
				}
				S141();
				if (returnInSub)
				{
					this.cleanup();
					return;
				}
				// Saves only after a successful login, and stores the repository object in the
				// state the login left it.
				if ( AV9Error.gxTpr_Code == 0 )
				{
					this.AV34TxtDebug = "GRABO Cache Repository";
					S121();
					if (returnInSub)
					{
						this.cleanup();
						return;
					}
					new gamapirepositorycache(context).execute( "SET", ref AV12CacheRepository, out AV9Error);
				}
			}
			this.cleanup();
		}

		/// <summary>
		/// Each comparison is nested, so any single mismatch in repository, username, password,
		/// server or challenge keeps the reconnect flag set.
		/// </summary>
		protected void S111()
		{
			AV34TxtDebug = "Valido Cache de Conección";
			S121() ;
			if (returnInSub) return;
			if ( StringUtil.StrCmp(AV28CacheConnectionSrv.gxTpr_Repository, AV18CacheConnectionCli.gxTpr_Repository) == 0 )
			{
				if ( StringUtil.StrCmp(AV28CacheConnectionSrv.gxTpr_Username, AV18CacheConnectionCli.gxTpr_Username) == 0 )
				{
					// The two passwords are decrypted with different keys: the server password
					// with the repository Key, and the client password with the server Key.
					if ( StringUtil.StrCmp(Crypto.Decrypt64( AV28CacheConnectionSrv.gxTpr_Userpassword, AV12CacheRepository.gxTpr_Key), Crypto.Decrypt64( AV18CacheConnectionCli.gxTpr_Userpassword, AV28CacheConnectionSrv.gxTpr_Key)) == 0 )
					{
						// S131 overwrites the client Server with the current machine name before
						// the comparison, so the server cache is checked against this machine.
						S131() ;
						if (returnInSub) return;
						if ( StringUtil.StrCmp(AV28CacheConnectionSrv.gxTpr_Server, AV18CacheConnectionCli.gxTpr_Server) == 0 )
						{
							if ( StringUtil.StrCmp(AV28CacheConnectionSrv.gxTpr_Challange, AV18CacheConnectionCli.gxTpr_Challange) == 0 )
							{
								// A session is expired only when Date plus Expire is strictly
								// earlier than now. At exact equality it still counts as valid,
								// and the reconnect flag is cleared.
								if ( DateTimeUtil.TAdd( AV28CacheConnectionSrv.gxTpr_Date, (int)(AV28CacheConnectionSrv.gxTpr_Expire)) < DateTimeUtil.Now( context) )
								{
								}
								else
								{
									AV30ReconectRep = false;
								}
							}
						}
					}
				}
			}
		}

		protected void S141()
		{
			AV34TxtDebug = "Login en Repositorio";
			S121() ;
			if (returnInSub) return;
			S131() ;
			if (returnInSub) return;
			// The Type match is exact. "WebService" only sets debug text, and any other value does
			// nothing. In both cases AV9Error keeps the result of the last call, which then
			// decides whether the cache is saved.
			if ( StringUtil.StrCmp(AV18CacheConnectionCli.gxTpr_Type, "LAN") == 0 )
			{
				AV34TxtDebug = "Access by LAN";
				S121() ;
				if (returnInSub) return;
				new gamreplogin(context ).execute( ref  AV18CacheConnectionCli, out  AV28CacheConnectionSrv, out  AV12CacheRepository, out  AV9Error) ;
				// Copies the new challenge into the client cache, so a later S111 can match the
				// Challange fields.
				AV18CacheConnectionCli.gxTpr_Challange = AV28CacheConnectionSrv.gxTpr_Challange;
			}
			else if ( StringUtil.StrCmp(AV18CacheConnectionCli.gxTpr_Type, "WebService") == 0 )
			{
				AV34TxtDebug = "Access by WS";
				S121() ;
				if (returnInSub) return;
			}
		}

		/// <summary>
		/// Stamps the client cache with the machine name and the current time. This happens before
		/// the login and before the Server comparison in S111.
		/// </summary>
		protected void S131()
		{
			GXt_char1 = "";
			new gamreturnclientmachinename(context ).execute( out  GXt_char1) ;
			AV18CacheConnectionCli.gxTpr_Server = GXt_char1;
			AV18CacheConnectionCli.gxTpr_Now = DateTimeUtil.Now( context);
		}

		protected void S121()
		{
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Creates AV28CacheConnectionSrv up front, so the object exists even if
		/// gamgetconnectionsrv is never called.
		/// </summary>
		public override void initialize()
		{
			AV34TxtDebug = "";
			AV28CacheConnectionSrv = new SdtCacheConnectionSrv(context);
			GXt_char1 = "";
			context.Gx_err = 0;
		}

	}

}
