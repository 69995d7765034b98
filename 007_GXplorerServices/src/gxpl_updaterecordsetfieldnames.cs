/*
 * Replaces a record set's AllFieldNames and RealFieldNames lists with the Datafield of each field
 * in the given collection, in collection order, so both lists end up identical. An empty field
 * collection leaves both lists empty.
 */
namespace GXplorer.Services {
   using System;
   using System.Threading;
   using GeneXus.Application;
   using GeneXus.Procedure;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Http;
   using GeneXus.Http.Client;
   using GeneXus.XML;
   using GeneXus.Utils;
   /// <summary>
   /// gxpl_UpdateRecordsetFieldNames
   /// </summary>
   public class gxpl_updaterecordsetfieldnames : GXProcedure
   {
      public gxpl_updaterecordsetfieldnames( )
      {
         context = (IGxContext)(new GxContext( ));
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_updaterecordsetfieldnames( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Updates the caller's record set in place and hands the same reference back through ref.
      /// </summary>
      public void execute( IGxCollection aP0_Fields ,
                           ref Sdtgxpl_Recordset aP1_Recordset )
      {
         this.AV9Fields = aP0_Fields;
         this.AV11Recordset = aP1_Recordset;
         initialize();
         executePrivate();
         aP1_Recordset=this.AV11Recordset;
      }

      public Sdtgxpl_Recordset executeUdp( IGxCollection aP0_Fields )
      {
         this.AV9Fields = aP0_Fields;
         // This path fills a new, empty record set, as no record set comes from the caller.
         this.AV11Recordset = new Sdtgxpl_Recordset(context);
         initialize();
         executePrivate();
         aP1_Recordset=this.AV11Recordset;
         return AV11Recordset ;
      }

      /// <summary>
      /// The worker gets the caller's record set object, so its name lists change on that object
      /// after this call returns without waiting.
      /// </summary>
      public void executeSubmit( IGxCollection aP0_Fields ,
                                 ref Sdtgxpl_Recordset aP1_Recordset )
      {
         gxpl_updaterecordsetfieldnames objgxpl_updaterecordsetfieldnames;
         objgxpl_updaterecordsetfieldnames = new gxpl_updaterecordsetfieldnames();
         objgxpl_updaterecordsetfieldnames.AV9Fields = aP0_Fields;
         objgxpl_updaterecordsetfieldnames.AV11Recordset = aP1_Recordset;
         objgxpl_updaterecordsetfieldnames.context.SetSubmitInitialConfig(context);
         objgxpl_updaterecordsetfieldnames.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_updaterecordsetfieldnames);
         aP1_Recordset=objgxpl_updaterecordsetfieldnames.AV11Recordset;
      }

      /// <summary>
      /// Worker-thread body: exceptions are logged to the event log and not rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_updaterecordsetfieldnames)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Both lists are cleared first so that names from earlier contents do not remain. A field
         // with an empty Datafield still adds an entry to each list.
         AV11Recordset.gxTpr_Allfieldnames.Clear();
         AV11Recordset.gxTpr_Realfieldnames.Clear();
         AV14GXV1 = 1;
         // Fields are read by 1-based index from 1 through Count.
         while ( AV14GXV1 <= AV9Fields.Count )
         {
            AV8Field = ((Sdtgxpl_Field)AV9Fields.Item(AV14GXV1));
            AV11Recordset.gxTpr_Allfieldnames.Add(AV8Field.gxTpr_Datafield, 0);
            AV11Recordset.gxTpr_Realfieldnames.Add(AV8Field.gxTpr_Datafield, 0);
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

      /// <summary>
      /// Only the working field object is created here; the record set passed in is left as given.
      /// </summary>
      public override void initialize( )
      {
         AV8Field = new Sdtgxpl_Field(context);
         context.Gx_err = 0;
      }

      private int AV14GXV1 ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV9Fields ;
      private Sdtgxpl_Recordset aP1_Recordset ;
      private Sdtgxpl_Field AV8Field ;
      private Sdtgxpl_Recordset AV11Recordset ;
   }

}
