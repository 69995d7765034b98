/*
 * Expands date columns of a result row into extra grouping columns. For each grouping field, the
 * matching field definition is fetched with gxpl_getfield and the row column at the field's old
 * index is read. Then, for each grouping the field enables (year, semester, quarter, month, day of
 * week), a derived value is inserted into the row's columns. The text of the source column is read
 * by fixed positions as yyyy-mm-dd, and labels come from localized messages. A null source
 * produces null derived values.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
namespace GXplorer.Services
{
   public class gxpl_fillgroupingfields : GXProcedure
	{
		public gxpl_fillgroupingfields( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
            context.SetDefaultTheme("GeneXusX");
        }

        public gxpl_fillgroupingfields(IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The row is modified in place and returned through the ref parameter. The Fields
		/// collection is only read, to look up each grouping field's definition.
		/// </summary>
		public void execute( IGxCollection aP0_GroupingFields ,
		                     IGxCollection aP1_Fields ,
		                     IGxCollection aP2_RecordsetFieldNames ,
		                     ref Sdtgxpl_Row aP3_Row )
		{
			this.AV21GroupingFields = aP0_GroupingFields;
			this.AV10Fields = aP1_Fields;
			this.AV22RecordsetFieldNames = aP2_RecordsetFieldNames;
			this.AV16Row = aP3_Row;
			initialize();
			executePrivate();
			aP3_Row=this.AV16Row;
		}

		public Sdtgxpl_Row executeUdp( IGxCollection aP0_GroupingFields ,
		                               IGxCollection aP1_Fields ,
		                               IGxCollection aP2_RecordsetFieldNames )
		{
			this.AV21GroupingFields = aP0_GroupingFields;
			this.AV10Fields = aP1_Fields;
			this.AV22RecordsetFieldNames = aP2_RecordsetFieldNames;
			this.AV16Row = new Sdtgxpl_Row(context);
			initialize();
			executePrivate();
			aP3_Row=this.AV16Row;
			return AV16Row ;
		}

		public void executeSubmit( IGxCollection aP0_GroupingFields ,
		                           IGxCollection aP1_Fields ,
		                           IGxCollection aP2_RecordsetFieldNames ,
		                           ref Sdtgxpl_Row aP3_Row )
		{
			gxpl_fillgroupingfields objgxpl_fillgroupingfields;
			objgxpl_fillgroupingfields = new gxpl_fillgroupingfields();
			objgxpl_fillgroupingfields.AV21GroupingFields = aP0_GroupingFields;
			objgxpl_fillgroupingfields.AV10Fields = aP1_Fields;
			objgxpl_fillgroupingfields.AV22RecordsetFieldNames = aP2_RecordsetFieldNames;
			objgxpl_fillgroupingfields.AV16Row = aP3_Row;
			objgxpl_fillgroupingfields.context.SetSubmitInitialConfig(context);
			objgxpl_fillgroupingfields.initialize();
			// The worker instance shares the row reference, so insertions into the row may still
			// be happening after this method has returned.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_fillgroupingfields);
			aP3_Row=objgxpl_fillgroupingfields.AV16Row;
		}

		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_fillgroupingfields)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// GroupingFields is walked with a 1-based index up to Count, matching how Item numbers
			// the collection.
			AV25GXV1 = 1;
			while ( AV25GXV1 <= AV21GroupingFields.Count )
			{
				AV20GroupingField = ((Sdtgxpl_GroupingField)AV21GroupingFields.Item(AV25GXV1));
				// Offset restarts at zero for each grouping field and counts the derived columns
				// inserted for it so far. Each new column therefore goes one position further
				// along.
				AV14Offset = 0;
				AV15OldColumnIndex = AV20GroupingField.gxTpr_Oldfieldnameindex;
				// The out result of gxpl_getfield goes through a temporary and is then copied into
				// AV9Field.
				GXt_Sdtgxpl_Field1 = AV9Field;
				new gxpl_getfield(context ).execute( AV10Fields, AV20GroupingField.gxTpr_Datafield, out  GXt_Sdtgxpl_Field1) ;
				AV9Field = GXt_Sdtgxpl_Field1;
				// The source value is fetched once, before any insertion. Every derivation below
				// therefore uses this column, even though the inserts shift later items.
				AV17Value = ((Sdtgxpl_Value)AV16Row.gxTpr_Columns.Item(AV15OldColumnIndex+AV14Offset));
				if ( AV9Field.gxTpr_Grouping.gxTpr_Groupbyyear )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12NewValue = new Sdtgxpl_Value(context);
					AV12NewValue.gxTpr_Isnull = AV17Value.gxTpr_Isnull;
					if ( ! AV17Value.gxTpr_Isnull )
					{
						// Characters 1-4 of the yyyy-mm-dd text are the year.
						AV12NewValue.gxTpr_Value = StringUtil.Substring( AV17Value.gxTpr_Value, 1, 4);
					}
					// Offset has just been incremented, so the insert position is OldColumnIndex +
					// Offset - 1. The first derived column goes to OldColumnIndex, the second to
					// OldColumnIndex + 1, and so on.
					AV16Row.gxTpr_Columns.Add(AV12NewValue, AV15OldColumnIndex+AV14Offset-1);
				}
				if ( AV9Field.gxTpr_Grouping.gxTpr_Groupbysemester )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12NewValue = new Sdtgxpl_Value(context);
					AV12NewValue.gxTpr_Isnull = AV17Value.gxTpr_Isnull;
					if ( ! AV17Value.gxTpr_Isnull )
					{
						// Characters 6-7 are the month. Integer division of (month - 1) by 6, plus
						// 1, maps months 01-06 to 1 and 07-12 to 2. For example, month 07 gives 6
						// / 6 = 1, plus 1 = 2, so it gets the second-semester label. Any other
						// result sets no label, while Isnull stays false.
						AV13NewValueInt = (int)(((NumberUtil.Int( (long)((NumberUtil.Val( StringUtil.Substring( AV17Value.gxTpr_Value, 6, 2), ".")-1)/ (decimal)(6)))+1)));
						if ( AV13NewValueInt == 1 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewer1stSemester", "");
						}
						else if ( AV13NewValueInt == 2 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewer2ndSemester", "");
						}
					}
					AV16Row.gxTpr_Columns.Add(AV12NewValue, AV15OldColumnIndex+AV14Offset-1);
				}
				if ( AV9Field.gxTpr_Grouping.gxTpr_Groupbyquarter )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12NewValue = new Sdtgxpl_Value(context);
					AV12NewValue.gxTpr_Isnull = AV17Value.gxTpr_Isnull;
					if ( ! AV17Value.gxTpr_Isnull )
					{
						// The same formula with a divisor of 3 maps the month to a quarter. For
						// example, month 11 gives 10 / 3 = 3, truncated, plus 1 = 4, so it gets
						// the fourth-quarter label.
						AV13NewValueInt = (int)(((NumberUtil.Int( (long)((NumberUtil.Val( StringUtil.Substring( AV17Value.gxTpr_Value, 6, 2), ".")-1)/ (decimal)(3)))+1)));
						if ( AV13NewValueInt == 1 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewer1stQuarter", "");
						}
						else if ( AV13NewValueInt == 2 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewer2ndQuarter", "");
						}
						else if ( AV13NewValueInt == 3 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewer3rdQuarter", "");
						}
						else if ( AV13NewValueInt == 4 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewer4thQuarter", "");
						}
					}
					AV16Row.gxTpr_Columns.Add(AV12NewValue, AV15OldColumnIndex+AV14Offset-1);
				}
				if ( AV9Field.gxTpr_Grouping.gxTpr_Groupbymonth )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12NewValue = new Sdtgxpl_Value(context);
					AV12NewValue.gxTpr_Isnull = AV17Value.gxTpr_Isnull;
					if ( ! AV17Value.gxTpr_Isnull )
					{
						// The month number selects the label directly. A value outside 1-12 sets
						// no label.
						AV13NewValueInt = (int)(NumberUtil.Val( StringUtil.Substring( AV17Value.gxTpr_Value, 6, 2), "."));
						if ( AV13NewValueInt == 1 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerJanuary", "");
						}
						else if ( AV13NewValueInt == 2 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerFebruary", "");
						}
						else if ( AV13NewValueInt == 3 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerMarch", "");
						}
						else if ( AV13NewValueInt == 4 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerApril", "");
						}
						else if ( AV13NewValueInt == 5 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerMay", "");
						}
						else if ( AV13NewValueInt == 6 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerJune", "");
						}
						else if ( AV13NewValueInt == 7 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerJuly", "");
						}
						else if ( AV13NewValueInt == 8 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerAugust", "");
						}
						else if ( AV13NewValueInt == 9 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerSeptember", "");
						}
						else if ( AV13NewValueInt == 10 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerOctober", "");
						}
						else if ( AV13NewValueInt == 11 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerNovember", "");
						}
						else if ( AV13NewValueInt == 12 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerDecember", "");
						}
					}
					AV16Row.gxTpr_Columns.Add(AV12NewValue, AV15OldColumnIndex+AV14Offset-1);
				}
				if ( AV9Field.gxTpr_Grouping.gxTpr_Groupbydayofweek )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12NewValue = new Sdtgxpl_Value(context);
					AV12NewValue.gxTpr_Isnull = AV17Value.gxTpr_Isnull;
					if ( ! AV17Value.gxTpr_Isnull )
					{
						// Year, month and day are read from characters 1-4, 6-7 and 9-10 to build
						// a date. The branches below treat Dow as 1 for Sunday through 7 for
						// Saturday.
						AV13NewValueInt = DateTimeUtil.Dow( context.localUtil.YMDToD( (int)(NumberUtil.Val( StringUtil.Substring( AV17Value.gxTpr_Value, 1, 4), ".")), (int)(NumberUtil.Val( StringUtil.Substring( AV17Value.gxTpr_Value, 6, 2), ".")), (int)(NumberUtil.Val( StringUtil.Substring( AV17Value.gxTpr_Value, 9, 2), "."))));
						if ( AV13NewValueInt == 1 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerSunday", "");
						}
						else if ( AV13NewValueInt == 2 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerMonday", "");
						}
						else if ( AV13NewValueInt == 3 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerTuesday", "");
						}
						else if ( AV13NewValueInt == 4 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerWednesday", "");
						}
						else if ( AV13NewValueInt == 5 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerThursday", "");
						}
						else if ( AV13NewValueInt == 6 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerFriday", "");
						}
						else if ( AV13NewValueInt == 7 )
						{
							AV12NewValue.gxTpr_Value = context.GetMessage( "GXPL_QViewerSaturday", "");
						}
					}
					AV16Row.gxTpr_Columns.Add(AV12NewValue, AV15OldColumnIndex+AV14Offset-1);
				}
				AV25GXV1 = (int)(AV25GXV1+1);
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			// These objects are placeholders. AV9Field and AV17Value are replaced on every pass of
			// the loop, and AV12NewValue is replaced for each inserted column.
			AV20GroupingField = new Sdtgxpl_GroupingField(context);
			AV9Field = new Sdtgxpl_Field(context);
			GXt_Sdtgxpl_Field1 = new Sdtgxpl_Field(context);
			AV17Value = new Sdtgxpl_Value(context);
			AV12NewValue = new Sdtgxpl_Value(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		int AV25GXV1 ;
		int AV14Offset ;
		int AV15OldColumnIndex ;
		int AV13NewValueInt ;
		Sdtgxpl_Row aP3_Row ;
		[ObjectCollection(ItemType=typeof( string ))]
		IGxCollection AV22RecordsetFieldNames ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		IGxCollection AV10Fields ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_GroupingField ))]
		IGxCollection AV21GroupingFields ;
		Sdtgxpl_GroupingField AV20GroupingField ;
		Sdtgxpl_Field AV9Field ;
		Sdtgxpl_Field GXt_Sdtgxpl_Field1 ;
		Sdtgxpl_Value AV17Value ;
		Sdtgxpl_Value AV12NewValue ;
		Sdtgxpl_Row AV16Row ;
	}

}
