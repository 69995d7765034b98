/*
 * Runs the class named GeneXus.Programs.agetjsonproperties, loaded by name through
 * ClassLoader.Execute, passing this procedure's context and no arguments. execute resets the error
 * code and runs it inline, while executeSubmit queues a new instance on the thread pool. Only an
 * instance built with its own context is main, and only a main instance closes connections in
 * cleanup.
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
   public class getjsonproperties : GXProcedure
   {
      public getjsonproperties( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = (GeneXus.Data.IGxDataStore) context.GetDataStore("Default");
         IsMain = true ;
      }

      public getjsonproperties( IGxContext context )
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
         getjsonproperties objgetjsonproperties;
         objgetjsonproperties = new getjsonproperties();
         objgetjsonproperties.context.SetSubmitInitialConfig(context);
         objgetjsonproperties.initialize();
         // PropagateCulture wraps the callback before it is queued on the pool thread; the new
         // instance, not this one, is the state passed in.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgetjsonproperties);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((getjsonproperties)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Exceptions end here without rethrowing, so a failed background run only leaves an
            // event log entry.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         args= new Object[] {};
         GeneXus.Metadata.ClassLoader.Execute("agetjsonproperties","GeneXus.Programs.agetjsonproperties", new Object[] {context}, "execute", args);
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
         // Gx_err starts at zero for each run.
         context.Gx_err = 0 ;
      }

      private IGxDataStore dsDefault ;
      private Object[] args ;
   }

}
