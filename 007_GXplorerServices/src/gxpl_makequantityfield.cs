/*
 * Appends one quantity field to a field list and its data field name to a list of all field names.
 * executePrivate builds a new Sdtgxpl_Field with Count aggregation, integer type "I", data axis
 * position 1 and a caption taken from a message key. It then adds the field to Fields and its
 * Datafield to AllFieldNames, so each call grows both collections by one entry. execute and
 * executeSubmit hand the same collection references back through their ref parameters.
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
	public class gxpl_makequantityfield : GXProcedure
	{
		/// <summary>
		/// This constructor creates its own context and sets IsMain, so cleanup closes that
		/// context's connections.
		/// </summary>
		public gxpl_makequantityfield( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// This constructor shares the caller's context and leaves IsMain false, so cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public gxpl_makequantityfield( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref IGxCollection aP0_Fields ,
							ref IGxCollection aP1_AllFieldNames )
		{
			this.AV8Fields = aP0_Fields;
			this.AV10AllFieldNames = aP1_AllFieldNames;
			initialize();
			executePrivate();
			aP0_Fields=this.AV8Fields;
			aP1_AllFieldNames=this.AV10AllFieldNames;
		}

		/// <summary>
		/// Only the field list is passed in; the name list used is a new empty collection,
		/// which is what AV10AllFieldNames is set from.
		/// </summary>
		public IGxCollection executeUdp( ref IGxCollection aP0_Fields )
		{
			this.AV8Fields = aP0_Fields;
			this.AV10AllFieldNames = new GxSimpleCollection();
			initialize();
			executePrivate();
			aP0_Fields=this.AV8Fields;
			aP1_AllFieldNames=this.AV10AllFieldNames;
			return AV10AllFieldNames ;
		}

		public void executeSubmit( ref IGxCollection aP0_Fields ,
								  ref IGxCollection aP1_AllFieldNames )
		{
			gxpl_makequantityfield objgxpl_makequantityfield;
			objgxpl_makequantityfield = new gxpl_makequantityfield();
			objgxpl_makequantityfield.AV8Fields = aP0_Fields;
			objgxpl_makequantityfield.AV10AllFieldNames = aP1_AllFieldNames;
			objgxpl_makequantityfield.context.SetSubmitInitialConfig(context);
			objgxpl_makequantityfield.initialize();
			// executePrivate runs on a thread-pool thread for the new instance. The ref arguments
			// are reassigned before that work has necessarily run.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_makequantityfield);
			aP0_Fields=objgxpl_makequantityfield.AV8Fields;
			aP1_AllFieldNames=objgxpl_makequantityfield.AV10AllFieldNames;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_makequantityfield)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Every property is set explicitly below, so the appended field does not rely on
			// Sdtgxpl_Field defaults.
			AV9NewField = new Sdtgxpl_Field(context);
			AV9NewField.gxTpr_Isgroupingfield = false;
			AV9NewField.gxTpr_Isquantityfield = true;
			AV9NewField.gxTpr_Axis.gxTpr_Type = "Data";
			AV9NewField.gxTpr_Axis.gxTpr_Position = 1;
			AV9NewField.gxTpr_Candragtopages = "false";
			// The caption is looked up by message key through the context instead of being fixed
			// text.
			AV9NewField.gxTpr_Caption = context.GetMessage( "GXPL_QViewerQuantity", "");
			AV9NewField.gxTpr_Gxtype = "I";
			AV9NewField.gxTpr_Color = "000000";
			// "F0" is also the name added to AllFieldNames at the end, which keeps the two lists
			// in step. If an F0 data field already exists, a second F0 entry is added without any
			// check.
			AV9NewField.gxTpr_Datafield = "F0";
			AV9NewField.gxTpr_Ispercentage = false;
			// This field is not translatable, so gxpl_gettranslatablefieldnameindexes adds no
			// index for it.
			AV9NewField.gxTpr_Istranslatable = false;
			AV9NewField.gxTpr_Name = "Quantity";
			AV9NewField.gxTpr_Picture = "";
			AV9NewField.gxTpr_Style = "";
			AV9NewField.gxTpr_Isclientsideformula = false;
			AV9NewField.gxTpr_Aggregation = "Count";
			AV9NewField.gxTpr_Averagenumerator = "";
			AV9NewField.gxTpr_Averagedenominator = "";
			// The field and its name are added in the same run, so neither collection gains an
			// entry without the other.
			AV8Fields.Add(AV9NewField, 0);
			AV10AllFieldNames.Add(AV9NewField.gxTpr_Datafield, 0);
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV9NewField = new Sdtgxpl_Field(context);
			context.Gx_err = 0;
		}

		private IGxCollection aP0_Fields ;
		private IGxCollection aP1_AllFieldNames ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV10AllFieldNames ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV8Fields ;
		private Sdtgxpl_Field AV9NewField ;
	}

}
