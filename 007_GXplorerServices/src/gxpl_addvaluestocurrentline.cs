/*
 * Adds one source row's data values into the subtotal cells of the recordset's current line set.
 * The row picked by number first gets its special fields filled in. The column headers are then
 * split into groups: a group is one column per data field when labels are shown in columns, and a
 * single column otherwise. A group is accumulated only when gxpl_columnheaderforrow accepts its
 * first header for the row. S111 then walks that group's data fields, merges each plain value into
 * its cell through gxpl_addsubtotals, and recomputes client-side formula cells from variables
 * gathered earlier in the same group.
 */
using System;
using System.Data;
using System.Web;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
   public class gxpl_addvaluestocurrentline : GXProcedure
   {
      /// <summary>
      /// Builds its own context, so IsMain is true and cleanup closes that context's connections.
      /// </summary>
      public gxpl_addvaluestocurrentline( )
      {
         context = new GxContext( ) ;
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context) ;

         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public gxpl_addvaluestocurrentline( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
      }

      public void release( )
      {
      }
      /// <summary>
      /// Runs on the calling thread and returns nothing. The inputs are kept in fields because
      /// executePrivate and S111 read them as shared state. Results are written into subtotal
      /// objects fetched from the recordset's current line set.
      /// </summary>
      public void execute( Sdtgxpl_Recordset aP0_Recordset ,
                           int aP1_RowNumber ,
                           Sdtgxpl_DataFieldsInfo aP2_DataFieldsInfo ,
                           IGxCollection aP3_Fields ,
                           Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo )
      {
         this.AV18Recordset = aP0_Recordset;
         this.AV20RowNumber = aP1_RowNumber;
         this.AV11DataFieldsInfo = aP2_DataFieldsInfo;
         this.AV31Fields = aP3_Fields;
         this.AV32SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Queues the work on the thread pool with a new instance and returns without waiting. The
      /// new instance gets its own context, configured from this one, and executePrivateCatch only
      /// writes any exception to the event log.
      /// </summary>
      public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
                                 int aP1_RowNumber ,
                                 Sdtgxpl_DataFieldsInfo aP2_DataFieldsInfo ,
                                 IGxCollection aP3_Fields ,
                                 Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo )
      {
         gxpl_addvaluestocurrentline objgxpl_addvaluestocurrentline;
         objgxpl_addvaluestocurrentline = new gxpl_addvaluestocurrentline();
         objgxpl_addvaluestocurrentline.AV18Recordset = aP0_Recordset;
         objgxpl_addvaluestocurrentline.AV20RowNumber = aP1_RowNumber;
         objgxpl_addvaluestocurrentline.AV11DataFieldsInfo = aP2_DataFieldsInfo;
         objgxpl_addvaluestocurrentline.AV31Fields = aP3_Fields;
         objgxpl_addvaluestocurrentline.AV32SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         objgxpl_addvaluestocurrentline.context.SetSubmitInitialConfig(context);
         objgxpl_addvaluestocurrentline.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_addvaluestocurrentline);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_addvaluestocurrentline)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Collection indices start at 1 in this procedure, as the loops below show, so
         // AV20RowNumber is a 1-based position.
         AV19Row = ((Sdtgxpl_Row)(AV18Recordset.gxTpr_Rows.Item(AV20RowNumber)));
         // The row is passed by ref and may be replaced. This runs before any value is read, since
         // S111 reads the row's columns by the headers' data field indexes.
         new gxpl_fillspecialfields(context ).execute( ref  AV19Row,  AV31Fields,  AV18Recordset.gxTpr_Allfieldnames,  AV32SpecialFieldsInfo) ;
         // Example: with 3 info items and labels in Columns, each group spans 3 columns and 1
         // line.
         AV23TotColumnsPerGroup = ((StringUtil.StrCmp(AV11DataFieldsInfo.gxTpr_Showdatalabelsin, "Columns")==0) ? AV11DataFieldsInfo.gxTpr_Info.Count : 1);
         // With labels in Rows, each group spans Info.Count lines instead. Any setting other than
         // Columns or Rows leaves both counts at 1.
         AV26TotLinesPerGroup = ((StringUtil.StrCmp(AV11DataFieldsInfo.gxTpr_Showdatalabelsin, "Rows")==0) ? AV11DataFieldsInfo.gxTpr_Info.Count : 1);
         GXt_int1 = AV24TotGroups;
         // The group count is taken from gxpl_intdiv on the header count and the group width. For
         // example, 12 headers with width 3 give groups starting at columns 1, 4, 7 and 10.
         new gxpl_intdiv(context ).execute( (decimal)(AV18Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Count), (decimal)(AV23TotColumnsPerGroup), out  GXt_int1) ;
         AV24TotGroups = GXt_int1;
         AV12GroupNumber = 1;
         while ( AV12GroupNumber <= AV24TotGroups )
         {
            // Start column is width*(group-1)+1; for example, group 3 of width 3 starts at column
            // 7.
            AV21StartColumn = (int)((AV23TotColumnsPerGroup*(AV12GroupNumber-1))+1);
            // Groups whose first header does not apply to this row are left unchanged.
            if ( new gxpl_columnheaderforrow(context).executeUdp( ((Sdtgxpl_Header)(AV18Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Item(AV21StartColumn))),  AV19Row) )
            {
               /* Execute user subroutine: S111 */
               S111 ();
               if ( returnInSub )
               {
                  returnInSub = true;
                  cleanup();
                  if (true) return;
               }
            }
            AV12GroupNumber = (int)(AV12GroupNumber+1);
         }
         // Every path ends here, and exitApplication ends the procedure.
         cleanup();
      }

      /// <summary>
      /// Visits one cell per item: Info.Count cells in Columns or Rows mode, otherwise 1. Info item
      /// i always drives cell i.
      /// </summary>
      protected void S111( )
      {
         /* 'INCREASE TOTALS' Routine */
         if ( StringUtil.StrCmp(AV11DataFieldsInfo.gxTpr_Showdatalabelsin, "Columns")==0 )
         {
            AV25TotItemsPerGroup = AV23TotColumnsPerGroup;
         }
         else
         {
            AV25TotItemsPerGroup = AV26TotLinesPerGroup;
         }
         // Variables are cleared for each group, so a client-side formula sees only formula items
         // that come before it in Info order within the same group.
         AV29Variables.Clear();
         AV14i = 1;
         while ( AV14i <= AV25TotItemsPerGroup )
         {
            if ( StringUtil.StrCmp(AV11DataFieldsInfo.gxTpr_Showdatalabelsin, "Columns")==0 )
            {
               // Columns mode: every data field sits in the last line, in consecutive columns
               // starting at the group's start column.
               AV16LineNumber = AV18Recordset.gxTpr_Currentlineset.gxTpr_Lines.Count;
               AV9ColumnNumber = (int)(AV21StartColumn+AV14i-1);
               AV13Header = ((Sdtgxpl_Header)(AV18Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Item(AV9ColumnNumber)));
            }
            else
            {
               AV16LineNumber = (int)(AV18Recordset.gxTpr_Currentlineset.gxTpr_Lines.Count-AV26TotLinesPerGroup+AV14i);
               AV9ColumnNumber = AV21StartColumn;
               AV13Header = ((Sdtgxpl_Line)(AV18Recordset.gxTpr_Currentlineset.gxTpr_Lines.Item(AV16LineNumber))).gxTpr_Header;
            }
            AV22Subtotal = ((Sdtgxpl_Subtotal)(((Sdtgxpl_Line)(AV18Recordset.gxTpr_Currentlineset.gxTpr_Lines.Item(AV16LineNumber))).gxTpr_Columns.Item(AV9ColumnNumber)));
            AV15InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)(AV11DataFieldsInfo.gxTpr_Info.Item(AV14i)));
            if ( ! AV15InfoItem.gxTpr_Isclientsideformula )
            {
               AV30NewSubtotal = new Sdtgxpl_Subtotal(context);
               // The row value is found by the header's data field index, not by the cell's
               // position.
               AV27Value = ((Sdtgxpl_Value)(AV19Row.gxTpr_Columns.Item(AV13Header.gxTpr_Datafieldnameindex)));
               // For Count, the row already carries a count, so it goes into Totitems while Value
               // stays 0. A null value leaves Totitems at its default.
               if ( StringUtil.StrCmp(AV15InfoItem.gxTpr_Aggregation, "Count")==0 )
               {
                  if ( ! AV27Value.gxTpr_Isnull )
                  {
                     AV30NewSubtotal.gxTpr_Totitems = (int)(NumberUtil.Val( AV27Value.gxTpr_Value, "."));
                  }
                  AV30NewSubtotal.gxTpr_Value = 0;
               }
               else if ( StringUtil.StrCmp(AV15InfoItem.gxTpr_Aggregation, "Average")==0 )
               {
                  // Average reads the two columns right after the data field index as a sum and a
                  // count. The subtotal keeps the sum in Value and the count in Totitems, which
                  // gxpl_getsubtotalvalue later divides.
                  AV34ValueSum = ((Sdtgxpl_Value)(AV19Row.gxTpr_Columns.Item(AV13Header.gxTpr_Datafieldnameindex+1)));
                  AV33ValueCount = ((Sdtgxpl_Value)(AV19Row.gxTpr_Columns.Item(AV13Header.gxTpr_Datafieldnameindex+2)));
                  if ( ! AV34ValueSum.gxTpr_Isnull )
                  {
                     AV30NewSubtotal.gxTpr_Value = NumberUtil.Val( AV34ValueSum.gxTpr_Value, ".");
                  }
                  if ( ! AV33ValueCount.gxTpr_Isnull )
                  {
                     AV30NewSubtotal.gxTpr_Totitems = (int)(NumberUtil.Val( AV33ValueCount.gxTpr_Value, "."));
                  }
               }
               else
               {
                  // Any other aggregation counts the row as one item with its numeric value,
                  // parsed with a dot as the decimal separator. A null value adds an item with
                  // Value 0.
                  AV30NewSubtotal.gxTpr_Totitems = 1;
                  if ( ! AV27Value.gxTpr_Isnull )
                  {
                     AV30NewSubtotal.gxTpr_Value = NumberUtil.Val( AV27Value.gxTpr_Value, ".");
                  }
               }
               // The cell is passed by ref and merged with the new subtotal according to the
               // aggregation name.
               new gxpl_addsubtotals(context ).execute(  AV15InfoItem.gxTpr_Aggregation,  AV30NewSubtotal, ref  AV22Subtotal) ;
               // A formula item exposes the cell's running value under its field name, for formula
               // cells later in this group.
               if ( AV15InfoItem.gxTpr_Isclientsideformulaitem )
               {
                  AV28Variable = new Sdtgxpl_Variable(context);
                  AV28Variable.gxTpr_Name = AV18Recordset.gxTpr_Allfieldnames.GetString(AV15InfoItem.gxTpr_Fieldnameindex);
                  AV28Variable.gxTpr_Value = AV22Subtotal.gxTpr_Value;
                  AV29Variables.Add(AV28Variable, 0);
               }
            }
            else
            {
               // Formula cells take no row data: each call adds one item and replaces Value with
               // the formula evaluated over the variables gathered so far.
               AV22Subtotal.gxTpr_Totitems = (int)(AV22Subtotal.gxTpr_Totitems+1);
               GXt_decimal2 = 0;
               new gxpl_evaluate(context ).execute( AV15InfoItem.gxTpr_Clientsideformula,  AV29Variables, out  GXt_decimal2) ;
               AV22Subtotal.gxTpr_Value = GXt_decimal2;
            }
            AV14i = (int)(AV14i+1);
         }
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // IsMain is set only by the parameterless constructor, so connections are closed only
         // when this procedure owns its context.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Gives each working object an empty instance before executePrivate runs, and resets the
      /// context error code to 0.
      /// </summary>
      public override void initialize( )
      {
         AV19Row = new Sdtgxpl_Row(context);
         AV29Variables = new GxObjectCollection( context, "gxpl_Variable", "GXplorerServices", "Sdtgxpl_Variable", "GXplorer.Services");
         AV13Header = new Sdtgxpl_Header(context);
         AV22Subtotal = new Sdtgxpl_Subtotal(context);
         AV15InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
         AV30NewSubtotal = new Sdtgxpl_Subtotal(context);
         AV27Value = new Sdtgxpl_Value(context);
         AV34ValueSum = new Sdtgxpl_Value(context);
         AV33ValueCount = new Sdtgxpl_Value(context);
         AV28Variable = new Sdtgxpl_Variable(context);
         context.Gx_err = 0;
      }

      private int AV20RowNumber ;
      private int AV23TotColumnsPerGroup ;
      private int AV26TotLinesPerGroup ;
      private int AV24TotGroups ;
      private int GXt_int1 ;
      private int AV12GroupNumber ;
      private int AV21StartColumn ;
      private int AV25TotItemsPerGroup ;
      private int AV14i ;
      private int AV16LineNumber ;
      private int AV9ColumnNumber ;
      private decimal GXt_decimal2 ;
      private bool returnInSub ;
      /// <summary>
      /// Name and value pairs fed to client-side formulas, rebuilt for each group in S111.
      /// </summary>
      [ObjectCollection( ItemType=typeof( Sdtgxpl_Variable ))]
      private IGxCollection AV29Variables ;
      [ObjectCollection( ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV31Fields ;
      private Sdtgxpl_Header AV13Header ;
      private Sdtgxpl_Value AV27Value ;
      private Sdtgxpl_Value AV34ValueSum ;
      private Sdtgxpl_Value AV33ValueCount ;
      private Sdtgxpl_Subtotal AV22Subtotal ;
      private Sdtgxpl_Subtotal AV30NewSubtotal ;
      private Sdtgxpl_DataFieldsInfo AV11DataFieldsInfo ;
      private Sdtgxpl_DataFieldsInfo_InfoItem AV15InfoItem ;
      private Sdtgxpl_Recordset AV18Recordset ;
      private Sdtgxpl_Row AV19Row ;
      private Sdtgxpl_SpecialFieldsInfo AV32SpecialFieldsInfo ;
      private Sdtgxpl_Variable AV28Variable ;
   }

}
