/*
 * Returns the fields reordered by axis and renumbers each field's position within its axis. Each
 * field gets a sort key from gxpl_getsortableposition and a zero-padded copy of its 1-based input
 * index. The pairs are bubble-sorted only when the keys were not already ascending. The sorted
 * pairs are then read back to the input fields, and Rows, Columns, Pages, Hidden and Data fields
 * get consecutive positions from 1 in output order.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
using System.Threading;
namespace GXplorer.Services
{
	public class gxpl_sortfields : GXProcedure
	{
		public gxpl_sortfields( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_sortfields( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// A new output collection is created on each call, before initialize runs.
		/// </summary>
		public void execute( IGxCollection aP0_FieldsIn ,
							 out IGxCollection aP1_FieldsOut )
		{
			this.AV18FieldsIn = aP0_FieldsIn;
			this.AV19FieldsOut = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services") ;
			initialize();
			executePrivate();
			aP1_FieldsOut=this.AV19FieldsOut;
		}

		/// <summary>
		/// Same work as execute; the sorted collection is returned as the result.
		/// </summary>
		public IGxCollection executeUdp( IGxCollection aP0_FieldsIn )
		{
			this.AV18FieldsIn = aP0_FieldsIn;
			this.AV19FieldsOut = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services") ;
			initialize();
			executePrivate();
			aP1_FieldsOut=this.AV19FieldsOut;
			return AV19FieldsOut ;
		}

		public void executeSubmit( IGxCollection aP0_FieldsIn ,
								   out IGxCollection aP1_FieldsOut )
		{
			gxpl_sortfields objgxpl_sortfields;
			objgxpl_sortfields = new gxpl_sortfields();
			objgxpl_sortfields.AV18FieldsIn = aP0_FieldsIn;
			objgxpl_sortfields.AV19FieldsOut = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services") ;
			objgxpl_sortfields.context.SetSubmitInitialConfig(context);
			objgxpl_sortfields.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_sortfields);
			aP1_FieldsOut=this.AV19FieldsOut;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_sortfields)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The list counts as sorted until a key is smaller than the one before it; AV23LastKey
			// starts empty from initialize.
			AV17Sorted = true;
			AV15KeyValuePairList.Clear();
			AV10FieldNumber = 1;
			while ( ( AV10FieldNumber <= AV18FieldsIn.Count ) )
			{
				AV9Field = ((Sdtgxpl_Field)AV18FieldsIn.Item(AV10FieldNumber));
				AV14KeyValuePair = new Sdtgxpl_KeyValuePair(context);
				GXt_char1 = "";
				new GXplorer.Services.gxpl_getsortableposition(context ).execute(  AV9Field.gxTpr_Axis, out  GXt_char1) ;
				AV14KeyValuePair.gxTpr_Key = GXt_char1;
				// The field's 1-based index, trimmed and left-padded with zeros to 10 characters,
				// so 7 becomes 0000000007; NumberUtil.Val parses it back below to fetch the field.
				AV14KeyValuePair.gxTpr_Value = StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(AV10FieldNumber), 8, 0)), 10, "0");
				AV15KeyValuePairList.Add(AV14KeyValuePair, 0);
				// A single descent marks the list unsorted; for example, keys A, C, B trip at B.
				if ( StringUtil.StrCmp(AV14KeyValuePair.gxTpr_Key, AV23LastKey) < 0 )
				{
					AV17Sorted = false;
				}
				AV23LastKey = AV14KeyValuePair.gxTpr_Key;
				AV10FieldNumber = (int)(AV10FieldNumber+1);
			}
			if ( ! AV17Sorted )
			{
				AV8Ascending = true;
				// Sorts the pairs in place, ascending, only when needed, so a list that is already
				// ordered keeps its input order unchanged.
				new GXplorer.Services.gxpl_bubblesort(context ).execute(  AV8Ascending,  "C", ref  AV15KeyValuePairList) ;
			}
			AV19FieldsOut.Clear();
			AV13i = 1;
			while ( ( AV13i <= AV15KeyValuePairList.Count ) )
			{
				AV14KeyValuePair = ((Sdtgxpl_KeyValuePair)AV15KeyValuePairList.Item(AV13i));
				// Fetches the field by the index stored in the pair's value, so the output takes
				// the fields from AV18FieldsIn in sorted order.
				AV9Field = ((Sdtgxpl_Field)AV18FieldsIn.Item((int)(NumberUtil.Val( AV14KeyValuePair.gxTpr_Value, "."))));
				// Positions are counted separately for each axis type and follow the sorted order;
				// a type other than these five keeps its existing position.
				if ( StringUtil.StrCmp(AV9Field.gxTpr_Axis.gxTpr_Type, "Rows") == 0 )
				{
					AV25LastRowPosition = (int)(AV25LastRowPosition+1);
					AV9Field.gxTpr_Axis.gxTpr_Position = AV25LastRowPosition;
				}
				else
				{
					if ( StringUtil.StrCmp(AV9Field.gxTpr_Axis.gxTpr_Type, "Columns") == 0 )
					{
						AV20LastColumnPosition = (int)(AV20LastColumnPosition+1);
						AV9Field.gxTpr_Axis.gxTpr_Position = AV20LastColumnPosition;
					}
					else
					{
						if ( StringUtil.StrCmp(AV9Field.gxTpr_Axis.gxTpr_Type, "Pages") == 0 )
						{
							AV24LastPagePosition = (int)(AV24LastPagePosition+1);
							AV9Field.gxTpr_Axis.gxTpr_Position = AV24LastPagePosition;
						}
						else
						{
							if ( StringUtil.StrCmp(AV9Field.gxTpr_Axis.gxTpr_Type, "Hidden") == 0 )
							{
								AV22LastHiddenPosition = (int)(AV22LastHiddenPosition+1);
								AV9Field.gxTpr_Axis.gxTpr_Position = AV22LastHiddenPosition;
							}
							else
							{
								if ( StringUtil.StrCmp(AV9Field.gxTpr_Axis.gxTpr_Type, "Data") == 0 )
								{
									AV21LastDataPosition = (int)(AV21LastDataPosition+1);
									AV9Field.gxTpr_Axis.gxTpr_Position = AV21LastDataPosition;
								}
							}
						}
					}
				}
				// Each field is added, whatever its axis type.
				AV19FieldsOut.Add(AV9Field, 0);
				AV13i = (int)(AV13i+1);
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
			AV15KeyValuePairList = new GxObjectCollection( context, "gxpl_KeyValuePair", "GXplorerServices", "Sdtgxpl_KeyValuePair", "GXplorer.Services");
			AV9Field = new Sdtgxpl_Field(context);
			AV14KeyValuePair = new Sdtgxpl_KeyValuePair(context);
			GXt_char1 = "";
			AV23LastKey = "";
			context.Gx_err = 0;
		}

		private int AV10FieldNumber ;
		private int AV13i ;
		private int AV25LastRowPosition ;
		private int AV20LastColumnPosition ;
		private int AV24LastPagePosition ;
		private int AV22LastHiddenPosition ;
		private int AV21LastDataPosition ;
		private string GXt_char1 ;
		private string AV23LastKey ;
		private bool AV17Sorted ;
		private bool AV8Ascending ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private GeneXus.Utils.IGxCollection AV18FieldsIn ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private GeneXus.Utils.IGxCollection AV19FieldsOut ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_KeyValuePair ))]
		private GeneXus.Utils.IGxCollection AV15KeyValuePairList ;
		private Sdtgxpl_Field AV9Field ;
		private Sdtgxpl_KeyValuePair AV14KeyValuePair ;
		private GeneXus.Utils.IGxCollection aP1_FieldsOut ;
	}

}
