/*
 * Builds a string key for an axis so that fields can be ordered by axis type first and position
 * second using plain string comparison. The axis type selects a one-letter prefix and the position
 * is appended as a fixed-width number. executeUdp returns the key directly, execute returns it
 * through an out parameter, and executeSubmit computes it on a thread-pool worker.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services {
	public class gxpl_getsortableposition : GXProcedure {
		public gxpl_getsortableposition( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_getsortableposition( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Axis aP0_Axis ,
		                     out string aP1_SortablePosition )
		{
			this.AV9Axis = aP0_Axis;
			this.AV8SortablePosition = "" ;
			initialize();
			executePrivate();
			aP1_SortablePosition=this.AV8SortablePosition;
		}

		public string executeUdp( Sdtgxpl_Axis aP0_Axis )
		{
			this.AV9Axis = aP0_Axis;
			this.AV8SortablePosition = "" ;
			initialize();
			executePrivate();
			aP1_SortablePosition=this.AV8SortablePosition;
			return AV8SortablePosition ;
		}

		public void executeSubmit( Sdtgxpl_Axis aP0_Axis ,
		                           out string aP1_SortablePosition )
		{
			gxpl_getsortableposition objgxpl_getsortableposition;
			objgxpl_getsortableposition = new gxpl_getsortableposition();
			objgxpl_getsortableposition.AV9Axis = aP0_Axis;
			objgxpl_getsortableposition.AV8SortablePosition = "" ;
			objgxpl_getsortableposition.context.SetSubmitInitialConfig(context);
			objgxpl_getsortableposition.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_getsortableposition);
			aP1_SortablePosition=this.AV8SortablePosition;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_getsortableposition)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The letters follow the order Rows, Columns, Pages, Hidden, Data, so every Rows key
			// sorts before every Columns key, and so on down to Data.
			if ( StringUtil.StrCmp(AV9Axis.gxTpr_Type, "Rows") == 0 )
			{
				AV10Prefix = "A" ;
			}
			else if ( StringUtil.StrCmp(AV9Axis.gxTpr_Type, "Columns") == 0 )
			{
				AV10Prefix = "B" ;
			}
			else if ( StringUtil.StrCmp(AV9Axis.gxTpr_Type, "Pages") == 0 )
			{
				AV10Prefix = "C" ;
			}
			else if ( StringUtil.StrCmp(AV9Axis.gxTpr_Type, "Hidden") == 0 )
			{
				AV10Prefix = "D" ;
			}
			else if ( StringUtil.StrCmp(AV9Axis.gxTpr_Type, "Data") == 0 )
			{
				AV10Prefix = "E" ;
			}
			// The position is formatted by Str to 8 characters and left-padded with "0" to 10, so
			// every key of a known type is 11 characters long and keys with the same prefix
			// compare by their number; a Rows axis at position 3 yields "A" followed by that
			// 10-character form.
			AV8SortablePosition = AV10Prefix + StringUtil.PadL( StringUtil.Str( (decimal)(AV9Axis.gxTpr_Position), 8, 0), 10, "0") ;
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
			// The prefix is reset before every run, which leaves it empty for an axis type outside
			// the five recognized ones, so such a key has no letter.
			AV10Prefix = "" ;
			context.Gx_err = 0;
		}

		private string AV8SortablePosition ;
		private string AV10Prefix ;
		private string aP1_SortablePosition ;
		private Sdtgxpl_Axis AV9Axis ;
	}

}
