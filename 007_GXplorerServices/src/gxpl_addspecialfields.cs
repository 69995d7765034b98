/*
 * Copies a recordset's real field names into a working list. It then lets the grouping and
 * quantity procedures extend the field collection and that list, according to the special-fields
 * settings, and stores the results back on the recordset. The execute entry points load their
 * arguments into instance fields, call initialize to create the working list, run executePrivate,
 * then copy the fields back to the ref parameters. executePrivate must follow initialize, because
 * the JSON copy is read into the collection that initialize creates. executeSubmit does the same
 * work on a separate instance queued to the thread pool.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Application;
namespace GXplorer.Services
{
   public class gxpl_addspecialfields : GXProcedure
   {
      /// <summary>
      /// Top-level use: builds its own context and loads the data stores, and IsMain true makes
      /// cleanup close the connections afterwards.
      /// </summary>
      public gxpl_addspecialfields( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX") ;
      }

      /// <summary>
      /// Nested use: shares the caller's context, and IsMain false keeps cleanup from closing
      /// connections the caller still owns.
      /// </summary>
      public gxpl_addspecialfields( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref IGxCollection aP0_Fields ,
                           ref Sdtgxpl_Recordset aP1_Recordset ,
                           ref Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo )
      {
         this.AV9Fields = aP0_Fields;
         this.AV14Recordset = aP1_Recordset;
         this.AV13SpecialFieldsInfo = aP2_SpecialFieldsInfo;
         initialize();
         executePrivate();
         aP0_Fields=this.AV9Fields;
         aP1_Recordset=this.AV14Recordset;
         aP2_SpecialFieldsInfo=this.AV13SpecialFieldsInfo;
      }

      /// <summary>
      /// Same run as execute, but the special-fields info is created here and returned as the
      /// result instead of being passed by ref.
      /// </summary>
      public Sdtgxpl_SpecialFieldsInfo executeUdp( ref IGxCollection aP0_Fields ,
                                                   ref Sdtgxpl_Recordset aP1_Recordset )
      {
         this.AV9Fields = aP0_Fields;
         this.AV14Recordset = aP1_Recordset;
         // No SpecialFieldsInfo comes from the caller here, so the field is seeded with a new,
         // empty instance.
         this.AV13SpecialFieldsInfo = new Sdtgxpl_SpecialFieldsInfo(context);
         initialize();
         executePrivate();
         aP0_Fields=this.AV9Fields;
         aP1_Recordset=this.AV14Recordset;
         aP2_SpecialFieldsInfo=this.AV13SpecialFieldsInfo;
         return AV13SpecialFieldsInfo ;
      }

      public void executeSubmit( ref IGxCollection aP0_Fields ,
                                 ref Sdtgxpl_Recordset aP1_Recordset ,
                                 ref Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo )
      {
         gxpl_addspecialfields objgxpl_addspecialfields;
         objgxpl_addspecialfields = new gxpl_addspecialfields();
         objgxpl_addspecialfields.AV9Fields = aP0_Fields;
         objgxpl_addspecialfields.AV14Recordset = aP1_Recordset;
         objgxpl_addspecialfields.AV13SpecialFieldsInfo = aP2_SpecialFieldsInfo;
         objgxpl_addspecialfields.context.SetSubmitInitialConfig(context);
         objgxpl_addspecialfields.initialize();
         // Runs on a thread-pool thread using the copy built above; the ref outputs below are
         // taken from that copy, so the caller keeps the objects it passed in.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_addspecialfields);
         aP0_Fields=objgxpl_addspecialfields.AV9Fields;
         aP1_Recordset=objgxpl_addspecialfields.AV14Recordset;
         aP2_SpecialFieldsInfo=objgxpl_addspecialfields.AV13SpecialFieldsInfo;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_addspecialfields)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
            // Logged and not rethrown: an exception escaping a thread-pool callback would end the
            // process.
         }
      }

      void executePrivate( )
      {
         // Round-trips the names through JSON into the collection made by initialize, so the
         // working list is a separate collection from Realfieldnames and the later steps change
         // only that list.
         AV15AllFieldNames.FromJSonString(AV14Recordset.gxTpr_Realfieldnames.ToJSonString(false));
         if ( AV13SpecialFieldsInfo.gxTpr_Groupingfields.Count > 0 )
         {
            // Grouping runs before the quantity step, so the quantity step receives the fields and
            // names as grouping left them.
            new gxpl_makegroupbyfields(context ).execute( ref  AV9Fields, ref  AV13SpecialFieldsInfo, ref  AV15AllFieldNames) ;
         }
         if ( AV13SpecialFieldsInfo.gxTpr_Quantityfieldneeded )
         {
            new gxpl_makequantityfield(context ).execute( ref  AV9Fields, ref  AV15AllFieldNames) ;
         }
         // Allfieldnames is replaced only when at least one step ran; otherwise the recordset
         // keeps its existing list and the copy is dropped. Example: zero grouping fields and
         // Quantityfieldneeded false means only Specialfieldsinfo changes on the recordset.
         if ( ( AV13SpecialFieldsInfo.gxTpr_Groupingfields.Count > 0 ) || ( AV13SpecialFieldsInfo.gxTpr_Quantityfieldneeded ) )
         {
            AV14Recordset.gxTpr_Allfieldnames = AV15AllFieldNames;
         }
         // Set on every run, so the recordset carries the settings used even when no field was
         // added.
         AV14Recordset.gxTpr_Specialfieldsinfo = AV13SpecialFieldsInfo;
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
         // A fresh list on each run; executePrivate reads the JSON into it, so without this step
         // that call would have no collection to fill.
         AV15AllFieldNames = new GxSimpleCollection();
         context.Gx_err = 0;
      }

      [ObjectCollection(ItemType=typeof( String ))]
      private IGxCollection AV15AllFieldNames ;
      private IGxCollection aP0_Fields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV9Fields ;
      private Sdtgxpl_Recordset aP1_Recordset ;
      private Sdtgxpl_Recordset AV14Recordset ;
      private Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo ;
      private Sdtgxpl_SpecialFieldsInfo AV13SpecialFieldsInfo ;
   }

}
