/*
 * Answers whether a value counts as expanded for one data field. execute copies the inputs into
 * fields, initialize resets the working record and the error code, and executePrivate looks up the
 * field's expand/collapse entry through gxpl_getexpandcollapseinfo. If an entry is found it asks
 * gxpl_isexpandedvalue about the value; if not, it answers true. executeUdp runs the same path and
 * returns the flag directly, while executeSubmit runs executePrivate on a thread-pool thread
 * against a separate instance.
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
   public class gxpl_isexpandedvalueadv : GXProcedure
   {
      private String AV8DataField ;
      private bool AV12IsExpandedValue ;
      private bool AV11Found ;
      private bool GXt_boolean1 ;
      private bool aP3_IsExpandedValue ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
      private IGxCollection AV10ExpandCollapseInfoCol ;
      private Sdtgxpl_ExpandCollapseInfo AV9ExpandCollapseInfo ;
      private Sdtgxpl_Value AV13Value ;
      /// <summary>
      /// Builds its own context and marks itself main, so cleanup later closes that context's
      /// connections.
      /// </summary>
      public gxpl_isexpandedvalueadv( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }
      /// <summary>
      /// Shares the caller's context; IsMain stays false so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public gxpl_isexpandedvalueadv( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }
      public void release( )
      {
      }
      public void execute( String aP0_DataField ,
                           IGxCollection aP1_ExpandCollapseInfoCol ,
                           Sdtgxpl_Value aP2_Value ,
                           out bool aP3_IsExpandedValue )
      {
         this.AV8DataField = aP0_DataField;
         this.AV10ExpandCollapseInfoCol = aP1_ExpandCollapseInfoCol;
         this.AV13Value = aP2_Value;
         // Reset before each run so a reused instance never reports the previous call's answer.
         this.AV12IsExpandedValue = false ;
         initialize();
         executePrivate();
         aP3_IsExpandedValue=this.AV12IsExpandedValue;
      }

      public bool executeUdp( String aP0_DataField ,
                              IGxCollection aP1_ExpandCollapseInfoCol ,
                              Sdtgxpl_Value aP2_Value )
      {
         execute(aP0_DataField, aP1_ExpandCollapseInfoCol, aP2_Value, out aP3_IsExpandedValue);
         return AV12IsExpandedValue ;
      }

      public void executeSubmit( String aP0_DataField ,
                                 IGxCollection aP1_ExpandCollapseInfoCol ,
                                 Sdtgxpl_Value aP2_Value ,
                                 out bool aP3_IsExpandedValue )
      {
         gxpl_isexpandedvalueadv objgxpl_isexpandedvalueadv;
         objgxpl_isexpandedvalueadv = new gxpl_isexpandedvalueadv();
         objgxpl_isexpandedvalueadv.AV8DataField = aP0_DataField;
         objgxpl_isexpandedvalueadv.AV10ExpandCollapseInfoCol = aP1_ExpandCollapseInfoCol;
         objgxpl_isexpandedvalueadv.AV13Value = aP2_Value;
         objgxpl_isexpandedvalueadv.AV12IsExpandedValue = false ;
         objgxpl_isexpandedvalueadv.context.SetSubmitInitialConfig(context);
         objgxpl_isexpandedvalueadv.initialize();
         // The queued instance holds its own copies of the inputs. Exceptions thrown there are
         // written to the event log by executePrivateCatch instead of reaching this caller.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_isexpandedvalueadv);
         aP3_IsExpandedValue=this.AV12IsExpandedValue;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_isexpandedvalueadv)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {

         new gxpl_getexpandcollapseinfo(context ).execute( AV8DataField, AV10ExpandCollapseInfoCol, out  AV11Found, out  AV9ExpandCollapseInfo) ;
         if ( AV11Found )
         {
            // GXt_boolean1 only stages the out argument for the nested call; the next line copies
            // its result back into AV12IsExpandedValue.
            GXt_boolean1 = AV12IsExpandedValue ;
            new gxpl_isexpandedvalue(context ).execute( AV13Value, AV9ExpandCollapseInfo, out  GXt_boolean1) ;
            AV12IsExpandedValue = GXt_boolean1 ;
         }
         else
         {
            // A field with no stored expand/collapse entry is treated as expanded, so every value
            // of such a field reports as open.
            AV12IsExpandedValue = true ;
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes connections here; a shared context
         // belongs to the caller.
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
         // A fresh record on each run keeps data from an earlier lookup out of this one.
         AV9ExpandCollapseInfo = new Sdtgxpl_ExpandCollapseInfo(context);
         context.Gx_err = 0 ;
      }

   }

}
