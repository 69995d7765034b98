/*
 * Runs the class named GeneXus.Programs.agetjsondefinition, which ClassLoader.Execute resolves at
 * run time, with this procedure's context and an empty argument list. Callers use execute to run
 * it on the current thread, or executeSubmit to hand a fresh instance to the thread pool. An
 * instance built without arguments creates its own context, loads data stores and sets IsMain, so
 * cleanup also closes connections.
 */
namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   using System.Web.UI;
   [GXExternalCtor]
   public class getjsondefinition : GXProcedure
   {
      public getjsondefinition( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = (GeneXus.Data.IGxDataStore) context.GetDataStore("Default");
         IsMain = true ;
      }

      /// <summary>
      /// Sharing the caller's context with IsMain false makes cleanup leave that context's
      /// connections open for the caller.
      /// </summary>
      public getjsondefinition( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = (GeneXus.Data.IGxDataStore) context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         getjsondefinition objgetjsondefinition;
         objgetjsondefinition = new getjsondefinition();
         // initialize runs here, before queueing, so the copy starts on the pool thread with
         // Gx_err already reset.
         objgetjsondefinition.context.SetSubmitInitialConfig(context);
         objgetjsondefinition.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgetjsondefinition);
      }

      /// <summary>
      /// Logs the failure without rethrowing, because no caller waits on the pool thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getjsondefinition)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         args= new Object[] {};
         GeneXus.Metadata.ClassLoader.Execute("agetjsondefinition","GeneXus.Programs.agetjsondefinition", new Object[] {context}, "execute", args);
         // cleanup is reached only when Execute returns normally; an exception skips it.
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         context.Gx_err = 0 ;
      }

      private IGxDataStore dsDefault ;
      private Object[] args ;
   }

}
