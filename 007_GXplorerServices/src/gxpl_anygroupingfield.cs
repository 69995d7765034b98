/*
 * Reports whether a field asks for any date-based grouping. The result is true when at least one
 * of the year, semester, quarter, month or day-of-week flags on the field's grouping object is
 * set. execute and executeUdp store the field, start the result at false, run initialize and then
 * the check, and copy the result out. executeSubmit builds a second instance with its own context
 * and queues the same check on a pool thread.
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
   public class gxpl_anygroupingfield : GXProcedure {
      /// <summary>
      /// Builds its own context and loads the data stores. IsMain is set, so cleanup also closes
      /// that context's connections.
      /// </summary>
      public gxpl_anygroupingfield( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Reuses the caller's context. IsMain stays false, so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gxpl_anygroupingfield( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public new void release( )
      {
      }

      public void execute( Sdtgxpl_Field aP0_Field ,
                           out bool aP1_AnyGroupingField )
      {
         this.AV9Field = aP0_Field;
         // Starts at false; executePrivate overwrites it unless the check throws.
         this.AV8AnyGroupingField = false ;
         initialize();
         executePrivate();
         aP1_AnyGroupingField=this.AV8AnyGroupingField;
      }

      public bool executeUdp( Sdtgxpl_Field aP0_Field )
      {
         this.AV9Field = aP0_Field;
         this.AV8AnyGroupingField = false ;
         initialize();
         executePrivate();
         aP1_AnyGroupingField=this.AV8AnyGroupingField;
         return AV8AnyGroupingField ;
      }

      public void executeSubmit( Sdtgxpl_Field aP0_Field ,
                                 out bool aP1_AnyGroupingField )
      {
         gxpl_anygroupingfield objgxpl_anygroupingfield;
         // A new instance with its own inputs is what the pool thread works on, so this instance's
         // fields are not touched by the background run.
         objgxpl_anygroupingfield = new gxpl_anygroupingfield();
         objgxpl_anygroupingfield.AV9Field = aP0_Field;
         objgxpl_anygroupingfield.AV8AnyGroupingField = false ;
         objgxpl_anygroupingfield.context.SetSubmitInitialConfig(context);
         objgxpl_anygroupingfield.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_anygroupingfield);
         aP1_AnyGroupingField=this.AV8AnyGroupingField;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_anygroupingfield)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Exceptions on the pool thread are written to the event log instead of being
            // rethrown, since no caller is waiting on that thread.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Short-circuit OR: a field grouped by year returns true without the other four flags
         // being read, and a field with none of them set returns false.
         AV8AnyGroupingField = ( AV9Field.gxTpr_Grouping.gxTpr_Groupbyyear || AV9Field.gxTpr_Grouping.gxTpr_Groupbysemester || AV9Field.gxTpr_Grouping.gxTpr_Groupbyquarter || AV9Field.gxTpr_Grouping.gxTpr_Groupbymonth || AV9Field.gxTpr_Grouping.gxTpr_Groupbydayofweek );
         // Closes cursors and, for a main instance, connections, then exits; this runs at the end
         // of every completed check.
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
         // Clears the context's error code before each run.
         context.Gx_err = 0;
      }

      private bool AV8AnyGroupingField ;
      private bool aP1_AnyGroupingField ;
      private Sdtgxpl_Field AV9Field ;
   }

}
