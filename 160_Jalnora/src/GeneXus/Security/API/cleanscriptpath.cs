/*
 * Normalizes a script path string by dropping one trailing slash and then deleting every
 * "oauth/gam", "oauth", "servlet", "saml/gam" and "saml" in that order. The result comes back
 * through the ref parameter. execute runs the work inline on the caller's thread, while
 * executeSubmit copies the input into a fresh instance and runs that instance on a thread-pool
 * thread.
 */
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Data.Types;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.NTier;
using GeneXus.Security.API;
using System;
using System.Threading;

namespace GeneXus.Security.API {
   public class cleanscriptpath : GXProcedure
   {
      public cleanscriptpath( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public cleanscriptpath( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref string aP0_ScriptPath )
      {
         this.AV8ScriptPath = aP0_ScriptPath;
         initialize();
         executePrivate();
         aP0_ScriptPath=this.AV8ScriptPath;
      }

      public string executeUdp( )
      {
         this.execute(ref aP0_ScriptPath);
         return AV8ScriptPath ;
      }

      public void executeSubmit( ref string aP0_ScriptPath )
      {
         cleanscriptpath objcleanscriptpath;
         objcleanscriptpath = new cleanscriptpath();
         objcleanscriptpath.AV8ScriptPath = aP0_ScriptPath;
         objcleanscriptpath.context.SetSubmitInitialConfig(context);
         objcleanscriptpath.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objcleanscriptpath);
         aP0_ScriptPath=this.AV8ScriptPath;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((cleanscriptpath)stateInfo).executePrivate();
         }
         catch ( Exception ex )
         {
            // Logs the exception without rethrowing, so a failure on the pool thread leaves an
            // event log entry and does not end the process.
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", ex);
         }
      }

      void executePrivate( )
      {
         // StringUtil positions are 1-based, so Substring(s, Len(s), 1) is the last character.
         // Only one trailing slash is removed, so "app/oauth/gam/" becomes "app/oauth/gam".
         if ( StringUtil.StrCmp(StringUtil.Substring( AV8ScriptPath, StringUtil.Len( AV8ScriptPath), 1), "/") == 0 )
         {
            AV8ScriptPath = StringUtil.Substring( AV8ScriptPath, 1, StringUtil.Len( AV8ScriptPath)-1);
         }
         // The longer "oauth/gam" must go before "oauth": in the reverse order "app/oauth/gam"
         // would become "app//gam" instead of "app/". The same holds for "saml/gam" before "saml".
         // Because this runs after the slash check, the result can still end in "/".
         AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "oauth/gam", "");
         AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "oauth", "");
         AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "servlet", "");
         AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "saml/gam", "");
         AV8ScriptPath = StringUtil.StringReplace( AV8ScriptPath, "saml", "");
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // IsMain is true only when the parameterless constructor created this instance's own
         // context, so a context passed in by a caller is left open for that caller.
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
         context.Gx_err = 0;
      }

      private string AV8ScriptPath ;
      private string aP0_ScriptPath ;
   }

}
