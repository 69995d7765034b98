/*
 * Reads, writes or removes a login record kept as JSON under the key "GAMLogin" in the current web
 * session, choosing the action by the mode "get", "set" or "rem"; any other mode leaves both the
 * session and the record untouched. initialize fetches the session from the context, so it must
 * run before executePrivate. executeSubmit queues a copy on the thread pool and hands back this
 * instance's AV11WSLogin, not the copy's result.
 */
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using GeneXus.Data.ADO;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.Data.NTier.WF;
using System.Threading;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using GeneXus.Procedure;
using System.Xml.Serialization;
namespace Jalnora.Security.API.Db2Udb
{
	public class gamwebsessionloginapi : GXProcedure
	{
		public gamwebsessionloginapi( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
         context.SetDefaultTheme("Modern");
		}

		public gamwebsessionloginapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_WSMode ,
                           ref SdtWebSessionLoginSDT aP1_WSLogin )
		{
         this.AV12WSMode = aP0_WSMode;
         this.AV11WSLogin = aP1_WSLogin;
         initialize();
         executePrivate();
         aP1_WSLogin=this.AV11WSLogin;
		}

      public SdtWebSessionLoginSDT executeUdp( string aP0_WSMode )
      {
         this.AV12WSMode = aP0_WSMode;
         // There is no caller object here, so a fresh one is created for "get" to fill.
         this.AV11WSLogin = new SdtWebSessionLoginSDT(context);
         initialize();
         executePrivate();
         aP1_WSLogin=this.AV11WSLogin;
         return AV11WSLogin ;
      }

      public void executeSubmit( string aP0_WSMode ,
                                 ref SdtWebSessionLoginSDT aP1_WSLogin )
      {
         gamwebsessionloginapi objgamwebsessionloginapi;
         objgamwebsessionloginapi = new gamwebsessionloginapi();
         objgamwebsessionloginapi.AV12WSMode = aP0_WSMode;
         objgamwebsessionloginapi.AV11WSLogin = aP1_WSLogin;
         objgamwebsessionloginapi.context.SetSubmitInitialConfig(context);
         objgamwebsessionloginapi.initialize();
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objgamwebsessionloginapi);
         aP1_WSLogin=this.AV11WSLogin;
      }

      private void executePrivateCatch(Object stateInfo)
      {
         try
         {
            ((gamwebsessionloginapi)stateInfo).executePrivate();
         }
         catch ( Exception ex )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", ex);
         }
      }

		void executePrivate( )
		{
         if ( StringUtil.StrCmp(AV12WSMode, "get") == 0 )
         {
            // Fills the existing object in place from the stored JSON, so with execute the
            // caller's object is the one that changes.
            AV11WSLogin.FromJSonString(AV8WebSession.Get("GAMLogin"));
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "set") == 0 )
         {
            // Namespace, authentication type and user name are trimmed and lowercased before
            // storing, e.g. " Admin " becomes "admin"; the caller's object is changed too, since
            // it is the same instance.
            AV11WSLogin.gxTpr_Namespace = StringUtil.Trim( StringUtil.Lower( AV11WSLogin.gxTpr_Namespace));
            AV11WSLogin.gxTpr_Authenticationtype = StringUtil.Trim( StringUtil.Lower( AV11WSLogin.gxTpr_Authenticationtype));
            AV11WSLogin.gxTpr_Username = StringUtil.Trim( StringUtil.Lower( AV11WSLogin.gxTpr_Username));
            AV8WebSession.Set("GAMLogin", AV11WSLogin.ToJSonString(false));
         }
         else if ( StringUtil.StrCmp(AV12WSMode, "rem") == 0 )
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
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors()
		{
		}

      public override void initialize( )
      {
         // Every mode in executePrivate depends on this session handle.
         AV8WebSession = context.GetSession();
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

		private string AV12WSMode ;
		private IGxSession AV8WebSession ;
		private SdtWebSessionLoginSDT aP1_WSLogin ;
		private SdtWebSessionLoginSDT AV11WSLogin ;
	}

}
