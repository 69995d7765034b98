/*
 * Decides whether one row of a recordset passes every filter in a list. For each filter,
 * executePrivate looks up the filter's data field among the recordset's field names and reads that
 * column of the chosen row. It then asks gxpl_isvalidvalue whether the value and its null flag
 * satisfy the filter. Filters are combined with AND, and checking stops at the first failure.
 * execute and executeUdp return the verdict directly, and executeSubmit runs it on a pool thread.
 */
using System;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using VeltaZa.Helpers;

namespace GXplorer.Services {
   public class gxpl_isvalidrow : GXProcedure
   {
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

      public gxpl_isvalidrow( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_isvalidrow( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// AV11IsValidRow starts false here, but executePrivate sets it to true before looking at any
      /// filter.
      /// </summary>
      public void execute( Sdtgxpl_Recordset aP0_Recordset ,
                           int aP1_RowNumber ,
                           IGxCollection aP2_Filters ,
                           out bool aP3_IsValidRow )
      {
         this.AV12Recordset = aP0_Recordset;
         this.AV14RowNumber = aP1_RowNumber;
         this.AV10Filters = aP2_Filters;
         this.AV11IsValidRow = false ;
         initialize();
         executePrivate();
         aP3_IsValidRow=this.AV11IsValidRow;
      }

      public bool executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
                              int aP1_RowNumber ,
                              IGxCollection aP2_Filters )
      {
         this.AV12Recordset = aP0_Recordset;
         this.AV14RowNumber = aP1_RowNumber;
         this.AV10Filters = aP2_Filters;
         this.AV11IsValidRow = false ;
         initialize();
         executePrivate();
         aP3_IsValidRow=this.AV11IsValidRow;
         return AV11IsValidRow ;
      }

      public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
                                 int aP1_RowNumber ,
                                 IGxCollection aP2_Filters ,
                                 out bool aP3_IsValidRow )
      {
         gxpl_isvalidrow objgxpl_isvalidrow;
         objgxpl_isvalidrow = new gxpl_isvalidrow();
         objgxpl_isvalidrow.AV12Recordset = aP0_Recordset;
         objgxpl_isvalidrow.AV14RowNumber = aP1_RowNumber;
         objgxpl_isvalidrow.AV10Filters = aP2_Filters;
         objgxpl_isvalidrow.AV11IsValidRow = false ;
         objgxpl_isvalidrow.context.SetSubmitInitialConfig(context);
         objgxpl_isvalidrow.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_isvalidrow);
         aP3_IsValidRow=this.AV11IsValidRow;
      }

      /// <summary>
      /// Failures of a queued run end up in the event log, not at the caller.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_isvalidrow)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Starting true makes an empty filter list accept the row.
         AV11IsValidRow = true;
         AV18GXV1 = 1;
         // GXV1 walks the filters from position 1 up to Count inclusive. Example: with filters A,
         // B and C, where A passes and B fails, C is never evaluated and the result is false.
         while ( AV18GXV1 <= AV10Filters.Count )
         {
            AV9Filter = ((Sdtgxpl_Filter)AV10Filters.Item(AV18GXV1));
            // The column index is the filter's data field's position in AllFieldNames, so each
            // row's Columns must follow the same order as AllFieldNames.
            AV8ColumnIndex = (int)(AV12Recordset.gxTpr_Allfieldnames.IndexOf(AV9Filter.gxTpr_Datafield));
            // The same row is fetched again for every filter; only the column changes.
            AV13Row = ((Sdtgxpl_Row)AV12Recordset.gxTpr_Rows.Item(AV14RowNumber));
            AV15Value = ((Sdtgxpl_Value)AV13Row.gxTpr_Columns.Item(AV8ColumnIndex));
            // Seeding the temporary has no effect on the result, because gxpl_isvalidvalue sets it
            // through an out argument.
            GXt_boolean1 = AV11IsValidRow;
            new gxpl_isvalidvalue(context ).execute(  AV15Value.gxTpr_Isnull,  AV15Value.gxTpr_Value,  AV9Filter, out  GXt_boolean1) ;
            AV11IsValidRow = GXt_boolean1;
            // The first failed filter ends the loop, since no later filter can make the row valid
            // again.
            if ( ! AV11IsValidRow )
            {
               if (true) break;
            }
            AV18GXV1 = (int)(AV18GXV1+1);
         }
         cleanup();
      }

      /// <summary>
      /// Placeholders for the loop variables, each replaced inside the loop.
      /// </summary>
      public override void initialize( )
      {
         AV9Filter = new Sdtgxpl_Filter(context);
         AV13Row = new Sdtgxpl_Row(context);
         AV15Value = new Sdtgxpl_Value(context);
         context.Gx_err = 0;
      }

      private int AV14RowNumber ;
      private int AV18GXV1 ;
      private int AV8ColumnIndex ;
      private bool AV11IsValidRow ;
      private bool GXt_boolean1 ;
      private bool aP3_IsValidRow ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
      private IGxCollection AV10Filters ;
      private Sdtgxpl_Filter AV9Filter ;
      private Sdtgxpl_Recordset AV12Recordset ;
      private Sdtgxpl_Row AV13Row ;
      private Sdtgxpl_Value AV15Value ;
   }

}
