/*
 * Migrates repository data from 3.0.3 to 3.0.4 in two steps. First it lowercases and trims
 * UserAutTypeName on every User row. Then it sets the SysPar row keyed "GAMVersion" to "3.0.4",
 * updating the row when the select finds it and inserting one when it does not. The procedure runs
 * these statements through a DataStoreProvider whose cursors, addressed by index 0 to 3, are
 * defined in gammigra303to304__default, and that helper copies values between the cursors and the
 * procedure's P00AM3_ buffers and parameter arrays. initialize must run before executePrivate
 * because it builds both the provider and those buffers.
 */
#pragma warning disable 219
namespace Jalnora.Security.API.Db2ISeries
{
	using System;
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Procedure;
	using GeneXus.Reorg;
	using GeneXus.Resources;
	using GeneXus.Search;
	using System.Threading;
	using GeneXus.Utils;
	using GeneXus.Web.Security;
	using IBM.Data.DB2.iSeries;
	public class gammigra303to304 : GXProcedure
	{
		public gammigra303to304( )
		{
			DisconnectAtCleanup = true;
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			// The "Default" store is the one whose smart cache is marked updated after each write
			// below.
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gammigra303to304( IGxContext context )
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The repository object passes in and back out by reference; nothing in executePrivate
		/// reassigns it, so the caller gets back the reference it passed.
		/// </summary>
		public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		public SdtRepositoryCreateSDT executeUdp( )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
			return AV14RepositoryCreate ;
		}

