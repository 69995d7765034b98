/*
 * Computes a page count by ceiling division of the record total by the page size, with a page size
 * of 0 treated as one page.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// The number of pages of PageSize lines that TotRecords lines fill (the last one may be part
   /// full). A page size of 0 means one page with everything.
   /// </summary>
   public class gxpl_getpagestotal : GXProcedure
   {
      public gxpl_getpagestotal( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_getpagestotal( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( int aP0_TotRecords,
                           int aP1_PageSize,
                           out int aP2_PagesTotal )
      {
         this.AVTotRecords = aP0_TotRecords;
         this.AVPageSize = aP1_PageSize;
         this.AVPagesTotal = 0;
         initialize();
         executePrivate();
         aP2_PagesTotal = this.AVPagesTotal;
      }

      void executePrivate( )
      {
         // Guards the division; a page size of 0 gives one page even when there are no records.
         if ( AVPageSize == 0 )
         {
            AVPagesTotal = 1;
         }
         else
         {
            // Adding PageSize-1 before dividing and then truncating gives the ceiling. 25 records
            // at 10 per page give 34/10 = 3.4, cut to 3; 20 records give 29/10, cut to 2; 0
            // records give 0 pages.
            AVPagesTotal = (int)((AVTotRecords+AVPageSize-1)/ (decimal)(AVPageSize));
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

      int AVTotRecords ;
      int AVPageSize ;
      int AVPagesTotal ;
   }

}
