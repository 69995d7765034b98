/*
 * Scans every series over every row of the recordset. It finds the column of each series by its
 * data field and turns each cell into a number. It folds that number into the bounds of the axis
 * the series belongs to. The bounds and the all-zero flag live in instance fields that execute
 * resets before the scan and copies out after it. Because every bound starts at 0, the minimums
 * never exceed 0 and the maximums never fall below 0.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The range of the values of the series of a chart: the least (never above 0) and the greatest,
   /// on the primary Y axis and, for column-and-line charts (whose series go in turn to the primary and
   /// the secondary axis), on the secondary one. Null values count as 0.
   /// </summary>
   public class gxpl_calcminmaxvalues : GXProcedure
   {
      /// <summary>
      /// Used when run on its own: it makes its own context, loads the data stores and marks itself
      /// main, so cleanup closes the connections.
      /// </summary>
      public gxpl_calcminmaxvalues( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      /// <summary>
      /// Used when called from other code: it shares the caller's context and is not main, so
      /// cleanup leaves the caller's connections open.
      /// </summary>
      public gxpl_calcminmaxvalues( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_Recordset aP0_Recordset,
                           IGxCollection aP1_Categories,
                           IGxCollection aP2_Series,
                           string aP3_ChartType,
                           out bool aP4_AllValuesEqualZero,
                           out decimal aP5_MinValuePrim,
                           out decimal aP6_MaxValuePrim,
                           out decimal aP7_MinValueSec,
                           out decimal aP8_MaxValueSec )
      {
         this.AVRecordset = aP0_Recordset;
         this.AVCategories = aP1_Categories;
         this.AVSeries = aP2_Series;
         this.AVChartType = aP3_ChartType;
         this.AVAllValuesEqualZero = false;
         this.AVMinValuePrim = 0;
         this.AVMaxValuePrim = 0;
         this.AVMinValueSec = 0;
         this.AVMaxValueSec = 0;
         initialize();
         executePrivate();
         aP4_AllValuesEqualZero = this.AVAllValuesEqualZero;
         aP5_MinValuePrim = this.AVMinValuePrim;
         aP6_MaxValuePrim = this.AVMaxValuePrim;
         aP7_MinValueSec = this.AVMinValueSec;
         aP8_MaxValueSec = this.AVMaxValueSec;
      }

      void executePrivate( )
      {
         // Starts true and can only be turned off by a nonzero value, so no series or no rows
         // leaves it true.
         AVAllValuesEqualZero = true;
         // The comparison is an exact string match, so only these two names split the series
         // between two axes.
         AVTwoAxes = ( StringUtil.StrCmp(AVChartType, "ColumnLine") == 0 ) || ( StringUtil.StrCmp(AVChartType, "Column3DLine") == 0 );
         AVSerieIndex = 1;
         while ( AVSerieIndex <= AVSeries.Count )
         {
            // Collections here are 1-based, like the loops over Count. The series' data field is
            // looked up in the recordset's field names to find its column.
            AVColumnIndex = AVRecordset.gxTpr_Allfieldnames.IndexOf(((Sdtgxpl_Field)AVSeries.Item(AVSerieIndex)).gxTpr_Datafield);
            // With two axes, series 1, 3 and 5 go to the primary axis and series 2 and 4 go to the
            // secondary one; with one axis, every series is primary.
            AVPrimary = ! AVTwoAxes || ( AVSerieIndex % 2 == 1 );
            AVGXV1 = 1;
            while ( AVGXV1 <= AVRecordset.gxTpr_Rows.Count )
            {
               AVValue = ((Sdtgxpl_Value)((Sdtgxpl_Row)AVRecordset.gxTpr_Rows.Item(AVGXV1)).gxTpr_Columns.Item(AVColumnIndex));
               // Parsed with "." as the decimal point. A null cell counts as 0, so it can keep the
               // minimum at 0 but never moves a bound.
               AVNumber = (AVValue.gxTpr_Isnull ? 0 : NumberUtil.Val( AVValue.gxTpr_Value, "."));
               AVAllValuesEqualZero = AVAllValuesEqualZero && ( AVNumber == 0 );
               if ( AVPrimary )
               {
                  // Example: primary values 2 and 7 give a minimum of 0 and a maximum of 7, while
                  // values -3 and 5 give -3 and 5.
                  AVMinValuePrim = Math.Min(AVMinValuePrim, AVNumber);
                  AVMaxValuePrim = Math.Max(AVMaxValuePrim, AVNumber);
               }
               else
               {
                  AVMinValueSec = Math.Min(AVMinValueSec, AVNumber);
                  AVMaxValueSec = Math.Max(AVMaxValueSec, AVNumber);
               }
               AVGXV1 = (int)(AVGXV1+1);
            }
            AVSerieIndex = (int)(AVSerieIndex+1);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            // Connections are closed only by the main instance, since a shared context belongs to
            // the caller.
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVValue = new Sdtgxpl_Value(context);
         context.Gx_err = 0;
      }

      Sdtgxpl_Recordset AVRecordset ;
      IGxCollection AVCategories ;
      IGxCollection AVSeries ;
      string AVChartType ;
      bool AVAllValuesEqualZero ;
      decimal AVMinValuePrim ;
      decimal AVMaxValuePrim ;
      decimal AVMinValueSec ;
      decimal AVMaxValueSec ;
      bool AVTwoAxes ;
      int AVSerieIndex ;
      int AVColumnIndex ;
      bool AVPrimary ;
      int AVGXV1 ;
      Sdtgxpl_Value AVValue ;
      decimal AVNumber ;
   }

}
