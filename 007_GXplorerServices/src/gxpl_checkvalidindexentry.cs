/*
 * Decides whether one entry of an index survives a filter by handing the entry's value to
 * gxpl_isvalidvalue. Position 0 stands for the null rows and is tested as null with an empty
 * value. Any other position reads the value of that not-null entry of the index. When the filter
 * is not over the index field, no test is made and the entry passes.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// True when the rows of the index entry pass the filter on the index's data field. Entry 0 holds
   /// the rows whose value is null. Without a filter over the index every entry passes.
   /// </summary>
   public class gxpl_checkvalidindexentry : GXProcedure
   {
      public gxpl_checkvalidindexentry( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_checkvalidindexentry( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_Index aP0_Index,
                           int aP1_IndexEntryIndex,
                           bool aP2_FilterOverIndex,
                           Sdtgxpl_Filter aP3_Filter,
                           out bool aP4_IsValid )
      {
         this.AVIndex = aP0_Index;
         this.AVIndexEntryIndex = aP1_IndexEntryIndex;
         this.AVFilterOverIndex = aP2_FilterOverIndex;
         this.AVFilter = aP3_Filter;
         this.AVIsValid = false;
         initialize();
         executePrivate();
         aP4_IsValid = this.AVIsValid;
      }

      void executePrivate( )
      {
         // The filter concerns another field, so neither the index nor the filter is looked at.
         if ( ! AVFilterOverIndex )
         {
            AVIsValid = true;
         }
         else if ( AVIndexEntryIndex == 0 )
         {
            // The true flag marks the value as null, and it goes with an empty value.
            new gxpl_isvalidvalue(context ).execute(  true,  "",  AVFilter, out  AVIsValid) ;
         }
         else
         {
            // Not-null entries are numbered from 1, so IndexEntryIndex must lie between 1 and the
            // count of NotNullValues.
            new gxpl_isvalidvalue(context ).execute(  false,  ((Sdtgxpl_Index_IndexEntry)AVIndex.gxTpr_Notnullvalues.Item(AVIndexEntryIndex)).gxTpr_Value,  AVFilter, out  AVIsValid) ;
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

      Sdtgxpl_Index AVIndex ;
      int AVIndexEntryIndex ;
      bool AVFilterOverIndex ;
      Sdtgxpl_Filter AVFilter ;
      bool AVIsValid ;
   }

}
