/*
 * Turns each source reference of a GxSourcePart into an SEKeywords item that copies its name, type
 * and keystring, and gathers the items in a collection. The execute, executeUdp and executeSubmit
 * entry points each set the input and a fresh collection, then call initialize before
 * executePrivate runs the loop. executePrivate ends by calling cleanup, so each run closes cursors
 * and exits the application afterwards.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GeneXus.Programs
{
	public class getsekeywords : GXProcedure
	{
		/// <summary>
		/// Builds its own context and marks itself as main, so cleanup will also close that
		/// context's connections.
		/// </summary>
		public getsekeywords( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB")
			;
		}

		/// <summary>
		/// Runs inside the caller's context; IsMain is false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public getsekeywords( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtGxSourcePart aP0_GxSourcePart ,
						 out IGxCollection aP1_Gxm2rootcol )
		{
			this.GxSourcePart = aP0_GxSourcePart;
			this.Gxm2rootcol = new GxObjectCollection( context, "SEKeywords.SEKeywordsItem", "NormeTra_Manager", "SdtSEKeywords_SEKeywordsItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		public IGxCollection executeUdp( SdtGxSourcePart aP0_GxSourcePart )
		{
			this.GxSourcePart = aP0_GxSourcePart;
			this.Gxm2rootcol = new GxObjectCollection( context, "SEKeywords.SEKeywordsItem", "NormeTra_Manager", "SdtSEKeywords_SEKeywordsItem", "GeneXus.Programs");
			initialize();
			executePrivate();
			aP1_Gxm2rootcol=this.Gxm2rootcol;
			return Gxm2rootcol ;
		}

		public void executeSubmit( SdtGxSourcePart aP0_GxSourcePart ,
						 out IGxCollection aP1_Gxm2rootcol )
		{
			getsekeywords objgetsekeywords;
			objgetsekeywords = new getsekeywords();
			objgetsekeywords.GxSourcePart = aP0_GxSourcePart;
			objgetsekeywords.Gxm2rootcol = new GxObjectCollection( context, "SEKeywords.SEKeywordsItem", "NormeTra_Manager", "SdtSEKeywords_SEKeywordsItem", "GeneXus.Programs");
			objgetsekeywords.context.SetSubmitInitialConfig(context);
			objgetsekeywords.initialize();
			// The work runs later on a pool thread against the separate instance filled above, and
			// executePrivateCatch receives that instance as its state.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetsekeywords);
			aP1_Gxm2rootcol=this.Gxm2rootcol;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getsekeywords)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
				// The failure is logged and not rethrown on the pool thread.
			}
		}

		void executePrivate( )
		{
			AV11GXV1 = 1;
			// The collection is read from index 1 through Count inclusive; with no references the
			// loop is skipped and the collection stays empty.
			while ( AV11GXV1 <= GxSourcePart.gxTpr_References.Count )
			{
				AV6sourceReference = ((SdtSourceReference)GxSourcePart.gxTpr_References.Item(AV11GXV1));
				Gxm1sekeywords = new SdtSEKeywords_SEKeywordsItem(context);
				// The new item is added first and filled in afterwards through the same reference.
				Gxm2rootcol.Add(Gxm1sekeywords, 0);
				Gxm1sekeywords.gxTpr_Name = AV6sourceReference.gxTpr_Name;
				// The reference's type is narrowed to short to match the item's type property.
				Gxm1sekeywords.gxTpr_Type = (short)(AV6sourceReference.gxTpr_Type);
				Gxm1sekeywords.gxTpr_Keystring = AV6sourceReference.gxTpr_Keystring;
				AV11GXV1 = (int)(AV11GXV1+1);
			}
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			// Connections are closed only when this procedure created its own context.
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
			AV6sourceReference = new SdtSourceReference(context);
			Gxm1sekeywords = new SdtSEKeywords_SEKeywordsItem(context);
			context.Gx_err = 0;
		}

		private int AV11GXV1 ;
		private IGxCollection aP1_Gxm2rootcol ;
		[ObjectCollection(ItemType=typeof( SdtSEKeywords_SEKeywordsItem ))]
		private IGxCollection Gxm2rootcol ;
		private SdtGxSourcePart GxSourcePart ;
		private SdtSourceReference AV6sourceReference ;
		private SdtSEKeywords_SEKeywordsItem Gxm1sekeywords ;
	}

}
