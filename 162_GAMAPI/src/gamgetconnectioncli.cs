/*
 * Returns the connection client kept in the web session, and sets one up when the session has
 * none. executePrivate deserializes the session entry "GAMConnectionCli". If the result has no
 * name, it reads the connection name from the entry "GAMConnectionName" and calls
 * gamsetconnectioncli. If that call reports code 0, it reads the first entry again. The error
 * returned comes from gamsetconnectioncli, or is a new, empty error object when the session
 * already held a named connection.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using Jalnora.Security;
using GeneXus.Metadata;
using GAM.API.Common;
using System.Data.SqlTypes;
using System.Threading;
namespace GAM.API
{
   public class gamgetconnectioncli : GXProcedure
   {
      public gamgetconnectioncli( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Uses the caller's context and session. This class opens no data store, so unlike the
      /// parameterless constructor it loads none.
      /// </summary>
      public gamgetconnectioncli( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Both outputs are new objects before the session is read.
      /// </summary>
      public void execute( out SdtCacheConnectionCli aP0_ConnectionCli ,
                           out SdtErrorSDT aP1_Error )
      {
         this.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_ConnectionCli=this.AV13ConnectionCli;
         aP1_Error=this.AV8Error;
      }

      public SdtErrorSDT executeUdp( out SdtCacheConnectionCli aP0_ConnectionCli )
      {
         this.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
         this.AV8Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP0_ConnectionCli=this.AV13ConnectionCli;
         aP1_Error=this.AV8Error;
         return AV8Error ;
      }

      /// <summary>
      /// Queues the work on the thread pool in a new instance and returns without waiting for it.
      /// </summary>
      public void executeSubmit( out SdtCacheConnectionCli aP0_ConnectionCli ,
                                 out SdtErrorSDT aP1_Error )
      {
         gamgetconnectioncli objgamgetconnectioncli;
         objgamgetconnectioncli = new gamgetconnectioncli();
         objgamgetconnectioncli.AV13ConnectionCli = new SdtCacheConnectionCli(context) ;
         objgamgetconnectioncli.AV8Error = new SdtErrorSDT(context) ;
         objgamgetconnectioncli.context.SetSubmitInitialConfig(context);
         objgamgetconnectioncli.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(objgamgetconnectioncli.executePrivateCatch));
         aP0_ConnectionCli=this.AV13ConnectionCli;
         aP1_Error=this.AV8Error;
      }

      /// <summary>
      /// An exception from the worker is written to the event log instead of escaping the thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // FromXml fills the object from the serialized session value. When that value yields no
         // name, the setup branch below runs.
         AV13ConnectionCli.FromXml(AV11WebSession.Get("GAMConnectionCli"), "");
         // The name is right-trimmed before the comparison, so a name made only of spaces counts
         // as missing.
         if ( StringUtil.StrCmp(StringUtil.RTrim( AV13ConnectionCli.gxTpr_Name), "") == 0 )
         {
            AV12ConName = AV11WebSession.Get("GAMConnectionName");
            // gamsetconnectioncli overwrites both the connection object and the error object
            // through its out parameters.
            new gamsetconnectioncli(context ).execute(  AV12ConName, out  AV13ConnectionCli, out  AV8Error) ;
            if ( AV8Error.gxTpr_Code == 0 )
            {
               // On success the object is reloaded from the session entry, replacing the value
               // gamsetconnectioncli returned. On failure, that returned value and its error are
               // what the caller receives.
               AV13ConnectionCli.FromXml(AV11WebSession.Get("GAMConnectionCli"), "");
            }
         }
         cleanup();
         /* End function executePrivate */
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
         // The session is captured here, so initialize must run before executePrivate reads from
         // it.
         AV11WebSession = context.GetSession();
         AV12ConName = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV12ConName ;
      private IGxSession AV11WebSession ;
      private SdtCacheConnectionCli aP0_ConnectionCli ;
      private SdtErrorSDT aP1_Error ;
      private SdtCacheConnectionCli AV13ConnectionCli ;
      private SdtErrorSDT AV8Error ;
   }

}
