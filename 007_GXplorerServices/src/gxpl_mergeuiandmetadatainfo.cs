/*
 * Updates a field list with axis placement and subtotal choices from a collection of axis infos,
 * matched to each field by its data field name through gxpl_getaxisinfo. Axis type and position
 * are copied over when they differ. Any such change makes the whole list be re-sorted by
 * gxpl_sortfields before it is handed back through the ref parameter. Fields with no matching axis
 * info are left unchanged.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Linq;
using System.Xml.Serialization;
namespace GXplorer.Services {
public class gxpl_mergeuiandmetadatainfo : GXProcedure
{
	public gxpl_mergeuiandmetadatainfo( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores(context);
		IsMain = true;
		context.SetDefaultTheme("GeneXusX");
	}

	public gxpl_mergeuiandmetadatainfo( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void release( )
	{
	}

	public void execute( IGxCollection aP0_AxesInfo ,
			ref IGxCollection aP1_Fields )
	{
		this.AV8AxesInfo = aP0_AxesInfo;
		this.AV11Fields = aP1_Fields;
		initialize();
		executePrivate();
		aP1_Fields=this.AV11Fields;
	}

	public IGxCollection executeUdp( IGxCollection aP0_AxesInfo )
	{
		aP1_Fields = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
		execute(aP0_AxesInfo, ref aP1_Fields);
		return AV11Fields ;
	}

	public void executeSubmit( IGxCollection aP0_AxesInfo ,
			ref IGxCollection aP1_Fields )
	{
		gxpl_mergeuiandmetadatainfo objgxpl_mergeuiandmetadatainfo;
		objgxpl_mergeuiandmetadatainfo = new gxpl_mergeuiandmetadatainfo();
		objgxpl_mergeuiandmetadatainfo.AV8AxesInfo = aP0_AxesInfo;
		objgxpl_mergeuiandmetadatainfo.AV11Fields = aP1_Fields;
		objgxpl_mergeuiandmetadatainfo.context.SetSubmitInitialConfig(context);
		objgxpl_mergeuiandmetadatainfo.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_mergeuiandmetadatainfo );
		aP1_Fields=objgxpl_mergeuiandmetadatainfo.AV11Fields;
	}

	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gxpl_mergeuiandmetadatainfo)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
		}
	}

	void executePrivate( )
	{
		// The flag starts false on each run, so the sort happens only when this run moved some
		// field.
		AV17SomeFieldChangedPosition = false;
		AV20GXV1 = 1;
		while ( AV20GXV1 <= AV11Fields.Count )
		{
			AV10Field = ((Sdtgxpl_Field)AV11Fields.Item(AV20GXV1));
			// Found reports whether AxesInfo has an entry for this field's data field, and
			// AxisInfo is read only when it is true.
			new gxpl_getaxisinfo(context).execute(  AV8AxesInfo,  AV10Field.gxTpr_Datafield, out  AV9AxisInfo, out  AV14Found) ;
			if ( AV14Found )
			{
				if ( StringUtil.StrCmp(AV10Field.gxTpr_Axis.gxTpr_Type, AV9AxisInfo.gxTpr_Axis.gxTpr_Type) != 0 )
				{
					AV10Field.gxTpr_Axis.gxTpr_Type = AV9AxisInfo.gxTpr_Axis.gxTpr_Type;
					// Only type and position changes mark the list for re-sorting; subtotal
					// changes never trigger it.
					AV17SomeFieldChangedPosition = true;
				}
				if ( AV10Field.gxTpr_Axis.gxTpr_Position != AV9AxisInfo.gxTpr_Axis.gxTpr_Position )
				{
					AV10Field.gxTpr_Axis.gxTpr_Position = AV9AxisInfo.gxTpr_Axis.gxTpr_Position;
					AV17SomeFieldChangedPosition = true;
				}
				// A field whose subtotals are "No" keeps that setting. Any other value becomes
				// "Yes" or "Hidden" according to the axis info's boolean flag. Example: "Yes" with
				// the flag false becomes "Hidden".
				if ( StringUtil.StrCmp(AV10Field.gxTpr_Subtotals, "No") != 0 )
				{
					AV10Field.gxTpr_Subtotals = (AV9AxisInfo.gxTpr_Subtotals ? "Yes" : "Hidden");
				}
			}
			AV20GXV1 = (int)(AV20GXV1+1);
		}
		if ( AV17SomeFieldChangedPosition )
		{
			// The sorted list comes back through an out parameter and replaces AV11Fields, which
			// execute then returns to the caller through the ref parameter.
			GXt_objcol_Sdtgxpl_Field1 = AV11Fields;
			new gxpl_sortfields(context).execute( AV11Fields, out  GXt_objcol_Sdtgxpl_Field1) ;
			AV11Fields = GXt_objcol_Sdtgxpl_Field1;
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
		AV10Field = new Sdtgxpl_Field(context);
		AV9AxisInfo = new Sdtgxpl_AxisInfo(context);
		GXt_objcol_Sdtgxpl_Field1 = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
		context.Gx_err = 0;
	}

	private int AV20GXV1 ;
	private bool AV17SomeFieldChangedPosition ;
	private bool AV14Found ;
	private IGxCollection aP1_Fields ;
	[ObjectCollection(ItemType=typeof( Sdtgxpl_AxisInfo ))]
	private IGxCollection AV8AxesInfo ;
	[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
	private IGxCollection AV11Fields ;
	[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
	private IGxCollection GXt_objcol_Sdtgxpl_Field1 ;
	private Sdtgxpl_AxisInfo AV9AxisInfo ;
	private Sdtgxpl_Field AV10Field ;
}

}
