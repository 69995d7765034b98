/*
 * Reads, writes or clears a login object kept in the web session under the key "GAMLogin", as
 * chosen by a mode string of "Get", "Set" or "Remove". Each entry point copies its arguments into
 * fields, calls initialize to fetch the session from the context, and then runs executePrivate.
 * executePrivate acts on the mode and finishes with cleanup. A mode matching none of the three
 * literals changes neither the session nor the login object. executeSubmit does the same work in a
 * new instance on a thread-pool thread.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
 namespace GAM.API {  
   public partial class gamwebsessionloginapi : GXProcedure {    
      /// <summary>
      /// Building its own context makes this instance main, so cleanup closes that context's
      /// connections.
      /// </summary>
      public gamwebsessionloginapi( )     {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores (context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// With a caller's context IsMain is false, so cleanup leaves the caller's connections open.
      /// </summary>
      public gamwebsessionloginapi( IGxContext context )      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The login object is passed by ref. Get fills it in place from the session, and Set
      /// lowercases two fields of the caller's own object before storing it.
      /// </summary>
      public void execute( string aP0_WSMode ,
                           ref SdtWebSessionLoginsdt aP1_WSLogin )
      {
         this.AV12WSMode = aP0_WSMode;
         this.AV11WSLogin = aP1_WSLogin;
         initialize();
         executePrivate();
         aP1_WSLogin=this.AV11WSLogin;
      }

      public SdtWebSessionLoginsdt executeUdp( string aP0_WSMode )
      {
         this.AV12WSMode = aP0_WSMode;
         // This entry point starts from an empty login object, so Get is the only mode that can
         // fill a login object here.
         this.AV11WSLogin = new SdtWebSessionLoginsdt(context);
         initialize();
         executePrivate();
         aP1_WSLogin=this.AV11WSLogin;
         return AV11WSLogin ;
      }

      public void executeSubmit( string aP0_WSMode ,
                                 ref SdtWebSessionLoginsdt aP1_WSLogin )
      {
         gamwebsessionloginapi objgamwebsessionloginapi;
         objgamwebsessionloginapi = new gamwebsessionloginapi();
         objgamwebsessionloginapi.AV12WSMode = aP0_WSMode;
         objgamwebsessionloginapi.AV11WSLogin = aP1_WSLogin;
         objgamwebsessionloginapi.context.SetSubmitInitialConfig(context);
         objgamwebsessionloginapi.initialize();
         // The work runs later on a pool thread, and executePrivateCatch sends any exception to
         // the event log instead of to this caller.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture( new System.Threading.WaitCallback(objgamwebsessionloginapi.executePrivateCatch)), this);
         aP1_WSLogin=this.AV11WSLogin;
      }

      void executePrivateCatch( object stateInfo )
      {
         try
         {
            this.executePrivate();
         }
         catch ( Exception e )
         {
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         if ( StringUtil.StrCmp(AV12WSMode, "Get") == 0 )
         {
            // Get loads the XML text that Set stored under the same key back into the login
            // object.
            AV11WSLogin.FromXml(AV8WebSession.Get("GAMLogin"), "");
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "Set") == 0 )
         {
            // Both names are lowercased before storing, so a later Get returns lowercase values
            // whatever case was passed in.
            AV11WSLogin.gxTpr_Username = StringUtil.Lower( AV11WSLogin.gxTpr_Username);
            AV11WSLogin.gxTpr_Userlogin = StringUtil.Lower( AV11WSLogin.gxTpr_Userlogin);
            AV8WebSession.Set("GAMLogin", AV11WSLogin.ToXml(false, true, "WebSessionLoginsdt", "GAM"));
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "Remove") == 0 )
         {
            AV8WebSession.Remove("GAMLogin");
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // initialize must run before executePrivate, because every mode works through the session
         // held in this field.
         AV8WebSession = context.GetSession();
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV12WSMode ;
      private GeneXus.Http.IGxSession AV8WebSession ;
      private SdtWebSessionLoginsdt aP1_WSLogin ;
      private SdtWebSessionLoginsdt AV11WSLogin ;
   }

}
