/*
 * Serves the translations of one language as a paged, filtered XML dataset. A web request enters
 * through webExecute, which makes sure a session cookie exists and takes the first request
 * parameter as a serialized entity key; in-process callers use execute instead. executePrivate
 * resolves the language from the current model and reads paging and query values through
 * gxuigridgetparams, plus two boolean flags from the request. It then walks every translation
 * item, counts the matches and keeps only those inside the requested page, and writes the dataset
 * as XML into the response. initialize has to run before executePrivate, because it creates every
 * object the run reads and fills.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Encryption;
using System.Xml.Serialization;
using System.Threading;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System.Web;
using System.Web.SessionState;

namespace GeneXus.Programs {
   /// <summary>
   /// Implements IRequiresSessionState so the ASP.NET pipeline gives this handler access to session
   /// state.
   /// </summary>
   public class atranslationsloader : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      public override void webExecute( )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         // A missing or blank session cookie is set before it is read, so the decrypt below has a
         // cookie to work on.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", new DateTime( 1, 1, 1, 0, 0, 0), "", (short)(0));
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         // Parameters are read from the URL only when none were taken yet; the first one is the
         // serialized entity key that executePrivate deserializes.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV13keyString = gxfirstwebparm;
            }
         }
         // A web error recorded before this point skips the work, but cleanup still runs.
         if ( (GxWebError==0) )
         {
            executePrivate();
         }
         cleanup();
      }

      public override bool UseBigStack( )
      {
         return true ;
      }

      public atranslationsloader( )
      {
         // The parameterless form owns a fresh context and marks itself main, so cleanup closes
         // that context's connections.
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      public atranslationsloader( IGxContext context )
      {
         // Sharing a caller's context leaves IsMain false, so cleanup leaves the caller's
         // connections open.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// In-process entry point: the key goes in by ref and is written back after the run.
      /// </summary>
      public void execute( ref string aP0_keyString )
      {
         this.AV13keyString = aP0_keyString;
         initialize();
         executePrivate();
         aP0_keyString=this.AV13keyString;
      }

      public string executeUdp( )
      {
         this.AV13keyString = aP0_keyString;
         initialize();
         executePrivate();
         aP0_keyString=this.AV13keyString;
         return AV13keyString ;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread in a separate instance whose context is seeded from
      /// this one. The call returns without waiting, and the ref value handed back comes from this
      /// instance rather than from the queued run.
      /// </summary>
      public void executeSubmit( ref string aP0_keyString )
      {
         atranslationsloader objatranslationsloader;
         objatranslationsloader = new atranslationsloader();
         objatranslationsloader.AV13keyString = aP0_keyString;
         objatranslationsloader.context.SetSubmitInitialConfig(context);
         objatranslationsloader.initialize();
         ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch),(Object)(objatranslationsloader));
         aP0_keyString=this.AV13keyString;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((atranslationsloader)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
            // The exception is logged and not rethrown. An unhandled exception on a thread-pool
            // thread would end the process.
         }
      }

      void executePrivate( )
      {
         // The current session context is fetched through a temporary and copied back; its model
         // supplies both the language lookup and the dataset id.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         // The key string from the request or the caller picks which language's translations are
         // read.
         GxEntityKey.deserialize(AV13keyString);
         GxModel = GxContext.gxTpr_Model;
         GxTranslationsPart = GxLanguage.get(GxModel, GxEntityKey).gxTpr_Translations;
         AV17TranslationDataset.gxTpr_Id = ((long)(GxContext.gxTpr_Model.gxTpr_Id));
         // Each assign after a change pushes the dataset's current state into the Ajax response
         // context.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17TranslationDataset", AV17TranslationDataset);
         AV17TranslationDataset.gxTpr_Total = 0;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17TranslationDataset", AV17TranslationDataset);
         // Paging (start, limit) and the search query come from the grid parameters parsed out of
         // a fresh request object.
         new gxuigridgetparams(context ).execute( AV15request, out  AV14params) ;
         AV20OnlyUserType = false;
         // The flag turns on only when the request value equals the looked-up text "true"; any
         // other value, or none, leaves it off.
         if ( StringUtil.StrCmp(AV15request.GetValue(context.GetMessage( "OnlyUserType", "")), context.GetMessage( "true", "")) == 0 )
         {
            AV20OnlyUserType = true;
         }
         AV21OnlyWithoutTranslation = false;
         if ( StringUtil.StrCmp(AV15request.GetValue(context.GetMessage( "OnlyWithoutTranslation", "")), context.GetMessage( "true", "")) == 0 )
         {
            AV21OnlyWithoutTranslation = true;
         }
         AV24GXV1 = 1;
         // The translation collection is indexed from 1, so the counter runs from 1 to Count
         // inclusive.
         while ( AV24GXV1 <= GxTranslationsPart.gxTpr_Translations.Count )
         {
            AV19trns = ((SdtGxTranslationItem)GxTranslationsPart.gxTpr_Translations.Item(AV24GXV1));
            // With OnlyWithoutTranslation set, only items whose translation is empty pass;
            // otherwise every item passes this test.
            if ( ( StringUtil.StrCmp(AV19trns.gxTpr_Translation, "") == 0 ) || ! AV21OnlyWithoutTranslation )
            {
               // With OnlyUserType set, only items flagged as user type pass; otherwise every item
               // passes.
               if ( AV19trns.gxTpr_Isusertype || ! AV20OnlyUserType )
               {
                  // A blank query matches everything. Otherwise the upper-cased query is
                  // right-padded with % to 254 characters, which makes a case-insensitive prefix
                  // pattern tested against both message and translation; for example, the query
                  // "sav" matches the message "Save file".
                  if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV14params.gxTpr_Query)) || StringUtil.Like( StringUtil.Upper( AV19trns.gxTpr_Message), StringUtil.PadR( StringUtil.Upper( AV14params.gxTpr_Query), (short)(254), "%")) || StringUtil.Like( StringUtil.Upper( AV19trns.gxTpr_Translation), StringUtil.PadR( StringUtil.Upper( AV14params.gxTpr_Query), (short)(254), "%"))) )
                  {
                     // Total counts every match, not only the returned ones, so the dataset
                     // reports the full match count while Items holds one page.
                     AV17TranslationDataset.gxTpr_Total = (short)(AV17TranslationDataset.gxTpr_Total+1);
                     context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17TranslationDataset", AV17TranslationDataset);
                     // Total is the 1-based position of this match. With start 20 and limit 10,
                     // only matches 21 through 30 are added; matches before and after them still
                     // raise Total.
                     if ( ( AV14params.gxTpr_Start < AV17TranslationDataset.gxTpr_Total ) && ( AV17TranslationDataset.gxTpr_Total <= AV14params.gxTpr_Start + AV14params.gxTpr_Limit ) )
                     {
                        AV18trn = new SdtTranslationDataset_Item(context);
                        AV18trn.gxTpr_Msg = AV19trns.gxTpr_Message;
                        context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV18trn", AV18trn);
                        AV18trn.gxTpr_Trn = AV19trns.gxTpr_Translation;
                        context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV18trn", AV18trn);
                        AV17TranslationDataset.gxTpr_Items.Add(AV18trn, 0);
                     }
                  }
               }
            }
            AV24GXV1 = (int)(AV24GXV1+1);
         }
         // Ajax requests skip the Content-Type header; the XML body is written either way.
         if ( ! context.isAjaxRequest( ) )
         {
            AV16response.AppendHeader(context.GetMessage( "Content-Type", ""), context.GetMessage( "text/xml", ""));
         }
         AV16response.AddString(AV17TranslationDataset.ToXml(false, true, "TranslationDataset", "NormeTra_Manager"));
         // A redirect target set during the run is followed and then cleared.
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc );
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

      public override void initialize( )
      {
         // Recreates every working object, so a repeated execute on the same instance starts from
         // an empty dataset and fresh request and response objects.
         GXKey = "";
         gxfirstwebparm = "";
         GxContext = new SdtGxContext( context );
         GXt_SdtGxContext1 = new SdtGxContext( context );
         GxEntityKey = new SdtGxEntityKey( context );
         GxModel = new SdtGxKBModel( context );
         GxTranslationsPart = new SdtGxTranslationsPart( context);
         GxLanguage = new SdtGxLanguage( context);
         AV17TranslationDataset = new SdtTranslationDataset( context);
         AV15request = new GxHttpRequest( context);
         AV14params = new SdtgxuiGridParams( context);
         AV19trns = new SdtGxTranslationItem( context);
         AV18trn = new SdtTranslationDataset_Item( context);
         AV16response = new GxHttpResponse( context);
         context.Gx_err = 0;
      }

      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      private int AV24GXV1 ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private bool entryPointCalled ;
      private bool AV20OnlyUserType ;
      private bool AV21OnlyWithoutTranslation ;
      private string AV13keyString ;
      private string aP0_keyString ;
      private GxHttpRequest AV15request ;
      private GxHttpResponse AV16response ;
      private SdtGxContext GxContext ;
      private SdtGxContext GXt_SdtGxContext1 ;
      private SdtGxKBModel GxModel ;
      private SdtGxEntityKey GxEntityKey ;
      private SdtGxLanguage GxLanguage ;
      private SdtGxTranslationsPart GxTranslationsPart ;
      private SdtGxTranslationItem AV19trns ;
      private SdtgxuiGridParams AV14params ;
      /// <summary>
      /// Output dataset: Id from the model, Total of all matches, and Items of the requested page.
      /// </summary>
      private SdtTranslationDataset AV17TranslationDataset ;
      private SdtTranslationDataset_Item AV18trn ;
   }

}
