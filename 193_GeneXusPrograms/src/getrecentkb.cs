/*
 * Reads the "RECENTKB" cookie, parses its JSON into a collection of recent knowledge-base items,
 * sorts it and returns it. The synchronous entry points create a fresh collection, reset state
 * through initialize, then run executePrivate. executePrivate falls back to an empty collection
 * when the cookie is blank. The submit path queues the same work on a thread-pool worker, using a
 * separate instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class getrecentkb : GXProcedure
	{
		public getrecentkb( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			// With IsMain set, cleanup also closes the context's connections; the context-taking
			// constructor leaves them to the caller that owns the context.
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public getrecentkb( IGxContext context )
		{
			this.context = context;	
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out GeneXus.Utils.IGxCollection aP0_RecentKB )
		{
			this.AV8RecentKB = new GxObjectCollection( context, "RecentKb.RecentKbItem", "NormeTra_Manager", "SdtRecentKb_RecentKbItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP0_RecentKB=this.AV8RecentKB;
		}

		public GeneXus.Utils.IGxCollection executeUdp( )
		{
			this.AV8RecentKB = new GxObjectCollection( context, "RecentKb.RecentKbItem", "NormeTra_Manager", "SdtRecentKb_RecentKbItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP0_RecentKB=this.AV8RecentKB;
			return AV8RecentKB ;
		}

		public void executeSubmit( out GeneXus.Utils.IGxCollection aP0_RecentKB )
		{
			getrecentkb objgetrecentkb;
			objgetrecentkb = new getrecentkb();
			objgetrecentkb.AV8RecentKB = new GxObjectCollection( context, "RecentKb.RecentKbItem", "NormeTra_Manager", "SdtRecentKb_RecentKbItem", "GeneXus.Programs");
			objgetrecentkb.context.SetSubmitInitialConfig(context);
			objgetrecentkb.initialize();
			// The new instance is passed as the state object, so executePrivateCatch runs
			// executePrivate on it rather than on this instance.
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgetrecentkb);
			aP0_RecentKB=this.AV8RecentKB;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((getrecentkb)stateInfo).executePrivate();
			}
			catch ( Exception ex )
			{
				// Logs the failure; it is not rethrown on the pool thread.
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", ex);
			}
		}

		void executePrivate( )
		{
			AV9data = context.GetCookie( "RECENTKB");
			// A missing or whitespace-only cookie produces an empty collection instead of a JSON
			// parse attempt.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9data)) )
			{
				AV8RecentKB = new GxObjectCollection( context, "RecentKb.RecentKbItem", "NormeTra_Manager", "SdtRecentKb_RecentKbItem", "GeneXus.Programs");
			}
			else
			{
				// Parsing fills the collection the entry point created just before initialize.
				AV8RecentKB.FromJSonString( AV9data);
			}
			// The sort key is looked up through context.GetMessage, so items are ordered by
			// whatever name "Idx" resolves to.
			AV8RecentKB.Sort( context.GetMessage( "Idx", ""));
			cleanup();
		}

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

		public override void initialize( )
		{
			// Clears the cookie text and the error code, so a reused instance starts fresh.
			AV9data = "";
			context.Gx_err = 0;
		}

		private string AV9data ;
		private GeneXus.Utils.IGxCollection aP0_RecentKB ;
		[ObjectCollection(ItemType=typeof( SdtRecentKb_RecentKbItem ))]
		private IGxCollection AV8RecentKB ;
	}

}
