/*
 * Builds the header for one recordset row. For each axis field listed in AxisIndexes, it records
 * the field's column index in AllFieldNames and the row's value in that column. Fields are visited
 * in AxisIndexes order, and the walk stops after the first field whose value
 * gxpl_isexpandedvalueadv reports as not expanded. The header therefore describes the row only
 * down to that level. Subtotal rows are limited to the first AxisIndexesTope axes, and the header
 * also carries the data field index and the subtotal flag.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
namespace GXplorer.Services {
public class gxpl_getlinesetheader : GXProcedure
{
	public gxpl_getlinesetheader( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores(context);
		IsMain = true;
		context.SetDefaultTheme("GeneXusX");
	}

	public gxpl_getlinesetheader( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void release( )
	{
	}

	public void execute( Sdtgxpl_Recordset aP0_Recordset ,
			int aP1_RowNumber ,
			IGxCollection aP2_Fields ,
			bool aP3_IsSubtotal ,
			IGxCollection aP4_AxisIndexes ,
			int aP5_AxisIndexesTope ,
			int aP6_DataFieldNameIndex ,
			IGxCollection aP7_ExpandCollapseInfoCol ,
			out Sdtgxpl_Header aP8_Header )
	{
		this.AV17Recordset = aP0_Recordset;
		this.AV18RowNumber = aP1_RowNumber;
		this.AV22Fields = aP2_Fields;
		this.AV16IsSubtotal = aP3_IsSubtotal;
		this.AV8AxisIndexes = aP4_AxisIndexes;
		this.AV9AxisIndexesTope = aP5_AxisIndexesTope;
		this.AV20DataFieldNameIndex = aP6_DataFieldNameIndex;
		this.AV10ExpandCollapseInfoCol = aP7_ExpandCollapseInfoCol;
		this.AV13Header = new Sdtgxpl_Header(context) ;
		initialize();
		executePrivate();
		aP8_Header=this.AV13Header;
	}

	public Sdtgxpl_Header executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
			int aP1_RowNumber ,
			IGxCollection aP2_Fields ,
			bool aP3_IsSubtotal ,
			IGxCollection aP4_AxisIndexes ,
			int aP5_AxisIndexesTope ,
			int aP6_DataFieldNameIndex ,
			IGxCollection aP7_ExpandCollapseInfoCol )
	{
		execute(aP0_Recordset, aP1_RowNumber, aP2_Fields, aP3_IsSubtotal, aP4_AxisIndexes, aP5_AxisIndexesTope, aP6_DataFieldNameIndex, aP7_ExpandCollapseInfoCol, out aP8_Header);
		return AV13Header ;
	}

	public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
			int aP1_RowNumber ,
			IGxCollection aP2_Fields ,
			bool aP3_IsSubtotal ,
			IGxCollection aP4_AxisIndexes ,
			int aP5_AxisIndexesTope ,
			int aP6_DataFieldNameIndex ,
			IGxCollection aP7_ExpandCollapseInfoCol ,
			out Sdtgxpl_Header aP8_Header )
	{
		gxpl_getlinesetheader objgxpl_getlinesetheader;
		objgxpl_getlinesetheader = new gxpl_getlinesetheader();
		objgxpl_getlinesetheader.AV17Recordset = aP0_Recordset;
		objgxpl_getlinesetheader.AV18RowNumber = aP1_RowNumber;
		objgxpl_getlinesetheader.AV22Fields = aP2_Fields;
		objgxpl_getlinesetheader.AV16IsSubtotal = aP3_IsSubtotal;
		objgxpl_getlinesetheader.AV8AxisIndexes = aP4_AxisIndexes;
		objgxpl_getlinesetheader.AV9AxisIndexesTope = aP5_AxisIndexesTope;
		objgxpl_getlinesetheader.AV20DataFieldNameIndex = aP6_DataFieldNameIndex;
		objgxpl_getlinesetheader.AV10ExpandCollapseInfoCol = aP7_ExpandCollapseInfoCol;
		objgxpl_getlinesetheader.AV13Header = new Sdtgxpl_Header(context) ;
		objgxpl_getlinesetheader.context.SetSubmitInitialConfig(context);
		objgxpl_getlinesetheader.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getlinesetheader );
		aP8_Header=this.AV13Header;
	}

	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gxpl_getlinesetheader)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
		}
	}

	void executePrivate( )
	{
		// The header is recreated here, replacing the one set up by execute, so nothing from an
		// earlier run on this instance carries over.
		AV13Header = new Sdtgxpl_Header(context) ;
		AV13Header.gxTpr_Datafieldnameindex = AV20DataFieldNameIndex;
		AV13Header.gxTpr_Issubtotal = AV16IsSubtotal;
		// On a subtotal row only the first AxisIndexesTope axes apply; otherwise every axis index
		// is used. Example: three axis indexes with Tope 1 on a subtotal row give a header with at
		// most one axis.
		AV19Tope = (AV16IsSubtotal ? AV9AxisIndexesTope : AV8AxisIndexes.Count);
		AV15i = 1;
		while ( AV15i <= AV19Tope )
		{
			AV14HeaderAxis = new Sdtgxpl_Header_Axis(context);
			// AxisIndexes holds numbers, converted to int, that pick a field from Fields by
			// position. The field's Datafield name is then looked up in AllFieldNames to find its
			// column.
			AV21Field = ((Sdtgxpl_Field)AV22Fields.Item((int)(AV8AxisIndexes.GetNumeric(AV15i))));
			AV14HeaderAxis.gxTpr_Fieldnameindex = AV17Recordset.gxTpr_Allfieldnames.IndexOf(AV21Field.gxTpr_Datafield);
			// The value comes from the row at RowNumber, read at that same column index.
			AV14HeaderAxis.gxTpr_Value = ((Sdtgxpl_Value)((Sdtgxpl_Row)((Sdtgxpl_Recordset)AV17Recordset).gxTpr_Rows.Item(AV18RowNumber) as Sdtgxpl_Row).gxTpr_Columns.Item(AV14HeaderAxis.gxTpr_Fieldnameindex));
			AV13Header.gxTpr_Axes.Add((Sdtgxpl_Header_Axis)(AV14HeaderAxis), 0);
			// The axis is added before the expansion test, so a collapsed axis still belongs to
			// the header and only the axes after it are left out. Example: axes Country, City,
			// Store with Country collapsed give a header holding Country alone.
			if ( ! new gxpl_isexpandedvalueadv(context).executeUdp(  AV17Recordset.gxTpr_Allfieldnames.GetString(AV14HeaderAxis.gxTpr_Fieldnameindex),  AV10ExpandCollapseInfoCol,  AV14HeaderAxis.gxTpr_Value) )
			{
				if (true) break;
			}
			AV15i = (int)(AV15i+1);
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
		AV14HeaderAxis = new Sdtgxpl_Header_Axis(context);
		AV21Field = new Sdtgxpl_Field(context);
		context.Gx_err = 0;
	}

	private int AV18RowNumber ;
	private int AV9AxisIndexesTope ;
	private int AV20DataFieldNameIndex ;
	private int AV19Tope ;
	private int AV15i ;
	private bool AV16IsSubtotal ;
	private Sdtgxpl_Header aP8_Header ;
	[ObjectCollection(ItemType=typeof( double ))]
	private IGxCollection AV8AxisIndexes ;
	[ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
	private IGxCollection AV10ExpandCollapseInfoCol ;
	[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
	private IGxCollection AV22Fields ;
	private Sdtgxpl_Field AV21Field ;
	private Sdtgxpl_Header AV13Header ;
	private Sdtgxpl_Header_Axis AV14HeaderAxis ;
	private Sdtgxpl_Recordset AV17Recordset ;
}

}
