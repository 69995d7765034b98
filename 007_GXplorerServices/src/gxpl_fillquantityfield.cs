/*
 * Adds a constant quantity value to a row. executePrivate builds a value holding the text 1, marks
 * it as not null, and adds it to the row's column collection. execute takes the row by reference
 * and hands it back. executeUdp starts from a new empty row and returns it. executeSubmit queues
 * the addition on a pool thread against a second instance.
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
   public class gxpl_fillquantityfield : GXProcedure {
      public gxpl_fillquantityfield( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_fillquantityfield( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public new void release( )
      {
      }

      public void execute( ref Sdtgxpl_Row aP0_Row )
      {
         // The caller's row object is the one that gets the new column.
         this.AV8Row = aP0_Row;
         initialize();
         executePrivate();
         aP0_Row=this.AV8Row;
      }

      public Sdtgxpl_Row executeUdp( )
      {
         // With no input, the result is a new row holding only the quantity value.
         this.AV8Row = new Sdtgxpl_Row(context);
         initialize();
         executePrivate();
         aP0_Row=this.AV8Row;
         return AV8Row ;
      }

      public void executeSubmit( ref Sdtgxpl_Row aP0_Row )
      {
         gxpl_fillquantityfield objgxpl_fillquantityfield;
         objgxpl_fillquantityfield = new gxpl_fillquantityfield();
         objgxpl_fillquantityfield.AV8Row = aP0_Row;
         objgxpl_fillquantityfield.context.SetSubmitInitialConfig(context);
         objgxpl_fillquantityfield.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_fillquantityfield);
         aP0_Row=objgxpl_fillquantityfield.AV8Row;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_fillquantityfield)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Every row gets the same constant, held as text in the value object.
         AV9Value.gxTpr_Value = "1";
         AV9Value.gxTpr_Isnull = false;
         // Each call adds another value to the row. Running this twice on the same row adds two
         // quantity columns, which is why gxpl_fillspecialfields checks its filled flag first.
         AV8Row.gxTpr_Columns.Add(AV9Value, 0);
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
         // A fresh value object for each run, so rows filled by separate runs do not share one
         // value instance.
         AV9Value = new Sdtgxpl_Value(context);
         context.Gx_err = 0;
      }

      private Sdtgxpl_Row AV8Row ;
      private Sdtgxpl_Value AV9Value ;
      private Sdtgxpl_Row aP0_Row ;
   }

}
