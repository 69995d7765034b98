/*
 * Makes a version id the current one in the web session. The UI context is kept as XML under the
 * session key "context". executePrivate loads that XML into an SdtUIContext, sets its
 * Currentversionid and writes it back under the same key. execute runs this at once on the calling
 * thread; executeSubmit runs it on a thread-pool thread and logs any exception.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class setcurrentversionid : GXProcedure
	{
		public setcurrentversionid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public setcurrentversionid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( long aP0_VersionId )
		{
			// The id is stored before initialize, which does not reset AV13VersionId.
			this.AV13VersionId = aP0_VersionId;
			initialize();
			executePrivate();
		}

		public void executeSubmit( long aP0_VersionId )
		{
			setcurrentversionid objsetcurrentversionid;
			objsetcurrentversionid = new setcurrentversionid();
			objsetcurrentversionid.AV13VersionId = aP0_VersionId;
			objsetcurrentversionid.context.SetSubmitInitialConfig(context);
			objsetcurrentversionid.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(executePrivateCatch),objsetcurrentversionid);
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((setcurrentversionid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 2", e);
			}
		}

		void executePrivate( )
		{
			// The stored context is read and written back whole, so only Currentversionid changes
			// and its other fields are kept.
			AV11PrevContext.FromXml( AV8Session.Get("context"), "");
			AV11PrevContext.gxTpr_Currentversionid = AV13VersionId;
			AV8Session.Set("context", AV11PrevContext.ToXml(false, true, "UIContext", "NormeTra_Manager"));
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
			AV11PrevContext = new SdtUIContext(context);
			// The session comes from the context, so a caller that passes its own context updates
			// that caller's session.
			AV8Session = context.GetSession();
			context.Gx_err = 0;
		}

		private long AV13VersionId ;
		private IGxSession AV8Session ;
		private SdtUIContext AV11PrevContext ;
	}

}
