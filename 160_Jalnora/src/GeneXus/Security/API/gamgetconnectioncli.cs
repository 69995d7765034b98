/*
 * Works out which client connection the GAM security layer should use for the current request. It
 * first reads a JSON-serialized connection from the web session key "GAMConCli". If that gives no
 * connection name, it picks a repository GUID and asks gamgetconnectiongam for the connection. The
 * GUID comes from the forced argument, else the general setting's default repository, else the
 * repository tied to a device OAuth token. Without a token, it uses the connection name in the
 * "GAMRememberUser" cookie. execute runs synchronously, executeUdp returns the errors collection,
 * and executeSubmit queues the work on the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamgetconnectioncli : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores, and marks itself as main so that
		/// cleanup closes the database connections it opened.
		/// </summary>
		public gamgetconnectioncli( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context, and IsMain stays false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gamgetconnectioncli( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize assigns new connection and error objects over the ones created just before
		/// it, so the out values are whatever executePrivate leaves in those fields.
		/// </summary>
		public void execute( string aP0_ForceRepGUID ,
                           out SdtCacheConnectionCli aP1_ConnectionCli ,
                           out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV23ForceRepGUID = aP0_ForceRepGUID;
			this.AV13ConnectionCli = new SdtCacheConnectionCli(context);
			this.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP1_ConnectionCli=this.AV13ConnectionCli;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// The aP2_Errors field only serves as the out target here; the returned AV15Errors is the
		/// same object execute just assigned to it.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( string aP0_ForceRepGUID ,
                                                       out SdtCacheConnectionCli aP1_ConnectionCli )
		{
			execute(aP0_ForceRepGUID, out aP1_ConnectionCli, out aP2_Errors);
			return AV15Errors ;
		}

		/// <summary>
		/// The worker instance gets its own context seeded through SetSubmitInitialConfig. The out
		/// values are taken from this instance's fields right after queuing, so they do not carry
		/// the worker's result.
		/// </summary>
		public void executeSubmit( string aP0_ForceRepGUID ,
                                 out SdtCacheConnectionCli aP1_ConnectionCli ,
                                 out GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			gamgetconnectioncli objgamgetconnectioncli;
			objgamgetconnectioncli = new gamgetconnectioncli();
			objgamgetconnectioncli.AV23ForceRepGUID = aP0_ForceRepGUID;
			objgamgetconnectioncli.AV13ConnectionCli = new SdtCacheConnectionCli(context);
			objgamgetconnectioncli.AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgamgetconnectioncli.context.SetSubmitInitialConfig(context);
			objgamgetconnectioncli.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamgetconnectioncli);
			aP1_ConnectionCli=this.AV13ConnectionCli;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Runs on a pool thread; an exception is written to the event log instead of propagating
		/// out of the callback.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetconnectioncli)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			new gamgetgamgeneralsetting(context ).execute( out  AV25GAMGeneralSettingSDT) ;
			// A non-blank session value is deserialized into the connection object, which can make
			// the name check below skip the lookup entirely.
			AV16String = AV11WebSession.Get("GAMConCli");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16String)) )
			{
				AV13ConnectionCli.FromJSonString(AV16String, null);
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13ConnectionCli.gxTpr_Name)) || String.IsNullOrEmpty(StringUtil.RTrim( AV13ConnectionCli.gxTpr_Name)) )
			{
				// A non-blank forced GUID takes precedence over every other source of the
				// repository.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV23ForceRepGUID)) )
				{
					AV21RepositoryGUID = AV23ForceRepGUID;
					if ( AV25GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
					{
						context.StatusMessage( StringUtil.Format( "GAMTrace-GAMGetConnectionCli Forced repository %1", AV21RepositoryGUID, "", "", "", "", "", "", "", "") );
					}
				}
				else
				{
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV25GAMGeneralSettingSDT.gxTpr_Defaultrepository)) )
					{
						AV21RepositoryGUID = AV25GAMGeneralSettingSDT.gxTpr_Defaultrepository;
						if ( AV25GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
						{
							context.StatusMessage( StringUtil.Format( "GAMTrace-GAMGetConnectionCli Default Repository %1", AV21RepositoryGUID, "", "", "", "", "", "", "", "") );
						}
					}
					else
					{
						// GXt_boolean1 carries the device flag through the out parameter; only the
						// returned token decides the branch taken below.
						GXt_boolean1 = AV19isFromDevice;
						new gamaccessfromdevice(context ).execute( out  AV20OauthToken, out  AV24AppClientID, out  GXt_boolean1) ;
						AV19isFromDevice = GXt_boolean1;
						if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV20OauthToken)) )
						{
							GXt_char2 = AV21RepositoryGUID;
							new gamgetrepositoryguidgiventoken(context ).execute(  AV20OauthToken, out  GXt_char2) ;
							AV21RepositoryGUID = GXt_char2;
							if ( AV25GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
							{
								context.StatusMessage( StringUtil.Format( "GAMTrace-GAMGetConnectionCli Token Repository %1", AV21RepositoryGUID, "", "", "", "", "", "", "", "") );
							}
						}
						else
						{
							// The cookie is read only when no token is present; its text is
							// expected to hold the connection name before the first ";".
							new gamcookieapi(context ).execute(  "get",  "GAMRememberUser", ref  AV17Text,  DateTime.MinValue, ref  AV22Errors2) ;
							if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17Text)) )
							{
								AV18Len = (short)(StringUtil.StringSearch( AV17Text, ";", 1));
								AV12ConName = StringUtil.Substring( AV17Text, 1, AV18Len-1);
								if ( AV25GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
								{
									context.StatusMessage( StringUtil.Format( "GAMTrace-GAMGetConnectionCli RememberMe Repository from Connection %1", AV12ConName, "", "", "", "", "", "", "", "") );
								}
							}
							else
							{
								// With no cookie, both the connection name and the repository GUID
								// stay blank for the lookup below.
								AV12ConName = "";
							}
						}
					}
				}
				// gamgetconnectiongam replaces both the connection object and the errors
				// collection through its out parameters.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13ConnectionCli.gxTpr_Name)) )
				{
					new gamgetconnectiongam(context ).execute(  AV12ConName,  AV21RepositoryGUID, out  AV13ConnectionCli, out  AV15Errors) ;
				}
				if ( AV25GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( StringUtil.Format( "GAMTrace-GAMGetConnectionCli SET Repository %1", AV21RepositoryGUID, "", "", "", "", "", "", "", "") );
				}
			}
			// cleanup runs at the end of executePrivate itself, so it also happens on the
			// thread-pool path.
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
		/// Resets every working field, so values left over from an earlier run do not reach this
		/// one.
		/// </summary>
		public override void initialize( )
		{
			AV13ConnectionCli = new SdtCacheConnectionCli(context);
			AV15Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV25GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV16String = "";
			AV11WebSession = context.GetSession();
			AV21RepositoryGUID = "";
			AV20OauthToken = "";
			AV24AppClientID = "";
			GXt_char2 = "";
			AV17Text = "";
			Gx_date = DateTime.MinValue;
			AV22Errors2 = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV12ConName = "";
			Gx_date = DateTimeUtil.Today( context);
			Gx_date = DateTimeUtil.Today( context);
			context.Gx_err = 0;
		}

		private short AV18Len ;
		private string AV23ForceRepGUID ;
		private string AV16String ;
		private string AV21RepositoryGUID ;
		private string AV20OauthToken ;
		private string AV24AppClientID ;
		private string GXt_char2 ;
		private string AV17Text ;
		private string AV12ConName ;
		private DateTime Gx_date ;
		private bool AV19isFromDevice ;
		private bool GXt_boolean1 ;
		private IGxSession AV11WebSession ;
		private SdtCacheConnectionCli aP1_ConnectionCli ;
		private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV15Errors ;
		private GXBaseCollection<SdtErrorSDT> AV22Errors2 ;
		private SdtCacheConnectionCli AV13ConnectionCli ;
		private SdtGAMGeneralSettingSDT AV25GAMGeneralSettingSDT ;
	}

}
