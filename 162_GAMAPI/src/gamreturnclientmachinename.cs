/*
 * Reports the lowercased name of the machine the process runs on, read from
 * Environment.MachineName. Each entry point clears the result, calls initialize and then
 * executePrivate, which sets the value and calls cleanup. execute hands the value back through an
 * out parameter and executeUdp returns it. executeSubmit runs the same work on a thread-pool
 * thread using a separate instance.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reorg;
using GeneXus.Services;
using GeneXus.Search;
using GeneXus.Resources;
using GeneXus.Notifications;
using GeneXus.Management;
using GeneXus.SOAP;
using GeneXus.Security;
using GeneXus.Mail;
using System.Threading;
namespace GAM.API
{
   public class gamreturnclientmachinename : GXProcedure
   {
      public gamreturnclientmachinename( )
      {
         // The parameterless constructor builds its own context and marks the instance as main, so
         // cleanup closes that context's connections when the run ends.
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamreturnclientmachinename( IGxContext context )
      {
         // A supplied context belongs to the caller, and IsMain false keeps cleanup from closing
         // its connections.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( out string aP0_RemoteAddres )
      {
         this.AV8RemoteAddres = "" ;
         initialize();
         executePrivate();
         aP0_RemoteAddres=this.AV8RemoteAddres;
      }

      public string executeUdp( )
      {
         this.AV8RemoteAddres = "" ;
         initialize();
         executePrivate();
         aP0_RemoteAddres=this.AV8RemoteAddres;
         return AV8RemoteAddres ;
      }

      public void executeSubmit( out string aP0_RemoteAddres )
      {
         gamreturnclientmachinename objgamreturnclientmachinename;
         objgamreturnclientmachinename = new gamreturnclientmachinename();
         objgamreturnclientmachinename.AV8RemoteAddres = "" ;
         objgamreturnclientmachinename.context.SetSubmitInitialConfig(context);
         objgamreturnclientmachinename.initialize();
         // The work item gets the new instance as its state, so executePrivateCatch casts it back
         // and runs executePrivate on that instance rather than on this one.
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objgamreturnclientmachinename);
         aP0_RemoteAddres=this.AV8RemoteAddres;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gamreturnclientmachinename)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         AV8RemoteAddres = Environment.MachineName;
         // Lowercasing makes the result independent of the case the system reports, so "WEBSRV01"
         // becomes "websrv01".
         AV8RemoteAddres = StringUtil.Lower( AV8RemoteAddres);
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV8RemoteAddres ;
      private string aP0_RemoteAddres ;
   }

}
