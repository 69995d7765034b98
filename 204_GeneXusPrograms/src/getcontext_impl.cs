/*
 * Reads a UI context stored as XML in the web session under the key "context" and builds an
 * SdtGxContext from it. The result records the selected knowledge base and version, the user, the
 * authentication state and the session id. execute and executeUdp run the work synchronously on
 * the current instance. executeSubmit runs it on a thread-pool worker that uses a separate
 * instance. initialize must run before executePrivate because it creates every helper object
 * executePrivate reads. Redirects are requested by setting context.wjLoc, either to main.aspx for
 * an unauthenticated user or to the handler of a pending session action.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GeneXus.Programs
{
	public class getcontext_impl : GXProcedure
	{
		/// <summary>
		/// This constructor owns a new context, so IsMain is true and cleanup closes that context's
		/// connections.
		/// </summary>
		public getcontext_impl( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// This constructor shares the caller's context; IsMain false keeps cleanup from closing
		/// the caller's connections.
		/// </summary>
		public getcontext_impl( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( bool aP0_redirect ,
							out bool aP1_redirected ,
							out SdtGxContext aP2_GxContext )
		{
			this.AV14redirect = aP0_redirect;
			this.AV20redirected = false ;
			// A new result object is created on each call, so values from an earlier run never
			// carry over into this one.
			GxContext = new SdtGxContext( context ) ;
			initialize();
			executePrivate();
			aP1_redirected=this.AV20redirected;
			aP2_GxContext=this.GxContext;
		}

		public SdtGxContext executeUdp( bool aP0_redirect ,
										out bool aP1_redirected )
		{
			this.AV14redirect = aP0_redirect;
			this.AV20redirected = false ;
			GxContext = new SdtGxContext( context ) ;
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
			// The worker gets its own instance, with the submit configuration copied from the
			// current context, so its fields are not shared with this object.
			objgetcontext_impl = new getcontext_impl();
			objgetcontext_impl.AV14redirect = aP0_redirect;
			objgetcontext_impl.AV20redirected = false ;
			objgetcontext_impl.GxContext = new SdtGxContext( context ) ;
			objgetcontext_impl.context.SetSubmitInitialConfig(context);
			objgetcontext_impl.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgetcontext_impl);
			aP1_redirected=this.AV20redirected;
			aP2_GxContext=this.GxContext;
		}

		/// <summary>
		/// This runs on a thread-pool thread, so an exception is written to the event log rather
		/// than passed on.
		/// </summary>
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

		protected void executePrivate( )
		{
			AV8Context.FromXml(AV9Session.Get("context"), "");
			AV20redirected = false;
			// The protection helper is started only when it has not started yet and it reports
			// that it can start.
			if ( ! ( AV15ProtectionHelper.gxTpr_Isblstarted || ! AV15ProtectionHelper.gxTpr_Canstartbl ) )
			{
				AV15ProtectionHelper.startbl();
			}
			AV23blOk = true;
			if ( AV23blOk )
			{
				// A blank or whitespace-only KB location leaves no knowledge base selected; RTrim
				// makes all-space values count as empty.
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV8Context.gxTpr_Currentkblocation)) )
				{
					GxContext.gxTpr_Kbselected = false;
				}
				else
				{
					// If the helper did not start, Kbselected is not set here and keeps its
					// initial value.
					if ( AV15ProtectionHelper.gxTpr_Isblstarted )
					{
						if ( AV10KB.setlocation(AV8Context.gxTpr_Currentkblocation) )
						{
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
				// On a secure server a missing user id ends the run early, before the user,
				// session id or registration is set.
				if ( string.IsNullOrEmpty(StringUtil.RTrim( AV8Context.gxTpr_Userid)) && GxContext.gxTpr_Issecureserver )
				{
					GxContext.gxTpr_Authenticated = false;
					if ( AV14redirect )
					{
						AV20redirected = true;
						context.wjLoc = "main.aspx";
						context.wjLocDisableFrm = 1;
					}
					cleanup();
					return  ;
				}
				GxContext.gxTpr_Authenticated = true;
				GxContext.gxTpr_Userid = AV8Context.gxTpr_Userid;
				GxContext.gxTpr_Username = AV8Context.gxTpr_Username;
				if ( AV14redirect )
				{
					AV18ActionItem.FromXml(AV9Session.Get("Action"), "");
					// An action type of 0 means no action is pending; removing "Action" first
					// means the same action redirects only once.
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
				// The session is registered only on the authenticated path, after the session id
				// has been copied.
				AV13SessionSerivce.registersession1(GxContext);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			// Cleanup runs on both the early-return path and the normal path.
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
			AV8Context = new SdtUIContext( context);
			AV9Session = context.GetSession();
			AV15ProtectionHelper = new SdtProtectionHelper( context);
			AV10KB = new SdtKB( context);
			AV18ActionItem = new SdtActionItem( context);
			AV19string = "";
			AV13SessionSerivce = new SdtSessionService( context);
			context.Gx_err = 0;
		}

		private string AV19string ;
		private bool AV14redirect ;
		private bool AV20redirected ;
		private bool AV23blOk ;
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
