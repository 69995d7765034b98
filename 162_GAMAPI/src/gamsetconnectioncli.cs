/*
 * Looks up a named cache connection by calling gamconnectiongetfile, then stores the result in the
 * web session under the key "GAMConnectionCli". On success the session value is the connection's
 * XML, and on any error code it is an empty string. The procedure can run inline through execute
 * or executeUdp, or on a pool thread through executeSubmit. In every path, initialize must run
 * before executePrivate because it obtains the session that executePrivate writes to.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Reports;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Security;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Configuration;
using System;
using System.Threading;
using System.Web.UI;
using GeneXus.XML;
using GeneXus.Data;
using GeneXus.Storage;
namespace GAM.API
{
	public class gamsetconnectioncli : GXProcedure
	{
		/// <summary>
		/// The standalone constructor builds its own context and data stores and sets IsMain, so
		/// cleanup closes the connections this instance opened.
		/// </summary>
		public gamsetconnectioncli( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// This constructor reuses the caller's context, and IsMain stays false so cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public gamsetconnectioncli( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_ConName ,
                           out SdtCacheConnectionCli aP1_ConnectionCli ,
                           out SdtErrorSDT aP2_Error )
		{
			this.AV12ConName = aP0_ConName;
			// These placeholders are replaced, because executePrivate passes both fields as out
			// arguments to gamconnectiongetfile.
			this.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
			this.AV10Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_ConnectionCli=this.AV13ConnectionCli;
			aP2_Error=this.AV10Error;
		}

		public SdtErrorSDT executeUdp( string aP0_ConName ,
                                      out SdtCacheConnectionCli aP1_ConnectionCli )
		{
			this.AV12ConName = aP0_ConName;
			this.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
			this.AV10Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_ConnectionCli=this.AV13ConnectionCli;
			aP2_Error=this.AV10Error;
			return AV10Error ;
		}

		public void executeSubmit( string aP0_ConName ,
                                  out SdtCacheConnectionCli aP1_ConnectionCli ,
                                  out SdtErrorSDT aP2_Error )
		{
			gamsetconnectioncli objgamsetconnectioncli;
			// A separate instance whose context is configured from this one runs the work on a
			// pool thread; the out values below are read from this instance's own fields, not from
			// the queued one.
			objgamsetconnectioncli = new gamsetconnectioncli();
			objgamsetconnectioncli.AV12ConName = aP0_ConName;
			objgamsetconnectioncli.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
			objgamsetconnectioncli.AV10Error = new SdtErrorSDT(context) ;
			objgamsetconnectioncli.context.SetSubmitInitialConfig(context);
			objgamsetconnectioncli.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamsetconnectioncli);
			aP1_ConnectionCli=this.AV13ConnectionCli;
			aP2_Error=this.AV10Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamsetconnectioncli)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// No caller waits on the pool thread, so exceptions from the background run are
				// written to the event log instead of being rethrown.
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			new gamconnectiongetfile(context ).execute(  AV12ConName, out  AV13ConnectionCli, out  AV10Error) ;
			// An error code of 0 counts as success; any other code clears the session entry, so a
			// connection stored by an earlier call does not stay in place.
			if ( AV10Error.gxTpr_Code == 0 )
			{
				AV31WebSession.Set("GAMConnectionCli", AV13ConnectionCli.ToXml(false, true, "CacheConnectionCli", "GAM"));
			}
			else
			{
				AV31WebSession.Set("GAMConnectionCli", "");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			this.CloseOpenCursors();
			// Connections are closed only when this instance created its own context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV30GAMError = new SdtErrorSDT(context);
			AV31WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		string AV12ConName ;
		private SdtCacheConnectionCli aP1_ConnectionCli ;
		private SdtErrorSDT aP2_Error ;
		IGxSession AV31WebSession ;
		SdtErrorSDT AV10Error ;
		SdtCacheConnectionCli AV13ConnectionCli ;
		SdtErrorSDT AV30GAMError ;
	}

}