		/// <summary>
		/// Builds a fresh instance with its own context and queues its migration on a thread-pool
		/// thread, so this call returns before the migration finishes and hands back this
		/// instance's field, not the worker's.
		/// </summary>
		public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			gammigra303to304 objgammigra303to304;
			objgammigra303to304 = new gammigra303to304();
			objgammigra303to304.AV14RepositoryCreate = aP0_RepositoryCreate;
			objgammigra303to304.context.SetSubmitInitialConfig(context);
			objgammigra303to304.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgammigra303to304);
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// An exception on the worker thread has no waiting caller, so it is written to the event
		/// log instead of being rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gammigra303to304)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			AV9IsOk = true;
			context.StatusMessage( "Data migration from 3.0.3 to 3.0.4");
			/* Using cursor P00AM2 */
			pr_default.execute(0);
			// Cursor 0 has just run the unfiltered UPDATE over all User rows, so this closes a
			// statement that touched every user.
			pr_default.close(0);
			// Marks User as changed in the smart cache so later cached reads of that table are
			// refreshed after the bulk update.
			dsDefault.SmartCacheProvider.SetUpdated("User") ;
			dsDefault.SmartCacheProvider.SetUpdated("User") ;
			if ( AV9IsOk )
			{
				// Records whether the select found the GAMVersion row: 0 means no row, 1 means one
				// was read and updated.
				AV22GXLvl19 = 0;
				/* Using cursor P00AM3 */
				pr_default.execute(1);
				// A status of 101 from cursor 1 ends the loop; because of the break below, at most
				// one row is processed.
				while ( (pr_default.getStatus(1) != 101) )
				{
					// getResults case 1 has already written the row into slot 0 of these
					// one-element buffers.
					A36SysParId = P00AM3_A36SysParId[0];
					A37SysParVal = P00AM3_A37SysParVal[0];
					AV22GXLvl19 = 1;
					// The version written is "3.0.4", the one named in the status message.
					A37SysParVal = "3.0.4";
					/* Using cursor P00AM4 */
					pr_default.execute(2, new Object[] {A37SysParVal, A36SysParId});
					pr_default.close(2);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					// Stops after the first row, so only one GAMVersion row is updated even if the
					// select returned more.
					if (true) break;
				}
				pr_default.close(1);
				// No row came back, so the version row is inserted instead.
				if ( AV22GXLvl19 == 0 )
				{
					A36SysParId = "GAMVersion";
					A37SysParVal = "3.0.4";
					/* Using cursor P00AM5 */
					pr_default.execute(3, new Object[] {A36SysParId, A37SysParVal});
					pr_default.close(3);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					// A status of 1 from the insert cursor sets Gx_err to 1 and the GXM_noupdate
					// message; any other status clears both.
					if ( (pr_default.getStatus(3) == 1) )
					{
						context.Gx_err = 1;
						Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
					}
					else
					{
						context.Gx_err = 0;
						Gx_emsg = "";
					}
				}
				// The commit covers both the User update and the SysPar write, so they are saved
				// together.
				context.CommitDataStores("GAMMigra303to304");
			}
			else
			{
				context.RollbackDataStores("GAMMigra303to304");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that built its own context with the parameterless constructor
			// closes connections; one given a context leaves them to its caller.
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
			scmdbuf = "";
			P00AM3_A36SysParId = new string[] {""} ;
			P00AM3_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			Gx_emsg = "";
			// Each inner array lists the output buffers for the cursor at that index. Only cursor
			// 1, the select, returns columns, so it is the only one with buffers.
			pr_default = new DataStoreProvider(context, new gammigra303to304__default(),
				new Object[][] {
					new Object[] {
					},
					new Object[] {
					P00AM3_A36SysParId, P00AM3_A37SysParVal
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV22GXLvl19 ;
		private int GX_INS6 ;
		private string scmdbuf ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private string Gx_emsg ;
		private bool AV9IsOk ;
		private IDataStoreProvider pr_default ;
		private string[] P00AM3_A36SysParId ;
		private string[] P00AM3_A37SysParVal ;
		private SdtRepositoryCreateSDT AV14RepositoryCreate ;
		private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
		private IGxDataStore dsGAM;
		private IGxDataStore dsDefault;
	}

	public class gammigra303to304__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			,new UpdateCursor(def[3])
			};
		}

		/// <summary>
		/// Static, so the cursor definitions are built on the first getCursors call and shared by
		/// every instance afterwards.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00AM2;
				 prmP00AM2 = new Object[] {
				};
				 Object[] prmP00AM3;
				 prmP00AM3 = new Object[] {
				};
				 Object[] prmP00AM4;
				 // Descriptors follow the ? placeholders in order: value first (up to 254
				 // characters), then id (up to 30 characters), matching the arguments passed to
				 // execute(2).
				 prmP00AM4 = new Object[] {
				new Object[] {"SysParVal",iDB2DbType.iDB2VarChar,254,0} ,
				new Object[] {"SysParId",iDB2DbType.iDB2VarChar,30,0}
				};
				 Object[] prmP00AM5;
				 // For the INSERT, the order is reversed to id then value, matching the column
				 // list and the arguments passed to execute(3).
				 prmP00AM5 = new Object[] {
				new Object[] {"SysParId",iDB2DbType.iDB2VarChar,30,0} ,
				new Object[] {"SysParVal",iDB2DbType.iDB2VarChar,254,0}
				};
				def= new CursorDef[] {
					new CursorDef("P00AM2", "UPDATE User SET UserAutTypeName=RTRIM(LTRIM(LOWER(UserAutTypeName))) ", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00AM2)
					,new CursorDef("P00AM3", "SELECT SysParId, SysParVal FROM SysPar WHERE (SysParId = 'GAMVersion') AND (SysParId = 'GAMVersion')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00AM3,1, 0,true,false )
					,new CursorDef("P00AM4", "UPDATE SysPar SET SysParVal=?  WHERE SysParId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, prmP00AM4)
					,new CursorDef("P00AM5", "INSERT INTO SysPar(SysParId,SysParVal) VALUES(?, ?)", GxErrorMask.GX_NOMASK, prmP00AM5)
				};
			}
		}

		/// <summary>
		/// Only cursor 1 yields rows. Its two columns are read with widths 30 and 254 into slot 0
		/// of the procedure's buffers.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 1 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((string[]) buf[1])[0] = rslt.getString(2, 254);
					return;
			}
		}

		/// <summary>
		/// parms arrive in the order given to pr_default.execute, so cursor 2 binds value then id
		/// and cursor 3 binds id then value.
		/// </summary>
		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			switch ( cursor )
			{
				case 2 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
				case 3 :
					stmt.SetParameter(1, (string)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					return;
			}
		}

		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
