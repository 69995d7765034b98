/*
 * Searches a recordset's index list for an index whose key starts with a given data field. When
 * further orders are asked for, the key must continue with those orders as a prefix of its
 * remaining orders, matching both data field and type at each position. The entry points store the
 * arguments, start both index outputs as new empty instances with the found flag false, call
 * initialize and executePrivate, then copy the results out. Besides the found flag, the search
 * reports an index whose first data field matches even when its further orders do not. This lets a
 * caller tell a complete match from a partial one.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Application;
namespace GXplorer.Services
{
   public class gxpl_existsindex : GXProcedure
   {
      public gxpl_existsindex( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      public gxpl_existsindex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( Sdtgxpl_Recordset aP0_RecordSet ,
                           string aP1_FirstDataField ,
                           IGxCollection aP2_RemainingOrders ,
                           out Sdtgxpl_Index aP3_Index ,
                           out Sdtgxpl_Index aP4_CompatibleIndex ,
                           out bool aP5_IndexFound )
      {
         this.AV11RecordSet = aP0_RecordSet;
         this.AV14FirstDataField = aP1_FirstDataField;
         this.AV19RemainingOrders = aP2_RemainingOrders;
         this.AV9Index = new Sdtgxpl_Index(context) ;
         this.AV20CompatibleIndex = new Sdtgxpl_Index(context) ;
         this.AV16IndexFound = false ;
         initialize();
         executePrivate();
         aP3_Index=this.AV9Index;
         aP4_CompatibleIndex=this.AV20CompatibleIndex;
         aP5_IndexFound=this.AV16IndexFound;
      }

      /// <summary>
      /// Same search as execute, with the found flag returned as the method result rather than
      /// through an out parameter.
      /// </summary>
      public bool executeUdp( Sdtgxpl_Recordset aP0_RecordSet ,
                              string aP1_FirstDataField ,
                              IGxCollection aP2_RemainingOrders ,
                              out Sdtgxpl_Index aP3_Index ,
                              out Sdtgxpl_Index aP4_CompatibleIndex )
      {
         this.AV11RecordSet = aP0_RecordSet;
         this.AV14FirstDataField = aP1_FirstDataField;
         this.AV19RemainingOrders = aP2_RemainingOrders;
         this.AV9Index = new Sdtgxpl_Index(context) ;
         this.AV20CompatibleIndex = new Sdtgxpl_Index(context) ;
         this.AV16IndexFound = false ;
         initialize();
         executePrivate();
         aP3_Index=this.AV9Index;
         aP4_CompatibleIndex=this.AV20CompatibleIndex;
         aP5_IndexFound=this.AV16IndexFound;
         return AV16IndexFound ;
      }

      public void executeSubmit( Sdtgxpl_Recordset aP0_RecordSet ,
                                 string aP1_FirstDataField ,
                                 IGxCollection aP2_RemainingOrders ,
                                 out Sdtgxpl_Index aP3_Index ,
                                 out Sdtgxpl_Index aP4_CompatibleIndex ,
                                 out bool aP5_IndexFound )
      {
         gxpl_existsindex objgxpl_existsindex;
         objgxpl_existsindex = new gxpl_existsindex();
         objgxpl_existsindex.AV11RecordSet = aP0_RecordSet;
         objgxpl_existsindex.AV14FirstDataField = aP1_FirstDataField;
         objgxpl_existsindex.AV19RemainingOrders = aP2_RemainingOrders;
         objgxpl_existsindex.AV9Index = new Sdtgxpl_Index(context) ;
         objgxpl_existsindex.AV20CompatibleIndex = new Sdtgxpl_Index(context) ;
         objgxpl_existsindex.AV16IndexFound = false ;
         objgxpl_existsindex.context.SetSubmitInitialConfig(context);
         objgxpl_existsindex.initialize();
         // The search runs on a new instance on a pool thread, with a context configured from this
         // one; any exception is only logged by executePrivateCatch.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_existsindex);
         aP3_Index=this.AV9Index;
         aP4_CompatibleIndex=this.AV20CompatibleIndex;
         aP5_IndexFound=this.AV16IndexFound;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_existsindex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         AV16IndexFound = false;
         // Item is 1-based, so the counter runs from 1 to Count inclusive; with an empty index
         // list the loop never runs and IndexFound stays false.
         AV23GXV1 = 1;
         while ( AV23GXV1 <= AV11RecordSet.gxTpr_Indexes.Count )
         {
            // Index is overwritten on every pass, so after a loop with no full match it holds the
            // last index in the list. It keeps the new empty instance only when the list is empty.
            AV9Index = (Sdtgxpl_Index)((Sdtgxpl_Index)AV11RecordSet.gxTpr_Indexes.Item(AV23GXV1));
            if ( StringUtil.StrCmp(AV9Index.gxTpr_Key.gxTpr_Firstdatafield, AV14FirstDataField) == 0 )
            {
               // CompatibleIndex keeps the latest index whose first data field matched. On a full
               // match that is the returned index itself; otherwise it is the last partial match
               // met, or the empty instance if none matched.
               AV20CompatibleIndex = AV9Index;
               // With no further orders asked for, the first index whose first data field matches
               // counts as a full match.
               if ( AV19RemainingOrders.Count == 0 )
               {
                  AV16IndexFound = true;
                  if (true) break;
               }
               // An index with fewer remaining orders than were asked for cannot hold them all, so
               // it is rejected without comparing. Example: asking for two orders against an index
               // with one remaining order gives 1 >= 2 false and a mismatch.
               if ( AV9Index.gxTpr_Key.gxTpr_Remainingorders.Count >= AV19RemainingOrders.Count )
               {
                  AV13DifferentOrderFound = false;
                  AV15i = 1;
                  while ( AV15i <= AV19RemainingOrders.Count )
                  {
                     AV17IndexOrder = (Sdtgxpl_IndexOrder)((Sdtgxpl_IndexOrder)AV9Index.gxTpr_Key.gxTpr_Remainingorders.Item(AV15i));
                     AV18IndexOrderSearched = (Sdtgxpl_IndexOrder)((Sdtgxpl_IndexOrder)AV19RemainingOrders.Item(AV15i));
                     // Data field and type must both agree at the same position, and extra orders
                     // after the searched ones are ignored. Example: asking for [B] matches
                     // remaining orders [B, C] but not [C, B], and B with a different type also
                     // fails.
                     if ( ( StringUtil.StrCmp(AV17IndexOrder.gxTpr_Datafield, AV18IndexOrderSearched.gxTpr_Datafield) != 0 ) || ( StringUtil.StrCmp(AV17IndexOrder.gxTpr_Type, AV18IndexOrderSearched.gxTpr_Type) != 0 ) )
                     {
                        AV13DifferentOrderFound = true;
                        if (true) break;
                     }
                     AV15i = (int)(AV15i+1);
                  }
               }
               else
               {
                  AV13DifferentOrderFound = true;
               }
               // The loop ends at the first full match, so when several indexes qualify the
               // earliest in the list wins.
               if ( ! AV13DifferentOrderFound )
               {
                  AV16IndexFound = true;
                  if (true) break;
               }
            }
            AV23GXV1 = (int)(AV23GXV1+1);
         }
         cleanup();
      }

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

      public override void initialize( )
      {
         // Placeholders only; the loop replaces both with items of the two collections before
         // reading either.
         AV17IndexOrder = new Sdtgxpl_IndexOrder(context);
         AV18IndexOrderSearched = new Sdtgxpl_IndexOrder(context);
         context.Gx_err = 0;
      }

      private int AV23GXV1 ;
      private int AV15i ;
      private string AV14FirstDataField ;
      private bool aP5_IndexFound ;
      private bool AV16IndexFound ;
      private bool AV13DifferentOrderFound ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV19RemainingOrders ;
      private Sdtgxpl_Index aP3_Index ;
      private Sdtgxpl_Index aP4_CompatibleIndex ;
      private Sdtgxpl_Index AV9Index ;
      private Sdtgxpl_Index AV20CompatibleIndex ;
      private Sdtgxpl_IndexOrder AV17IndexOrder ;
      private Sdtgxpl_IndexOrder AV18IndexOrderSearched ;
      private Sdtgxpl_Recordset AV11RecordSet ;
   }

}
