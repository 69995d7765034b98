/*
 * Picks the color for one series or slice from a 1-based index. Pie, Pie3D, Doughnut and Funnel
 * charts use the color index when it is positive; all other cases use the series index. The index
 * wraps around the chart format's colors when there are any, and around the built-in palette when
 * there are none. Only the chart type, series index, color list and color index decide the result.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The color of a series (or, in pie-like charts of one series, of a slice): the colors of the chart
   /// format in turn, else a palette of its own, as hexadecimal RGB.
   /// </summary>
   public class gxpl_getcolor : GXProcedure
   {
      public gxpl_getcolor( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getcolor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( IGxCollection aP0_Categories,
                           IGxCollection aP1_Series,
                           int aP2_SeriesIndex,
                           string aP3_ChartType,
                           IGxCollection aP4_Colors,
                           string aP5_CategoryLabel,
                           int aP6_ColorIndex,
                           decimal aP7_Value,
                           out string aP8_Color )
      {
         this.AVCategories = aP0_Categories;
         this.AVSeries = aP1_Series;
         this.AVSeriesIndex = aP2_SeriesIndex;
         this.AVChartType = aP3_ChartType;
         this.AVColors = aP4_Colors;
         this.AVCategoryLabel = aP5_CategoryLabel;
         this.AVColorIndex = aP6_ColorIndex;
         this.AVValue = aP7_Value;
         this.AVColor = "";
         initialize();
         executePrivate();
         aP8_Color = this.AVColor;
      }

      void executePrivate( )
      {
         AVPieLike = ( StringUtil.StrCmp(AVChartType, "Pie") == 0 ) || ( StringUtil.StrCmp(AVChartType, "Pie3D") == 0 ) || ( StringUtil.StrCmp(AVChartType, "Doughnut") == 0 ) || ( StringUtil.StrCmp(AVChartType, "Funnel") == 0 );
         // For pie-like charts each slice gets its own color, so a positive color index takes
         // over. A color index of 0 or less falls back to the series index.
         AVIndex = ((AVPieLike && ( AVColorIndex > 0 )) ? AVColorIndex : AVSeriesIndex);
         if ( AVColors.Count > 0 )
         {
            // The list is 1-based and wraps. Example: with 3 colors, index 5 gives (4 % 3) + 1 =
            // 2, the second color. The chosen text is trimmed.
            AVColor = StringUtil.Trim( AVColors.GetString((AVIndex-1)%AVColors.Count+1));
         }
         else
         {
            // Adding Palette.Length*1000 keeps the dividend non-negative for indexes down to
            // -9999. Example: index 12 gives 10011 % 10 = 1, the second entry, and index 0 gives
            // 9, the last.
            AVColor = Palette[(AVIndex-1+Palette.Length*1000)%Palette.Length];
         }
         cleanup();
      }

      /// <summary>
      /// Ten entries in fixed order, used when the chart format gives no colors.
      /// </summary>
      static readonly string[] Palette = new string[] {"3366CC", "DC3912", "FF9900", "109618", "990099", "0099C6", "DD4477", "66AA00", "B82E2E", "316395"};

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      IGxCollection AVCategories ;
      IGxCollection AVSeries ;
      int AVSeriesIndex ;
      string AVChartType ;
      IGxCollection AVColors ;
      string AVCategoryLabel ;
      int AVColorIndex ;
      decimal AVValue ;
      string AVColor ;
      bool AVPieLike ;
      int AVIndex ;
   }

}
