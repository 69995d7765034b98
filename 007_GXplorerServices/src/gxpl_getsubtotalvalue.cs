/*
 * Turns an accumulated subtotal into the number shown for its aggregation. Average divides the
 * stored sum by the item count, Count returns the item count, and any other aggregation returns
 * the stored value unchanged. Subtotals have the shape gxpl_addvaluestocurrentline builds: Count
 * keeps its count in Totitems, and Average keeps the sum in Value and the count in Totitems.
 */
using System;
using System.Web;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
   public class gxpl_getsubtotalvalue : GXProcedure
   {
      public gxpl_getsubtotalvalue( )
      {
         context = new GxContext( ) ;
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context) ;

         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_getsubtotalvalue( IGxContext context )
      {
         this.context = context;	
         IsMain = false;
      }

      public void release( )
      {
      }
      /// <summary>
      /// AV10Value starts at 0, and executePrivate sets it on every path before it is copied to the
      /// out parameter.
      /// </summary>
      public void execute( Sdtgxpl_Subtotal aP0_Subtotal ,
                           string aP1_Aggregation ,
                           out decimal aP2_Value )
      {
         this.AV8Subtotal = aP0_Subtotal;
         this.AV9Aggregation = aP1_Aggregation;
         this.AV10Value = 0 ;
         initialize();
         executePrivate();
         aP2_Value=this.AV10Value;
      }

      /// <summary>
      /// Returns the same value that execute delivers through its out parameter.
      /// </summary>
      public decimal executeUdp( Sdtgxpl_Subtotal aP0_Subtotal ,
                                 string aP1_Aggregation )
      {
         this.AV8Subtotal = aP0_Subtotal;
         this.AV9Aggregation = aP1_Aggregation;
         this.AV10Value = 0 ;
         initialize();
         executePrivate();
         aP2_Value=this.AV10Value;
         return AV10Value ;
      }

      /// <summary>
      /// Queues the calculation on a new instance on the thread pool and returns without waiting
      /// for it.
      /// </summary>
      public void executeSubmit( Sdtgxpl_Subtotal aP0_Subtotal ,
                                 string aP1_Aggregation ,
                                 out decimal aP2_Value )
      {
         gxpl_getsubtotalvalue objgxpl_getsubtotalvalue;
         objgxpl_getsubtotalvalue = new gxpl_getsubtotalvalue();
         objgxpl_getsubtotalvalue.AV8Subtotal = aP0_Subtotal;
         objgxpl_getsubtotalvalue.AV9Aggregation = aP1_Aggregation;
         objgxpl_getsubtotalvalue.AV10Value = 0 ;
         objgxpl_getsubtotalvalue.context.SetSubmitInitialConfig(context);
         objgxpl_getsubtotalvalue.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getsubtotalvalue);
         aP2_Value=this.AV10Value;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_getsubtotalvalue)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV9Aggregation, "Average")==0 )
         {
            // For example, Value 15 with Totitems 4 gives 3.75. When Totitems is 0 the result is 0
            // and no division happens.
            AV10Value = (decimal)(AV8Subtotal.gxTpr_Totitems!=0 ? AV8Subtotal.gxTpr_Value/ (decimal)(AV8Subtotal.gxTpr_Totitems) : 0);
         }
         else if ( StringUtil.StrCmp(AV9Aggregation, "Count")==0 )
         {
            // Count ignores Value and converts the item count to decimal.
            AV10Value = (decimal)(AV8Subtotal.gxTpr_Totitems);
         }
         else
         {
            // Any other aggregation name returns Value as stored.
            AV10Value = AV8Subtotal.gxTpr_Value;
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
         context.Gx_err = 0;
      }

      private decimal AV10Value ;
      private string AV9Aggregation ;
      private decimal aP2_Value ;
      private Sdtgxpl_Subtotal AV8Subtotal ;
   }

}
