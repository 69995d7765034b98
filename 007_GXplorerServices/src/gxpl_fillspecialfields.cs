/*
 * Fills a row's derived columns at most once per row. When the row's flag shows they are not yet
 * filled, executePrivate adds grouping columns through gxpl_fillgroupingfields if the
 * special-fields info lists any. It then adds a quantity column through gxpl_fillquantityfield if
 * one is needed, and sets the flag. Grouping columns are therefore added before the quantity
 * column. The field list and the recordset field names are passed unchanged to the grouping
 * procedure. Both helpers share this procedure's context and modify the row in place.
 */
namespace GXplorer.Services {
   using GeneXus.Application;
   using GeneXus.Cache;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using GeneXus.Http.Client;
   using GeneXus.Encryption;
   using GeneXus.Http;
   using GeneXus.Mail;
   using GeneXus.Metadata;
   using GeneXus.Notifications;
   using GeneXus.Printer;
   using GeneXus.Printer.Metadata;
   using GeneXus.Procedure;
   using GeneXus.Resources;
   using GeneXus.Search;
   using GeneXus.Store;
   using GeneXus.Utils;
   using GeneXus.Web;
   using GeneXus.Web.Security;
   using GeneXus.Workunit;
   using GeneXus.Workunit.Synchronization;
   using GeneXus.WebRemote;
   using GeneXus.XML;
   using GeneXus.XML.Schema;
   using System;
   using System.Net.Mail;
   using System.Xml.Serialization;
   public class gxpl_fillspecialfields : GXProcedure {
      public gxpl_fillspecialfields( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_fillspecialfields( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public new void release( )
      {
      }

      public void execute( ref Sdtgxpl_Row aP0_Row ,
                           IGxCollection aP1_Fields ,
                           IGxCollection aP2_RecordsetFieldNames ,
                           Sdtgxpl_SpecialFieldsInfo aP3_SpecialFieldsInfo )
      {
         // Keeps the caller's row, field list, names and info for executePrivate.
         this.AV12Row = aP0_Row;
         this.AV11Fields = aP1_Fields;
         this.AV14RecordsetFieldNames = aP2_RecordsetFieldNames;
         this.AV13SpecialFieldsInfo = aP3_SpecialFieldsInfo;
         initialize();
         executePrivate();
         // Hands back the row after the fill steps, or unchanged if it was already marked filled.
         aP0_Row=this.AV12Row;
      }

      public void executeSubmit( ref Sdtgxpl_Row aP0_Row ,
                                 IGxCollection aP1_Fields ,
                                 IGxCollection aP2_RecordsetFieldNames ,
                                 Sdtgxpl_SpecialFieldsInfo aP3_SpecialFieldsInfo )
      {
         gxpl_fillspecialfields objgxpl_fillspecialfields;
         objgxpl_fillspecialfields = new gxpl_fillspecialfields();
         objgxpl_fillspecialfields.AV12Row = aP0_Row;
         objgxpl_fillspecialfields.AV11Fields = aP1_Fields;
         objgxpl_fillspecialfields.AV14RecordsetFieldNames = aP2_RecordsetFieldNames;
         objgxpl_fillspecialfields.AV13SpecialFieldsInfo = aP3_SpecialFieldsInfo;
         objgxpl_fillspecialfields.context.SetSubmitInitialConfig(context);
         objgxpl_fillspecialfields.initialize();
         // The copy runs on a pool thread, so the row handed back here is the caller's row, which
         // the background run may not have filled yet.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_fillspecialfields);
         aP0_Row=objgxpl_fillspecialfields.AV12Row;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_fillspecialfields)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // This flag is what makes repeated calls harmless. Without it, a second call on the same
         // row would append another quantity column.
         if ( ! AV12Row.gxTpr_Specialfieldsfilled )
         {
            // An empty grouping list skips the grouping step entirely.
            if ( AV13SpecialFieldsInfo.gxTpr_Groupingfields.Count > 0 )
            {
               // Passes the row by reference, so grouping columns are added to the same row the
               // quantity step sees next.
               new GXplorer.Services.gxpl_fillgroupingfields(context ).execute(  AV13SpecialFieldsInfo.gxTpr_Groupingfields,  AV11Fields,  AV14RecordsetFieldNames, ref  AV12Row) ;
            }
            if ( AV13SpecialFieldsInfo.gxTpr_Quantityfieldneeded )
            {
               // Depends only on the info's flag, not on whether grouping columns were added.
               new GXplorer.Services.gxpl_fillquantityfield(context ).execute(  ref AV12Row) ;
            }
            // Set even when neither step ran, so a row without special fields is still marked
            // done.
            AV12Row.gxTpr_Specialfieldsfilled = true;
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
         // Only the context's error code needs resetting; all state comes from the parameters.
         context.Gx_err = 0;
      }

      [ObjectCollection(ItemType=typeof( string ))]
      private IGxCollection AV14RecordsetFieldNames ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV11Fields ;
      private Sdtgxpl_Row AV12Row ;
      private Sdtgxpl_SpecialFieldsInfo AV13SpecialFieldsInfo ;
      private Sdtgxpl_Row aP0_Row ;
   }

}
