/*
 * Serves a web request whose query string is a comma-separated list carrying a session id, a
 * caller name and a path. For two known callers it passes the raw request to a proxy helper and
 * writes "1" to the response. webExecute first makes sure a GX_SESSION_ID cookie exists and
 * derives GXKey from it, then runs executePrivate. initialize must run before executePrivate
 * because it creates the request, response, session-service and permission objects that
 * executePrivate reads. execute and executeSubmit both call it first, and executeSubmit does so on
 * a fresh instance that runs on a thread-pool thread.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Messaging;
using GeneXus.Printer;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Storage;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.Web.Security.OpenIDConnect;
using GeneXus.WebSocket;
using GeneXus.WebSocket.Actions;
using GeneXus.XML;
using System.Threading;
using System.Web.SessionState;
namespace GeneXus.Programs
{
	/// <summary>
	/// Implementing IRequiresSessionState gives the procedure access to the ASP.NET session while
	/// it runs.
	/// </summary>
	public class auploadrequest : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
	{
		private short gxcookieaux;
		private short nGotPars;
		private short GxWebError;
		private string GXKey ;
		private string gxfirstwebparm;
		private string AV12QueryString ;
		private string AV11id_sesion ;
		private string AV16Caller ;
		private string AV17Path ;
		private bool entryPointCalled;
		private SdtGAMUserInterop AV8GAMUserInterop ;
		private SdtSessionService AV15SessionService ;
		private GxHttpRequest AV10HttpReq ;
		private GxHttpResponse AV14response ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV13QueryStringParts ;
		private SdtGxContext GxContext ;
      public override void webExecute( )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         // A missing or blank cookie gets a new value, the encryption key encrypted with the
         // server key, so the decrypt on the next step always has a cookie to read.
         if ( string.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(0));
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         // nGotPars is zero on an instance that has not been given parameters, so the first web
         // parameter is taken from the request here.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
         }
         // The request is processed only when no web error has been flagged.
         if ( ! ( GxWebError != 0 ) )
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
      /// This instance owns its context, so IsMain is true and cleanup closes that context's
      /// connections.
      /// </summary>
      public auploadrequest( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// The caller's context is shared, so IsMain is false and cleanup leaves its connections open
      /// for the caller.
      /// </summary>
      public auploadrequest( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// The work runs on a new instance that copies this context's submit settings, so this call
      /// returns without waiting for it.
      /// </summary>
      public void executeSubmit( )
      {
         auploadrequest objauploadrequest;
         objauploadrequest = new auploadrequest();
         objauploadrequest.context.SetSubmitInitialConfig(context);
         objauploadrequest.initialize();
         ThreadPool.QueueUserWorkItem(new WaitCallback( executePrivateCatch ), objauploadrequest);
      }

      /// <summary>
      /// An exception on the worker thread is written to the event log and goes no further.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((auploadrequest)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
         }
      }

      private void executePrivate( )
      {
         AV12QueryString = AV10HttpReq.QueryString;
         AV13QueryStringParts = GxRegex.Split(AV12QueryString, ",");
         // Example: for "a,s1,SupportConfig,dir" the items at positions 2, 3 and 4 are "s1",
         // "SupportConfig" and "dir". A query string of at most one character skips all
         // processing.
         if ( StringUtil.Len( AV12QueryString) > 1 )
         {
            AV11id_sesion = AV13QueryStringParts.GetString(2);
            // The session id is turned into a context whose user id drives the permission checks
            // below.
            GxContext = AV15SessionService.getcontext1(AV11id_sesion);
            AV16Caller = AV13QueryStringParts.GetString(3);
            AV17Path = AV13QueryStringParts.GetString(4);
            if ( StringUtil.StrCmp(AV16Caller, "SupportConfig") == 0 )
            {
               // Any one of three permissions is enough: managing user controls, patterns or
               // security on the server application. Without one, nothing is forwarded and the
               // response body stays empty.
               if ( AV8GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanageusercontrols) || AV8GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagepatterns) || AV8GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) )
               {
                  new CaldaTro.WebIdeProxy.Helpers.GxUtil().ProcessRequest(AV10HttpReq.Request, AV17Path, AV16Caller);
                  AV14response.AddString("1");
               }
            }
            else if ( StringUtil.StrCmp(AV16Caller, "AuthorizeFromFile") == 0 )
            {
               new CaldaTro.WebIdeProxy.Helpers.GxUtil().ProcessRequest(AV10HttpReq.Request, AV17Path, AV16Caller);
               AV14response.AddString("1");
            }
         }
         // A pending redirect is issued once and then cleared.
         if ( !String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc);
            context.wjLoc = "";
         }
         cleanup();
      }

      public void cleanup( )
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

      /// <summary>
      /// Empty strings and new helper objects bound to the current context give each run a fresh
      /// state, and Gx_err is reset so an earlier error does not carry over.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         AV12QueryString = "";
         AV10HttpReq = new GxHttpRequest( context);
         AV13QueryStringParts = new GxSimpleCollection();
         AV11id_sesion = "";
         GxContext = new SdtGxContext( context);
         AV15SessionService = new SdtSessionService( context);
         AV16Caller = "";
         AV17Path = "";
         AV8GAMUserInterop = new SdtGAMUserInterop( context);
         AV14response = new GxHttpResponse( context);
         context.Gx_err = (short)(0);
      }

   }

}
