/*
 * Compares two rows of a gxpl record set field by field. The comparison runs once over a list of
 * row-check positions and once over a list of column-check positions. For each check it reports
 * whether the rows agree and at which list position they first differ. The public entry points
 * copy their arguments into fields, call initialize and then executePrivate, and read the results
 * back from fields; executeSubmit instead runs the work on a fresh instance in the thread pool.
 * executePrivate points a shared list at the row or column positions and calls S111, which leaves
 * its verdict in fields that must be copied out before the next call overwrites them. Value
 * equality and the expand/collapse test come from gxpl_samevalue and gxpl_isexpandedvalueadv.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GXplorer.Services {
   public class gxpl_comparerows : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores. IsMain = true makes
      /// cleanup close this context's connections when the run ends.
      /// </summary>
      public gxpl_comparerows( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use: shares the caller's context. IsMain stays false, so cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public gxpl_comparerows( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry. The four results come back through the out parameters after
      /// executePrivate finishes on this thread.
      /// </summary>
      public void execute( Sdtgxpl_Recordset aP0_Recordset ,
                           int aP1_RowNumber1 ,
                           int aP2_RowNumber2 ,
                           IGxCollection aP3_Fields ,
                           bool aP4_CheckRows ,
                           IGxCollection aP5_RowIndexes ,
                           bool aP6_CheckColumns ,
                           IGxCollection aP7_ColumnIndexes ,
                           IGxCollection aP8_ExpandCollapseInfoCol ,
                           out bool aP9_SameRow ,
                           out int aP10_FirstRowIndexWithDifferences ,
                           out bool aP11_SameColumn ,
                           out int aP12_FirstColumnIndexWithDifferences )
      {
         this.AV18Recordset = aP0_Recordset;
         this.AV22RowNumber1 = aP1_RowNumber1;
         this.AV23RowNumber2 = aP2_RowNumber2;
         this.AV32Fields = aP3_Fields;
         this.AV9CheckRows = aP4_CheckRows;
         this.AV21RowIndexes = aP5_RowIndexes;
         this.AV8CheckColumns = aP6_CheckColumns;
         this.AV12ColumnIndexes = aP7_ColumnIndexes;
         this.AV10ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         // Outputs are reset before every run. If CheckRows or CheckColumns is false, that check's
         // first-difference index is still 0 when control returns.
         this.AV25SameRow = false ;
         this.AV15FirstRowIndexWithDifferences = 0 ;
         this.AV24SameColumn = false ;
         this.AV13FirstColumnIndexWithDifferences = 0 ;
         initialize();
         executePrivate();
         aP9_SameRow=this.AV25SameRow;
         aP10_FirstRowIndexWithDifferences=this.AV15FirstRowIndexWithDifferences;
         aP11_SameColumn=this.AV24SameColumn;
         aP12_FirstColumnIndexWithDifferences=this.AV13FirstColumnIndexWithDifferences;
      }

      /// <summary>
      /// Same run as execute, but with only three out parameters; the first column index with
      /// differences is the return value instead.
      /// </summary>
      public int executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
                             int aP1_RowNumber1 ,
                             int aP2_RowNumber2 ,
                             IGxCollection aP3_Fields ,
                             bool aP4_CheckRows ,
                             IGxCollection aP5_RowIndexes ,
                             bool aP6_CheckColumns ,
                             IGxCollection aP7_ColumnIndexes ,
                             IGxCollection aP8_ExpandCollapseInfoCol ,
                             out bool aP9_SameRow ,
                             out int aP10_FirstRowIndexWithDifferences ,
                             out bool aP11_SameColumn )
      {
         this.AV18Recordset = aP0_Recordset;
         this.AV22RowNumber1 = aP1_RowNumber1;
         this.AV23RowNumber2 = aP2_RowNumber2;
         this.AV32Fields = aP3_Fields;
         this.AV9CheckRows = aP4_CheckRows;
         this.AV21RowIndexes = aP5_RowIndexes;
         this.AV8CheckColumns = aP6_CheckColumns;
         this.AV12ColumnIndexes = aP7_ColumnIndexes;
         this.AV10ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         this.AV25SameRow = false ;
         this.AV15FirstRowIndexWithDifferences = 0 ;
         this.AV24SameColumn = false ;
         this.AV13FirstColumnIndexWithDifferences = 0 ;
         initialize();
         executePrivate();
         aP9_SameRow=this.AV25SameRow;
         aP10_FirstRowIndexWithDifferences=this.AV15FirstRowIndexWithDifferences;
         aP11_SameColumn=this.AV24SameColumn;
         // With no matching out parameter here, this assignment lands in the private field
         // aP12_FirstColumnIndexWithDifferences, not with the caller.
         aP12_FirstColumnIndexWithDifferences=this.AV13FirstColumnIndexWithDifferences;
         return AV13FirstColumnIndexWithDifferences ;
      }

      public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
                                 int aP1_RowNumber1 ,
                                 int aP2_RowNumber2 ,
                                 IGxCollection aP3_Fields ,
                                 bool aP4_CheckRows ,
                                 IGxCollection aP5_RowIndexes ,
                                 bool aP6_CheckColumns ,
                                 IGxCollection aP7_ColumnIndexes ,
                                 IGxCollection aP8_ExpandCollapseInfoCol ,
                                 out bool aP9_SameRow ,
                                 out int aP10_FirstRowIndexWithDifferences ,
                                 out bool aP11_SameColumn ,
                                 out int aP12_FirstColumnIndexWithDifferences )
      {
         // A new instance built with the parameterless constructor gets its own context and is
         // marked main, so its cleanup closes its own connections.
         gxpl_comparerows objgxpl_comparerows;
         objgxpl_comparerows = new gxpl_comparerows();
         objgxpl_comparerows.AV18Recordset = aP0_Recordset;
         objgxpl_comparerows.AV22RowNumber1 = aP1_RowNumber1;
         objgxpl_comparerows.AV23RowNumber2 = aP2_RowNumber2;
         objgxpl_comparerows.AV32Fields = aP3_Fields;
         objgxpl_comparerows.AV9CheckRows = aP4_CheckRows;
         objgxpl_comparerows.AV21RowIndexes = aP5_RowIndexes;
         objgxpl_comparerows.AV8CheckColumns = aP6_CheckColumns;
         objgxpl_comparerows.AV12ColumnIndexes = aP7_ColumnIndexes;
         objgxpl_comparerows.AV10ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
         objgxpl_comparerows.AV25SameRow = false ;
         objgxpl_comparerows.AV15FirstRowIndexWithDifferences = 0 ;
         objgxpl_comparerows.AV24SameColumn = false ;
         objgxpl_comparerows.AV13FirstColumnIndexWithDifferences = 0 ;
         // Carries this instance's context settings into the new context before initialize resets
         // the error code.
         objgxpl_comparerows.context.SetSubmitInitialConfig(context);
         objgxpl_comparerows.initialize();
         // Queues the run and returns at once. The culture of the calling thread is propagated to
         // the worker.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_comparerows);
         // These values are read from this instance's fields, not from the queued instance, so
         // they don't carry the queued run's results.
         aP9_SameRow=this.AV25SameRow;
         aP10_FirstRowIndexWithDifferences=this.AV15FirstRowIndexWithDifferences;
         aP11_SameColumn=this.AV24SameColumn;
         aP12_FirstColumnIndexWithDifferences=this.AV13FirstColumnIndexWithDifferences;
      }

      /// <summary>
      /// Entry point for the thread-pool run. Any exception is written to the event log and not
      /// rethrown, so the caller of executeSubmit never sees it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_comparerows)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV25SameRow = true;
         // Both flags start true, so a check that is switched off reports its rows as the same.
         AV24SameColumn = true;
         // Rows are fetched by the given row numbers. Collection positions are 1-based, as the
         // loops from 1 to Count throughout this file show.
         AV19Row1 = ((Sdtgxpl_Row)AV18Recordset.gxTpr_Rows.Item(AV22RowNumber1));
         AV20Row2 = ((Sdtgxpl_Row)AV18Recordset.gxTpr_Rows.Item(AV23RowNumber2));
         if ( AV9CheckRows )
         {
            // S111 reads its positions from AV30FieldIndexes, so this assignment chooses which
            // list is compared.
            AV30FieldIndexes = AV21RowIndexes;
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            // S111 leaves its result in AV26SameValues and AV14FirstIndexWithDifferences, which
            // the column check below overwrites. The row result must be copied out here, before
            // the second call.
            AV25SameRow = AV26SameValues;
            AV15FirstRowIndexWithDifferences = AV14FirstIndexWithDifferences;
         }
         if ( AV8CheckColumns )
         {
            // Reuses the same routine for the column positions. It compares the same two rows,
            // just over a different list of fields.
            AV30FieldIndexes = AV12ColumnIndexes;
            /* Execute user subroutine: S111 */
            S111 ();
            if ( returnInSub )
            {
               cleanup();
               return;
            }
            AV24SameColumn = AV26SameValues;
            AV13FirstColumnIndexWithDifferences = AV14FirstIndexWithDifferences;
         }
         cleanup();
      }

      /// <summary>
      /// Walks AV30FieldIndexes in order and stops at the first position whose two values differ,
      /// or at the first field that gxpl_isexpandedvalueadv rejects.
      /// </summary>
      protected void S111( )
      {
         /* 'COMPAREROWINFO' Routine */
         AV26SameValues = true;
         // Starts one past the end, meaning no difference found. With three positions and a
         // difference at the second, the result is 2 with SameValues false. With no difference, or
         // a stop caused by the expand test, it stays 4 with SameValues true.
         AV14FirstIndexWithDifferences = AV30FieldIndexes.Count+1;
         AV16i = 1;
         while ( AV16i <= AV30FieldIndexes.Count )
         {
            // Each entry is a position in the Fields collection, stored as a number and truncated
            // to int.
            AV29FieldIndex = (int)(AV30FieldIndexes.GetNumeric(AV16i));
            AV33Field = ((Sdtgxpl_Field)AV32Fields.Item(AV29FieldIndex));
            // The field is located in the row's columns through the position of its data field
            // name in the record set's Allfieldnames. The Fields order is therefore independent of
            // the column order.
            AV31FieldNameIndex = (int)(AV18Recordset.gxTpr_Allfieldnames.IndexOf(AV33Field.gxTpr_Datafield));
            AV27Value1 = ((Sdtgxpl_Value)AV19Row1.gxTpr_Columns.Item(AV31FieldNameIndex));
            AV28Value2 = ((Sdtgxpl_Value)AV20Row2.gxTpr_Columns.Item(AV31FieldNameIndex));
            // A new gxpl_samevalue shares this context. Once a mismatch is found, the list
            // position (not the field position) is recorded and the loop ends.
            if ( ! new gxpl_samevalue(context).executeUdp(  AV27Value1,  AV28Value2) )
            {
               AV14FirstIndexWithDifferences = AV16i;
               AV26SameValues = false;
               if (true) break;
            }
            // Tested only after the values matched. A false result from the expand test stops the
            // loop without marking a difference, so later positions are not compared.
            if ( ! new gxpl_isexpandedvalueadv(context).executeUdp( AV18Recordset.gxTpr_Allfieldnames.GetString(AV31FieldNameIndex),  AV10ExpandCollapseInfoCol,  AV28Value2) )
            {
               if (true) break;
            }
            AV16i = (int)(AV16i+1);
         }
      }

      /// <summary>
      /// Runs at the end of every executePrivate path. It closes connections only for a standalone
      /// instance, then calls exitApplication.
      /// </summary>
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

      /// <summary>
      /// Allocates the working objects before each run and clears the context's error code. The two
      /// Row objects are replaced by the record set's rows in executePrivate.
      /// </summary>
      public override void initialize( )
      {
         AV19Row1 = new Sdtgxpl_Row(context);
         AV20Row2 = new Sdtgxpl_Row(context);
         AV30FieldIndexes = new GxSimpleCollection();
         AV33Field = new Sdtgxpl_Field(context);
         AV27Value1 = new Sdtgxpl_Value(context);
         AV28Value2 = new Sdtgxpl_Value(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int AV22RowNumber1 ;
      private int AV23RowNumber2 ;
      private int AV13FirstColumnIndexWithDifferences ;
      private int AV15FirstRowIndexWithDifferences ;
      /// <summary>
      /// Shared output of S111: the 1-based list position of the first differing field, or Count+1.
      /// </summary>
      private int AV14FirstIndexWithDifferences ;
      private int AV16i ;
      private int AV29FieldIndex ;
      private int AV31FieldNameIndex ;
      private bool AV9CheckRows ;
      private bool AV8CheckColumns ;
      private bool AV25SameRow ;
      private bool AV24SameColumn ;
      private bool returnInSub ;
      /// <summary>
      /// Shared output of S111. Callers copy it into SameRow or SameColumn after each call.
      /// </summary>
      private bool AV26SameValues ;
      /// <summary>
      /// These aP fields mirror the out parameters. Only executeUdp writes aP12 here.
      /// </summary>
      private bool aP9_SameRow ;
      private int aP10_FirstRowIndexWithDifferences ;
      private bool aP11_SameColumn ;
      private int aP12_FirstColumnIndexWithDifferences ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV21RowIndexes ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV12ColumnIndexes ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV30FieldIndexes ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
      private IGxCollection AV10ExpandCollapseInfoCol ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV32Fields ;
      private Sdtgxpl_Field AV33Field ;
      private Sdtgxpl_Recordset AV18Recordset ;
      private Sdtgxpl_Row AV19Row1 ;
      private Sdtgxpl_Row AV20Row2 ;
      private Sdtgxpl_Value AV27Value1 ;
      private Sdtgxpl_Value AV28Value2 ;
   }

}
