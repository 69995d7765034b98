/*
 * Returns one page of an object's version history as XML. The key string arrives either as the
 * first web parameter in webExecute or through execute's argument. executePrivate reads the grid
 * paging parameters from the request, deserializes the key, looks the object up in the current
 * context's model, and walks all its versions. Every version adds one to Total, but only versions
 * whose running count falls inside the page window become rows. The dataset is then written as XML
 * to the response, and cleanup closes connections only when this instance created its own context.
 */
namespace GeneXus.Programs {
   using System;
   using GeneXus.Application;
   using GeneXus.Data.NTier;
   using GeneXus.Encryption;
   using GeneXus.Http.Server;
   using GeneXus.Procedure;
   using GeneXus.Utils;
   public class ahistorygridloader : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
   {
      public override bool UseBigStack( )
      {
         return true ;
      }

      public override void webExecute( )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize();
         // When the request has no GX_SESSION_ID cookie, one is set to the encryption key
         // encrypted with the server key. GXKey is then taken by decrypting that cookie with the
         // same server key.
         bool isLocalSessionEmpty = String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID")));
         if ( isLocalSessionEmpty )
         {
            gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", new DateTime(1, 1, 1, 0, 0, 0, 0), "", (short)(0));
         }
         GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         // When no parameters have been taken yet, the first web parameter becomes AV8keyString.
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            gxfirstwebparm = GetNextPar( );
            if ( ! entryPointCalled )
            {
               AV8keyString = gxfirstwebparm;
            }
         }
         // executePrivate runs only when no web error was recorded, while cleanup runs either way.
         if ( GxWebError == 0 )
         {
            executePrivate();
         }
         cleanup();
      }

      /// <summary>
      /// Creates and owns its own context, so IsMain is true and cleanup will close that context's
      /// connections.
      /// </summary>
      public ahistorygridloader( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true ;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Shares the caller's context, and IsMain is false so cleanup leaves the caller's
      /// connections open.
      /// </summary>
      public ahistorygridloader( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs synchronously in this instance's context and hands AV8keyString back through the ref
      /// argument.
      /// </summary>
      public void execute( ref string aP0_keyString )
      {
         this.AV8keyString = aP0_keyString;
         initialize();
         executePrivate();
         aP0_keyString=this.AV8keyString;
      }

      public String executeUdp( )
      {
         this.AV8keyString = aP0_keyString;
         initialize();
         executePrivate();
         aP0_keyString=this.AV8keyString;
         return AV8keyString ;
      }

      /// <summary>
      /// Runs a new instance on a thread-pool thread and returns without waiting for it. The new
      /// instance gets the key and is configured from this instance's context before initialize
      /// runs.
      /// </summary>
      public void executeSubmit( ref string aP0_keyString )
      {
         ahistorygridloader objahistorygridloader;
         objahistorygridloader = new ahistorygridloader();
         objahistorygridloader.AV8keyString = aP0_keyString;
         objahistorygridloader.context.SetSubmitInitialConfig(context);
         objahistorygridloader.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(executePrivateCatch,objahistorygridloader);
         aP0_keyString=this.AV8keyString;
      }

      /// <summary>
      /// This runs on a thread-pool thread. Exceptions are written to the event log and not
      /// rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((ahistorygridloader)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 2", e);
         }
      }

      private void executePrivate( )
      {
         // Fills AV14params from the request, and its Start and Limit define the page window used
         // in the loop below.
         new GeneXus.Programs.gxuigridgetparams(context ).execute(  AV13request, out  AV14params) ;
         GXt_SdtGxContext1 = GxContext;
         new GeneXus.Programs.getcontext(context ).execute(out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         GxKBModel = GxContext.gxTpr_Model;
         // The key string must deserialize into an entity key that get can resolve within
         // GxKBModel. The resolved object's Id becomes the dataset Id.
         AV12key.deserialize(AV8keyString);
         AV11kbo = AV11kbo.get(GxKBModel, AV12key);
         AV16historyDataset.gxTpr_Id = (long)(AV11kbo.gxTpr_Id);
         // Each ajax_rsp_assign_sdt_attri call pushes the current value of the named variable into
         // the Ajax response after that variable changes.
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV16historyDataset", AV16historyDataset);
         AV16historyDataset.gxTpr_Total = 0;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV16historyDataset", AV16historyDataset);
         AV22GXV2 = 1;
         AV21GXV1 = AV11kbo.getversions();
         while ( AV22GXV2 <= AV21GXV1.Count )
         {
            AV15o = ((SdtGxKBObject)AV21GXV1.Item(AV22GXV2));
            AV16historyDataset.gxTpr_Total = (short)(AV16historyDataset.gxTpr_Total+1);
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV16historyDataset", AV16historyDataset);
            // The window check uses the 1-based running count. For example, with Start 20 and
            // Limit 10, the versions counted 21 through 30 become rows, while Total still ends at
            // the number of all versions.
            if ( ( AV14params.gxTpr_Start < AV16historyDataset.gxTpr_Total ) && ( AV16historyDataset.gxTpr_Total <= AV14params.gxTpr_Start+AV14params.gxTpr_Limit ) )
            {
               AV17row = new SdtHistoryDataset_Item(context);
               AV17row.gxTpr_Nam = AV15o.gxTpr_Name;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17row", AV17row);
               AV17row.gxTpr_Rev = (short)(AV15o.gxTpr_Versionid);
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17row", AV17row);
               // The modified time is treated as UTC, shifted by FromTimeZone, and formatted with
               // the language's date_fmt. A 12-hour clock is used when time_fmt is "12".
               AV17row.gxTpr_Mdt = context.localUtil.TToC( DateTimeUtil.FromTimeZone( AV15o.gxTpr_Modified, "Etc/UTC", context), 10, 6, (short)(StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0 ? 1 : 0), (int)(short)(DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt"))), "/", ":", " ");
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17row", AV17row);
               AV17row.gxTpr_Usr = AV15o.gxTpr_User;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17row", AV17row);
               AV17row.gxTpr_Crt = AV15o.gxTpr_Createdin;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17row", AV17row);
               AV17row.gxTpr_Crr = AV15o.gxTpr_Currentin;
               context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "AV17row", AV17row);
               AV16historyDataset.gxTpr_Items.Add(AV17row, 0);
            }
            AV22GXV2 = (int)(AV22GXV2+1);
         }
         // The text/xml Content-Type header is added only for non-Ajax requests.
         if ( ! context.isAjaxRequest( ) )
         {
            AV18response.AppendHeader(context.GetMessage( "Content-Type", ""), context.GetMessage( "text/xml", ""));
         }
         AV18response.AddString(AV16historyDataset.ToXml(false, true, "HistoryDataset", "NormeTra_Manager"));
         // A pending redirect stored in wjLoc is followed once and then cleared.
         if ( ! String.IsNullOrEmpty( StringUtil.RTrim( context.wjLoc)) )
         {
            context.Redirect( context.wjLoc);
            context.wjLoc = "";
         }
         cleanup();
      }

      /// <summary>
      /// CloseOpenCursors has nothing to close here, and connections are closed only by an instance
      /// that owns its context.
      /// </summary>
      public void cleanup( )
      {
         CloseOpenCursors();
         if (IsMain) context.CloseConnections();
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Resets each variable to a fresh object bound to the context and clears Gx_err. webExecute,
      /// execute, executeUdp and executeSubmit all call it before executePrivate.
      /// </summary>
      public override void initialize( )
      {
         GXKey = "";
         gxfirstwebparm = "";
         AV13request = new GxHttpRequest( context);
         AV14params = new SdtgxuiGridParams(context);
         GxContext = new SdtGxContext(context);
         GXt_SdtGxContext1 = new SdtGxContext(context);
         GxKBModel = new SdtGxKBModel(context);
         AV12key = new SdtGxEntityKey(context);
         AV11kbo = new SdtGxKBObject(context);
         AV16historyDataset = new SdtHistoryDataset(context);
         AV21GXV1 = new GxExternalCollection( context, "SdtGxKBObject", "GeneXus.Programs");
         AV15o = new SdtGxKBObject(context);
         AV17row = new SdtHistoryDataset_Item(context);
         AV18response = new GxHttpResponse( context);
         context.Gx_err = 0;
      }

      private short gxcookieaux ;
      private short nGotPars ;
      private short GxWebError ;
      /// <summary>
      /// 1-based index into AV21GXV1, which holds the versions of AV11kbo.
      /// </summary>
      private int AV22GXV2 ;
      private string GXKey ;
      private string gxfirstwebparm ;
      private string AV8keyString ;
      private bool entryPointCalled ;
      private string aP0_keyString ;
      private GxHttpRequest AV13request ;
      private GxHttpResponse AV18response ;
      [ObjectCollection(ItemType=typeof( SdtGxKBObject ))]
      private IGxCollection AV21GXV1 ;
      private SdtGxContext GxContext ;
      private SdtGxContext GXt_SdtGxContext1 ;
      private SdtGxKBModel GxKBModel ;
      private SdtGxKBObject AV11kbo ;
      private SdtGxKBObject AV15o ;
      private SdtGxEntityKey AV12key ;
      private SdtgxuiGridParams AV14params ;
      private SdtHistoryDataset AV16historyDataset ;
      private SdtHistoryDataset_Item AV17row ;
   }

}
