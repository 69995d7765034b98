/*
 * Merges one subtotal into a running accumulator, following an aggregation name. A subtotal whose
 * Totitems is 0 or less leaves the accumulator unchanged. An accumulator whose Totitems is 0 or
 * less is overwritten by the subtotal. Otherwise the item counts are added and the values
 * combined: Max keeps the larger, Min the smaller, Count sets Value to 0, and any other name adds
 * the two values. The accumulator object's properties are changed directly, so calling this once
 * per subtotal folds a whole set into one object.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using System.Xml.Serialization;
namespace GXplorer.Services {
   public class gxpl_addsubtotals : GXProcedure
   {
      /// <summary>
      /// Runs as a main program with its own context, so cleanup closes that context's connections.
      /// </summary>
      public gxpl_addsubtotals( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Shares the caller's context; IsMain false keeps cleanup from closing the caller's
      /// connections.
      /// </summary>
      public gxpl_addsubtotals( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_Aggregation ,
                           Sdtgxpl_Subtotal aP1_Subtotal ,
                           ref Sdtgxpl_Subtotal aP2_SubtotalAccumulator )
      {
         this.AV8Aggregation = aP0_Aggregation;
         this.AV10Subtotal = aP1_Subtotal;
         this.AV9SubtotalAccumulator = aP2_SubtotalAccumulator;
         initialize();
         executePrivate();
         aP2_SubtotalAccumulator=this.AV9SubtotalAccumulator;
      }

      /// <summary>
      /// Function form of the merge: the accumulator is returned instead of coming back through a
      /// ref parameter.
      /// </summary>
      public Sdtgxpl_Subtotal executeUdp( string aP0_Aggregation ,
                                          Sdtgxpl_Subtotal aP1_Subtotal )
      {
         this.AV8Aggregation = aP0_Aggregation;
         this.AV10Subtotal = aP1_Subtotal;
         // The accumulator is read from the aP2_SubtotalAccumulator field, so this call merges
         // into whatever that field already holds; on the first call it starts empty.
         this.AV9SubtotalAccumulator = ((aP2_SubtotalAccumulator==null) ? new Sdtgxpl_Subtotal(context) : aP2_SubtotalAccumulator);
         initialize();
         executePrivate();
         aP2_SubtotalAccumulator=this.AV9SubtotalAccumulator;
         return AV9SubtotalAccumulator ;
      }

      /// <summary>
      /// Copies the arguments to a new instance and queues the merge on a thread-pool thread. The
      /// accumulator reference is handed back before the merge may have run.
      /// </summary>
      public void executeSubmit( string aP0_Aggregation ,
                                 Sdtgxpl_Subtotal aP1_Subtotal ,
                                 ref Sdtgxpl_Subtotal aP2_SubtotalAccumulator )
      {
         gxpl_addsubtotals objgxpl_addsubtotals;
         objgxpl_addsubtotals = new gxpl_addsubtotals();
         objgxpl_addsubtotals.AV8Aggregation = aP0_Aggregation;
         objgxpl_addsubtotals.AV10Subtotal = aP1_Subtotal;
         objgxpl_addsubtotals.AV9SubtotalAccumulator = aP2_SubtotalAccumulator;
         objgxpl_addsubtotals.context.SetSubmitInitialConfig(context);
         objgxpl_addsubtotals.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgxpl_addsubtotals);
         aP2_SubtotalAccumulator=objgxpl_addsubtotals.AV9SubtotalAccumulator;
      }

      /// <summary>
      /// Runs on the pool thread, so exceptions go to the event log instead of reaching the caller.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_addsubtotals)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Example with accumulator {Totitems 3, Value 10} and subtotal {Totitems 2, Value 7}: an
         // unlisted name such as Sum gives {5, 17}, Max gives {5, 10}, Min gives {5, 7} and Count
         // gives {5, 0}.
         if ( AV10Subtotal.gxTpr_Totitems > 0 )
         {
            if ( AV9SubtotalAccumulator.gxTpr_Totitems > 0 )
            {
               AV9SubtotalAccumulator.gxTpr_Totitems = AV9SubtotalAccumulator.gxTpr_Totitems+AV10Subtotal.gxTpr_Totitems;
               // Names other than Count, Max and Min, including unknown ones, fall through to the
               // adding branch.
               if ( StringUtil.StrCmp(AV8Aggregation, "Count") == 0 )
               {
                  AV9SubtotalAccumulator.gxTpr_Value = 0 ;
               }
               else if ( StringUtil.StrCmp(AV8Aggregation, "Max") == 0 )
               {
                  AV9SubtotalAccumulator.gxTpr_Value = (decimal)(AV9SubtotalAccumulator.gxTpr_Value>AV10Subtotal.gxTpr_Value ? AV9SubtotalAccumulator.gxTpr_Value : AV10Subtotal.gxTpr_Value);
               }
               else if ( StringUtil.StrCmp(AV8Aggregation, "Min") == 0 )
               {
                  AV9SubtotalAccumulator.gxTpr_Value = (decimal)(AV9SubtotalAccumulator.gxTpr_Value<AV10Subtotal.gxTpr_Value ? AV9SubtotalAccumulator.gxTpr_Value : AV10Subtotal.gxTpr_Value);
               }
               else
               {
                  AV9SubtotalAccumulator.gxTpr_Value = (decimal)(AV9SubtotalAccumulator.gxTpr_Value+AV10Subtotal.gxTpr_Value);
               }
            }
            else
            {
               // First contribution: the accumulator's own Value is dropped here, because its
               // Totitems marks it as empty.
               AV9SubtotalAccumulator.gxTpr_Totitems = AV10Subtotal.gxTpr_Totitems;
               AV9SubtotalAccumulator.gxTpr_Value = AV10Subtotal.gxTpr_Value;
            }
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

      protected void CloseOpenCursors()
      {
      }

      /// <summary>
      /// Only resets the error code; the inputs stay as the caller set them.
      /// </summary>
      public override void initialize( )
      {
         /*GeneXus formulas. */
         context.Gx_err = (short)(0);
      }

      private string AV8Aggregation ;
      private Sdtgxpl_Subtotal aP2_SubtotalAccumulator ;
      private Sdtgxpl_Subtotal AV10Subtotal ;
      private Sdtgxpl_Subtotal AV9SubtotalAccumulator ;
   }

}
