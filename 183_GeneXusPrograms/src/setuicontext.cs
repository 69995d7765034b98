/*
 * Merges a UI context passed in by the caller with the one already stored in the session, then
 * saves the result as XML under the "context" key. A stored session id overrides the caller's, and
 * a GUID is generated only when neither has one. The caller's user id and user name are replaced
 * by the stored pair only when the caller's user id is blank. A blank knowledge base location
 * inherits the stored one, while the "#CLOSEKB#" marker clears it. The passed object is modified
 * in place.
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
		public class setuicontext : GXProcedure
	{
		public setuicontext( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public setuicontext( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Because the object is updated in place, after a synchronous call the caller's instance
		/// holds the merged values that were saved.
		/// </summary>
		public void execute( SdtUIContext aP0_UIContext )
		{
			this.AV9UIContext = aP0_UIContext;
			initialize();
			executePrivate();
		}

		public void executeSubmit( SdtUIContext aP0_UIContext )
		{
			setuicontext objsetuicontext;
			objsetuicontext = new setuicontext();
			objsetuicontext.AV9UIContext = aP0_UIContext;
			objsetuicontext.context.SetSubmitInitialConfig(context);
			objsetuicontext.initialize();
			// The queued instance updates the same passed object on a worker thread, and this
			// method returns before that happens.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objsetuicontext);
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((setuicontext)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV11PrevContext.FromXml(AV8Session.Get("context"), "");
			// Taking the stored id whenever one exists keeps a single session id across repeated
			// calls in the same session.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11PrevContext.gxTpr_Sessionid)) )
			{
				AV9UIContext.gxTpr_Sessionid = AV11PrevContext.gxTpr_Sessionid;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9UIContext.gxTpr_Sessionid)) )
			{
				AV9UIContext.gxTpr_Sessionid = GxUtil.getuniqueguidstr();
			}
			// The user name is copied together with the id, even if the caller set a name, so the
			// saved pair always comes from one source.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9UIContext.gxTpr_Userid)) )
			{
				AV9UIContext.gxTpr_Userid = AV11PrevContext.gxTpr_Userid;
				AV9UIContext.gxTpr_Username = AV11PrevContext.gxTpr_Username;
			}
			// The marker exists because a blank location would inherit the previous one: with a
			// stored location "A", passing "" saves "A", while passing "#CLOSEKB#" saves "".
			if ( StringUtil.StrCmp(AV9UIContext.gxTpr_Currentkblocation, "#CLOSEKB#") == 0 )
			{
				AV9UIContext.gxTpr_Currentkblocation = "";
			}
			else
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV9UIContext.gxTpr_Currentkblocation)) )
				{
					AV9UIContext.gxTpr_Currentkblocation = AV11PrevContext.gxTpr_Currentkblocation;
				}
			}
			// getcontext_impl and later calls to this procedure read this same key as their
			// previous context.
			AV8Session.Set("context", AV9UIContext.ToXml(false, true, "UIContext", "NormeTra_Manager"));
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
			AV11PrevContext = new SdtUIContext(context);
			AV8Session = context.GetSession();
			GxUtil = new SdtGxUtil(context);
			context.Gx_err = 0;
		}

		private IGxSession AV8Session ;
		private SdtGxUtil GxUtil ;
		private SdtUIContext AV9UIContext ;
		private SdtUIContext AV11PrevContext ;
	}

}
