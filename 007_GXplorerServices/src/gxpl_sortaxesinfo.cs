/*
 * Reorders axis descriptors so that all Rows come first, then Columns, Pages, Hidden and Data,
 * each group kept in its current position order, and then renumbers positions from 1 within each
 * type. Pass one builds a sort key per axis from a type letter plus its position, and pairs it
 * with the axis's input index. The key list is sorted only if it is out of order. Pass two walks
 * the keys, finds each axis again through the stored index, assigns a new consecutive position for
 * its type, and adds it to the output collection.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
   public class gxpl_sortaxesinfo : GXProcedure
   {
      public gxpl_sortaxesinfo( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_sortaxesinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_AxesInfoIn ,
                           out IGxCollection aP1_AxesInfoOut )
      {
         this.AV11AxesInfoIn = aP0_AxesInfoIn;
         this.AV12AxesInfoOut = new GxObjectCollection( context, "gxpl_AxisInfo", "GXplorerServices", "Sdtgxpl_AxisInfo", "GXplorer.Services")  ;
         initialize();
         executePrivate();
         aP1_AxesInfoOut=this.AV12AxesInfoOut;
      }

      public IGxCollection executeUdp( IGxCollection aP0_AxesInfoIn )
      {
         this.AV11AxesInfoIn = aP0_AxesInfoIn;
         this.AV12AxesInfoOut = new GxObjectCollection( context, "gxpl_AxisInfo", "GXplorerServices", "Sdtgxpl_AxisInfo", "GXplorer.Services")  ;
         initialize();
         executePrivate();
         aP1_AxesInfoOut=this.AV12AxesInfoOut;
         return AV12AxesInfoOut ;
      }

      public void executeSubmit( IGxCollection aP0_AxesInfoIn ,
                                 out IGxCollection aP1_AxesInfoOut )
      {
         gxpl_sortaxesinfo objgxpl_sortaxesinfo;
         objgxpl_sortaxesinfo = new gxpl_sortaxesinfo();
         objgxpl_sortaxesinfo.AV11AxesInfoIn = aP0_AxesInfoIn;
         objgxpl_sortaxesinfo.AV12AxesInfoOut = new GxObjectCollection( context, "gxpl_AxisInfo", "GXplorerServices", "Sdtgxpl_AxisInfo", "GXplorer.Services")  ;
         objgxpl_sortaxesinfo.context.SetSubmitInitialConfig(context);
         objgxpl_sortaxesinfo.initialize();
         // The sort is queued on the thread pool with the caller's culture, and a failure is
         // written to the event log.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_sortaxesinfo);
         aP1_AxesInfoOut=this.AV12AxesInfoOut;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_sortaxesinfo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // The sort is skipped when pass one finds the keys already in ascending order.
         AV23Sorted = true;
         AV15KeyValuePairList.Clear();
         AV10AxisNumber = 1;
         while ( AV10AxisNumber <= AV11AxesInfoIn.Count )
         {
            AV9AxisInfo = ((Sdtgxpl_AxisInfo)AV11AxesInfoIn.Item(AV10AxisNumber));
            AV14KeyValuePair = new Sdtgxpl_KeyValuePair(context);
            // An axis whose type matches none of the five names keeps the previous axis's prefix,
            // or the empty prefix that initialize sets when it is the first axis.
            if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Rows") == 0 )
            {
               AV22Prefix = "A";
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Columns") == 0 )
            {
               AV22Prefix = "B";
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Pages") == 0 )
            {
               AV22Prefix = "C";
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Hidden") == 0 )
            {
               AV22Prefix = "D";
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Data") == 0 )
            {
               AV22Prefix = "E";
            }
            // The key is the letter plus the position written by Str to 8 characters, then
            // left-padded with zeros to 10. The letter groups axes by type, and the fixed width
            // keeps text order in step with numeric position order.
            AV14KeyValuePair.gxTpr_Key = AV22Prefix + StringUtil.PadL( StringUtil.Str( (decimal)(AV9AxisInfo.gxTpr_Axis.gxTpr_Position), 8, 0), 10, "0");
            // The value holds the axis's 1-based index in the input, trimmed and then zero-padded,
            // so pass 2 reads it back as a number and finds the original item again.
            AV14KeyValuePair.gxTpr_Value = StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(AV10AxisNumber), 8, 0)), 10, "0");
            AV15KeyValuePairList.Add(AV14KeyValuePair, 0);
            // LastKey starts empty, so the first key never marks the list unsorted. Any later key
            // smaller than the one before it does.
            if ( StringUtil.StrCmp(AV14KeyValuePair.gxTpr_Key, AV19LastKey) < 0 )
            {
               AV23Sorted = false;
            }
            AV19LastKey = AV14KeyValuePair.gxTpr_Key;
            AV10AxisNumber = (int)(AV10AxisNumber+1);
         }
         if ( ! AV23Sorted )
         {
            AV8Ascending = true;
            // Sorting happens only after an out-of-order key was seen, with Ascending set to true.
            new gxpl_bubblesort(context ).execute(  AV8Ascending,  "C", ref  AV15KeyValuePairList) ;
         }
         AV12AxesInfoOut.Clear();
         AV13i = 1;
         // Example: input Columns at 2, Rows at 5 and Rows at 1 give keys B…2, A…5 and A…1. A…5
         // sorts below B…2, so the list is sorted to A…1, A…5, B…2, and the output is Rows 1, Rows
         // 2 and Columns 1.
         while ( AV13i <= AV15KeyValuePairList.Count )
         {
            AV14KeyValuePair = ((Sdtgxpl_KeyValuePair)AV15KeyValuePairList.Item(AV13i));
            // Val turns the zero-padded index back into a number, e.g. "0000000003" gives 3, which
            // selects the third input axis.
            AV9AxisInfo = ((Sdtgxpl_AxisInfo)AV11AxesInfoIn.Item((int)(NumberUtil.Val( AV14KeyValuePair.gxTpr_Value, "."))));
            if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Rows") == 0 )
            {
               // Each type has its own counter field, starting at zero on a new instance, so
               // positions restart at 1 for every type.
               AV21LastRowPosition = (int)(AV21LastRowPosition+1);
               AV9AxisInfo.gxTpr_Axis.gxTpr_Position = AV21LastRowPosition;
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Columns") == 0 )
            {
               AV16LastColumnPosition = (int)(AV16LastColumnPosition+1);
               AV9AxisInfo.gxTpr_Axis.gxTpr_Position = AV16LastColumnPosition;
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Pages") == 0 )
            {
               AV20LastPagePosition = (int)(AV20LastPagePosition+1);
               AV9AxisInfo.gxTpr_Axis.gxTpr_Position = AV20LastPagePosition;
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Hidden") == 0 )
            {
               AV18LastHiddenPosition = (int)(AV18LastHiddenPosition+1);
               AV9AxisInfo.gxTpr_Axis.gxTpr_Position = AV18LastHiddenPosition;
            }
            else if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Axis.gxTpr_Type, "Data") == 0 )
            {
               AV17LastDataPosition = (int)(AV17LastDataPosition+1);
               AV9AxisInfo.gxTpr_Axis.gxTpr_Position = AV17LastDataPosition;
            }
            // Axes with an unrecognized type are still added, with their position unchanged.
            AV12AxesInfoOut.Add(AV9AxisInfo, 0);
            AV13i = (int)(AV13i+1);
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
         // initialize prepares the working key list and clears the prefix and last key before each
         // run.
         AV15KeyValuePairList = new GxObjectCollection( context, "gxpl_KeyValuePair", "GXplorerServices", "Sdtgxpl_KeyValuePair", "GXplorer.Services")  ;
         AV9AxisInfo = new Sdtgxpl_AxisInfo(context);
         AV14KeyValuePair = new Sdtgxpl_KeyValuePair(context);
         AV22Prefix = "";
         AV19LastKey = "";
         context.Gx_err = 0;
      }

      private int AV10AxisNumber ;
      private int AV13i ;
      private int AV21LastRowPosition ;
      private int AV16LastColumnPosition ;
      private int AV20LastPagePosition ;
      private int AV18LastHiddenPosition ;
      private int AV17LastDataPosition ;
      private string AV22Prefix ;
      private string AV19LastKey ;
      private bool AV23Sorted ;
      private bool AV8Ascending ;
      private IGxCollection aP1_AxesInfoOut ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_AxisInfo ))]
      private IGxCollection AV11AxesInfoIn ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_AxisInfo ))]
      private IGxCollection AV12AxesInfoOut ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_KeyValuePair ))]
      private IGxCollection AV15KeyValuePairList ;
      private Sdtgxpl_AxisInfo AV9AxisInfo ;
      private Sdtgxpl_KeyValuePair AV14KeyValuePair ;
   }

}
