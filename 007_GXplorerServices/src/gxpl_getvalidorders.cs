/*
 * Builds the sort orders for a query from its axis list. Each axis counts if its field sits on the
 * Columns axis, or on the Rows axis when rows are included, and yields an index order for its data
 * field. The first such axis becomes the first order. The rest go, in axis order, into the
 * remaining-orders collection, each inverted when the first order is descending. execute runs this
 * synchronously, executeUdp returns the remaining orders as its value, and executeSubmit queues
 * the work on the thread pool.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using System.Threading;
namespace GXplorer.Services
{
	public class gxpl_getvalidorders : GXProcedure
	{
		/// <summary>
		/// Standalone use: it creates and owns its own context, so cleanup later closes that
		/// context's connections.
		/// </summary>
		public gxpl_getvalidorders( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false keeps cleanup from closing the caller's
		/// connections.
		/// </summary>
		public gxpl_getvalidorders( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( IGxCollection aP0_AxesInfo ,
							 IGxCollection aP1_Fields ,
							 bool aP2_RowsIncluded ,
							 out Sdtgxpl_IndexOrder aP3_FirstOrder ,
							 out IGxCollection aP4_RemainingOrders )
		{
			this.AV8AxesInfo = aP0_AxesInfo;
			this.AV11Fields = aP1_Fields;
			this.AV17RowsIncluded = aP2_RowsIncluded;
			// The outputs are created fresh, filled by executePrivate, and handed back through the
			// out parameters once it returns.
			this.AV12FirstOrder = new Sdtgxpl_IndexOrder(context) ;
			this.AV16RemainingOrders = new GxObjectCollection( context, "gxpl_IndexOrder", "GXplorerServices", "Sdtgxpl_IndexOrder", "GXplorer.Services")  ;
			// initialize must run first because it creates the working objects that executePrivate
			// reads and overwrites.
			initialize();
			executePrivate();
			aP3_FirstOrder=this.AV12FirstOrder;
			aP4_RemainingOrders=this.AV16RemainingOrders;
		}

		public IGxCollection executeUdp( IGxCollection aP0_AxesInfo ,
										 IGxCollection aP1_Fields ,
										 bool aP2_RowsIncluded ,
										 out Sdtgxpl_IndexOrder aP3_FirstOrder )
		{
			// The aP4_RemainingOrders field is the out target, so the remaining orders are
			// returned as the value instead.
			execute(aP0_AxesInfo, aP1_Fields, aP2_RowsIncluded, out aP3_FirstOrder, out aP4_RemainingOrders);
			return AV16RemainingOrders ;
		}

		public void executeSubmit( IGxCollection aP0_AxesInfo ,
								   IGxCollection aP1_Fields ,
								   bool aP2_RowsIncluded ,
								   out Sdtgxpl_IndexOrder aP3_FirstOrder ,
								   out IGxCollection aP4_RemainingOrders )
		{
			gxpl_getvalidorders objgxpl_getvalidorders;
			// The work runs on a new instance whose context is set up from this one, so it does
			// not share this instance's working fields.
			objgxpl_getvalidorders = new gxpl_getvalidorders();
			objgxpl_getvalidorders.AV8AxesInfo = aP0_AxesInfo;
			objgxpl_getvalidorders.AV11Fields = aP1_Fields;
			objgxpl_getvalidorders.AV17RowsIncluded = aP2_RowsIncluded;
			objgxpl_getvalidorders.AV12FirstOrder = new Sdtgxpl_IndexOrder(context) ;
			objgxpl_getvalidorders.AV16RemainingOrders = new GxObjectCollection( context, "gxpl_IndexOrder", "GXplorerServices", "Sdtgxpl_IndexOrder", "GXplorer.Services")  ;
			objgxpl_getvalidorders.context.SetSubmitInitialConfig(context);
			objgxpl_getvalidorders.initialize();
			// The caller returns at once, and an exception in the queued run is written to the
			// event log by executePrivateCatch rather than thrown to the caller.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )), objgxpl_getvalidorders);
			aP3_FirstOrder=this.AV12FirstOrder;
			aP4_RemainingOrders=this.AV16RemainingOrders;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_getvalidorders)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV13FirstOrderFound = false;
			// Clearing first makes each run start from an empty list even when the collection is
			// reused.
			AV16RemainingOrders.Clear();
			AV23GXV1 = 1;
			while ( AV23GXV1 <= AV8AxesInfo.Count )
			{
				AV9AxisInfo = ((Sdtgxpl_AxisInfo)AV8AxesInfo.Item(AV23GXV1));
				GXt_Sdtgxpl_Field1 = AV20Field;
				new gxpl_getfield(context).execute(  AV11Fields,  AV9AxisInfo.gxTpr_Datafield, out  GXt_Sdtgxpl_Field1) ;
				AV20Field = GXt_Sdtgxpl_Field1;
				// The axis type comes from the field that gxpl_getfield returns for this axis's
				// data field, not from the axis info itself.
				AV19AxisType = AV20Field.gxTpr_Axis.gxTpr_Type;
				// Rows axes count only when aP2_RowsIncluded is true, Columns axes always count,
				// and any other type is skipped.
				if ( StringUtil.StrCmp(AV19AxisType, "Rows") == 0 )
				{
					AV15OrderIncluded = AV17RowsIncluded;
				}
				else
				{
					if ( StringUtil.StrCmp(AV19AxisType, "Columns") == 0 )
					{
						AV15OrderIncluded = true;
					}
					else
					{
						AV15OrderIncluded = false;
					}
				}
				if ( AV15OrderIncluded )
				{
					AV14Order = new Sdtgxpl_IndexOrder(context);
					AV14Order.gxTpr_Datafield = AV9AxisInfo.gxTpr_Datafield;
					AV14Order.gxTpr_Type = AV9AxisInfo.gxTpr_Order;
					// Only the first counted axis becomes the first order; every later one is
					// added to the remaining orders in axis order.
					if ( AV13FirstOrderFound )
					{
						if ( StringUtil.StrCmp(AV12FirstOrder.gxTpr_Type, "Descending") == 0 )
						{
							// The later order is inverted relative to a descending first order. An
							// empty type becomes Ascending, Ascending becomes Descending, and any
							// other value becomes Ascending. For example, a first order of
							// Descending followed by an Ascending axis queues Descending.
							AV14Order.gxTpr_Type = (String.IsNullOrEmpty(StringUtil.RTrim( AV14Order.gxTpr_Type)) ? "Ascending" : (StringUtil.StrCmp(AV14Order.gxTpr_Type, "Ascending")==0 ? "Descending" : "Ascending"));
						}
						AV16RemainingOrders.Add(AV14Order, 0);
					}
					else
					{
						// If no axis counts, the first order stays the empty object made in
						// execute and the remaining list stays empty.
						AV12FirstOrder = AV14Order;
						AV13FirstOrderFound = true;
					}
				}
				AV23GXV1 = (int)(AV23GXV1+1);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only by an instance that created its own context.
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
			AV9AxisInfo = new Sdtgxpl_AxisInfo(context);
			AV20Field = new Sdtgxpl_Field(context);
			GXt_Sdtgxpl_Field1 = new Sdtgxpl_Field(context);
			AV19AxisType = "";
			AV14Order = new Sdtgxpl_IndexOrder(context);
			context.Gx_err = 0;
		}

		private int AV23GXV1 ;
		private string AV19AxisType ;
		private bool AV17RowsIncluded ;
		private bool AV13FirstOrderFound ;
		private bool AV15OrderIncluded ;
		private Sdtgxpl_IndexOrder aP3_FirstOrder ;
		private IGxCollection aP4_RemainingOrders ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_AxisInfo ))]
		private IGxCollection AV8AxesInfo ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV11Fields ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
		private IGxCollection AV16RemainingOrders ;
		private Sdtgxpl_AxisInfo AV9AxisInfo ;
		private Sdtgxpl_Field AV20Field ;
		private Sdtgxpl_Field GXt_Sdtgxpl_Field1 ;
		private Sdtgxpl_IndexOrder AV14Order ;
		private Sdtgxpl_IndexOrder AV12FirstOrder ;
	}

}
