/*
 * Builds an SdtGxContext from the UI context that setuicontext stores as XML in the session under
 * "context". It starts the protection helper when allowed and opens the knowledge base at the
 * stored location to fill in the current version. It then checks for a user. With no user id on a
 * secure server, it marks the context unauthenticated and, if asked, points the response at
 * main.aspx. Otherwise it copies the user data, can redirect to a pending "Action" item taken from
 * the session, and registers the session. initialize must run first because it creates every
 * helper that executePrivate reads.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using System;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using GeneXus.WebControls;
using System.Web.Security;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.DataAccess;
using System.Web.Services;
using System.Threading;
using System.Xml.Linq;
namespace GeneXus.Programs {
		public class getcontext_impl : GXProcedure
	{
		public getcontext_impl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public getcontext_impl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The redirected output starts false and only executePrivate can set it to true; each call
		/// fills a newly created SdtGxContext.
		/// </summary>
		public void execute( bool aP0_redirect ,
							 out bool aP1_redirected ,
							 out SdtGxContext aP2_GxContext )
		{
			this.AV14redirect = aP0_redirect;
			this.AV20redirected = false;
			this.GxContext = new SdtGxContext(context) ;
			initialize();
			executePrivate();
			aP1_redirected=this.AV20redirected;
			aP2_GxContext=this.GxContext;
		}

		public SdtGxContext executeUdp( bool aP0_redirect ,
										out bool aP1_redirected )
		{
			this.AV14redirect = aP0_redirect;
			this.AV20redirected = false;
			this.GxContext = new SdtGxContext(context) ;
			initialize();
			executePrivate();
			aP1_redirected=this.AV20redirected;
			aP2_GxContext=this.GxContext;
			return GxContext ;
		}

		public void executeSubmit( bool aP0_redirect ,
								   out bool aP1_redirected ,
								   out SdtGxContext aP2_GxContext )
		{
			getcontext_impl objgetcontext_impl;
			objgetcontext_impl = new getcontext_impl();
			objgetcontext_impl.AV14redirect = aP0_redirect;
			objgetcontext_impl.AV20redirected = false;
			objgetcontext_impl.GxContext = new SdtGxContext(context) ;
			objgetcontext_impl.context.SetSubmitInitialConfig(context);
			objgetcontext_impl.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetcontext_impl);
			aP1_redirected=this.AV20redirected;
			aP2_GxContext=this.GxContext;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getcontext_impl)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV8Context.FromXml(AV9Session.Get("context"), "");
			AV20redirected = false;
			// Starts the helper at most once: only when it is not already started and reports that
			// it can start.
			if ( ! AV15ProtectionHelper.gxTpr_Isblstarted && AV15ProtectionHelper.gxTpr_Canstartbl )
			{
				AV15ProtectionHelper.startbl();
			}
			AV23blOk = true;
			if ( AV23blOk )
			{
				// RTrim makes a whitespace-only location count as blank, which means no knowledge
				// base is selected.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Context.gxTpr_Currentkblocation)) )
				{
					GxContext.gxTpr_Kbselected = false;
				}
				else
				{
					// If the helper is not started, neither branch runs and Kbselected keeps
					// whatever value the new SdtGxContext had.
					if ( AV15ProtectionHelper.gxTpr_Isblstarted )
					{
						if ( AV10KB.setlocation(AV8Context.gxTpr_Currentkblocation) )
						{
							// The stored version id is narrowed to int before getversion looks it
							// up in the opened knowledge base.
							GxContext.gxTpr_Currentversion = AV10KB.getversion((int)(AV8Context.gxTpr_Currentversionid));
							GxContext.gxTpr_Knowledgebase = AV10KB;
							GxContext.gxTpr_Kbselected = true;
						}
						else
						{
							GxContext.gxTpr_Kbselected = false;
						}
					}
				}
				// A missing user id blocks only on a secure server; elsewhere execution continues,
				// the context is marked authenticated and the user fields are left blank.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Context.gxTpr_Userid)) && GxContext.gxTpr_Issecureserver )
				{
					GxContext.gxTpr_Authenticated = false;
					if ( AV14redirect )
					{
						AV20redirected = true;
						context.wjLoc = "main.aspx" ;
						context.wjLocDisableFrm = 1;
					}
					// Returning here skips both session registration and consumption of any
					// pending action for an unauthenticated user.
					cleanup();
					return  ;
				}
				GxContext.gxTpr_Authenticated = true;
				GxContext.gxTpr_Userid = AV8Context.gxTpr_Userid;
				GxContext.gxTpr_Username = AV8Context.gxTpr_Username;
				if ( AV14redirect )
				{
					AV18ActionItem.FromXml(AV9Session.Get("Action"), "");
					// An action type of 0 means nothing is pending; a nonzero item is removed from
					// the session before redirecting, so it is followed only once.
					if ( AV18ActionItem.gxTpr_Actiontype != 0 )
					{
						AV9Session.Remove("Action");
						AV19string = AV18ActionItem.gxTpr_Actionhandler;
						context.wjLoc = AV19string;
						context.wjLocDisableFrm = 0;
						AV20redirected = true;
					}
				}
				GxContext.gxTpr_Sessionid = AV8Context.gxTpr_Sessionid;
				// Registration receives the filled GxContext, including the session id copied from
				// the stored UI context.
				AV13SessionSerivce.registersession1(GxContext);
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// These objects are recreated on each run, so values left over from an earlier run of
			// the same instance are discarded.
			AV8Context = new SdtUIContext(context);
			AV9Session = context.GetSession();
			AV15ProtectionHelper = new SdtProtectionHelper(context);
			AV10KB = new SdtKB(context);
			AV18ActionItem = new SdtActionItem(context);
			AV19string = "";
			AV13SessionSerivce = new SdtSessionService(context);
			context.Gx_err = 0;
		}

		private bool AV14redirect ;
		private bool AV20redirected ;
		private bool AV23blOk ;
		private string AV19string ;
		private IGxSession AV9Session ;
		private SdtKB AV10KB ;
		private bool aP1_redirected ;
		private SdtGxContext aP2_GxContext ;
		private SdtActionItem AV18ActionItem ;
		private SdtUIContext AV8Context ;
		private SdtGxContext GxContext ;
		private SdtProtectionHelper AV15ProtectionHelper ;
		private SdtSessionService AV13SessionSerivce ;
	}

}
