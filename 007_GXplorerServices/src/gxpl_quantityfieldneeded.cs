/*
 * Decides whether a quantity field must be added. The answer is true only when the caller says
 * some data field is needed and none of the supplied fields has an axis of type "Data". execute
 * copies the flag and the field collection into fields, and executePrivate scans the collection
 * and then calls cleanup. The result is returned through the out parameter or by executeUdp.
 */
using System;
using System.Threading;
using GeneXus;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GXplorer.Services {
   public class gxpl_quantityfieldneeded : GXProcedure
   {
      private int AV14GXV1 ;
      private bool AV11SomeDataFieldNeeded ;
      private bool AV10QuantityFieldNeeded ;
      private bool aP2_QuantityFieldNeeded ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV9Fields ;
      private Sdtgxpl_Field AV8Field ;
      public gxpl_quantityfieldneeded( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }
      public gxpl_quantityfieldneeded( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }
      public void release( )
      {
      }
      public void execute( bool aP0_SomeDataFieldNeeded ,
                           IGxCollection aP1_Fields ,
                           out bool aP2_QuantityFieldNeeded )
      {
         this.AV11SomeDataFieldNeeded = aP0_SomeDataFieldNeeded;
         this.AV9Fields = aP1_Fields;
         // Starts false so a run never inherits an earlier call's result.
         this.AV10QuantityFieldNeeded = false ;
         initialize();
         executePrivate();
         aP2_QuantityFieldNeeded=this.AV10QuantityFieldNeeded;
      }

      public bool executeUdp( bool aP0_SomeDataFieldNeeded ,
                              IGxCollection aP1_Fields )
      {
         execute(aP0_SomeDataFieldNeeded, aP1_Fields, out aP2_QuantityFieldNeeded);
         return AV10QuantityFieldNeeded ;
      }

      public void executeSubmit( bool aP0_SomeDataFieldNeeded ,
                                 IGxCollection aP1_Fields ,
                                 out bool aP2_QuantityFieldNeeded )
      {
         gxpl_quantityfieldneeded objgxpl_quantityfieldneeded;
         objgxpl_quantityfieldneeded = new gxpl_quantityfieldneeded();
         objgxpl_quantityfieldneeded.AV11SomeDataFieldNeeded = aP0_SomeDataFieldNeeded;
         objgxpl_quantityfieldneeded.AV9Fields = aP1_Fields;
         objgxpl_quantityfieldneeded.AV10QuantityFieldNeeded = false ;
         objgxpl_quantityfieldneeded.context.SetSubmitInitialConfig(context);
         objgxpl_quantityfieldneeded.initialize();
         // Runs the scan on a pool thread with a separate instance; exceptions there are logged,
         // not returned.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_quantityfieldneeded);
         aP2_QuantityFieldNeeded=this.AV10QuantityFieldNeeded;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_quantityfieldneeded)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {

         if ( AV11SomeDataFieldNeeded )
         {
            // Assumed true until a Data-axis field is found, so an empty Fields collection yields
            // true when the flag is set.
            AV10QuantityFieldNeeded = true ;
            // The collection is read with 1-based positions, from 1 through Count inclusive.
            AV14GXV1 = 1 ;
            while ( AV14GXV1 <= AV9Fields.Count )
            {
               AV8Field = ((Sdtgxpl_Field)AV9Fields.Item(AV14GXV1));
               // Compares the axis type string exactly against "Data".
               if ( StringUtil.StrCmp(AV8Field.gxTpr_Axis.gxTpr_Type, "Data") == 0 )
               {
                  // One Data-axis field is enough to answer false, so the scan stops at the first
                  // match. With three fields whose second has type Data, the loop ends at position
                  // 2.
                  AV10QuantityFieldNeeded = false ;
                  if (true) break;
               }
               AV14GXV1 = (int)(AV14GXV1+1) ;
            }
         }
         else
         {
            // Without the flag no field is scanned and the answer is false.
            AV10QuantityFieldNeeded = false ;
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
         // Gives the loop variable a fresh record before each run.
         AV8Field = new Sdtgxpl_Field(context);
         context.Gx_err = 0 ;
      }

   }

}
