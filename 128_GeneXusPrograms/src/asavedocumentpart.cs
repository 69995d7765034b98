/*
 * Saves edited documentation text for a knowledge-base object named by a single request string.
 * webExecute reads that string from the first web parameter, execute takes it as an argument, and
 * executeSubmit runs a separate instance on a thread-pool thread. executePrivate loads the current
 * context and then finds the target object in one of three ways: from a serialized entity key, as
 * the model's main document when the key's id is 0, or by creating a new object named from the
 * tail of a long string. S1123 then checks the user's permission and stores the posted content.
 * cleanup closes connections only for an instance that owns its context.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.HttpHandlerFactory;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Management;
using GeneXus.Metadata;
using GeneXus.Programs;
using GeneXus.Programs.knowledgebase;
namespace GeneXus.Programs {
   public class asavedocumentpart : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      public override void webExecute( )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         // When the GX_SESSION_ID cookie is empty, it is filled with the encryption key encrypted
         // under the server key. The next step decrypts that cookie with the same server key to
         // get GXKey.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // While no parameters have been read, the first web parameter becomes the input string.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV8String = gxfirstwebparm;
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
      /// The parameterless form builds its own context and loads the data stores. It sets IsMain so
      /// that cleanup closes the connections it opened.
      /// </summary>
      public asavedocumentpart( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Shares the caller's context and clears IsMain, so cleanup leaves the caller's connections
      /// open.
      /// </summary>
      public asavedocumentpart( IGxContext context )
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
      /// Builds a fresh instance with its own context, copies the submit settings into it and
      /// initializes it before queuing. The call returns without waiting, and exceptions from the
      /// queued work go to the event log rather than to the caller.
      /// </summary>
      public void executeSubmit( string aP0_String )
      {
         asavedocumentpart objasavedocumentpart;
         objasavedocumentpart = new asavedocumentpart();
         objasavedocumentpart.AV8String = aP0_String;
         objasavedocumentpart.context.SetSubmitInitialConfig(context);
         objasavedocumentpart.initialize();
         ThreadPool.QueueUserWorkItem( new WaitCallback( executePrivateCatch ),objasavedocumentpart);
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((asavedocumentpart)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 2", e);
         }
      }

      private void executePrivate( )
      {
         // getcontext fills the context through a temporary out variable, which is then copied
         // back.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         // A string that deserializes as an entity key selects an existing object. When that
         // lookup yields a null object but the key's id is 0, the model's main document is used
         // instead.
         if ( GxEntityKey.deserialize(AV8String) )
         {
            GxKbObject = GxKbObject.get(GxContext.gxTpr_Model, GxEntityKey);
            if ( ! GxKbObject.gxTpr_Isnull )
            {
               S1123 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
            else if ( GxEntityKey.gxTpr_Id == 0 )
            {
               GxKbObject = AV11Document.maindocument(GxContext.gxTpr_Model);
               S1123 ();
               if ( returnInSub )
               {
                  cleanup();
                  if (true) return;
               }
            }
         }
         else
         {
            // Only trimmed strings longer than 36 characters are used. The name is the substring
            // starting at position 38, up to 999 characters long, and a new object is created
            // under that name.
            if ( StringUtil.Len( StringUtil.Trim( AV8String)) > 36 )
            {
               AV14name = StringUtil.Substring( StringUtil.Trim( AV8String), 38, 999);
               GxKbObject = GxContext.gxTpr_Model.create("faeb588c-dcce-4dad-9af3-cdd11b961a32", AV14name)
               ;
               if ( ! GxKbObject.gxTpr_Isnull )
               {
                  S1123 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     if (true) return;
                  }
               }
            }
         }
         // Any pending redirect is sent and then cleared, so it is not sent again.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc );
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// Nothing is saved, and no error is raised, when the user lacks the edit-documentation
      /// permission for the current knowledge base.
      /// </summary>
      protected void S1123( )
      {
         /* 'SAVE' Routine */
         if ( new SdtGAMUserInterop(context).userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, AV15GXPermissions.gxTpr_Knowledgebaseeditdocumentation) )
         {
            GxDocumentationPart = GxDocumentationPart.fromgxkbobject(GxKbObject);
            // The new content comes from the request value whose name GetMessage returns for
            // "editedContent".
            GxDocumentationPart.gxTpr_Editablecontent = AV16req.GetValue( context.GetMessage( "editedContent", ""));
            // The updated part is assigned to the Ajax response before save is called.
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "GxDocumentationPart", GxDocumentationPart);
            GxDocumentationPart.save();
         }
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
      /// Resets every working field to a new empty object, so each run starts from a clean state.
      /// Both execute and executeSubmit call this before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         GxContext = new SdtGxContext( context);
         GXt_SdtGxContext1 = new SdtGxContext( context);
         GxEntityKey = new SdtGxEntityKey(context);
         GxKbObject = new SdtGxKBObject(context);
         AV11Document = new SdtGxDocument(context);
         AV14name = "";
         AV15GXPermissions = new SdtGXPermissions(context);
         GxDocumentationPart = new SdtGxDocumentationPart(context);
         AV16req = new GxHttpRequest( context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short gxcookieaux;
      private short nGotPars ;
      private short GxWebError ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private string AV8String ;
      private string AV14name ;
      private bool entryPointCalled ;
      private bool returnInSub ;
      private GxHttpRequest AV16req ;
      private SdtGxEntityKey GxEntityKey ;
      private SdtGxDocument AV11Document ;
      private SdtGxContext GxContext ;
      private SdtGxContext GXt_SdtGxContext1 ;
      private SdtGxKBObject GxKbObject ;
      private SdtGxDocumentationPart GxDocumentationPart ;
      private SdtGXPermissions AV15GXPermissions ;
   }

}
