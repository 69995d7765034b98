/*
 * Stores a collection of error SDTs by handing it, with the action "set", to gamwebsessionerrorapi
 * on this procedure's context. execute runs this at once. executeSubmit copies the collection
 * reference into a new instance with its own context, runs it on the thread pool and sends any
 * exception to the event log. Both paths call initialize before executePrivate, which ends in
 * cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.NTier;

// ---------------------------------------------------------------------
// -                        Procedure GAMSaveRepositoryError
// ---------------------------------------------------------------------
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Class gamsaverepositoryerror.
   /// </summary>
   public class gamsaverepositoryerror : GeneXus.Procedure.GXProcedure
   {

      /// <summary>
      /// Standalone use: creates its own context and marks itself main, so cleanup closes that
      /// context's connections.
      /// </summary>
      public gamsaverepositoryerror( )
      {
         context = new GeneXus.Application.GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public gamsaverepositoryerror( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP0_Errors )
      {
         AV11Errors = aP0_Errors;
         initialize();
         executePrivate();
      }

      public void executeSubmit( GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP0_Errors )
      {
         gamsaverepositoryerror objgamsaverepositoryerror;
         objgamsaverepositoryerror = new gamsaverepositoryerror();
         objgamsaverepositoryerror.AV11Errors = aP0_Errors;
         objgamsaverepositoryerror.context.SetSubmitInitialConfig(context);
         objgamsaverepositoryerror.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamsaverepositoryerror);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamsaverepositoryerror)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         /* Using cursors, execute statements and copy cursors attributes to program variables as necessary */
         new gamwebsessionerrorapi(context ).execute( "set", ref  AV11Errors) ;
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

      private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV11Errors ;
   }

}
