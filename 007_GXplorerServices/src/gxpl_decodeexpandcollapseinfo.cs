/*
 * URI-decodes the strings in the Expanded and Collapsed lists under NotNullValues of every record
 * in a collection of expand/collapse records, changing the records taken from that collection. The
 * execute entry point stores the collection in a field. initialize then creates the working
 * record, the value string and the URI helper. executePrivate walks the records and their two
 * lists with 1-based indexes and puts each decoded string back at its own position. cleanup closes
 * connections only when this instance created its own context, and executeSubmit runs the same
 * work on a fresh instance from the thread pool.
 */
namespace GXplorer.Services {
   using System;
   using System.Data;
   using GeneXus.Utils;
   using GeneXus.Resources;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   public class gxpl_decodeexpandcollapseinfo : GXProcedure
   {
      /// <summary>
      /// Standalone use: it builds its own context and sets IsMain, so cleanup closes that
      /// context's connections when the run ends.
      /// </summary>
      public gxpl_decodeexpandcollapseinfo( )
      {
         context = (IGxContext)(new GxContext());
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      /// <summary>
      /// Used from another procedure: it shares the caller's context and clears IsMain, so the
      /// caller's connections stay open after cleanup.
      /// </summary>
      public gxpl_decodeexpandcollapseinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The collection is passed by ref and handed back after the run, and its records have
      /// already been changed by then.
      /// </summary>
      public void execute( ref IGxCollection aP0_ExpandCollapseInfoCol )
      {
         this.AV13ExpandCollapseInfoCol = aP0_ExpandCollapseInfoCol;
         initialize();
         executePrivate();
         aP0_ExpandCollapseInfoCol=this.AV13ExpandCollapseInfoCol;
      }

      public IGxCollection executeUdp( )
      {
         this.AV13ExpandCollapseInfoCol = new GxObjectCollection( context, "gxpl_ExpandCollapseInfo", "GXplorerServices", "Sdtgxpl_ExpandCollapseInfo", "GXplorer.Services");
         initialize();
         executePrivate();
         aP0_ExpandCollapseInfoCol=this.AV13ExpandCollapseInfoCol;
         return AV13ExpandCollapseInfoCol ;
      }

      /// <summary>
      /// Work runs on a new instance that copies the submit settings from this context, and the
      /// call returns once the work is queued.
      /// </summary>
      public void executeSubmit( ref IGxCollection aP0_ExpandCollapseInfoCol )
      {
         gxpl_decodeexpandcollapseinfo objgxpl_decodeexpandcollapseinfo;
         objgxpl_decodeexpandcollapseinfo = new gxpl_decodeexpandcollapseinfo();
         objgxpl_decodeexpandcollapseinfo.AV13ExpandCollapseInfoCol = aP0_ExpandCollapseInfoCol;
         objgxpl_decodeexpandcollapseinfo.context.SetSubmitInitialConfig(context);
         objgxpl_decodeexpandcollapseinfo.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_decodeexpandcollapseinfo);
         aP0_ExpandCollapseInfoCol=objgxpl_decodeexpandcollapseinfo.AV13ExpandCollapseInfoCol;
      }

      /// <summary>
      /// Nothing on the pool thread can catch a failure, so the exception is written to the event
      /// log instead of being propagated.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_decodeexpandcollapseinfo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Collection indexes start at 1, so the loop runs from 1 to Count, and an empty
         // collection skips it entirely.
         AV16GXV1 = 1 ;
         while ( AV16GXV1 <= AV13ExpandCollapseInfoCol.Count )
         {
            AV12ExpandCollapseInfo = ((Sdtgxpl_ExpandCollapseInfo)AV13ExpandCollapseInfoCol.Item(AV16GXV1));
            // Total is read once before the loop, and each step removes one value and adds one
            // back, so the list length stays equal to Total throughout.
            AV9Total = (int)(AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Expanded.Count);
            AV8i = 1 ;
            while ( AV8i <= AV9Total )
            {
               AV11Value = AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Expanded.GetString(AV8i);
               AV11Value = AV10URI.decode(AV11Value);
               // Removing the encoded value and adding the decoded one at index i puts it back in
               // the same slot and keeps the list order. For example, with [a, b%20c] at i=2,
               // b%20c is removed and "b c" is added at position 2.
               AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Expanded.RemoveItem(AV8i);
               AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Expanded.Add((object)(AV11Value), AV8i);
               AV8i = (int)(AV8i+1);
            }
            // The Collapsed list goes through the same remove-and-reinsert pass, with the shared
            // counter reset to 1.
            AV9Total = (int)(AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Collapsed.Count);
            AV8i = 1 ;
            while ( AV8i <= AV9Total )
            {
               AV11Value = AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Collapsed.GetString(AV8i);
               AV11Value = AV10URI.decode(AV11Value);
               AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Collapsed.RemoveItem(AV8i);
               AV12ExpandCollapseInfo.gxTpr_Notnullvalues.gxTpr_Collapsed.Add((object)(AV11Value), AV8i);
               AV8i = (int)(AV8i+1);
            }
            AV16GXV1 = (int)(AV16GXV1+1);
         }
         this.cleanup();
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
         AV12ExpandCollapseInfo = new Sdtgxpl_ExpandCollapseInfo(context);
         AV11Value = "";
         AV10URI = new Sdtgxpl_URI(context);
         context.Gx_err = 0;
      }

      private int AV16GXV1 ;
      private int AV9Total ;
      private int AV8i ;
      private string AV11Value ;
      private Sdtgxpl_URI AV10URI ;
      private IGxCollection aP0_ExpandCollapseInfoCol ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
      private IGxCollection AV13ExpandCollapseInfoCol ;
      private Sdtgxpl_ExpandCollapseInfo AV12ExpandCollapseInfo ;
   }

}
