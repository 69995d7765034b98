/*
 * Splits a chart's fields into two new lists in one pass over the input. Fields whose axis type is
 * Data become series. Fields on the Rows or Columns axis become categories, but only when
 * gxpl_isvisiblefield accepts them. Fields on any other axis, and row or column fields it rejects,
 * go into neither list. Both outputs keep the input order.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Splits the fields of a chart: those on the data axis are its series, the visible ones on the
   /// row or column axis are its categories (in the order of the fields).
   /// </summary>
   public class gxpl_splitcategoriesandseries : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads the data stores, and IsMain makes cleanup
      /// close the connections afterwards.
      /// </summary>
      public gxpl_splitcategoriesandseries( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      /// <summary>
      /// Called from another procedure: shares the caller's context, and cleanup leaves its
      /// connections open.
      /// </summary>
      public gxpl_splitcategoriesandseries( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( IGxCollection aP0_Fields,
                           out IGxCollection aP1_Categories,
                           out IGxCollection aP2_Series )
      {
         this.AVFields = aP0_Fields;
         this.AVCategories = null;
         this.AVSeries = null;
         initialize();
         executePrivate();
         aP1_Categories = this.AVCategories;
         aP2_Series = this.AVSeries;
      }

      void executePrivate( )
      {
         // Fresh collections on every run, so results never carry over from an earlier call; an
         // empty Fields gives two empty lists.
         AVCategories = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AVSeries = new GxObjectCollection( context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
         AVGXV1 = 1;
         while ( AVGXV1 <= AVFields.Count )
         {
            AVField = ((Sdtgxpl_Field)AVFields.Item(AVGXV1));
            // Data fields go to the series whatever their visibility; the visibility check applies
            // to categories only.
            if ( StringUtil.StrCmp(AVField.gxTpr_Axis.gxTpr_Type, "Data") == 0 )
            {
               // Position 0 appends, which keeps series and categories in the order of the input
               // fields.
               AVSeries.Add(AVField, 0);
            }
            else if ( ( ( StringUtil.StrCmp(AVField.gxTpr_Axis.gxTpr_Type, "Rows") == 0 ) || ( StringUtil.StrCmp(AVField.gxTpr_Axis.gxTpr_Type, "Columns") == 0 ) ) && new gxpl_isvisiblefield(context).executeUdp( AVField) )
            {
               AVCategories.Add(AVField, 0);
            }
            AVGXV1 = (int)(AVGXV1+1);
         }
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
         AVField = new Sdtgxpl_Field(context);
         context.Gx_err = 0;
      }

      IGxCollection AVFields ;
      IGxCollection AVCategories ;
      IGxCollection AVSeries ;
      Sdtgxpl_Field AVField ;
      int AVGXV1 ;
   }

}
