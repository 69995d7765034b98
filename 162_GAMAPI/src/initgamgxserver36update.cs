/*
 * Loads a repository record, then loads an app-type action keyed by that record's id and two fixed
 * numbers. It sets the action's name and description to the same text and saves it. It then loads
 * the app-type permission with the same keys and saves it without setting any field. The default
 * data store is committed under a named commit only after both saves succeed; the first failed
 * save sets the error text and ends the run before the commit. initialize must run before
 * executePrivate, since it builds the three records and the data store provider.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.XML;
using GeneXus.Messaging;
using System.Xml.Serialization;
namespace GAM.API
{
	public class initgamgxserver36update : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and loads the data stores, and IsMain set to true
		/// makes cleanup close the connections at the end.
		/// </summary>
		public initgamgxserver36update( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context; IsMain stays false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public initgamgxserver36update( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The error text is reset to empty before the run, so an empty aP1_ErrorMessage on return
		/// means both saves succeeded and the commit was called.
		/// </summary>
		public void execute( string aP0_configPath ,
                           out string aP1_ErrorMessage )
		{
			this.AV10configPath = aP0_configPath;
			this.AV11ErrorMessage = "" ;
			initialize();
			executePrivate();
			aP1_ErrorMessage=this.AV11ErrorMessage;
		}

		public string executeUdp( string aP0_configPath )
		{
			this.AV10configPath = aP0_configPath;
			this.AV11ErrorMessage = "" ;
			initialize();
			executePrivate();
			aP1_ErrorMessage=this.AV11ErrorMessage;
			return AV11ErrorMessage ;
		}

		public void executeSubmit( string aP0_configPath ,
                                 out string aP1_ErrorMessage )
		{
			initgamgxserver36update objinitgamgxserver36update;
			objinitgamgxserver36update = new initgamgxserver36update();
			objinitgamgxserver36update.AV10configPath = aP0_configPath;
			objinitgamgxserver36update.AV11ErrorMessage = "" ;
			objinitgamgxserver36update.context.SetSubmitInitialConfig(context);
			objinitgamgxserver36update.initialize();
			// The new instance has its own context, given this instance's context through
			// SetSubmitInitialConfig, and runs on a pool thread; exceptions there go to the event
			// log through executePrivateCatch rather than back to the caller.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objinitgamgxserver36update);
			aP1_ErrorMessage=this.AV11ErrorMessage;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((initgamgxserver36update)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		protected void executePrivate( )
		{
			AV12RepositoryBC.Load(2);
			AV8AppTypeAction.Load(AV12RepositoryBC.gxTpr_Repid, (long)(2), (long)(10));
			AV8AppTypeAction.gxTpr_Apptypeactname = "CommitToProtectedVersions";
			AV8AppTypeAction.gxTpr_Apptypeactdsc = "CommitToProtectedVersions";
			((GeneXus.Utils.GxSilentTrnSdt)(AV8AppTypeAction)).Save();
			if ( ((GeneXus.Utils.GxSilentTrnSdt)(AV8AppTypeAction)).Fail() )
			{
				// Only the first message of the failed save is reported, prefixed with the name of
				// the record that failed.
				AV11ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)((GeneXus.Utils.GxSilentTrnSdt)(AV8AppTypeAction)).GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			AV9AppTypePermission.Load(AV12RepositoryBC.gxTpr_Repid, (long)(2), (long)(10));
			((GeneXus.Utils.GxSilentTrnSdt)(AV9AppTypePermission)).Save();
			if ( ((GeneXus.Utils.GxSilentTrnSdt)(AV9AppTypePermission)).Fail() )
			{
				AV11ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)((GeneXus.Utils.GxSilentTrnSdt)(AV9AppTypePermission)).GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			context.CommitDataStores("InitGAMGxServer36Update");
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
			AV12RepositoryBC = new SdtRepository(context);
			AV8AppTypeAction = new SdtAppTypeAction(context);
			AV9AppTypePermission = new SdtAppTypePermission(context);
			pr_default = new DataStoreProvider(context, new GAM.API.initgamgxserver36update__default(),
				new Object[][] {
				}
			);
			context.Gx_err = 0;
		}

		private string AV10configPath ;
		private string AV11ErrorMessage ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string aP1_ErrorMessage ;
		private SdtAppTypeAction AV8AppTypeAction ;
		private SdtAppTypePermission AV9AppTypePermission ;
		private SdtRepository AV12RepositoryBC ;
	}

}
