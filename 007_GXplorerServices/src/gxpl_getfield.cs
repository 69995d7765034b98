/*
 * Looks up one field descriptor by its data-field name in a collection of descriptors, and returns
 * that item or a new empty descriptor when the name is not found. gxpl_getfieldindex does the
 * search. This class only turns a positive 1-based index into the matching collection item.
 * Callers can run it synchronously through execute or executeUdp, or queue it on the thread pool
 * through executeSubmit.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
   public class gxpl_getfield : GXProcedure
   {
      public gxpl_getfield( )
      {
         // Because the procedure builds its own context here and is marked as main, cleanup later
         // closes that context's connections.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores(context);
         IsMain = true ;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_getfield( IGxContext context )
      {
         // With a caller's context the procedure is not main, so cleanup leaves the caller's
         // connections open.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_Fields ,
                           string aP1_DataField ,
                           out Sdtgxpl_Field aP2_Field )
      {
         this.AV8Fields = aP0_Fields;
         this.AV9DataField = aP1_DataField;
         // This empty descriptor is the result whenever the index lookup yields zero or less.
         this.AV11Field = new Sdtgxpl_Field(context) ;
         initialize();
         executePrivate();
         aP2_Field=this.AV11Field;
      }

      public Sdtgxpl_Field executeUdp( IGxCollection aP0_Fields ,
                                       string aP1_DataField )
      {
         this.AV8Fields = aP0_Fields;
         this.AV9DataField = aP1_DataField;
         this.AV11Field = new Sdtgxpl_Field(context) ;
         initialize();
         executePrivate();
         aP2_Field=this.AV11Field;
         return AV11Field ;
      }

      public void executeSubmit( IGxCollection aP0_Fields ,
                                 string aP1_DataField ,
                                 out Sdtgxpl_Field aP2_Field )
      {
         gxpl_getfield objgxpl_getfield;
         objgxpl_getfield = new gxpl_getfield();
         objgxpl_getfield.AV8Fields = aP0_Fields;
         objgxpl_getfield.AV9DataField = aP1_DataField;
         objgxpl_getfield.AV11Field = new Sdtgxpl_Field(context) ;
         objgxpl_getfield.context.SetSubmitInitialConfig(context);
         objgxpl_getfield.initialize();
         // executePrivate runs on a worker thread with the caller's culture, and any exception
         // there is written to the event log instead of reaching the caller.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getfield);
         aP2_Field=this.AV11Field;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gxpl_getfield)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         GXt_int1 = AV12FieldIndex;
         new gxpl_getfieldindex(context ).execute(  AV8Fields,  AV9DataField, out  GXt_int1) ;
         AV12FieldIndex = GXt_int1;
         // Collection items are addressed from 1, so only a positive index selects an item; zero
         // or a negative value keeps the empty descriptor.
         if ( AV12FieldIndex > 0 )
         {
            AV11Field = ((Sdtgxpl_Field)AV8Fields.Item(AV12FieldIndex));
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

      private int AV12FieldIndex ;
      private int GXt_int1 ;
      private string AV9DataField ;
      private Sdtgxpl_Field aP2_Field ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV8Fields ;
      private Sdtgxpl_Field AV11Field ;
   }

}
