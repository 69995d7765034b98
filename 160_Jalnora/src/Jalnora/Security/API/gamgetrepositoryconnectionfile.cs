/*
 * Builds the XML text of a repository connection file for an IDE connection. Each entry point
 * stores its arguments in fields, resets the outputs, runs initialize and then executePrivate.
 * executePrivate first calls gamgx_ide_validconnectionanduser. Only when that call reports no
 * errors does it pass the connection's repository and connection name to
 * gamrepositoryconnectionfile, whose text, flag and errors become the outputs. executeSubmit
 * instead runs a fresh instance with its own context on a thread-pool thread, and cleanup closes
 * connections only for an instance that created its own context.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;

namespace Jalnora.Security.API
{
	public class gamgetrepositoryconnectionfile : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it creates and loads its own context, so IsMain is true and
		/// cleanup closes that context's connections.
		/// </summary>
		public gamgetrepositoryconnectionfile()
		{
			this.context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested constructor: it shares the caller's context, so IsMain is false and cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public gamgetrepositoryconnectionfile( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                     out string aP1_TextXML ,
		                     out bool aP2_isOK ,
		                     out IGxCollection aP3_Errors )
		{
			this.AV14GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV13TextXML = "" ;
			this.AV12isOK = false ;
			// Starts empty; executePrivate replaces it with the collection returned by the
			// validation call.
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP1_TextXML=this.AV13TextXML;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Runs the same steps as execute, but hands the error collection back as the return value
		/// instead of through an out parameter.
		/// </summary>
		public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                                 out string aP1_TextXML ,
		                                 out bool aP2_isOK )
		{
			this.AV14GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV13TextXML = "" ;
			this.AV12isOK = false ;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP1_TextXML=this.AV13TextXML;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
			return AV11Errors ;
		}

		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                           out string aP1_TextXML ,
		                           out bool aP2_isOK ,
		                           out IGxCollection aP3_Errors )
		{
			gamgetrepositoryconnectionfile objgamgetrepositoryconnectionfile;
			objgamgetrepositoryconnectionfile = new gamgetrepositoryconnectionfile();
			objgamgetrepositoryconnectionfile.AV14GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgamgetrepositoryconnectionfile.AV13TextXML = "" ;
			objgamgetrepositoryconnectionfile.AV12isOK = false ;
			objgamgetrepositoryconnectionfile.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			// The new instance built its own GxContext in its constructor; this sets up that
			// context from the caller's context before the work is queued.
			objgamgetrepositoryconnectionfile.context.SetSubmitInitialConfig(context);
			objgamgetrepositoryconnectionfile.initialize();
			// Returns as soon as the work is queued, without waiting for executePrivate to finish
			// on the pool thread.
			ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch), objgamgetrepositoryconnectionfile);
			aP1_TextXML=this.AV13TextXML;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			// stateInfo is the queued instance, so executePrivate works on that instance's fields
			// and context, not on this one's.
			try
			{
				((gamgetrepositoryconnectionfile)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Background failures are logged and not rethrown.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
			}
		}

		private void executePrivate( )
		{
			// An early return after failed validation therefore yields empty text and false.
			AV13TextXML = "";
			AV12isOK = false;
			// The connection is passed by ref, so validation may replace it. The call also fills
			// the cache repository, the user and the errors, and any error stops the procedure
			// before the file is built.
			new gamgx_ide_validconnectionanduser(context ).execute(ref  AV14GAMGX_IDE_Connection, out  AV9CacheRepository, out  AV15User, out  AV11Errors) ;
			if ( AV11Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// Its out parameters overwrite all three outputs, so the text, the flag and the errors
			// come only from this call.
			new gamrepositoryconnectionfile(context ).execute(  AV14GAMGX_IDE_Connection.gxTpr_Repository,  AV14GAMGX_IDE_Connection.gxTpr_Connname, out  AV13TextXML, out  AV12isOK, out  AV11Errors) ;
			cleanup();
		}

		public  void cleanup( )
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

		public override void initialize( )
		{
			// Gives the validation call's out targets starting objects, which that call then
			// replaces.
			AV9CacheRepository = new SdtCacheRepository(context);
			AV15User = new SdtUserSDT(context);
			context.Gx_err = 0;
		}

			private string AV13TextXML ;
			private bool AV12isOK ;
			private string aP1_TextXML ;
			private bool aP2_isOK ;
			private IGxCollection aP3_Errors ;
			[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
			private IGxCollection AV11Errors ;
			private SdtCacheRepository AV9CacheRepository ;
			private SdtGAMGX_IDE_Connection AV14GAMGX_IDE_Connection ;
			private SdtUserSDT AV15User ;
	}

}
