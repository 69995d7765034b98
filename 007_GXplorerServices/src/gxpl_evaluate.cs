/*
 * Evaluates an expression string with named variables and returns the decimal result. Each
 * variable in the collection is turned into text by gxpl_realtostring and bound by name on a
 * GeneXus ExpressionEvaluator before Evaluate runs. initialize builds a new evaluator on each
 * call, so bindings from an earlier run do not carry over.
 */
using System;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using System.Xml.Serialization;
namespace GXplorer.Services {
   public class gxpl_evaluate : GXProcedure
   {
      public gxpl_evaluate( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_evaluate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry; the result comes back through the out parameter, which starts at 0.
      /// </summary>
      public void execute( string aP0_ExpressionStr ,
                           IGxCollection aP1_Variables ,
                           out decimal aP2_ReturnValue )
      {
         this.AV9ExpressionStr = aP0_ExpressionStr;
         this.AV12Variables = aP1_Variables;
         this.AV10ReturnValue = 0 ;
         initialize();
         executePrivate();
         aP2_ReturnValue=this.AV10ReturnValue;
      }

      /// <summary>
      /// Function form of execute that returns the result directly.
      /// </summary>
      public decimal executeUdp( string aP0_ExpressionStr ,
                                 IGxCollection aP1_Variables )
      {
         this.AV9ExpressionStr = aP0_ExpressionStr;
         this.AV12Variables = aP1_Variables;
         this.AV10ReturnValue = 0 ;
         initialize();
         executePrivate();
         aP2_ReturnValue=this.AV10ReturnValue;
         return AV10ReturnValue ;
      }

      /// <summary>
      /// Copies the inputs to a new instance and runs the evaluation on a thread-pool thread.
      /// </summary>
      public void executeSubmit( string aP0_ExpressionStr ,
                                 IGxCollection aP1_Variables ,
                                 out decimal aP2_ReturnValue )
      {
         gxpl_evaluate objgxpl_evaluate;
         objgxpl_evaluate = new gxpl_evaluate();
         objgxpl_evaluate.AV9ExpressionStr = aP0_ExpressionStr;
         objgxpl_evaluate.AV12Variables = aP1_Variables;
         objgxpl_evaluate.AV10ReturnValue = 0 ;
         objgxpl_evaluate.context.SetSubmitInitialConfig(context);
         objgxpl_evaluate.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgxpl_evaluate);
         aP2_ReturnValue=this.AV10ReturnValue;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_evaluate)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         AV8Expression.Expression = AV9ExpressionStr;
         // Clearing first makes the bindings match exactly the names in Variables.
         AV8Expression.Variables.Clear();
         AV15GXV1 = 1;
         // The loop is 1-based up to Count; an empty collection evaluates the expression with no
         // bindings.
         while ( AV15GXV1 <= AV12Variables.Count )
         {
            AV11Variable = ((Sdtgxpl_Variable)AV12Variables.Item(AV15GXV1));
            // Values are bound as strings, so the text they are evaluated from is whatever
            // gxpl_realtostring produces.
            AV8Expression.Variables.Set(AV11Variable.gxTpr_Name, new gxpl_realtostring(context).executeUdp(  AV11Variable.gxTpr_Value));
            AV15GXV1 = (int)(AV15GXV1+1);
         }
         AV10ReturnValue = AV8Expression.Evaluate();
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
      /// Called after the inputs are assigned; it creates the evaluator and the work item that
      /// executePrivate fills.
      /// </summary>
      public override void initialize( )
      {
         AV8Expression = new GeneXus.Utils.ExpressionEvaluator(context);
         AV11Variable = new Sdtgxpl_Variable(context);
         /*GeneXus formulas. */
         context.Gx_err = (short)(0);
      }

      private int AV15GXV1 ;
      private decimal aP2_ReturnValue ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Variable ))]
      private IGxCollection AV12Variables ;
      private string AV9ExpressionStr ;
      private decimal AV10ReturnValue ;
      private GeneXus.Utils.ExpressionEvaluator AV8Expression ;
      private Sdtgxpl_Variable AV11Variable ;
   }

}
