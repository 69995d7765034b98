/*
 * Answers a tree-view load request: it reads the "Node" value from the HTTP request and writes
 * back a fixed, JSON-like list of child nodes for that node as a single string. An HTTP call
 * enters through webExecute, which ensures a session cookie, takes the first web parameter, then
 * runs executePrivate and cleanup. In-process callers use execute with their own context, while
 * executeSubmit runs a fresh instance on the thread pool. initialize must run before
 * executePrivate, because it creates the request and response wrappers that executePrivate reads
 * and writes.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml.Serialization;
    using GeneXus.Application;
    using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
   /// <summary>
   /// IRequiresSessionState makes ASP.NET give this handler read/write access to session state.
   /// </summary>
   public class agxuitreeviewloadersample : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      public override void webExecute( )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", (DateTime)(DateTime.MinValue), "", (short)(0));
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV10parm = gxfirstwebparm;
            }
         }
         // The body runs only when GxWebError is zero, but cleanup runs in both cases.
         if ( GxWebError == 0 )
         {
            executePrivate();
         }
         cleanup();
      }

      public override bool UseBigStack( )
      {
         return true ;
      }

      /// <summary>
      /// This instance owns a new context, so IsMain is true and cleanup closes that context's
      /// connections.
      /// </summary>
      public agxuitreeviewloadersample( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// This instance borrows the caller's context, so IsMain stays false and cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public agxuitreeviewloadersample( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize has to come first; without it AV13Request and AV11response would not exist when
      /// executePrivate uses them.
      /// </summary>
      public void execute( string aP0_parm )
      {
         this.AV10parm = aP0_parm;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// This returns without waiting. The queued copy gets its own context, configured from this
      /// one, so it does not share this request's context object.
      /// </summary>
      public void executeSubmit( string aP0_parm )
      {
         agxuitreeviewloadersample objagxuitreeviewloadersample;
         objagxuitreeviewloadersample = new agxuitreeviewloadersample();
         objagxuitreeviewloadersample.AV10parm = aP0_parm;
         objagxuitreeviewloadersample.context.SetSubmitInitialConfig(context);
         objagxuitreeviewloadersample.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objagxuitreeviewloadersample);
      }

      /// <summary>
      /// Nothing waits on the thread-pool item, so an exception is written to the event log instead
      /// of reaching a caller.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((agxuitreeviewloadersample)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// The Node value selects one of three fixed fragments: ROOT, F1 or L21. Any other value,
      /// including empty, leaves AV12tree as "", so the response body is empty. For example,
      /// Node=F1 yields "[" plus leaves L11, L12 and L13, separated by commas, plus "]". Both the
      /// comparison keys and the fragments pass through GetMessage, so they are the message texts
      /// the context returns for them.
      /// </summary>
      void executePrivate( )
      {
         AV9node = AV13Request.GetValue(context.GetMessage( "Node", ""));
         AV12tree = "";
         if ( StringUtil.StrCmp(AV9node, context.GetMessage( "ROOT", "")) == 0 )
         {
            // F1 has no inline children and is fetched later through the F1 branch. L21 is sent
            // inline with leaf false, so a client can ask for it by the L21 branch.
            AV12tree = "[";
            AV12tree = AV12tree + context.GetMessage( "{ 'id': 'F1', 'text': 'Folder 1', 'leaf': false},", "");
            AV12tree = AV12tree + context.GetMessage( "{ 'id': 'F2', 'text': 'Folder 2', 'leaf': false,", "");
            AV12tree = AV12tree + context.GetMessage( " 'children': [", "");
            AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L21', 'text': 'Leaf 2.1', 'leaf': false},", "");
            AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L22', 'text': 'Leaf 2.2', 'leaf': true}", "");
            // Closing brackets are appended raw rather than through GetMessage. The trailing comma
            // separates the F2 entry from F3.
            AV12tree = AV12tree + "]},";
            AV12tree = AV12tree + context.GetMessage( "{ 'id': 'F3', 'text': 'Folder 3', 'leaf': false,", "");
            AV12tree = AV12tree + context.GetMessage( " 'children': [", "");
            AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L31', 'text': 'Leaf 3.1', 'leaf': true}", "");
            AV12tree = AV12tree + "]}";
            AV12tree = AV12tree + "]";
         }
         else
         {
            if ( StringUtil.StrCmp(AV9node, context.GetMessage( "F1", "")) == 0 )
            {
               AV12tree = "[";
               AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L11', 'text': 'Leaf 1.1', 'leaf': true},", "");
               AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L12', 'text': 'Leaf 1.2', 'leaf': true},", "");
               AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L13', 'text': 'Leaf 1.3', 'leaf': true}", "");
               AV12tree = AV12tree + "]";
            }
            else
            {
               if ( StringUtil.StrCmp(AV9node, context.GetMessage( "L21", "")) == 0 )
               {
                  AV12tree = "[";
                  AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L211', 'text': 'Leaf 2.1.1', 'leaf': true},", "");
                  AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L212', 'text': 'Leaf 2.1.2', 'leaf': true},", "");
                  AV12tree = AV12tree + context.GetMessage( "{ 'id': 'L213', 'text': 'Leaf 2.1.3', 'leaf': true}", "");
                  AV12tree = AV12tree + "]";
               }
            }
         }
         // The Content-Type header is added only for non-Ajax requests.
         if ( ! context.isAjaxRequest( ) )
         {
            AV11response.AppendHeader(context.GetMessage( "Content-Type", ""), context.GetMessage( "text/xml", ""));
         }
         AV11response.AddString(AV12tree);
         // A pending redirect in wjLoc is followed once and then cleared.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc );
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context (IsMain) and are not
      /// closed for a borrowed one.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         base.cleanup( );
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// All string fields are reset, the request/response wrappers are bound to the current
      /// context, and the context error code is zeroed.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         AV9node = "";
         AV13Request = new GxHttpRequest( context);
         AV12tree = "";
         AV11response = new GxHttpResponse( context);
         context.Gx_err = 0;
      }

      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private string AV10parm ;
      private string AV9node ;
      private string AV12tree ;
      private bool entryPointCalled ;
      private GxHttpRequest AV13Request ;
      private GxHttpResponse AV11response ;
   }

}
