/*
 * Decodes the value of each gxpl_Parameter in a collection, using the decode method of an
 * Sdtgxpl_URI object created in initialize. Each entry point stores a collection in AV10Parameters
 * and calls initialize. It then runs executePrivate, either directly or on a thread-pool thread
 * for executeSubmit. executePrivate rewrites every item's value and ends with cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_decodeparameters : GXProcedure
	{
		/// <summary>
		/// Standalone use: this constructor creates its own context and sets IsMain, so cleanup
		/// closes that context's connections.
		/// </summary>
		public gxpl_decodeparameters( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// This constructor is for calls from another procedure. It shares the caller's context and
		/// leaves IsMain false, so cleanup leaves the caller's connections open.
		/// </summary>
		public gxpl_decodeparameters( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref IGxCollection aP0_Parameters )
		{
			this.AV10Parameters = aP0_Parameters;
			initialize();
			executePrivate();
			aP0_Parameters=this.AV10Parameters;
		}

		public IGxCollection executeUdp( )
		{
			// executeUdp takes no input, so the loop runs over a new empty collection. Count is 0,
			// the loop body never runs, and the empty collection is returned.
			this.AV10Parameters = new GxObjectCollection( context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services");
			initialize();
			executePrivate();
			aP0_Parameters=this.AV10Parameters;
			return AV10Parameters ;
		}

		public void executeSubmit( ref IGxCollection aP0_Parameters )
		{
			gxpl_decodeparameters objgxpl_decodeparameters;
			objgxpl_decodeparameters = new gxpl_decodeparameters();
			objgxpl_decodeparameters.AV10Parameters = aP0_Parameters;
			objgxpl_decodeparameters.context.SetSubmitInitialConfig(context);
			objgxpl_decodeparameters.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_decodeparameters);
			aP0_Parameters=objgxpl_decodeparameters.AV10Parameters;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_decodeparameters)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The loop is 1-based. With 3 items it reads items 1, 2 and 3, then stops when the
			// counter reaches 4.
			AV13GXV1 = 1;
			while ( AV13GXV1 <= AV10Parameters.Count )
			{
				AV9Parameter = ((Sdtgxpl_Parameter)AV10Parameters.Item(AV13GXV1));
				// The item stays in the collection and only its Value is replaced by the decoded
				// text, so no new collection is built.
				AV9Parameter.gxTpr_Value = AV8URI.decode(AV9Parameter.gxTpr_Value);
				AV13GXV1 = (int)(AV13GXV1+1);
			}
			cleanup();
		}

		/// <summary>
		/// cleanup is called at the end of executePrivate. It closes connections only when this
		/// instance created its own context.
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV9Parameter = new Sdtgxpl_Parameter(context);
			AV8URI = new Sdtgxpl_URI(context);
			context.Gx_err = 0;
		}

		private int AV13GXV1 ;
		private Sdtgxpl_URI AV8URI ;
		private IGxCollection aP0_Parameters ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Parameter ))]
		private IGxCollection AV10Parameters ;
		private Sdtgxpl_Parameter AV9Parameter ;
	}

}
