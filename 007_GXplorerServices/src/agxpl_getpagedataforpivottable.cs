/*
 * Serves an HTTP request for one page of pivot table data and answers in XML. webExecute makes
 * sure a GX_SESSION_ID cookie exists, decrypts it into GXKey, stores the first request parameter
 * as the FoolCache value, and then runs executePrivate. executePrivate either sends back a stored
 * Pagedata.xml file, when a gxpl_SendDebugFiles marker file exists in the base path, or decodes
 * the JSON posted in the Data field and passes it to gxpl_getpagedataforpivottable_logic. It then
 * sends that logic's XML, or an error document, through gxpl_sendresponse. Other code runs the
 * same steps through execute, or through executeSubmit on a pool thread.
 */
using System;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
namespace GXplorer.Services
{
   using System.Web.SessionState;
   /// <summary>
   /// Implements IRequiresSessionState so that ASP.NET gives this handler read and write access to
   /// session state during the request.
   /// </summary>
   public class agxpl_getpagedataforpivottable : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Used when the class is the entry point. It owns a new context, loads the data stores into
      /// it and sets IsMain, so cleanup closes the connections at the end.
      /// </summary>
      public agxpl_getpagedataforpivottable( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public override void webExecute( )
      {
         context.SetDefaultTheme("GeneXusX");
         initialize();
         // A missing or blank cookie gets a new value: the encryption key encrypted with the
         // server key. The decrypt below reads this value back.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // The first parameter read from the request becomes AV12FoolCache, unless reading it set
         // entryPointCalled.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! ( entryPointCalled ) )
            {
               AV12FoolCache = gxfirstwebparm;
            }
         }
         // If an error was recorded while reading parameters, the work is skipped, but cleanup
         // still runs.
         if ( GxWebError == 0 )
         {
            executePrivate();
         }
         cleanup();
      }

      /// <summary>
      /// Used when another object calls this one. The caller's context is shared and IsMain stays
      /// false, so cleanup leaves the caller's connections open.
      /// </summary>
      public agxpl_getpagedataforpivottable( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( String aP0_FoolCache )
      {
         this.AV12FoolCache = aP0_FoolCache;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs the work on a fresh instance whose context takes the caller's submit configuration.
      /// PropagateCulture carries the current culture to the pool thread, and executePrivateCatch
      /// writes any exception to the event log.
      /// </summary>
      public void executeSubmit( String aP0_FoolCache )
      {
         agxpl_getpagedataforpivottable objagxpl_getpagedataforpivottable;
         objagxpl_getpagedataforpivottable = new agxpl_getpagedataforpivottable();
         objagxpl_getpagedataforpivottable.AV12FoolCache = aP0_FoolCache;
         objagxpl_getpagedataforpivottable.context.SetSubmitInitialConfig(context);
         objagxpl_getpagedataforpivottable.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objagxpl_getpagedataforpivottable);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((agxpl_getpagedataforpivottable)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Both path inputs are passed to gxpl_makebasepath blank. It returns the base folder used
         // for the marker file, the debug file and the response.
         AV18WebAppPath = "";
         AV17StaticContentFolder = "";
         new gxpl_makebasepath(context ).execute(  AV18WebAppPath,  AV17StaticContentFolder, out  AV9BasePath) ;
         AV20File.Source = AV9BasePath+"gxpl_SendDebugFiles";
         // When the marker file exists, the saved Pagedata.xml is sent and the posted Data value
         // is never read.
         if ( AV20File.Exists() )
         {
            new gxpl_sendfile(context ).execute(  AV9BasePath+"Pagedata.xml") ;
         }
         else
         {
            // The content type is set to XML before any response is sent.
            AV13Format = "XML";
            new gxpl_addcontenttype(context ).execute(  AV13Format) ;
            AV16PostInfoJSON = AV14HttpRequest.GetValue("Data");
            AV15PostInfo.FromJSonString(AV16PostInfoJSON);
            // The post info is passed by ref and decoded in place before the logic step reads it.
            new gxpl_decodepivottablepagedatapostinfo(context ).execute( ref  AV15PostInfo) ;
            new gxpl_getpagedataforpivottable_logic(context ).execute(  AV15PostInfo,  AV9BasePath, out  AV19XML, out  AV11ErrId, out  AV10ErrDsc) ;
            // A nonzero error id replaces the page XML with the error description converted to
            // XML. Both branches send through gxpl_sendresponse with the object name from the post
            // info and the program name.
            if ( AV11ErrId != 0 )
            {
               new gxpl_errortoxml(context ).execute(  AV10ErrDsc, out  AV10ErrDsc) ;
               new gxpl_sendresponse(context ).execute(  AV10ErrDsc,  true,  AV9BasePath,  AV15PostInfo.gxTpr_Objectname,  "",  AV23Pgmname) ;
            }
            else
            {
               new gxpl_sendresponse(context ).execute(  AV19XML,  true,  AV9BasePath,  AV15PostInfo.gxTpr_Objectname,  "",  AV23Pgmname) ;
            }
         }
         // A pending redirect is performed once and then cleared.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc);
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only by the instance that created its own context.
      /// </summary>
      public override void cleanup( )
      {
         CloseOpenCursors();
         base.cleanup();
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
      /// Resets the working strings and creates new file, request and post info objects bound to
      /// the current context.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         AV18WebAppPath = "";
         AV17StaticContentFolder = "";
         AV9BasePath = "";
         // The file object is rooted at the application's physical path; executePrivate sets its
         // Source to the marker file name.
         AV20File = new GxFile(context.GetPhysicalPath());
         AV13Format = "";
         AV16PostInfoJSON = "";
         AV14HttpRequest = new GxHttpRequest(context);
         AV15PostInfo = new Sdtgxpl_PivotTablePageDataPostInfo(context);
         AV19XML = "";
         AV10ErrDsc = "";
         AV23Pgmname = "";
         AV23Pgmname = "Agxpl_GetPageDataForPivotTable";
         /* GeneXus formulas. */
         AV23Pgmname = "Agxpl_GetPageDataForPivotTable";
         context.Gx_err = 0;
      }

      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      private int AV11ErrId ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private string AV12FoolCache ;
      private string AV16PostInfoJSON ;
      private string AV19XML ;
      private string AV10ErrDsc ;
      private string AV17StaticContentFolder ;
      private string AV18WebAppPath ;
      private string AV9BasePath ;
      private string AV13Format ;
      private string AV23Pgmname ;
      private bool entryPointCalled ;
      private GxHttpRequest AV14HttpRequest ;
      private GxFile AV20File ;
      private Sdtgxpl_PivotTablePageDataPostInfo AV15PostInfo ;
   }

}
