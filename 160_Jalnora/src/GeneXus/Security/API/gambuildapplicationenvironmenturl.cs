/*
 * Builds the environment URL of an application record in place, from the secure-protocol flag, the
 * trimmed host, an optional port and an optional virtual directory. execute runs the build on this
 * instance and copies the updated record back through its ref parameter. executeSubmit instead
 * queues a separate instance on the thread pool, and any exception there is written to the event
 * log. cleanup closes connections only when the instance created its own context.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Data;
using System;
using GeneXus.Procedure;
namespace GeneXus.Security.API {
   public class gambuildapplicationenvironmenturl : GXProcedure
   {
      /// <summary>
      /// Creates and owns a fresh context and loads its data stores, so IsMain is true and cleanup
      /// will close the connections.
      /// </summary>
      public gambuildapplicationenvironmenturl( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Reuses the caller's context; IsMain stays false so that cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public gambuildapplicationenvironmenturl( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The order is fixed: store the record, reset the error state in initialize, build the URL,
      /// then hand the same record back through the ref parameter.
      /// </summary>
      public void execute( ref SdtApplicationSDT aP0_Application )
      {
         this.AV8Application = aP0_Application;
         initialize();
         executePrivate();
         aP0_Application=this.AV8Application;
      }

      public SdtApplicationSDT executeUdp( )
      {
         execute(ref aP0_Application);
         return AV8Application ;
      }

      public void executeSubmit( ref SdtApplicationSDT aP0_Application )
      {
         gambuildapplicationenvironmenturl objgambuildapplicationenvironmenturl;
         objgambuildapplicationenvironmenturl = new gambuildapplicationenvironmenturl();
         objgambuildapplicationenvironmenturl.AV8Application = aP0_Application;
         // The queued instance gets its own context, configured from this one, so it does not
         // share this procedure's context object.
         objgambuildapplicationenvironmenturl.context.SetSubmitInitialConfig(context);
         objgambuildapplicationenvironmenturl.initialize();
         // executePrivateCatch runs on a pool thread with the new instance as its state, and this
         // call returns without waiting for it.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgambuildapplicationenvironmenturl);
         aP0_Application=this.AV8Application;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gambuildapplicationenvironmenturl)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // The URL is cleared and then rebuilt from scratch, so a value left from an earlier run
         // is never carried over.
         AV8Application.gxTpr_Environment.gxTpr_Url = "";
         if ( AV8Application.gxTpr_Environment.gxTpr_Secureprotocol )
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = "https://";
         }
         else
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = "http://";
         }
         // A host that is empty or only spaces empties the URL again and drops the scheme already
         // written, so no port or directory is added.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Application.gxTpr_Environment.gxTpr_Host)) )
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = "";
         }
         else
         {
            AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + StringUtil.Trim( AV8Application.gxTpr_Environment.gxTpr_Host);
            if ( ! ( 0 == AV8Application.gxTpr_Environment.gxTpr_Port ) )
            {
               AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + ":" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8Application.gxTpr_Environment.gxTpr_Port), 5, 0));
            }
            // The slash after host and port is always added, so a URL with a host but no directory
            // still ends in "/".
            AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + "/";
            // The test trims only trailing spaces, but the value appended is trimmed on both sides
            // and followed by its own slash.
            if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8Application.gxTpr_Environment.gxTpr_Virtualdirectory)) )
            {
               AV8Application.gxTpr_Environment.gxTpr_Url = AV8Application.gxTpr_Environment.gxTpr_Url + StringUtil.Trim( AV8Application.gxTpr_Environment.gxTpr_Virtualdirectory) + "/";
            }
         }
         cleanup();
      }

      /// <summary>
      /// Runs at the end of every execution, including the queued one, and ends with ExitApp.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Clears the context error code before each run.
         context.Gx_err = 0;
      }

      private SdtApplicationSDT aP0_Application ;
      private SdtApplicationSDT AV8Application ;
   }

}
