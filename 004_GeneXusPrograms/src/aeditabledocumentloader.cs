/*
 * Looks up the editable documentation text of a knowledge-base object and writes it to the HTTP
 * response as the object name, a '#', then that text. The single string parameter comes from the
 * first web parameter in webExecute, or from execute or executeSubmit, and each of these paths
 * runs initialize before executePrivate. executePrivate first tries the string as a serialized
 * entity key. Otherwise, a trimmed string longer than 36 characters supplies a name from position
 * 38 onward, which is used to create an object of one fixed type. If no object results, a "no
 * documentation found" message is written instead.
 */
using System;
using GeneXus.Data;
using GeneXus.Procedure;
using PlaceHolder = System.Web.UI.WebControls.PlaceHolder;
using webcolor = System.Drawing.ColorTranslator;
using GeneXus.XML;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using System.Threading;
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs {
   public class aeditabledocumentloader : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private string AV8String ;
      private string AV14name ;
      private bool entryPointCalled ;
      private SdtGxEntityKey GxEntityKey ;
      private GxHttpResponse AV13HttpResponse ;
      private SdtGxContext GxContext ;
      private SdtGxContext GXt_SdtGxContext1 ;
      private SdtGxKBObject GxKbObject ;
      private SdtGxDocumentationPart GxDocumentationPart ;

      public override void webExecute( )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         // When the request has no session cookie, one is set from the encryption key encrypted
         // with the server key, so the decrypt below always has a cookie to read.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(0));
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            // The first web parameter becomes the key-or-name string that executePrivate parses.
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV8String = (string)(gxfirstwebparm);
            }
         }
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
      /// Standalone use: builds its own context, and IsMain makes cleanup close that context's
      /// connections.
      /// </summary>
      public aeditabledocumentloader( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves its connections open.
      /// </summary>
      public aeditabledocumentloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( string aP0_String )
      {
         this.AV8String = aP0_String;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs a fresh instance on a thread-pool worker and returns before that work ends;
      /// exceptions there are logged by executePrivateCatch rather than raised to the caller.
      /// </summary>
      public void executeSubmit( string aP0_String )
      {
         aeditabledocumentloader objaeditabledocumentloader;
         objaeditabledocumentloader = new aeditabledocumentloader();
         objaeditabledocumentloader.AV8String = aP0_String;
         objaeditabledocumentloader.context.SetSubmitInitialConfig(context);
         objaeditabledocumentloader.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objaeditabledocumentloader);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((aeditabledocumentloader)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // The model used for lookup and creation below is reached through the context returned by
         // getcontext.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         // The XML content type is declared only for non-Ajax requests.
         if ( ! context.isAjaxRequest( ) )
         {
            AV13HttpResponse.AppendHeader("Content-Type", "text/xml");
         }
         if ( GxEntityKey.deserialize(AV8String) )
         {
            // A successfully deserialized key is resolved against the model; a null result falls
            // to the "Main" message.
            GxKbObject = GxKbObject.get(GxContext.gxTpr_Model, GxEntityKey);
            if ( ! GxKbObject.gxTpr_Isnull )
            {
               GxDocumentationPart = GxDocumentationPart.fromgxkbobject(GxKbObject);
               AV13HttpResponse.AddString(GxKbObject.gxTpr_Name+"#"+GxDocumentationPart.gxTpr_Editablecontent);
            }
            else
            {
               AV13HttpResponse.AddString("Main"+context.GetMessage( "# no documentation found.", ""));
            }
         }
         else
         {
            // Trimmed strings of 36 characters or fewer write nothing to the response. For a
            // 45-character string, the characters from position 38 onward (at most 999) become the
            // name.
            if ( StringUtil.Len( StringUtil.Trim( AV8String)) > 36 )
            {
               AV14name = StringUtil.Substring( StringUtil.Trim( AV8String), 38, 999);
               GxKbObject = GxContext.gxTpr_Model.create("faeb588c-dcce-4dad-9af3-cdd11b961a32", AV14name);
               if ( ! GxKbObject.gxTpr_Isnull )
               {
                  GxDocumentationPart = GxDocumentationPart.fromgxkbobject(GxKbObject);
                  AV13HttpResponse.AddString(GxKbObject.gxTpr_Name+"#"+GxDocumentationPart.gxTpr_Editablecontent);
               }
               else
               {
                  // The name comes from request input, so it is HTML-encoded before being echoed.
                  AV13HttpResponse.AddString(HttpUtility.HtmlEncode(AV14name)+context.GetMessage( "# no documentation found.", ""));
               }
            }
         }
         // A pending redirect location is followed once and then cleared.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc);
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context.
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
      /// Must run before executePrivate, which dereferences the response, key, object and
      /// documentation fields created here without checking them.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         GxContext = new SdtGxContext( context );
         GXt_SdtGxContext1 = new SdtGxContext( context );
         AV13HttpResponse = new GxHttpResponse( context);
         GxEntityKey = new SdtGxEntityKey( context);
         GxKbObject = new SdtGxKBObject( context);
         GxDocumentationPart = new SdtGxDocumentationPart( context);
         AV14name = "";
         context.Gx_err = 0;
      }

   }

}
