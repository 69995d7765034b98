using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// How many characters a category label may show: the width of the chart shared among its
   /// categories, at about 0.6 of the font size a character. Rotated labels and pie-like charts
   /// (whose labels stand beside the slices) have more room. Never less than 3.
   /// </summary>
   public class gxpl_getmaxcategorylabellength : GXProcedure
   {
      public gxpl_getmaxcategorylabellength( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getmaxcategorylabellength( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_TotCategories,
                           int aP1_Width,
                           string aP2_ChartType,
                           string aP3_RotateNames,
                           int aP4_FontSize,
                           out int aP5_MaxLength )
      {
         this.AVTotCategories = aP0_TotCategories;
         this.AVWidth = aP1_Width;
         this.AVChartType = aP2_ChartType;
         this.AVRotateNames = aP3_RotateNames;
         this.AVFontSize = aP4_FontSize;
         this.AVMaxLength = 0;
         initialize();
         executePrivate();
         aP5_MaxLength = this.AVMaxLength;
      }

      void executePrivate( )
      {
         AVCharWidth = Math.Max(1m, (decimal)(AVFontSize>0 ? AVFontSize : 10)*0.6m);
         if ( ( StringUtil.StrCmp(AVChartType, "Pie") == 0 ) || ( StringUtil.StrCmp(AVChartType, "Pie3D") == 0 ) || ( StringUtil.StrCmp(AVChartType, "Doughnut") == 0 ) || ( StringUtil.StrCmp(AVChartType, "Funnel") == 0 ) )
         {
            AVMaxLength = (int)(AVWidth/ (decimal)(4)/AVCharWidth);
         }
         else if ( StringUtil.StrCmp(AVRotateNames, "1") == 0 )
         {
            // Rotated labels go up the height, which is about half the width.
            AVMaxLength = (int)(AVWidth/ (decimal)(2)/AVCharWidth);
         }
         else
         {
            AVMaxLength = (int)(AVWidth/ (decimal)(Math.Max(1, AVTotCategories))/AVCharWidth);
         }
         AVMaxLength = Math.Max(3, AVMaxLength);
         cleanup();
      }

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

      int AVTotCategories ;
      int AVWidth ;
      string AVChartType ;
      string AVRotateNames ;
      int AVFontSize ;
      int AVMaxLength ;
      decimal AVCharWidth ;
   }

}
