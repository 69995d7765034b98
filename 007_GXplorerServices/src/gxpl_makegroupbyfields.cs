/*
 * Expands date grouping fields into derived fields, one for each enabled granularity, taken in the
 * fixed order year, semester, quarter, month, day of week. For each grouping field, executePrivate
 * looks up the source field and remembers its axis position and its index in the field-name list.
 * It then sets the granularity and an offset and calls S111. S111 builds the new field from the
 * source, calls S121 to set its sort order, adds it to Fields and inserts its data-field name into
 * AllFieldNames. S111 and S121 read their state from instance fields, so the offset and type must
 * be set before each call.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_makegroupbyfields : GXProcedure
	{
		public gxpl_makegroupbyfields( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		public gxpl_makegroupbyfields( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref IGxCollection aP0_Fields ,
							 ref Sdtgxpl_SpecialFieldsInfo aP1_SpecialFieldsInfo ,
							 ref IGxCollection aP2_AllFieldNames )
		{
			this.AV11Fields = aP0_Fields;
			this.AV16SpecialFieldsInfo = aP1_SpecialFieldsInfo;
			this.AV19AllFieldNames = aP2_AllFieldNames;
			initialize();
			executePrivate();
			aP0_Fields=this.AV11Fields;
			aP1_SpecialFieldsInfo=this.AV16SpecialFieldsInfo;
			aP2_AllFieldNames=this.AV19AllFieldNames;
		}

		/// <summary>
		/// Starts from a new empty name list instead of one from the caller, and returns that list
		/// after the generated names have been added.
		/// </summary>
		public IGxCollection executeUdp( ref IGxCollection aP0_Fields ,
										 ref Sdtgxpl_SpecialFieldsInfo aP1_SpecialFieldsInfo )
		{
			this.AV11Fields = aP0_Fields;
			this.AV16SpecialFieldsInfo = aP1_SpecialFieldsInfo;
			this.AV19AllFieldNames = new GxSimpleCollection();
			initialize();
			executePrivate();
			aP0_Fields=this.AV11Fields;
			aP1_SpecialFieldsInfo=this.AV16SpecialFieldsInfo;
			aP2_AllFieldNames=this.AV19AllFieldNames;
			return AV19AllFieldNames ;
		}

		public void executeSubmit( ref IGxCollection aP0_Fields ,
								   ref Sdtgxpl_SpecialFieldsInfo aP1_SpecialFieldsInfo ,
								   ref IGxCollection aP2_AllFieldNames )
		{
			gxpl_makegroupbyfields objgxpl_makegroupbyfields;
			objgxpl_makegroupbyfields = new gxpl_makegroupbyfields();
			objgxpl_makegroupbyfields.AV11Fields = aP0_Fields;
			objgxpl_makegroupbyfields.AV16SpecialFieldsInfo = aP1_SpecialFieldsInfo;
			objgxpl_makegroupbyfields.AV19AllFieldNames = aP2_AllFieldNames;
			objgxpl_makegroupbyfields.context.SetSubmitInitialConfig(context);
			objgxpl_makegroupbyfields.initialize();
			// The work runs on a thread-pool thread against the copy. The ref arguments are
			// reassigned from the copy, so the caller keeps the objects it passed in.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_makegroupbyfields);
			aP0_Fields=objgxpl_makegroupbyfields.AV11Fields;
			aP1_SpecialFieldsInfo=objgxpl_makegroupbyfields.AV16SpecialFieldsInfo;
			aP2_AllFieldNames=objgxpl_makegroupbyfields.AV19AllFieldNames;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_makegroupbyfields)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			/* Start For Each Line */
			AV23GXV1 = 1;
			// The grouping fields are walked by 1-based index, and their count is read again on
			// each pass.
			while ( AV23GXV1 <= AV16SpecialFieldsInfo.gxTpr_Groupingfields.Count )
			{
				AV18GroupingField = ((Sdtgxpl_GroupingField)AV16SpecialFieldsInfo.gxTpr_Groupingfields.Item(AV23GXV1));
				// The offset restarts for each grouping field and counts only enabled
				// granularities; it decides both the position and the name suffix of each derived
				// field.
				AV14Offset = 0;
				// The out result passes through a temporary and is then copied into AV8Field.
				GXt_Sdtgxpl_Field1 = AV8Field ;
				new gxpl_getfield(context ).execute(  AV11Fields,  AV18GroupingField.gxTpr_Datafield, out  GXt_Sdtgxpl_Field1) ;
				AV8Field = GXt_Sdtgxpl_Field1;
				AV17FieldOriginalPosition = AV8Field.gxTpr_Axis.gxTpr_Position;
				// This is the index of the source field's data-field name in AllFieldNames, and
				// derived names are placed relative to it.
				AV20FieldNameOriginalPosition = AV19AllFieldNames.IndexOf(AV18GroupingField.gxTpr_Datafield);
				// Example: if only year and month are enabled, year gets offset 1 and month offset
				// 2, so month's name ends in _2 even though semester and quarter were skipped.
				if ( AV8Field.gxTpr_Grouping.gxTpr_Groupbyyear )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12GroupByType = "Year";
					/* Execute user subroutine: 'MAKEGROUPBYFIELD' */
					S111 ();
					if (returnInSub) 
					{
						cleanup();
						if (true) return;
					}
				}
				if ( AV8Field.gxTpr_Grouping.gxTpr_Groupbysemester )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12GroupByType = "Semester";
					/* Execute user subroutine: 'MAKEGROUPBYFIELD' */
					S111 ();
					if (returnInSub) 
					{
						cleanup();
						if (true) return;
					}
				}
				if ( AV8Field.gxTpr_Grouping.gxTpr_Groupbyquarter )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12GroupByType = "Quarter";
					/* Execute user subroutine: 'MAKEGROUPBYFIELD' */
					S111 ();
					if (returnInSub) 
					{
						cleanup();
						if (true) return;
					}
				}
				if ( AV8Field.gxTpr_Grouping.gxTpr_Groupbymonth )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12GroupByType = "Month";
					/* Execute user subroutine: 'MAKEGROUPBYFIELD' */
					S111 ();
					if (returnInSub) 
					{
						cleanup();
						if (true) return;
					}
				}
				if ( AV8Field.gxTpr_Grouping.gxTpr_Groupbydayofweek )
				{
					AV14Offset = (int)(AV14Offset+1);
					AV12GroupByType = "DayOfWeek";
					/* Execute user subroutine: 'MAKEGROUPBYFIELD' */
					S111 ();
					if (returnInSub) 
					{
						cleanup();
						if (true) return;
					}
				}
				AV23GXV1 = (int)(AV23GXV1+1);
			}
			/* End For Each Line */
			cleanup();
		}

		protected void S111( )
		{
			/* 'MAKEGROUPBYFIELD' Routine */
			AV13NewField = new Sdtgxpl_Field(context);
			AV13NewField.gxTpr_Isgroupingfield = true;
			AV13NewField.gxTpr_Isquantityfield = false;
			AV13NewField.gxTpr_Axis.gxTpr_Type = AV8Field.gxTpr_Axis.gxTpr_Type;
			// Derived fields start at the source field's position. With the source at position 3,
			// offsets 1 and 2 give positions 3 and 4.
			AV13NewField.gxTpr_Axis.gxTpr_Position = (int)(AV17FieldOriginalPosition+AV14Offset-1);
			AV13NewField.gxTpr_Candragtopages = AV8Field.gxTpr_Candragtopages;
			if ( StringUtil.StrCmp(AV12GroupByType, "Year") == 0 )
			{
				// A non-empty title in the source field's grouping settings takes priority over
				// the localized default caption. Year is the only granularity typed "I"; the other
				// four are typed "C".
				AV13NewField.gxTpr_Caption = ((StringUtil.StrCmp(AV8Field.gxTpr_Grouping.gxTpr_Yeartitle, "") != 0) ? AV8Field.gxTpr_Grouping.gxTpr_Yeartitle : context.GetMessage( "GXPL_QViewerYear", ""));
				AV13NewField.gxTpr_Gxtype = "I";
			}
			else
			{
				if ( StringUtil.StrCmp(AV12GroupByType, "Semester") == 0 )
				{
					AV13NewField.gxTpr_Caption = ((StringUtil.StrCmp(AV8Field.gxTpr_Grouping.gxTpr_Semestertitle, "") != 0) ? AV8Field.gxTpr_Grouping.gxTpr_Semestertitle : context.GetMessage( "GXPL_QViewerSemester", ""));
					AV13NewField.gxTpr_Gxtype = "C";
				}
				else
				{
					if ( StringUtil.StrCmp(AV12GroupByType, "Quarter") == 0 )
					{
						AV13NewField.gxTpr_Caption = ((StringUtil.StrCmp(AV8Field.gxTpr_Grouping.gxTpr_Quartertitle, "") != 0) ? AV8Field.gxTpr_Grouping.gxTpr_Quartertitle : context.GetMessage( "GXPL_QViewerQuarter", ""));
						AV13NewField.gxTpr_Gxtype = "C";
					}
					else
					{
						if ( StringUtil.StrCmp(AV12GroupByType, "Month") == 0 )
						{
							AV13NewField.gxTpr_Caption = ((StringUtil.StrCmp(AV8Field.gxTpr_Grouping.gxTpr_Monthtitle, "") != 0) ? AV8Field.gxTpr_Grouping.gxTpr_Monthtitle : context.GetMessage( "GXPL_QViewerMonth", ""));
							AV13NewField.gxTpr_Gxtype = "C";
						}
						else
						{
							if ( StringUtil.StrCmp(AV12GroupByType, "DayOfWeek") == 0 )
							{
								AV13NewField.gxTpr_Caption = ((StringUtil.StrCmp(AV8Field.gxTpr_Grouping.gxTpr_Dayofweektitle, "") != 0) ? AV8Field.gxTpr_Grouping.gxTpr_Dayofweektitle : context.GetMessage( "GXPL_QViewerDayOfWeek", ""));
								AV13NewField.gxTpr_Gxtype = "C";
							}
						}
					}
				}
			}
			AV13NewField.gxTpr_Color = AV8Field.gxTpr_Color;
			// The suffix is the offset as trimmed text, so a source data field "Date" with offset
			// 1 gives "Date_1". The name set below follows the same rule.
			AV13NewField.gxTpr_Datafield = AV8Field.gxTpr_Datafield+"_"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14Offset), 8, 0));
			// These settings are fixed for every derived field, whatever the source field had.
			AV13NewField.gxTpr_Expandcollapse.gxTpr_Type = "ExpandAllValues";
			AV13NewField.gxTpr_Filter.gxTpr_Type = "ShowAllValues";
			AV13NewField.gxTpr_Ispercentage = false;
			AV13NewField.gxTpr_Istranslatable = false;
			AV13NewField.gxTpr_Name = AV8Field.gxTpr_Name+"_"+StringUtil.Trim( StringUtil.Str( (decimal)(AV14Offset), 8, 0));
			AV13NewField.gxTpr_Picture = "";
			AV13NewField.gxTpr_Style = AV8Field.gxTpr_Style;
			AV13NewField.gxTpr_Subtotals = AV8Field.gxTpr_Subtotals;
			AV13NewField.gxTpr_Isclientsideformula = false;
			AV13NewField.gxTpr_Aggregation = "Sum";
			AV13NewField.gxTpr_Averagenumerator = "";
			AV13NewField.gxTpr_Averagedenominator = "";
			/* Execute user subroutine: 'FILLORDER' */
			S121 ();
			if (returnInSub) return;
			// gxpl_addfield takes Fields by reference, so the collection handed back to the caller
			// includes the new field.
			new gxpl_addfield(context ).execute( ref  AV11Fields,  AV13NewField) ;
			// The position passed is the source name's index plus the offset minus one. With the
			// source name at index 2, offsets 1 and 2 give 2 and 3, so the derived names follow
			// one another in granularity order.
			AV19AllFieldNames.Add(AV13NewField.gxTpr_Datafield, AV20FieldNameOriginalPosition+AV14Offset-1);
		}

		protected void S121( )
		{
			/* 'FILLORDER' Routine */
			if ( ( StringUtil.StrCmp(AV12GroupByType, "Year") == 0 ) || ( StringUtil.StrCmp(AV12GroupByType, "Semester") == 0 ) || ( StringUtil.StrCmp(AV12GroupByType, "Quarter") == 0 ) )
			{
				AV13NewField.gxTpr_Order.gxTpr_Type = "None";
			}
			else
			{
				if ( StringUtil.StrCmp(AV12GroupByType, "Month") == 0 )
				{
					AV13NewField.gxTpr_Order.gxTpr_Type = "Custom";
					// Month names are added from January to December, so the custom order follows
					// the calendar.
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerJanuary", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerFebruary", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerMarch", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerApril", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerMay", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerJune", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerJuly", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerAugust", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerSeptember", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerOctober", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerNovember", ""), 0);
					AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerDecember", ""), 0);
				}
				else
				{
					if ( StringUtil.StrCmp(AV12GroupByType, "DayOfWeek") == 0 )
					{
						AV13NewField.gxTpr_Order.gxTpr_Type = "Custom";
						// Day names start with Sunday and run through Saturday.
						AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerSunday", ""), 0);
						AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerMonday", ""), 0);
						AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerTuesday", ""), 0);
						AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerWednesday", ""), 0);
						AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerThursday", ""), 0);
						AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerFriday", ""), 0);
						AV13NewField.gxTpr_Order.gxTpr_Values.Add(context.GetMessage( "GXPL_QViewerSaturday", ""), 0);
					}
				}
			}
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this instance created its own context;
			// exitApplication runs in either case.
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
			AV18GroupingField = new Sdtgxpl_GroupingField(context);
			AV8Field = new Sdtgxpl_Field(context);
			GXt_Sdtgxpl_Field1 = new Sdtgxpl_Field(context);
			AV12GroupByType = "";
			AV13NewField = new Sdtgxpl_Field(context);
			context.Gx_err = 0;
		}

		private int AV23GXV1 ;
		private int AV14Offset ;
		private int AV17FieldOriginalPosition ;
		private int AV20FieldNameOriginalPosition ;
		private string AV12GroupByType ;
		private bool returnInSub ;
		private IGxCollection aP0_Fields ;
		private IGxCollection aP2_AllFieldNames ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV19AllFieldNames ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV11Fields ;
		private Sdtgxpl_Field AV8Field ;
		private Sdtgxpl_Field GXt_Sdtgxpl_Field1 ;
		private Sdtgxpl_Field AV13NewField ;
		private Sdtgxpl_GroupingField AV18GroupingField ;
		private Sdtgxpl_SpecialFieldsInfo AV16SpecialFieldsInfo ;
		private Sdtgxpl_SpecialFieldsInfo aP1_SpecialFieldsInfo ;
	}

}
