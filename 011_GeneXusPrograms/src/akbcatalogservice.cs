/*
 * Returns a collection of hosted knowledge-base items for a token string by handing the work to
 * kbcatalogserviceimplementation on the same context. execute stores the token, allocates the
 * collection, resets the error code, runs the work and copies the resulting collection into its
 * out parameter. executeUdp exposes the same result as a return value. executeSubmit instead runs
 * a separate instance on a thread-pool thread and logs, rather than rethrows, any exception.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class akbcatalogservice : GXProcedure
	{

		private string AV8gamtoken ;
		private IGxCollection aP1_HostedKbCollection ;
		[ObjectCollection(ItemType=typeof( SdtHostedKbCollection_Item ))]
		private IGxCollection AV9HostedKbCollection ;
		/// <summary>
		/// Creates and owns a new context, so IsMain is true and cleanup will close its
		/// connections.
		/// </summary>
		public akbcatalogservice( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Shares the caller's context; with IsMain false, cleanup leaves the caller's connections
		/// open.
		/// </summary>
		public akbcatalogservice( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public  void execute( string aP0_gamtoken ,
                              out IGxCollection aP1_HostedKbCollection )
		{
			this.AV8gamtoken = aP0_gamtoken;
			this.AV9HostedKbCollection = new GxObjectCollection( context, "HostedKbCollection.Item", "NormeTra_Manager", "SdtHostedKbCollection_Item", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP1_HostedKbCollection=this.AV9HostedKbCollection;
		}

		public IGxCollection executeUdp( string aP0_gamtoken )
		{
			// The out value lands in a field, and the method returns the collection field that
			// execute filled.
			execute(aP0_gamtoken, out aP1_HostedKbCollection);
			return AV9HostedKbCollection ;
		}

		public void executeSubmit( string aP0_gamtoken ,
                                   out IGxCollection aP1_HostedKbCollection )
		{
			akbcatalogservice objakbcatalogservice;
			objakbcatalogservice = new akbcatalogservice();
			objakbcatalogservice.AV8gamtoken = aP0_gamtoken;
			objakbcatalogservice.AV9HostedKbCollection = new GxObjectCollection( context, "HostedKbCollection.Item", "NormeTra_Manager", "SdtHostedKbCollection_Item", "GeneXus.Programs");
			objakbcatalogservice.context.SetSubmitInitialConfig(context);
			objakbcatalogservice.initialize();
			// Queues the copy with the caller's culture and returns without waiting for it to
			// finish.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objakbcatalogservice);
			aP1_HostedKbCollection=this.AV9HostedKbCollection;
		}

		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((akbcatalogservice)stateInfo).executePrivate();
			}
			catch ( Exception e)
			{
				// A failure in the background run is written to the event log only, so the
				// submitter never sees it.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The out parameter replaces AV9HostedKbCollection, so the collection allocated in
			// execute is discarded.
			new kbcatalogserviceimplementation(context ).execute(  AV8gamtoken, out  AV9HostedKbCollection) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				// Connections close only when this instance created its own context.
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

	}

}
