/*
 * Sorts a key/value pair list in place with bubble sort. Each pass walks adjacent pairs and moves
 * the second of an out-of-order pair in front of the first. Passes repeat until one makes no move.
 * Each pass also scans one position less, since it has carried the extreme key to the end. Only
 * strictly out-of-order pairs move, so equal keys keep their order.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Sorts key/value pairs by key, ascending or descending. Keys of type C compare as text, of type N
   /// as numbers. Pairs with equal keys keep their order.
   /// </summary>
   public class gxpl_bubblesort : GXProcedure
   {
      public gxpl_bubblesort( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_bubblesort( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( bool aP0_Ascending,
                           string aP1_KeyType,
                           ref IGxCollection aP2_KeyValuePairList )
      {
         this.AVAscending = aP0_Ascending;
         this.AVKeyType = aP1_KeyType;
         this.AVKeyValuePairList = aP2_KeyValuePairList;
         initialize();
         executePrivate();
         aP2_KeyValuePairList = this.AVKeyValuePairList;
      }

      void executePrivate( )
      {
         AVSwapped = true;
         // Upper bound of the scan; after pass k the last k positions are final. An empty or
         // one-item list never enters the inner loop and ends after one pass.
         AVLast = AVKeyValuePairList.Count;
         while ( AVSwapped )
         {
            AVSwapped = false;
            AVi = 1;
            while ( AVi < AVLast )
            {
               AVPair1 = ((Sdtgxpl_KeyValuePair)AVKeyValuePairList.Item(AVi));
               AVPair2 = ((Sdtgxpl_KeyValuePair)AVKeyValuePairList.Item(AVi+1));
               if ( StringUtil.StrCmp(AVKeyType, "N") == 0 )
               {
                  // Keys are parsed with "." as decimal separator, so "10" sorts after "9" here,
                  // whereas as text "10" would come first.
                  AVCompare = NumberUtil.Val( AVPair1.gxTpr_Key, ".").CompareTo(NumberUtil.Val( AVPair2.gxTpr_Key, "."));
               }
               else
               {
                  // Ordinal comparison orders by character code, so for example "Z" comes before
                  // "a".
                  AVCompare = string.CompareOrdinal(AVPair1.gxTpr_Key, AVPair2.gxTpr_Key);
               }
               // Descending swaps on a negative result, mirroring the ascending case.
               if ( ( AVAscending && ( AVCompare > 0 ) ) || ( ! AVAscending && ( AVCompare < 0 ) ) )
               {
                  // Removing item i+1 and inserting pair 2 at position i swaps the two neighbours;
                  // pair 1 shifts to i+1.
                  AVKeyValuePairList.RemoveItem(AVi+1);
                  AVKeyValuePairList.Add(AVPair2, AVi);
                  AVSwapped = true;
               }
               AVi = (int)(AVi+1);
            }
            AVLast = (int)(AVLast-1);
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
         AVPair1 = new Sdtgxpl_KeyValuePair(context);
         AVPair2 = new Sdtgxpl_KeyValuePair(context);
         context.Gx_err = 0;
      }

      bool AVAscending ;
      string AVKeyType ;
      IGxCollection AVKeyValuePairList ;
      bool AVSwapped ;
      int AVLast ;
      int AVi ;
      int AVCompare ;
      Sdtgxpl_KeyValuePair AVPair1 ;
      Sdtgxpl_KeyValuePair AVPair2 ;
   }

}
