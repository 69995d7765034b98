/*
 * Creates a field description from a name, caption, GeneXus type, picture and axis placement,
 * filling every other setting with fixed defaults. executePrivate builds a new Sdtgxpl_Field and
 * sets its properties; execute hands it back through an out parameter, executeUdp returns it, and
 * executeSubmit runs the same build on a thread-pool worker.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services {
	public class gxpl_makefield : GXProcedure {
		/// <summary>
		/// Standalone use: builds its own context and data stores and sets IsMain, so cleanup also
		/// closes the connections.
		/// </summary>
		public gxpl_makefield( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Used from another procedure: shares the caller's context and leaves IsMain false, so the
		/// caller's connections stay open.
		/// </summary>
		public gxpl_makefield( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_Name ,
		                     string aP1_Caption ,
		                     string aP2_GXType ,
		                     string aP3_DefValue ,
		                     string aP4_Picture ,
		                     string aP5_AxisType ,
		                     int aP6_AxisPosition ,
		                     out Sdtgxpl_Field aP7_Field )
		{
			this.AV13Name = aP0_Name;
			this.AV14Caption = aP1_Caption;
			this.AV8GXType = aP2_GXType;
			this.AV10DefValue = aP3_DefValue;
			this.AV9Picture = aP4_Picture;
			this.AV16AxisType = aP5_AxisType;
			this.AV15AxisPosition = aP6_AxisPosition;
			this.AV11Field = new Sdtgxpl_Field(context);
			initialize();
			executePrivate();
			aP7_Field=this.AV11Field;
		}

		public Sdtgxpl_Field executeUdp( string aP0_Name ,
		                                 string aP1_Caption ,
		                                 string aP2_GXType ,
		                                 string aP3_DefValue ,
		                                 string aP4_Picture ,
		                                 string aP5_AxisType ,
		                                 int aP6_AxisPosition )
		{
			this.AV13Name = aP0_Name;
			this.AV14Caption = aP1_Caption;
			this.AV8GXType = aP2_GXType;
			this.AV10DefValue = aP3_DefValue;
			this.AV9Picture = aP4_Picture;
			this.AV16AxisType = aP5_AxisType;
			this.AV15AxisPosition = aP6_AxisPosition;
			this.AV11Field = new Sdtgxpl_Field(context);
			initialize();
			executePrivate();
			aP7_Field=this.AV11Field;
			return AV11Field ;
		}

		public void executeSubmit( string aP0_Name ,
		                           string aP1_Caption ,
		                           string aP2_GXType ,
		                           string aP3_DefValue ,
		                           string aP4_Picture ,
		                           string aP5_AxisType ,
		                           int aP6_AxisPosition ,
		                           out Sdtgxpl_Field aP7_Field )
		{
			gxpl_makefield objgxpl_makefield;
			objgxpl_makefield = new gxpl_makefield();
			objgxpl_makefield.AV13Name = aP0_Name;
			objgxpl_makefield.AV14Caption = aP1_Caption;
			objgxpl_makefield.AV8GXType = aP2_GXType;
			objgxpl_makefield.AV10DefValue = aP3_DefValue;
			objgxpl_makefield.AV9Picture = aP4_Picture;
			objgxpl_makefield.AV16AxisType = aP5_AxisType;
			objgxpl_makefield.AV15AxisPosition = aP6_AxisPosition;
			objgxpl_makefield.AV11Field = new Sdtgxpl_Field(context);
			objgxpl_makefield.context.SetSubmitInitialConfig(context);
			objgxpl_makefield.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_makefield);
			aP7_Field=this.AV11Field;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_makefield)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// A fresh field is created on every run, so no setting from an earlier call carries
			// over into the next result.
			AV11Field = new Sdtgxpl_Field(context);
			// Defaults: not a grouping or quantity field, grouping value shown, not a percentage,
			// not translatable and not a client-side formula, which gxpl_addlines would otherwise
			// skip unless labels are shown in rows.
			AV11Field.gxTpr_Isgroupingfield = false;
			AV11Field.gxTpr_Isquantityfield = false;
			AV11Field.gxTpr_Grouping.gxTpr_Hidevalue = false;
			AV11Field.gxTpr_Name = AV13Name;
			AV11Field.gxTpr_Caption = AV14Caption;
			// Axis type and position are stored as given; gxpl_getsortableposition recognizes the
			// types Rows, Columns, Pages, Hidden and Data when building sort keys from them.
			AV11Field.gxTpr_Axis.gxTpr_Type = AV16AxisType;
			AV11Field.gxTpr_Axis.gxTpr_Position = AV15AxisPosition;
			// Stored as the text "true", not as a boolean.
			AV11Field.gxTpr_Candragtopages = "true";
			AV11Field.gxTpr_Color = "";
			// The data field reuses the name, so the field reads the data column of the same name.
			AV11Field.gxTpr_Datafield = AV13Name;
			// Values start fully expanded, unfiltered and unsorted.
			AV11Field.gxTpr_Expandcollapse.gxTpr_Type = "ExpandAllValues";
			AV11Field.gxTpr_Filter.gxTpr_Type = "ShowAllValues";
			AV11Field.gxTpr_Gxtype = AV8GXType;
			AV11Field.gxTpr_Ispercentage = false;
			AV11Field.gxTpr_Istranslatable = false;
			AV11Field.gxTpr_Order.gxTpr_Type = "None";
			AV11Field.gxTpr_Picture = AV9Picture;
			AV11Field.gxTpr_Style = "";
			// Subtotals are on and values are summed by default; the average numerator and
			// denominator stay empty.
			AV11Field.gxTpr_Subtotals = "Yes";
			AV11Field.gxTpr_Isclientsideformula = false;
			AV11Field.gxTpr_Aggregation = "Sum";
			AV11Field.gxTpr_Averagenumerator = "";
			AV11Field.gxTpr_Averagedenominator = "";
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
			context.Gx_err = 0;
		}

		private int AV15AxisPosition ;
		private string AV13Name ;
		private string AV14Caption ;
		private string AV8GXType ;
		private string AV10DefValue ;
		private string AV9Picture ;
		private string AV16AxisType ;
		private Sdtgxpl_Field aP7_Field ;
		private Sdtgxpl_Field AV11Field ;
	}

}
