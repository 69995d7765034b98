/*
 * Produces the repository connection file as XML for an IDE connection. executePrivate first
 * validates the connection and user, and only when that reports no errors does it ask the
 * repository connection file procedure for text built from the connection's repository and
 * connection name. execute resets the outputs, calls initialize and then executePrivate, and
 * copies the text, success flag and errors from fields into its out parameters. executeSubmit
 * instead runs a separate instance on the thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.Types;
using GeneXus.Data.NTier;
using GeneXus.Mime;
using GeneXus.Metadata;
using GeneXus.XML;
using GeneXus.Procedure;

namespace GeneXus.Security.API
{
	public class gam_gxdevenv_getrepositoryconnectionfile : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates and owns its context and loads the data stores, and IsMain makes
		/// cleanup close that context's connections.
		/// </summary>
		public gam_gxdevenv_getrepositoryconnectionfile()
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside the caller's context; IsMain stays false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gam_gxdevenv_getrepositoryconnectionfile( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                             out String aP1_TextXML ,
                             out bool aP2_isOK ,
                             out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			this.AV14GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV13TextXML = "" ;
			this.AV12isOK = false ;
			this.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP1_TextXML=this.AV13TextXML;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Does the same work as execute but hands the errors back as the return value; the error
		/// out argument lands in the aP3_Errors field.
		/// </summary>
		public GXBaseCollection<SdtErrorSDT> executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                                         out String aP1_TextXML ,
                                                         out bool aP2_isOK )
		{
			execute(aP0_GAMGX_IDE_Connection, out aP1_TextXML, out aP2_isOK, out aP3_Errors);
			return AV11Errors ;
		}

		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                   out String aP1_TextXML ,
                                   out bool aP2_isOK ,
                                   out GXBaseCollection<SdtErrorSDT> aP3_Errors )
		{
			gam_gxdevenv_getrepositoryconnectionfile objgam_gxdevenv_getrepositoryconnectionfile;
			objgam_gxdevenv_getrepositoryconnectionfile = new gam_gxdevenv_getrepositoryconnectionfile();
			objgam_gxdevenv_getrepositoryconnectionfile.AV14GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgam_gxdevenv_getrepositoryconnectionfile.AV13TextXML = "" ;
			objgam_gxdevenv_getrepositoryconnectionfile.AV12isOK = false ;
			objgam_gxdevenv_getrepositoryconnectionfile.AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objgam_gxdevenv_getrepositoryconnectionfile.context.SetSubmitInitialConfig(context);
			objgam_gxdevenv_getrepositoryconnectionfile.initialize();
			// The queued instance has its own context, configured from this one. The out values
			// below are read from this instance's fields when the call returns.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgam_gxdevenv_getrepositoryconnectionfile);
			aP1_TextXML=this.AV13TextXML;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gam_gxdevenv_getrepositoryconnectionfile)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
				// The exception is logged and not rethrown. An unhandled exception on a pool
				// thread would end the process.
			}
		}

		void executePrivate( )
		{
			AV13TextXML = "";
			AV12isOK = false;
			// Validation takes the connection by reference and may change it, and fills the
			// repository cache, the user and the error list; any error ends the run with empty
			// text and isOK false.
			new gam_gxdevenv_validconnectionanduser(context ).execute( ref  AV14GAMGX_IDE_Connection, out  AV9CacheRepository, out  AV15User, out  AV11Errors) ;
			if ( AV11Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			new gamrepositoryconnectionfile(context ).execute(  AV14GAMGX_IDE_Connection.gxTpr_Repository,  AV14GAMGX_IDE_Connection.gxTpr_Connname, out  AV13TextXML, out  AV12isOK, out  AV11Errors) ;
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

		public override void initialize( )
		{
			AV13TextXML = "";
			// Gives the fields fresh objects before each run, replacing the error collection that
			// execute created.
			AV11Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV9CacheRepository = new SdtCacheRepository(context);
			AV15User = new SdtUserSDT(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private String AV13TextXML ;
		private bool AV12isOK ;
		private String aP1_TextXML ;
		private bool aP2_isOK ;
		private GXBaseCollection<SdtErrorSDT> aP3_Errors ;
		private GXBaseCollection<SdtErrorSDT> AV11Errors ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtGAMGX_IDE_Connection AV14GAMGX_IDE_Connection ;
		private SdtUserSDT AV15User ;
	}

}
