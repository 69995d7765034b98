/*
 * Flattens a collection of structures into a recordset with one row for each combination of the
 * collection members inside a structure. For each structure, S111 builds one counter (Index, Max)
 * per item and steps the counters like an odometer, calling S121 to emit a row for the current
 * combination. S121 writes one column per simple item and one column per simple scalar member of a
 * nested structure. Anything deeper clears the rows, sets the error description and raises
 * returnInSub, which stops S111 and the outer loop. An error already present on the input is
 * copied to the recordset without flattening.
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
public class gxpl_flattengenericsdt : GXProcedure
{
	public gxpl_flattengenericsdt( )
	{
		context = new GxContext( ) ;
		DataStoreUtil.LoadDataStores(context);
		IsMain = true;
		context.SetDefaultTheme("GeneXusX");
	}

	public gxpl_flattengenericsdt( IGxContext context )
	{
		this.context = context;
		IsMain = false;
	}

	public void release( )
	{
	}

	public void execute( Sdtgxpl_SDTStructCol aP0_SDTStructCol ,
			out Sdtgxpl_Recordset aP1_Recordset )
	{
		this.AV20SDTStructCol = aP0_SDTStructCol;
		this.AV14Recordset = new Sdtgxpl_Recordset(context) ;
		initialize();
		executePrivate();
		aP1_Recordset=this.AV14Recordset;
	}

	public Sdtgxpl_Recordset executeUdp( Sdtgxpl_SDTStructCol aP0_SDTStructCol )
	{
		execute(aP0_SDTStructCol, out aP1_Recordset);
		return AV14Recordset ;
	}

	public void executeSubmit( Sdtgxpl_SDTStructCol aP0_SDTStructCol ,
			out Sdtgxpl_Recordset aP1_Recordset )
	{
		gxpl_flattengenericsdt objgxpl_flattengenericsdt;
		objgxpl_flattengenericsdt = new gxpl_flattengenericsdt();
		objgxpl_flattengenericsdt.AV20SDTStructCol = aP0_SDTStructCol;
		objgxpl_flattengenericsdt.AV14Recordset = new Sdtgxpl_Recordset(context) ;
		objgxpl_flattengenericsdt.context.SetSubmitInitialConfig(context);
		objgxpl_flattengenericsdt.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_flattengenericsdt );
		aP1_Recordset=this.AV14Recordset;
	}

	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((gxpl_flattengenericsdt)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
		}
	}

	void executePrivate( )
	{
		if ( StringUtil.StrCmp(AV20SDTStructCol.gxTpr_Errdsc, "") != 0 )
		{
			AV14Recordset.gxTpr_Errdsc = AV20SDTStructCol.gxTpr_Errdsc;
		}
		else
		{
			AV24GXV1 = 1;
			while ( AV24GXV1 <= AV20SDTStructCol.gxTpr_Sdtstructs.Count )
			{
				AV18SDTStruct = ((Sdtgxpl_SDTStruct)AV20SDTStructCol.gxTpr_Sdtstructs.Item(AV24GXV1));
				/* Execute user subroutine: 'FLATTENSTRUCT' */
				S111 ();
				if ( returnInSub )
				{
					// returnInSub is never reset. Once any structure proves too complex, no
					// further structures are processed and the recordset keeps only the error.
					if (true) break;
				}
				AV24GXV1 = (int)(AV24GXV1+1);
			}
		}
		cleanup();
	}

	protected void S111( )
	{
		/* 'FLATTENSTRUCT' Routine */
		AV9ColPointers = new GxObjectCollection( context, "gxpl_SDTColPointer", "GXplorerServices", "Sdtgxpl_SDTColPointer", "GXplorer.Services");
		AV25GXV2 = 1;
		while ( AV25GXV2 <= AV18SDTStruct.gxTpr_Items.Count )
		{
			AV16SDTItem = ((Sdtgxpl_SDTItem)AV18SDTStruct.gxTpr_Items.Item(AV25GXV2));
			AV8ColPointer = new Sdtgxpl_SDTColPointer(context);
			// Index starts at the first element. Max is 1 for a non-collection item, so that item
			// contributes one fixed value; otherwise Max is the element count of its simple or
			// structured collection.
			AV8ColPointer.gxTpr_Index = 1;
			if ( ! AV16SDTItem.gxTpr_Iscollection )
			{
				AV8ColPointer.gxTpr_Max = 1;
			}
			else if ( AV16SDTItem.gxTpr_Issimpleitem )
			{
				AV8ColPointer.gxTpr_Max = AV16SDTItem.gxTpr_Simplecol.Count;
			}
			else
			{
				AV8ColPointer.gxTpr_Max = AV16SDTItem.gxTpr_Structcol.Count;
			}
			AV9ColPointers.Add(AV8ColPointer, 0);
			AV25GXV2 = (int)(AV25GXV2+1);
		}
		AV11Fin = false;
		// Each pass emits a row. It then advances the first counter still below its Max and resets
		// the counters before it to 1; when the last item's counter wraps, every combination has
		// been emitted. Example: items with Max 2 and 3 give rows (1,1), (2,1), (1,2), (2,2),
		// (1,3), (2,3), six in all.
		while ( ! AV11Fin )
		{
			/* Execute user subroutine: 'FLATTENSTRUCTROW' */
			S121 ();
			if (returnInSub) return;
			// A structure with no items gives one empty row and then ends the loop.
			AV11Fin = (AV18SDTStruct.gxTpr_Items.Count == 0);
			AV12i = 1;
			while ( AV12i <= AV18SDTStruct.gxTpr_Items.Count )
			{
				if ( ((Sdtgxpl_SDTColPointer)AV9ColPointers.Item(AV12i)).gxTpr_Index < ((Sdtgxpl_SDTColPointer)AV9ColPointers.Item(AV12i)).gxTpr_Max )
				{
					((Sdtgxpl_SDTColPointer)AV9ColPointers.Item(AV12i)).gxTpr_Index = (int)(((Sdtgxpl_SDTColPointer)AV9ColPointers.Item(AV12i)).gxTpr_Index+1);
					if (true) break;
				}
				else
				{
					((Sdtgxpl_SDTColPointer)AV9ColPointers.Item(AV12i)).gxTpr_Index = 1;
					if ( AV12i == AV18SDTStruct.gxTpr_Items.Count )
					{
						AV11Fin = true;
					}
				}
				AV12i = (int)(AV12i+1);
			}
		}
	}

	protected void S121( )
	{
		/* 'FLATTENSTRUCTROW' Routine */
		AV15Row = new Sdtgxpl_Row(context);
		AV12i = 1;
		while ( AV12i <= AV18SDTStruct.gxTpr_Items.Count )
		{
			AV16SDTItem = ((Sdtgxpl_SDTItem)AV18SDTStruct.gxTpr_Items.Item(AV12i));
			if ( AV16SDTItem.gxTpr_Issimpleitem )
			{
				AV21Value = new Sdtgxpl_Value(context);
				// This item's current counter picks which element of its simple collection fills
				// the column. For a non-collection item Max is 1, so Index stays 1.
				AV21Value.gxTpr_Value = AV16SDTItem.gxTpr_Simplecol.GetString(((Sdtgxpl_SDTColPointer)AV9ColPointers.Item(AV12i)).gxTpr_Index);
				AV21Value.gxTpr_Isnull = false;
				AV15Row.gxTpr_Columns.Add(AV21Value, 0);
			}
			else
			{
				// For a structured item, the counter selects one nested structure, and each of
				// that structure's members becomes its own column. The row width therefore grows
				// with the nested member count.
				AV19SDTStructAux = ((Sdtgxpl_SDTStruct)AV16SDTItem.gxTpr_Structcol.Item(((Sdtgxpl_SDTColPointer)AV9ColPointers.Item(AV12i)).gxTpr_Index));
				AV13j = 1;
				while ( AV13j <= AV19SDTStructAux.gxTpr_Items.Count )
				{
					AV17SDTItemAux = ((Sdtgxpl_SDTItem)AV19SDTStructAux.gxTpr_Items.Item(AV13j));
					if ( ( ! AV17SDTItemAux.gxTpr_Iscollection ) && ( AV17SDTItemAux.gxTpr_Issimpleitem ) )
					{
						AV21Value = new Sdtgxpl_Value(context);
						AV21Value.gxTpr_Value = AV17SDTItemAux.gxTpr_Simplecol.GetString(1);
						AV21Value.gxTpr_Isnull = false;
						AV15Row.gxTpr_Columns.Add(AV21Value, 0);
					}
					else
					{
						// Nested collections and nested structures are not flattened here. Rows
						// already added are discarded, and the message gxpl_getmessage returns for
						// SDTTooComplex becomes the recordset's error.
						AV14Recordset.gxTpr_Rows.Clear();
						GXt_char1 = "";
						new gxpl_getmessage(context).execute( "SDTTooComplex", out  GXt_char1) ;
						AV14Recordset.gxTpr_Errdsc = GXt_char1;
						returnInSub = true;
						return;
					}
					AV13j = (int)(AV13j+1);
				}
			}
			AV12i = (int)(AV12i+1);
		}
		// The row is added only after all items succeed, so an aborted row never reaches the
		// recordset.
		AV14Recordset.gxTpr_Rows.Add(AV15Row, 0);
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
		AV18SDTStruct = new Sdtgxpl_SDTStruct(context);
		AV9ColPointers = new GxObjectCollection( context, "gxpl_SDTColPointer", "GXplorerServices", "Sdtgxpl_SDTColPointer", "GXplorer.Services");
		AV16SDTItem = new Sdtgxpl_SDTItem(context);
		AV8ColPointer = new Sdtgxpl_SDTColPointer(context);
		AV15Row = new Sdtgxpl_Row(context);
		AV21Value = new Sdtgxpl_Value(context);
		AV19SDTStructAux = new Sdtgxpl_SDTStruct(context);
		AV17SDTItemAux = new Sdtgxpl_SDTItem(context);
		GXt_char1 = "";
		context.Gx_err = 0;
	}

	private int AV24GXV1 ;
	private int AV25GXV2 ;
	private int AV12i ;
	private int AV13j ;
	private string GXt_char1 ;
	private bool returnInSub ;
	private bool AV11Fin ;
	private Sdtgxpl_Recordset aP1_Recordset ;
	[ObjectCollection(ItemType=typeof( Sdtgxpl_SDTColPointer ))]
	private IGxCollection AV9ColPointers ;
	private Sdtgxpl_SDTColPointer AV8ColPointer ;
	private Sdtgxpl_Recordset AV14Recordset ;
	private Sdtgxpl_Row AV15Row ;
	private Sdtgxpl_Value AV21Value ;
	private Sdtgxpl_SDTItem AV16SDTItem ;
	private Sdtgxpl_SDTItem AV17SDTItemAux ;
	private Sdtgxpl_SDTStruct AV18SDTStruct ;
	private Sdtgxpl_SDTStruct AV19SDTStructAux ;
	private Sdtgxpl_SDTStructCol AV20SDTStructCol ;
}

}
