/*
 * Runs a fixed chain of GAM procedures in one shared context: metadata initialization, repository
 * creation, web and SD application registration, fetching the repository connection file,
 * permission registration and repository cache deletion. Use execute, so that initialize builds
 * the objects and strings that executePrivate passes to those calls. cleanup then closes
 * connections only when this instance created its own context. Every step writes into the same
 * status and error fields.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Security.API
{
	public class drarevex : GXProcedure
	{
		/// <summary>
		/// Standalone entry point: it creates its own context, loads the data stores and marks
		/// itself main, so cleanup closes the connections.
		/// </summary>
		public drarevex()
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: it shares the caller's context, and IsMain set to false leaves the caller's
		/// connections open.
		/// </summary>
		public drarevex(IGxContext context)
		{
			this.context	= context;
			IsMain		= false;
		}

		public void release()
		{

		}

		/// <summary>
		/// initialize must run before executePrivate, because the calls pass the fields it creates.
		/// </summary>
		public void execute()
		{
			initialize();
			executePrivate();
		}

		void executePrivate()
		{
			new gaminitmetadata(context ).execute( AV27RepositoryCreate, out  AV58RepositoryNewOut, out  AV24isOK, out  AV25ErrorMessage ) ;
			new gamrepositorynew(context ).execute( AV27RepositoryCreate, (short)(0), out  AV28RepositoryCreateNew, out  AV24isOK, out  AV23Errors) ;
			// The ref arguments let the registration procedures update the application objects in
			// place.
			new gam_gxdevenv_applicationwebregister(context ).execute( AV56GAMGX_IDE_Connection, ref  AV49Application, out  AV24isOK, out  AV23Errors) ;
			new gam_gxdevenv_applicationsdregister(context ).execute( AV56GAMGX_IDE_Connection, ref  AV57Applications, out  AV24isOK, out  AV23Errors) ;
			new gam_gxdevenv_getrepositoryconnectionfile(context ).execute( AV56GAMGX_IDE_Connection, out  AV41TextXML, out  AV24isOK, out  AV23Errors) ;
			new gam_gxdevenv_applicationpermissionsregister(context ).execute(  AV56GAMGX_IDE_Connection,  AV51FilesPath) ;
			new gam_gxdevenv_applicationpermissionsregister(context ).execute(  AV56GAMGX_IDE_Connection,  AV51FilesPath) ;
			new gam_gxdevenv_deleterepositorycache(context ).execute( AV39RepositoryGUID, out  AV24isOK) ;
			cleanup();
		}

		/// <summary>
		/// ExitApp runs whether or not this instance owns the connections.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Gives every field a new object or an empty string and clears the context error code, so
		/// each execute starts from the same state.
		/// </summary>
		public override void initialize( )
		{
			AV27RepositoryCreate = new SdtRepositoryCreateSDT(context);
			AV58RepositoryNewOut = new SdtRepositoryCreateNewSDT(context);
			AV25ErrorMessage = "";
			AV28RepositoryCreateNew = new SdtRepositoryCreateNewSDT(context);
			AV23Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV56GAMGX_IDE_Connection = new SdtGAMGX_IDE_Connection(context);
			AV49Application = new SdtApplicationCreateSDT(context);
			AV57Applications = new GXBaseCollection<SdtApplicationCreateSDT>( context, "ApplicationCreateSDT", "genexus.security");
			AV41TextXML = "";
			AV51FilesPath = "";
			AV39RepositoryGUID = "";
			context.Gx_err = 0;
		}

		private string AV41TextXML ;
		private string AV51FilesPath ;
		private string AV39RepositoryGUID ;
		private bool AV24isOK ;
		private string AV25ErrorMessage ;
		private GXBaseCollection<SdtApplicationCreateSDT> AV57Applications ;
		private GXBaseCollection<SdtErrorSDT> AV23Errors ;
		private SdtApplicationCreateSDT AV49Application ;
		private SdtGAMGX_IDE_Connection AV56GAMGX_IDE_Connection ;
		private SdtRepositoryCreateSDT AV27RepositoryCreate ;
		private SdtRepositoryCreateNewSDT AV58RepositoryNewOut ;
		private SdtRepositoryCreateNewSDT AV28RepositoryCreateNew ;
	}
}
