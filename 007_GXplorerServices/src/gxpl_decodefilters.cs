/*
 * Walks every filter and URI-decodes each value in its included and excluded not-null value lists,
 * rewriting the lists item by item. The helper S111 does the decoding for both lists, using the
 * one Sdtgxpl_URI created in initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Decodes the values that the client sends URI-encoded in the filters: the included and the
   /// excluded not-null values. Each value keeps its place.
   /// </summary>
   public class gxpl_decodefilters : GXProcedure
   {
      public gxpl_decodefilters( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_decodefilters( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( ref IGxCollection aP0_Filters )
      {
         this.AVFilters = aP0_Filters;
         initialize();
         executePrivate();
         aP0_Filters = this.AVFilters;
      }

      void executePrivate( )
      {
         AVGXV1 = 1;
         while ( AVGXV1 <= AVFilters.Count )
         {
            AVFilter = ((Sdtgxpl_Filter)AVFilters.Item(AVGXV1));
            // Both lists of a filter pass through the same helper, included first.
            S111 (AVFilter.gxTpr_Notnullvalues.gxTpr_Included);
            S111 (AVFilter.gxTpr_Notnullvalues.gxTpr_Excluded);
            AVGXV1 = (int)(AVGXV1+1);
         }
         cleanup();
      }

      /// <summary>'DECODEVALUES': decodes every value of the collection in place.</summary>
      protected void S111( IGxCollection AVValues )
      {
         // AVi is a field shared by both calls, so it is reset at the start of each; an empty list
         // is skipped.
         AVi = 1;
         while ( AVi <= AVValues.Count )
         {
            AVValue = AVURI.decode(AVValues.GetString(AVi));
            // Removing item i and inserting the decoded text back at position i replaces it in
            // place. The list length and order stay the same, so the loop can advance by one.
            AVValues.RemoveItem(AVi);
            AVValues.Add((object)(AVValue), AVi);
            AVi = (int)(AVi+1);
         }
      }

      int AVi ;
      string AVValue ;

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
         AVURI = new Sdtgxpl_URI(context);
         AVFilter = new Sdtgxpl_Filter(context);
         context.Gx_err = 0;
      }

      IGxCollection AVFilters ;
      Sdtgxpl_URI AVURI ;
      Sdtgxpl_Filter AVFilter ;
      int AVGXV1 ;
   }

}
