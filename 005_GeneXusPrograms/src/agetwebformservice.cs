/*
 * Streams the web form of a stored model object into the HTTP response. It can be entered three
 * ways: webExecute reads the parameters from the request, execute takes them from an in-process
 * caller, and executeSubmit runs a fresh instance on a thread-pool thread. Every path calls
 * initialize before executePrivate. executePrivate loads the current context model, deserializes
 * the entity key, loads the object as a transaction or a web panel, and writes its form. cleanup
 * closes connections only when the instance created its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs
{
	public class agetwebformservice : GXWebProcedure, System.Web.SessionState.IRequiresSessionState
	{
      private short gxcookieaux;
		public override void webExecute( )
		{
			context.SetDefaultTheme("IDE_WEB");
			initialize();
			// When the request has no session cookie, one is set holding the encryption key
			// encrypted with the server key, so the decryption below always has a cookie to read.
			if ( string.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
			{
				 gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", (short)(0));
			}
			GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			// Request parameters are read in order only when none were supplied; the form class is
			// read as a second parameter only when the first is not "viewer".
			if ( nGotPars == 0 )
			{
				entryPointCalled = false ;
				gxfirstwebparm = GetNextPar( );
				if ( ! entryPointCalled )
				{
					AV13KeyString = gxfirstwebparm ;
					if ( StringUtil.StrCmp(gxfirstwebparm, "viewer") != 0 )
					{
						AV16formClass = GetNextPar( );
					}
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
			return true;
		}

		public agetwebformservice( )
		{
			context = new GeneXus.Application.GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Shares the caller's context; IsMain stays false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public agetwebformservice( IGxContext context )
		{
			this.context = context;
			IsMain = false ;
		}

		public void release( )
		{
		}

		public void execute( string aP0_KeyString ,
                           string aP1_formClass )
		{
			this.AV13KeyString = aP0_KeyString;
			this.AV16formClass = aP1_formClass;
			initialize();
			executePrivate();
		}

      /// <summary>
      /// The caller returns at once; the new instance does the work, and any exception is logged by
      /// executePrivateCatch instead of reaching the caller.
      /// </summary>
      public void executeSubmit(string aP0_KeyString, string aP1_formClass)
      {
         agetwebformservice objagetwebformservice;
         objagetwebformservice = new agetwebformservice();
         objagetwebformservice.AV13KeyString = aP0_KeyString;
         objagetwebformservice.AV16formClass = aP1_formClass;
         objagetwebformservice.context.SetSubmitInitialConfig(context);
         objagetwebformservice.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objagetwebformservice);
      }

      private void executePrivateCatch(object stateInfo)
      {
         try
         {
            ((agetwebformservice)stateInfo).executePrivate();
         }
         catch (Exception e)
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

 		void executePrivate( )
		{
			GXt_SdtGxContext1 = GxContext;
         // getcontext fills the temporary out variable, which then replaces GxContext; its model
         // is used for the lookup below.
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			GxEntityKey.deserialize(AV13KeyString);
			// A key whose type equals this fixed identifier is loaded as a transaction; any other
			// type is loaded as a web panel, and either one supplies the web form.
			if ( StringUtil.StrCmp(GxEntityKey.gxTpr_Type, "1db606f2-af09-4cf9-a3b5-b481519d28f6") == 0 )
			{
				AV10trn = AV10trn.get(GxContext.gxTpr_Model, GxEntityKey);
				AV14webform = AV10trn.gxTpr_Webform;
			}
			else
			{
				AV15wbp = AV15wbp.get(GxContext.gxTpr_Model, GxEntityKey);
				AV14webform = AV15wbp.gxTpr_Webform;
			}
			new CaldaTro.WebIdeProxy.Helpers.WebFormHelper().WriteWebFormToResponse(AV14webform.ExternalInstance as CaldaTro.WebIdeProxy.Parts.GxWebFormPart, AV12HttpResponse.Response);
			// A redirect location recorded during execution is followed once and then cleared.
			if ( ! string.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
			{
				context.Redirect( context.wjLoc);
				context.wjLoc = "";
			}
			cleanup();
		}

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
		/// Creates the objects that executePrivate fills and resets the error code, so it must run
		/// before executePrivate.
		/// </summary>
		public override void initialize( )
		{
			GXKey = "";
			gxfirstwebparm = "";
			GxContext = new SdtGxContext(context);
			GXt_SdtGxContext1 = new SdtGxContext(context);
			GxEntityKey = new SdtGxEntityKey(context);
			AV10trn = new SdtGxTransaction(context);
			AV14webform = new SdtGxWebFormPart(context);
			AV15wbp = new SdtGxWebPanel(context);
			AV12HttpResponse = new GeneXus.Http.Server.GxHttpResponse( context);
         context.Gx_err = 0;
		}

		private short nGotPars ;
		private short GxWebError ;
		private string GXKey ;
		private string gxfirstwebparm ;
		private string AV13KeyString ;
		private string AV16formClass ;
		private bool entryPointCalled ;
		private GeneXus.Http.Server.GxHttpResponse AV12HttpResponse ;
		private SdtGxContext GxContext ;
		private SdtGxContext GXt_SdtGxContext1 ;
		private SdtGxEntityKey GxEntityKey ;
		private SdtGxTransaction AV10trn ;
		private SdtGxWebFormPart AV14webform ;
		private SdtGxWebPanel AV15wbp ;
	}

}
