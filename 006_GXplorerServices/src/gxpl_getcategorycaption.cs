/*
 * Joins the captions of the category fields, in collection order, into the caption of the category
 * axis. Each caption passes through the context's message lookup before it is joined.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The caption of the category axis: the captions of the category fields, separated by " - ".
   /// </summary>
   public class gxpl_getcategorycaption : GXProcedure
   {
      public gxpl_getcategorycaption( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getcategorycaption( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( IGxCollection aP0_Categories,
                           out string aP1_Caption )
      {
         this.AVCategories = aP0_Categories;
         this.AVCaption = "";
         initialize();
         executePrivate();
         aP1_Caption = this.AVCaption;
      }

      void executePrivate( )
      {
         // Reset here as well as in execute, so the text is rebuilt on each run.
         AVCaption = "";
         AVGXV1 = 1;
         while ( AVGXV1 <= AVCategories.Count )
         {
            // The separator goes before every caption except the first. Example: captions Country
            // and Year give "Country - Year"; one caption gives itself, and no categories give "".
            AVCaption += ((AVGXV1>1) ? " - " : "") + context.GetMessage( ((Sdtgxpl_Field)AVCategories.Item(AVGXV1)).gxTpr_Caption, "");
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
         context.Gx_err = 0;
      }

      IGxCollection AVCategories ;
      string AVCaption ;
      int AVGXV1 ;
   }

}
