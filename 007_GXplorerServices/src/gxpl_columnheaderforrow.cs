/*
 * Decides whether a data row falls under a column header. Each axis of the header names a column
 * index in the row and an expected value, and the row matches only if gxpl_samevalue accepts every
 * such pair. Callers run it inline through execute or executeUdp, which fill the fields and call
 * executePrivate. They can also use executeSubmit, which prepares a fresh instance and queues its
 * executePrivate on the thread pool. executePrivate always ends with cleanup, which closes
 * connections only when this instance created its own context.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Linq;
using System.Xml.Serialization;
namespace GXplorer.Services {
public class gxpl_columnheaderforrow : GXProcedure
{
	public gxpl_columnheaderforrow( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores(context);
		IsMain = true;
		context.SetDefaultTheme("GeneXusX");
	}

	public gxpl_columnheaderforrow( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void release( )
	{
	}

	public void execute( Sdtgxpl_Header aP0_ColumnHeader ,
			Sdtgxpl_Row aP1_Row ,
			out bool aP2_ColumnHeaderForRow )
	{
		this.AV8ColumnHeader = aP0_ColumnHeader;
		this.AV11Row = aP1_Row;
		this.AV10ColumnHeaderForRow = false ;
		initialize();
		executePrivate();
		aP2_ColumnHeaderForRow=this.AV10ColumnHeaderForRow;
	}

	public bool executeUdp( Sdtgxpl_Header aP0_ColumnHeader ,
			Sdtgxpl_Row aP1_Row )
	{
		execute(aP0_ColumnHeader, aP1_Row, out aP2_ColumnHeaderForRow);
		return AV10ColumnHeaderForRow ;
	}

	public void executeSubmit( Sdtgxpl_Header aP0_ColumnHeader ,
			Sdtgxpl_Row aP1_Row ,
			out bool aP2_ColumnHeaderForRow )
	{
		gxpl_columnheaderforrow objgxpl_columnheaderforrow;
		objgxpl_columnheaderforrow = new gxpl_columnheaderforrow();
		objgxpl_columnheaderforrow.AV8ColumnHeader = aP0_ColumnHeader;
		objgxpl_columnheaderforrow.AV11Row = aP1_Row;
		objgxpl_columnheaderforrow.AV10ColumnHeaderForRow = false ;
		objgxpl_columnheaderforrow.context.SetSubmitInitialConfig(context);
		objgxpl_columnheaderforrow.initialize();
		// The new instance is queued on the thread pool and this method returns without waiting.
		// Exceptions from the worker go to the event log through executePrivateCatch.
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_columnheaderforrow );
		aP2_ColumnHeaderForRow=this.AV10ColumnHeaderForRow;
	}

	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gxpl_columnheaderforrow)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
		}
	}

	void executePrivate( )
	{
		// Starts as a match, so a header with no axes matches any row. The first axis whose value
		// differs sets it false and stops the loop, so later axes are never compared. Example:
		// axes (column 2 = "A", column 5 = "B") against a row holding "A" at 2 and "C" at 5 give
		// false on the second axis.
		AV10ColumnHeaderForRow = true;
		AV15GXV1 = 1;
		while ( AV15GXV1 <= AV8ColumnHeader.gxTpr_Axes.Count )
		{
			AV9HeaderAxis = ((Sdtgxpl_Header_Axis)AV8ColumnHeader.gxTpr_Axes.Item(AV15GXV1));
			// Fieldnameindex is used directly as the position in the row's Columns, so header and
			// row must share the same column order.
			AV12Value = ((Sdtgxpl_Value)AV11Row.gxTpr_Columns.Item(AV9HeaderAxis.gxTpr_Fieldnameindex));
			if ( ! new gxpl_samevalue(context).executeUdp(  AV12Value,  AV9HeaderAxis.gxTpr_Value) )
			{
				AV10ColumnHeaderForRow = false;
				if (true) break;
			}
			AV15GXV1 = (int)(AV15GXV1+1);
		}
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
		AV9HeaderAxis = new Sdtgxpl_Header_Axis(context);
		AV12Value = new Sdtgxpl_Value(context);
		context.Gx_err = 0;
	}

	private int AV15GXV1 ;
	private bool AV10ColumnHeaderForRow ;
	private bool aP2_ColumnHeaderForRow ;
	private Sdtgxpl_Header AV8ColumnHeader ;
	private Sdtgxpl_Header_Axis AV9HeaderAxis ;
	private Sdtgxpl_Value AV12Value ;
	private Sdtgxpl_Row AV11Row ;
}

}
