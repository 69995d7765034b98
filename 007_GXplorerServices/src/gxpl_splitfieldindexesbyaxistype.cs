/*
 * Sorts field definitions by axis. Visible Rows and Columns fields have their 1-based positions in
 * the field list collected, and those marked for subtotals also go into a second list. Visible
 * Data fields become DataFieldsInfo entries that say which recordset column to read and how to
 * aggregate it. A second pass runs only when some data field is an average or a client-side
 * formula, and adds entries for the hidden numeric fields those data fields depend on. Every entry
 * point creates fresh output collections, calls initialize for working state, then runs
 * executePrivate.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
	public class gxpl_splitfieldindexesbyaxistype : GXProcedure
	{
		public gxpl_splitfieldindexesbyaxistype( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX") ;
		}

		/// <summary>
		/// Shares the caller's context. IsMain is false so that cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gxpl_splitfieldindexesbyaxistype( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Recordset aP0_Recordset ,
							 IGxCollection aP1_Fields ,
							 string aP2_ShowDataLabelsIn ,
							 out IGxCollection aP3_RowIndexes ,
							 out IGxCollection aP4_RowIndexesWithSubtotals ,
							 out IGxCollection aP5_ColumnIndexes ,
							 out IGxCollection aP6_ColumnIndexesWithSubtotals ,
							 out Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo )
		{
			this.AV21Recordset = aP0_Recordset;
			this.AV13Fields = aP1_Fields;
			this.AV18ShowDataLabelsIn = aP2_ShowDataLabelsIn;
			this.AV17RowIndexes = new GxSimpleCollection( ) ;
			this.AV20RowIndexesWithSubtotals = new GxSimpleCollection( ) ;
			this.AV10ColumnIndexes = new GxSimpleCollection( ) ;
			this.AV19ColumnIndexesWithSubtotals = new GxSimpleCollection( ) ;
			this.AV11DataFieldsInfo = new Sdtgxpl_DataFieldsInfo(context) ;
			initialize();
			executePrivate();
			aP3_RowIndexes=this.AV17RowIndexes;
			aP4_RowIndexesWithSubtotals=this.AV20RowIndexesWithSubtotals;
			aP5_ColumnIndexes=this.AV10ColumnIndexes;
			aP6_ColumnIndexesWithSubtotals=this.AV19ColumnIndexesWithSubtotals;
			aP7_DataFieldsInfo=this.AV11DataFieldsInfo;
		}

		/// <summary>
		/// Does the same work as execute, but returns the DataFieldsInfo and hands the four index
		/// lists back as out parameters.
		/// </summary>
		public Sdtgxpl_DataFieldsInfo executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
												  IGxCollection aP1_Fields ,
												  string aP2_ShowDataLabelsIn ,
												  out IGxCollection aP3_RowIndexes ,
												  out IGxCollection aP4_RowIndexesWithSubtotals ,
												  out IGxCollection aP5_ColumnIndexes ,
												  out IGxCollection aP6_ColumnIndexesWithSubtotals )
		{
			this.AV21Recordset = aP0_Recordset;
			this.AV13Fields = aP1_Fields;
			this.AV18ShowDataLabelsIn = aP2_ShowDataLabelsIn;
			this.AV17RowIndexes = new GxSimpleCollection( ) ;
			this.AV20RowIndexesWithSubtotals = new GxSimpleCollection( ) ;
			this.AV10ColumnIndexes = new GxSimpleCollection( ) ;
			this.AV19ColumnIndexesWithSubtotals = new GxSimpleCollection( ) ;
			this.AV11DataFieldsInfo = new Sdtgxpl_DataFieldsInfo(context) ;
			initialize();
			executePrivate();
			aP3_RowIndexes=this.AV17RowIndexes;
			aP4_RowIndexesWithSubtotals=this.AV20RowIndexesWithSubtotals;
			aP5_ColumnIndexes=this.AV10ColumnIndexes;
			aP6_ColumnIndexesWithSubtotals=this.AV19ColumnIndexesWithSubtotals;
			aP7_DataFieldsInfo=this.AV11DataFieldsInfo;
			return AV11DataFieldsInfo ;
		}

		public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
								   IGxCollection aP1_Fields ,
								   string aP2_ShowDataLabelsIn ,
								   out IGxCollection aP3_RowIndexes ,
								   out IGxCollection aP4_RowIndexesWithSubtotals ,
								   out IGxCollection aP5_ColumnIndexes ,
								   out IGxCollection aP6_ColumnIndexesWithSubtotals ,
								   out Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo )
		{
			gxpl_splitfieldindexesbyaxistype objgxpl_splitfieldindexesbyaxistype;
			objgxpl_splitfieldindexesbyaxistype = new gxpl_splitfieldindexesbyaxistype();
			objgxpl_splitfieldindexesbyaxistype.AV21Recordset = aP0_Recordset;
			objgxpl_splitfieldindexesbyaxistype.AV13Fields = aP1_Fields;
			objgxpl_splitfieldindexesbyaxistype.AV18ShowDataLabelsIn = aP2_ShowDataLabelsIn;
			objgxpl_splitfieldindexesbyaxistype.AV17RowIndexes = new GxSimpleCollection( ) ;
			objgxpl_splitfieldindexesbyaxistype.AV20RowIndexesWithSubtotals = new GxSimpleCollection( ) ;
			objgxpl_splitfieldindexesbyaxistype.AV10ColumnIndexes = new GxSimpleCollection( ) ;
			objgxpl_splitfieldindexesbyaxistype.AV19ColumnIndexesWithSubtotals = new GxSimpleCollection( ) ;
			objgxpl_splitfieldindexesbyaxistype.AV11DataFieldsInfo = new Sdtgxpl_DataFieldsInfo(context) ;
			objgxpl_splitfieldindexesbyaxistype.context.SetSubmitInitialConfig(context);
			objgxpl_splitfieldindexesbyaxistype.initialize();
			// Runs on a new instance on a thread-pool thread and returns without waiting.
			// Exceptions from that run are written to the event log.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_splitfieldindexesbyaxistype);
			aP3_RowIndexes=this.AV17RowIndexes;
			aP4_RowIndexesWithSubtotals=this.AV20RowIndexesWithSubtotals;
			aP5_ColumnIndexes=this.AV10ColumnIndexes;
			aP6_ColumnIndexesWithSubtotals=this.AV19ColumnIndexesWithSubtotals;
			aP7_DataFieldsInfo=this.AV11DataFieldsInfo;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_splitfieldindexesbyaxistype)stateInfo).executePrivate();
			}
			catch ( System.Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Every output list and working list is emptied first, so each run starts from nothing
			// whichever entry point filled the fields.
			AV17RowIndexes.Clear();
			AV20RowIndexesWithSubtotals.Clear();
			AV10ColumnIndexes.Clear();
			AV19ColumnIndexesWithSubtotals.Clear();
			AV11DataFieldsInfo.gxTpr_Info.Clear();
			AV9ClientSideFormulas.Clear();
			AV22AverageComponentFields.Clear();
			AV14i = 1;
			// In the first pass, positions are 1-based indexes into Fields, not recordset columns.
			// Example: Country (Rows, subtotals Yes), Year (Columns), Sales (Data) and one Hidden
			// field give RowIndexes [1], RowIndexesWithSubtotals [1], ColumnIndexes [2] and one
			// Info entry.
			while ( AV14i <= AV13Fields.Count )
			{
				AV12Field = ((Sdtgxpl_Field)AV13Fields.Item(AV14i));
				// Fields that gxpl_isvisiblefield rejects are skipped in this pass whatever their
				// axis. A visible field whose axis is not Rows, Columns or Data adds nothing here.
				if ( new gxpl_isvisiblefield(context).executeUdp( AV12Field) )
				{
					if ( StringUtil.StrCmp(AV12Field.gxTpr_Axis.gxTpr_Type, "Rows") == 0 )
					{
						AV17RowIndexes.Add(AV14i, 0);
						if ( StringUtil.StrCmp(AV12Field.gxTpr_Subtotals, "Yes") == 0 )
						{
							AV20RowIndexesWithSubtotals.Add(AV14i, 0);
						}
					}
					else
					{
						if ( StringUtil.StrCmp(AV12Field.gxTpr_Axis.gxTpr_Type, "Columns") == 0 )
						{
							AV10ColumnIndexes.Add(AV14i, 0);
							if ( StringUtil.StrCmp(AV12Field.gxTpr_Subtotals, "Yes") == 0 )
							{
								AV19ColumnIndexesWithSubtotals.Add(AV14i, 0);
							}
						}
						else
						{
							if ( StringUtil.StrCmp(AV12Field.gxTpr_Axis.gxTpr_Type, "Data") == 0 )
							{
								AV15InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
								// Fieldnameindex is the data field's position in the recordset's
								// Allfieldnames, which tells consumers which column of each row
								// holds this field.
								AV15InfoItem.gxTpr_Fieldnameindex = AV21Recordset.gxTpr_Allfieldnames.IndexOf(AV12Field.gxTpr_Datafield);
								AV15InfoItem.gxTpr_Aggregation = AV12Field.gxTpr_Aggregation;
								// For averages, both the numerator and the denominator field names
								// are recorded so that the second pass can find the hidden fields
								// that supply them.
								if ( StringUtil.StrCmp(AV12Field.gxTpr_Aggregation, "Average") == 0 )
								{
									AV15InfoItem.gxTpr_Averagenumerator = AV12Field.gxTpr_Averagenumerator;
									AV15InfoItem.gxTpr_Averagedenominator = AV12Field.gxTpr_Averagedenominator;
									AV22AverageComponentFields.Add(AV12Field.gxTpr_Averagenumerator, 0);
									AV22AverageComponentFields.Add(AV12Field.gxTpr_Averagedenominator, 0);
								}
								AV15InfoItem.gxTpr_Isclientsideformula = AV12Field.gxTpr_Isclientsideformula;
								AV15InfoItem.gxTpr_Clientsideformula = AV12Field.gxTpr_Clientsideformula;
								// Entries made here describe the data fields themselves, so the
								// formula-input flag stays false. The second pass sets it on its
								// own entries.
								AV15InfoItem.gxTpr_Isclientsideformulaitem = false;
								AV11DataFieldsInfo.gxTpr_Info.Add(AV15InfoItem, 0);
								if ( AV12Field.gxTpr_Isclientsideformula )
								{
									// Formula texts are kept so that the second pass can check
									// which hidden fields they mention.
									AV9ClientSideFormulas.Add(AV12Field.gxTpr_Clientsideformula, 0);
								}
							}
						}
					}
				}
				AV14i = (int)(AV14i+1);
			}
			// The second pass is skipped when no visible data field is an average or a client-side
			// formula, which leaves Info with only the first-pass entries.
			if ( AV22AverageComponentFields.Count > 0 || AV9ClientSideFormulas.Count > 0 )
			{
				AV14i = 1;
				while ( AV14i <= AV13Fields.Count )
				{
					AV12Field = ((Sdtgxpl_Field)AV13Fields.Item(AV14i));
					if ( StringUtil.StrCmp(AV12Field.gxTpr_Axis.gxTpr_Type, "Hidden") == 0 )
					{
						if ( ( StringUtil.StrCmp(AV12Field.gxTpr_Gxtype, "I") == 0 ) || ( StringUtil.StrCmp(AV12Field.gxTpr_Gxtype, "R") == 0 ) )
						{
							AV16IsClientSideFormulaItem = false;
							AV26GXV1 = 1;
							while ( AV26GXV1 <= AV9ClientSideFormulas.Count )
							{
								AV8ClientSideFormula = AV9ClientSideFormulas.GetString(AV26GXV1);
								// A field counts as a formula input when its data field name
								// occurs anywhere in a formula text, searching from position 1.
								// Because this is a substring test, a name inside a longer one
								// also matches, e.g. Qty inside QtyTotal.
								if ( StringUtil.StringSearch(AV8ClientSideFormula, AV12Field.gxTpr_Datafield, 1) > 0 )
								{
									AV16IsClientSideFormulaItem = true;
									if (true) break;
								}
								AV26GXV1 = (int)(AV26GXV1+1);
							}
							if ( AV16IsClientSideFormulaItem )
							{
								AV15InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
								AV15InfoItem.gxTpr_Fieldnameindex = AV21Recordset.gxTpr_Allfieldnames.IndexOf(AV12Field.gxTpr_Datafield);
								AV15InfoItem.gxTpr_Aggregation = AV12Field.gxTpr_Aggregation;
								AV15InfoItem.gxTpr_Isclientsideformula = false;
								AV15InfoItem.gxTpr_Isclientsideformulaitem = true;
								AV15InfoItem.gxTpr_Isaveragecomponent = false;
								// These entries are added with position argument 1, whereas the
								// first-pass data-field entries use 0.
								AV11DataFieldsInfo.gxTpr_Info.Add(AV15InfoItem, 1);
							}
							// An IndexOf result above zero is treated as the name being a recorded
							// numerator or denominator. A field that is also a formula input gets
							// a second, separate entry.
							AV23IsAverageComponentField = (bool)(((AV22AverageComponentFields.IndexOf(AV12Field.gxTpr_Datafield)>0) ? 1 : 0)!=0);
							if ( AV23IsAverageComponentField )
							{
								AV15InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
								AV15InfoItem.gxTpr_Fieldnameindex = AV21Recordset.gxTpr_Allfieldnames.IndexOf(AV12Field.gxTpr_Datafield);
								AV15InfoItem.gxTpr_Aggregation = AV12Field.gxTpr_Aggregation;
								AV15InfoItem.gxTpr_Isclientsideformula = false;
								AV15InfoItem.gxTpr_Isclientsideformulaitem = false;
								AV15InfoItem.gxTpr_Isaveragecomponent = true;
								AV11DataFieldsInfo.gxTpr_Info.Add(AV15InfoItem, 1);
							}
						}
					}
					AV14i = (int)(AV14i+1);
				}
			}
			// The label placement setting is passed through unchanged, so consumers receive it
			// together with the field info.
			AV11DataFieldsInfo.gxTpr_Showdatalabelsin = AV18ShowDataLabelsIn;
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
			// The working lists for formula texts and average component names serve a single run,
			// and executePrivate clears them again before use.
			AV9ClientSideFormulas = new GxSimpleCollection();
			AV22AverageComponentFields = new GxSimpleCollection();
			AV12Field = new Sdtgxpl_Field(context);
			AV15InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
			AV8ClientSideFormula = "";
			context.Gx_err = 0;
		}

		/// <summary>
		/// This loop counter over Fields is reused by both passes and reset to 1 before each one.
		/// </summary>
		private int AV14i ;
		private int AV26GXV1 ;
		private string AV18ShowDataLabelsIn ;
		private string AV8ClientSideFormula ;
		private bool AV16IsClientSideFormulaItem ;
		private bool AV23IsAverageComponentField ;
		private IGxCollection aP3_RowIndexes ;
		private IGxCollection aP4_RowIndexesWithSubtotals ;
		private IGxCollection aP5_ColumnIndexes ;
		private IGxCollection aP6_ColumnIndexesWithSubtotals ;
		private Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ;
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV17RowIndexes ;
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV20RowIndexesWithSubtotals ;
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV10ColumnIndexes ;
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV19ColumnIndexesWithSubtotals ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV9ClientSideFormulas ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV22AverageComponentFields ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV13Fields ;
		private Sdtgxpl_DataFieldsInfo AV11DataFieldsInfo ;
		private Sdtgxpl_DataFieldsInfo_InfoItem AV15InfoItem ;
		private Sdtgxpl_Field AV12Field ;
		private Sdtgxpl_Recordset AV21Recordset ;
	}

}
