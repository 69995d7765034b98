/*
 * Looks up, in a collection of axis descriptions, the first entry whose Datafield equals a given
 * data field, and returns that entry with a found flag. Each entry point copies its arguments into
 * the instance fields, calls initialize and then executePrivate, which scans the collection and
 * ends with cleanup. The out values are read back from the fields afterwards. executeSubmit runs
 * the scan instead on a thread-pool thread over a separate instance.
 */
namespace GXplorer.Services
{
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Utils;
   public class gxpl_getaxisinfo : GXProcedure
   {
      /// <summary>
      /// Standalone use: builds its own context and loads data stores, and IsMain makes cleanup
      /// close that context's connections.
      /// </summary>
      public gxpl_getaxisinfo( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use: shares the caller's context, so cleanup leaves its connections open for the
      /// caller.
      /// </summary>
      public gxpl_getaxisinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_AxesInfo ,
                           string aP1_DataField ,
                           out Sdtgxpl_AxisInfo aP2_AxisInfo ,
                           out bool aP3_Found )
      {
         this.AV8AxesInfo = aP0_AxesInfo;
         this.AV11DataField = aP1_DataField;
         this.AV9AxisInfo = new Sdtgxpl_AxisInfo(context) ;
         this.AV10Found = false ;
         initialize();
         executePrivate();
         aP2_AxisInfo=this.AV9AxisInfo;
         aP3_Found=this.AV10Found;
      }

      /// <summary>
      /// Same steps as execute, but the found flag is also the return value; the matching item
      /// still comes back through the out parameter.
      /// </summary>
      public bool executeUdp( IGxCollection aP0_AxesInfo ,
                              string aP1_DataField ,
                              out Sdtgxpl_AxisInfo aP2_AxisInfo )
      {
         this.AV8AxesInfo = aP0_AxesInfo;
         this.AV11DataField = aP1_DataField;
         this.AV9AxisInfo = new Sdtgxpl_AxisInfo(context) ;
         this.AV10Found = false ;
         initialize();
         executePrivate();
         aP2_AxisInfo=this.AV9AxisInfo;
         aP3_Found=this.AV10Found;
         return AV10Found ;
      }

      public void executeSubmit( IGxCollection aP0_AxesInfo ,
                                 string aP1_DataField ,
                                 out Sdtgxpl_AxisInfo aP2_AxisInfo ,
                                 out bool aP3_Found )
      {
         gxpl_getaxisinfo objgxpl_getaxisinfo;
         objgxpl_getaxisinfo = new gxpl_getaxisinfo();
         objgxpl_getaxisinfo.AV8AxesInfo = aP0_AxesInfo;
         objgxpl_getaxisinfo.AV11DataField = aP1_DataField;
         objgxpl_getaxisinfo.AV9AxisInfo = new Sdtgxpl_AxisInfo(context) ;
         objgxpl_getaxisinfo.AV10Found = false ;
         objgxpl_getaxisinfo.context.SetSubmitInitialConfig(context);
         objgxpl_getaxisinfo.initialize();
         // Returns without waiting for the queued run; an exception there is written to the event
         // log and not rethrown.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getaxisinfo);
         aP2_AxisInfo=this.AV9AxisInfo;
         aP3_Found=this.AV10Found;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getaxisinfo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      protected void executePrivate( )
      {
         AV10Found = false;
         AV14GXV1 = 1;
         // The collection is 1-based, so the cursor runs from 1 to Count inclusive. An empty
         // collection skips the loop, leaving Found false and AxisInfo as the new object created
         // by the entry point.
         while ( AV14GXV1 <= AV8AxesInfo.Count )
         {
            // AxisInfo is overwritten on every pass, so when nothing matches it ends as the last
            // item compared; Found, not AxisInfo, tells whether a match exists.
            AV9AxisInfo = ((Sdtgxpl_AxisInfo)AV8AxesInfo.Item(AV14GXV1));
            if ( StringUtil.StrCmp(AV9AxisInfo.gxTpr_Datafield, AV11DataField) == 0 )
            {
               AV10Found = true;
               // Stops at the first match, so with duplicate Datafield values the earliest entry
               // wins.
               if (true) break;
            }
            AV14GXV1 = (int)(AV14GXV1+1);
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
         // Resets the context error code before each run.
         context.Gx_err = 0 ;
      }

      private int AV14GXV1 ;
      private string AV11DataField ;
      private bool AV10Found ;
      private Sdtgxpl_AxisInfo aP2_AxisInfo ;
      private bool aP3_Found ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_AxisInfo ))]
      private IGxCollection AV8AxesInfo ;
      private Sdtgxpl_AxisInfo AV9AxisInfo ;
   }

}
