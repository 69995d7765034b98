/*
 * Migrates GAM data from 3.0.3 to 3.0.4 in the Default data store. executePrivate locks the User
 * table exclusively and runs cursor 0. It then checks for an existing row with cursor 1, inserts
 * GAMVersion = 3.0.4 with cursor 2 only when none was found, and commits at the end. This code
 * never changes the repository data passed by ref. initialize must run before executePrivate,
 * since it builds the providers the cursors run on.
 */
using GeneXus.Utils;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
	public class gammigra303to304 : GXProcedure
	{
		public gammigra303to304( )
		{
			DisconnectAtCleanup = true ;
			context = new GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
            context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs on a clone of the caller's context rather than the caller's instance. With IsMain
		/// false, cleanup leaves connections open.
		/// </summary>
		public gammigra303to304( IGxContext context )
		{
			DisconnectAtCleanup = true ;
			context =  context.UtlClone() ;
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}
		public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// Passes the private aP0_RepositoryCreate field by ref and returns the repository data the
		/// run ends with.
		/// </summary>
		public SdtRepositoryCreateSDT executeUdp( )
		{
			execute(ref aP0_RepositoryCreate);
			return AV14RepositoryCreate ;
		}

		/// <summary>
		/// Queues the migration on a thread-pool worker using a fresh instance and returns without
		/// waiting; exceptions from the worker go to the event log.
		/// </summary>
		public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			gammigra303to304 objgammigra303to304;
			objgammigra303to304 = new gammigra303to304();
			objgammigra303to304.AV14RepositoryCreate = aP0_RepositoryCreate;
			objgammigra303to304.context.SetSubmitInitialConfig(context);
			objgammigra303to304.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), objgammigra303to304);
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gammigra303to304)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			AV9IsOk = true;
			context.StatusMessage( context.GetMessage( "Data migration from 3.0.3 to 3.0.4", "") );
			// The exclusive lock is taken before cursor 0 runs, with not-found and lock-loop
			// errors masked. It is held until the commit or rollback below ends the transaction.
			cmdBuffer=" LOCK TABLE gam.\"User\" IN EXCLUSIVE MODE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_MASKNOTFOUND | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt() ;
			RGZ.Drop();
			pr_default.execute(0);
			pr_default.close(0);
			// Marks the User table as changed in the smart cache, so cached reads of it are not
			// reused.
			dsDefault.SmartCacheProvider.SetUpdated("User") ;
			if ( ( AV9IsOk ) )
			{
				pr_default.execute(1);
				// Status 101 means cursor 1 found no row. AV22GXLvl19 records 1 when a row was
				// found and 0 when none was.
				if ( (pr_default.getStatus(1) != 101) )
				{
					AV22GXLvl19 = 1;
				}
				else
				{
					AV22GXLvl19 = 0;
				}
				pr_default.close(1);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
				if ( AV22GXLvl19 == 0 )
				{
					A36SysParId = "GAMVersion";
					A37SysParVal = "3.0.4";
					// The insert runs only when no row was found, so an existing row is left as it
					// is.
					pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
					pr_default.close(2);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					// A status of 1 from the insert sets Gx_err to 1 with the GXM_noupdate
					// message; any other status clears both.
					if ( (pr_default.getStatus(2) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "");
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
				}
				// Commits the lock, cursor 0's work and any insert together.
				context.CommitDataStores( "gammigra303to304",pr_default);
			}
			else
			{
				context.RollbackDataStores( "gammigra303to304",pr_default);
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
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			cmdBuffer = "" ;
			A36SysParId = "" ;
			A37SysParVal = "" ;
			Gx_emsg = "" ;
			pr_gam = new DataStoreProvider(context, new gammigra303to304__gam(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new gammigra303to304__default(),
				new Object[][] {
					new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV22GXLvl19 ;
		private string cmdBuffer ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private string Gx_emsg ;
		private bool AV9IsOk ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
		private GxCommand RGZ ;
		private IDataStoreProvider pr_default ;
		private IDataStoreProvider pr_gam ;
		private SdtRepositoryCreateSDT AV14RepositoryCreate ;
	}

}
