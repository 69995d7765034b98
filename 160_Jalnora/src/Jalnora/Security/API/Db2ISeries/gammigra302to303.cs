/*
 * Runs the GAM data migration from 3.0.2 to 3.0.3 against a DB2 for i database. gammigra302to303
 * walks every Repository row, regenerates its version and upgrade strings, derives a repository
 * key from them, and then rewrites each connection's user name and encrypted password from the
 * supplied creation SDT. If a repository has no connection and its GUID matches the SDT, one
 * connection is created instead. After that it stores the new strings and sets the SysPar
 * GAMVersion row to 3.0.3. gammigra302to303__default holds the SQL, the parameter binding and the
 * result reading, all addressed by cursor index. initialize must run before executePrivate, and
 * cleanup commits the work.
 */
namespace Jalnora.Security.API.Db2ISeries {
	using System;
	using IBM.Data.DB2.iSeries;
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Encryption;
	using GeneXus.Procedure;
	using GeneXus.Utils;
	/// <summary>
	/// One instance serves one run: the A* and AV* fields carry the current row and working values
	/// between the cursor steps of executePrivate.
	/// </summary>
	public class gammigra302to303 : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context and loads the data stores, and IsMain true
		/// makes cleanup also close the connections.
		/// </summary>
		public gammigra302to303( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM = (GeneXus.Data.IGxDataStore)(context.GetDataStore("GAM"));
			dsDefault = (GeneXus.Data.IGxDataStore)(context.GetDataStore("Default"));
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Called from another object: the procedure works on the context returned by UtlClone, and
		/// IsMain false leaves closing the connections to the caller.
		/// </summary>
		public gammigra302to303( IGxContext context )
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
			dsGAM = (GeneXus.Data.IGxDataStore)(context.GetDataStore("GAM"));
			dsDefault = (GeneXus.Data.IGxDataStore)(context.GetDataStore("Default"));
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous call: the SDT is held in AV14RepositoryCreate for the run and written back
		/// through the ref parameter; initialize has to come first because it creates pr_default
		/// and the row buffers.
		/// </summary>
		public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// Same sequence as execute, but it starts from the aP0_RepositoryCreate field instead of
		/// an argument and returns the SDT.
		/// </summary>
		public SdtRepositoryCreateSDT executeUdp( )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
			return AV14RepositoryCreate ;
		}

		/// <summary>
		/// Queues the migration on a thread-pool thread in a fresh instance whose context takes its
		/// submit configuration from this one; the call does not wait, so the ref parameter gets
		/// this instance's AV14RepositoryCreate, not anything the worker produces.
		/// </summary>
		public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			gammigra302to303 objgammigra302to303;
			objgammigra302to303 = new gammigra302to303();
			objgammigra302to303.AV14RepositoryCreate = aP0_RepositoryCreate;
			objgammigra302to303.context.SetSubmitInitialConfig(context);
			objgammigra302to303.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgammigra302to303);
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// Runs on the worker thread. Exceptions are written to the event log, not rethrown: unhandled
		/// on that thread, they would end the process.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gammigra302to303)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Everything runs inside one transaction that cleanup commits at the end; the repository
		/// pass comes before the SysPar version update.
		/// </summary>
		private void executePrivate( )
		{
			AV9IsOk = true;
			context.StatusMessage( "Data migration from 3.0.2 to 3.0.3" );
			/* Using cursor P00993 */
			pr_default.execute(1);
			// Status 101 means no more rows. Cursor 1 only lists ids in RepId order; each id is
			// then reread by cursor 0 with FOR UPDATE, so the changes apply to a locked row.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A1RepId = P00993_A1RepId[0];
				/* Using cursor P00992 */
				pr_default.execute(0, new Object[] {A1RepId});
				// A repository that is no longer found by cursor 0 gives status 101 and is
				// skipped, including its version update.
				if ( (pr_default.getStatus(0) != 101) )
				{
					A1RepId = P00992_A1RepId[0];
					A288RepCanRegUser = P00992_A288RepCanRegUser[0];
					A200RepVer = P00992_A200RepVer[0];
					A201RepUpg = P00992_A201RepUpg[0];
					A285RepGUID = P00992_A285RepGUID[0];
					// The new Ver and Upg strings replace the stored ones; they feed the key on
					// the next call and are written back by cursor 5.
					new gamgeneraterepositoryversion(context ).execute( out  AV16Ver, out  AV15Upg) ;
					A200RepVer = AV16Ver;
					A201RepUpg = AV15Upg;
					// The key depends only on the new Ver and Upg, with empty strings for the
					// other two arguments; every password written for this repository is encrypted
					// with it.
					new gamreturnrepositorykey(context ).execute(  "",  AV16Ver,  "",  AV15Upg,  out  AV13RepKey) ;
					// Reset for each repository; it records whether at least one connection row
					// was processed.
					AV22GXLvl10 = 0;
					/* Using cursor P00995 */
					pr_default.execute(3, new Object[] {A1RepId, A1RepId});
					while ( (pr_default.getStatus(3) != 101) )
					{
						A261RepConName = P00995_A261RepConName[0];
						/* Using cursor P00994 */
						pr_default.execute(2, new Object[] {A1RepId, A261RepConName});
						// Cursor 3 lists the connection names, and cursor 2 rereads and locks each
						// one by RepId and RepConName; a 101 here skips that connection.
						if ( (pr_default.getStatus(2) != 101) )
						{
							A307RepConUser = P00994_A307RepConUser[0];
							A290RepConPwd = P00994_A290RepConPwd[0];
							A261RepConName = P00994_A261RepConName[0];
							AV22GXLvl10 = 1;
							// Every connection of the repository gets the same user name and the
							// same trimmed password from the SDT, encrypted with this repository's
							// key; for example, two connections both end with identical RepConUser
							// and RepConPwd.
							AV11RepConPwd = StringUtil.Trim( AV14RepositoryCreate.gxTpr_Connectionuserpassword);
							AV8ConPwd = Crypto.Encrypt64( AV11RepConPwd, AV13RepKey);
							A307RepConUser = AV14RepositoryCreate.gxTpr_Connectionusername;
							A290RepConPwd = AV8ConPwd;
							// Cleared before the update, so status 1 from cursor 4 is the only
							// thing here that sets Gx_err.
							context.Gx_err = 0;
							/* Using cursor P00996 */
							pr_default.execute(4, new Object[] {A307RepConUser, A290RepConPwd, A1RepId, A261RepConName});
							if ( (pr_default.getStatus(4) == 1) )
							{
								context.Gx_err = 1;
							}
							pr_default.close(4);
							// Flags RepositoryConnection as updated in the smart cache of the
							// Default data store.
							dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection") ;
							if ( context.Gx_err == 1 )
							{
								Gx_emsg = context.GetMessage( "GXM_noupdate", "");
								AV11RepConPwd = StringUtil.Trim( AV14RepositoryCreate.gxTpr_Connectionuserpassword);
								AV8ConPwd = Crypto.Encrypt64( AV11RepConPwd, AV13RepKey);
								A290RepConPwd = AV8ConPwd;
							}
						}
						pr_default.close(2);
						pr_default.readNext(3);
					}
					pr_default.close(3);
					pr_default.close(2);
					pr_default.close(2);
					// Only a repository with no connection rows whose GUID equals the SDT's gets a
					// new connection. For example, repository A with a matching GUID and no
					// connections gets one, while B with another GUID and no connections gets
					// none.
					if ( AV22GXLvl10 == 0 )
					{
						if ( StringUtil.StrCmp(A285RepGUID, AV14RepositoryCreate.gxTpr_Guid) == 0 )
						{
							AV18RepositoryConnectionBC = new SdtRepositoryConnection(context);
							AV18RepositoryConnectionBC.gxTpr_Repid = A1RepId;
							AV18RepositoryConnectionBC.gxTpr_Repconuser = AV14RepositoryCreate.gxTpr_Connectionusername;
							// The stored Repconkey comes from Crypto.GetEncryptionKey, while the
							// password is encrypted with AV13RepKey; unlike the update path, the
							// password is not trimmed first.
							AV18RepositoryConnectionBC.gxTpr_Repconkey = Crypto.GetEncryptionKey( );
							AV18RepositoryConnectionBC.gxTpr_Repconpwd = Crypto.Encrypt64( AV14RepositoryCreate.gxTpr_Connectionuserpassword, AV13RepKey);
							AV18RepositoryConnectionBC.gxTpr_Repconname = AV14RepositoryCreate.gxTpr_Name;
							AV18RepositoryConnectionBC.gxTpr_Repconsrvspecify = false;
							AV18RepositoryConnectionBC.gxTpr_Repconchaexpire = 0;
							AV18RepositoryConnectionBC.Save();
						}
					}
					/* Using cursor P00997 */
					pr_default.execute(5, new Object[] {A200RepVer, A201RepUpg, A1RepId});
					// The update just above stores the regenerated RepVer and RepUpg for every
					// repository found by cursor 0, whether or not it had connections.
					pr_default.close(5);
					dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
				}
				pr_default.close(0);
				pr_default.readNext(1);
			}
			pr_default.close(1);
			pr_default.close(0);
			pr_default.close(0);
			// AV9IsOk is set true at the start and is not changed in this method, so this step
			// always follows the repository pass.
			if ( AV9IsOk )
			{
				AV23GXLvl37 = 0;
				/* Using cursor P00998 */
				pr_default.execute(6);
				// Cursor 6 locks the GAMVersion row; the break after the update means only the
				// first matching row is changed.
				while ( (pr_default.getStatus(6) != 101) )
				{
					A36SysParId = P00998_A36SysParId[0];
					A37SysParVal = P00998_A37SysParVal[0];
					AV23GXLvl37 = 1;
					A37SysParVal = "3.0.3";
					/* Using cursor P00999 */
					pr_default.execute(7, new Object[] {A37SysParVal, A36SysParId});
					pr_default.close(7);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					if (true) break;
				}
				pr_default.close(6);
				// No GAMVersion row was found, so one is inserted. An empty SysPar table ends with
				// (GAMVersion, 3.0.3), while an existing row holding 3.0.2 takes the update branch
				// instead.
				if ( AV23GXLvl37 == 0 )
				{
					/*
						INSERT RECORD ON TABLE SysPar

					*/
					A36SysParId = "GAMVersion";
					A37SysParVal = "3.0.3";
					/* Using cursor P009910 */
					pr_default.execute(8, new Object[] {A36SysParId, A37SysParVal});
					pr_default.close(8);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar");
					// A failed insert only sets Gx_err and the GXM_noupdate message; nothing is
					// thrown.
					if ( (pr_default.getStatus(8) == 1) )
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
			}
			// This is the single commit point, and it is reached only if nothing above throws.
			cleanup();
		}

		/// <summary>
		/// Commits all data stores under the name GAMMigra302to303, closes connections only for a
		/// standalone run, then calls exitApplication.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("GAMMigra302to303");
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

		/// <summary>
		/// Creates the one-element arrays that getResults overwrites for each fetched row and
		/// registers them with the provider.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00992_A1RepId = new int[1] ;
			P00992_A288RepCanRegUser = new bool[] {false} ;
			P00992_A200RepVer = new string[] {""} ;
			P00992_A201RepUpg = new string[] {""} ;
			P00992_A285RepGUID = new string[] {""} ;
			A200RepVer = "";
			A201RepUpg = "";
			A285RepGUID = "";
			AV16Ver = "";
			AV15Upg = "";
			AV13RepKey = "";
			P00993_A1RepId = new int[1] ;
			P00994_A1RepId = new int[1] ;
			P00994_A307RepConUser = new string[] {""} ;
			P00994_A290RepConPwd = new string[] {""} ;
			P00994_A261RepConName = new string[] {""} ;
			A307RepConUser = "";
			A290RepConPwd = "";
			AV11RepConPwd = "";
			AV8ConPwd = "";
			P00995_A261RepConName = new string[] {""} ;
			P00995_A1RepId = new int[1] ;
			A261RepConName = "";
			Gx_emsg = "";
			AV18RepositoryConnectionBC = new SdtRepositoryConnection(context);
			P00998_A36SysParId = new string[] {""} ;
			P00998_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			// The outer array's position is the cursor number, so its order must match def and the
			// getResults cases; cursors 4, 5, 7 and 8 return no columns and get empty arrays.
			pr_default = new DataStoreProvider(context, new gammigra302to303__default(),
				new Object[][] {
					new Object[] {
					P00992_A1RepId, P00992_A288RepCanRegUser, P00992_A200RepVer, P00992_A201RepUpg, P00992_A285RepGUID
					}
					, new Object[] {
					P00993_A1RepId
					}
					, new Object[] {
					P00994_A1RepId, P00994_A307RepConUser, P00994_A290RepConPwd, P00994_A261RepConName
					}
					, new Object[] {
					P00995_A261RepConName, P00995_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00998_A36SysParId, P00998_A37SysParVal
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

		/// <summary>
		/// Stays 0 after the connection loop when the repository had no connection rows, which
		/// selects the create path.
		/// </summary>
		private short AV22GXLvl10 ;
		/// <summary>
		/// Set to 1 once a GAMVersion row has been updated; 0 selects the insert.
		/// </summary>
		private short AV23GXLvl37 ;
		private int A1RepId ;
		private int GX_INS6 ;
		private string scmdbuf ;
		private string A200RepVer ;
		private string A201RepUpg ;
		private string A285RepGUID ;
		private string AV16Ver ;
		private string AV15Upg ;
		/// <summary>
		/// Encryption key for Encrypt64, recomputed for each repository from its new Ver and Upg.
		/// </summary>
		private string AV13RepKey ;
		private string A261RepConName ;
		private string A307RepConUser ;
		private string A290RepConPwd ;
		private string AV11RepConPwd ;
		private string AV8ConPwd ;
		private string Gx_emsg ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private bool AV9IsOk ;
		private bool A288RepCanRegUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
		/// <summary>
		/// Runs the cursors from gammigra302to303__default by index; created in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Row buffers: each P0099x array holds one column of the current row of its cursor.
		/// </summary>
		private int[] P00993_A1RepId ;
		private int[] P00992_A1RepId ;
		private bool[] P00992_A288RepCanRegUser ;
		private string[] P00992_A200RepVer ;
		private string[] P00992_A201RepUpg ;
		private string[] P00992_A285RepGUID ;
		private string[] P00995_A261RepConName ;
		private int[] P00995_A1RepId ;
		private int[] P00994_A1RepId ;
		private string[] P00994_A307RepConUser ;
		private string[] P00994_A290RepConPwd ;
		private string[] P00994_A261RepConName ;
		private string[] P00998_A36SysParId ;
		private string[] P00998_A37SysParVal ;
		/// <summary>
		/// Input SDT supplying the GUID, name, connection user name and password.
		/// </summary>
		private SdtRepositoryCreateSDT AV14RepositoryCreate ;
		private SdtRepositoryConnection AV18RepositoryConnectionBC ;
	}

	/// <summary>
	/// Supplies cursor definitions, parameter binding and result reading; every cursor is addressed
	/// by its position in def.
	/// </summary>
	public class gammigra302to303__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The cursor kind at each index must fit its SQL: ForEachCursor for SELECTs, UpdateCursor
		/// for the UPDATE and INSERT statements.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new UpdateCursor(def[4])
				,new UpdateCursor(def[5])
				,new ForEachCursor(def[6])
				,new UpdateCursor(def[7])
				,new UpdateCursor(def[8])
			};
		}

		/// <summary>
		/// Static, built on the first call and then shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				// Each parameter entry gives a name, an iDB2 type and sizes, and the entries must
				// follow the order of the ? placeholders.
				Object[] prmP00992;
				 prmP00992 = new Object[] {
				new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0}
				};
				Object[] prmP00993;
				 prmP00993 = new Object[] {
				};
				Object[] prmP00994;
				 prmP00994 = new Object[] {
				new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
				new Object[] {"RepConName",iDB2DbType.iDB2Char,120,0}
				};
				// The query repeats its RepId condition, so the same RepId is bound twice.
				Object[] prmP00995;
				 prmP00995 = new Object[] {
				new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
				new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0}
				};
				Object[] prmP00996;
				 prmP00996 = new Object[] {
				new Object[] {"RepConUser",iDB2DbType.iDB2Char,100,0} ,
				new Object[] {"RepConPwd",iDB2DbType.iDB2Char,254,0} ,
				new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0} ,
				new Object[] {"RepConName",iDB2DbType.iDB2Char,120,0}
				};
				Object[] prmP00997;
				 prmP00997 = new Object[] {
				new Object[] {"RepVer",iDB2DbType.iDB2Char,60,0} ,
				new Object[] {"RepUpg",iDB2DbType.iDB2Char,60,0} ,
				new Object[] {"RepId",iDB2DbType.iDB2Integer,9,0}
				};
				Object[] prmP00998;
				 prmP00998 = new Object[] {
				};
				Object[] prmP00999;
				 prmP00999 = new Object[] {
				new Object[] {"SysParVal",iDB2DbType.iDB2Char,254,0} ,
				new Object[] {"SysParId",iDB2DbType.iDB2Char,30,0}
				};
				Object[] prmP009910;
				 prmP009910 = new Object[] {
				new Object[] {"SysParId",iDB2DbType.iDB2Char,30,0} ,
				new Object[] {"SysParVal",iDB2DbType.iDB2Char,254,0}
				};
				// The index in this array is the cursor number used by execute, getResults and
				// setParameters; FOR UPDATE on cursors 0, 2 and 6 locks the rows that are updated
				// afterwards.
				def= new CursorDef[] {
					new CursorDef("P00992", "SELECT RepId, RepCanRegUser, RepVer, RepUpg, RepGUID FROM Repository WHERE RepId = ?  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00992,1,2,true,false )
					,new CursorDef("P00993", "SELECT RepId FROM Repository ORDER BY RepId ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00993,1,2,true,false )
					,new CursorDef("P00994", "SELECT RepId, RepConUser, RepConPwd, RepConName FROM RepositoryConnection WHERE RepId = ? AND RepConName = ?  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00994,1,0,true,false )
					,new CursorDef("P00995", "SELECT RepConName, RepId FROM RepositoryConnection WHERE (RepId = ?) AND (RepId = ?) ORDER BY RepId ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00995,1,0,true,false )
					,new CursorDef("P00996", "UPDATE RepositoryConnection SET RepConUser=?, RepConPwd=?  WHERE RepId = ? AND RepConName = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00996)
					,new CursorDef("P00997", "UPDATE Repository SET RepVer=?, RepUpg=?  WHERE RepId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00997)
					,new CursorDef("P00998", "SELECT SysParId, SysParVal FROM SysPar WHERE (SysParId = 'GAMVersion') AND (SysParId = 'GAMVersion')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00998,1,0,true,false )
					,new CursorDef("P00999", "UPDATE SysPar SET SysParVal=?  WHERE SysParId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00999)
					,new CursorDef("P009910", "INSERT INTO SysPar(SysParId,SysParVal) VALUES(?, ?)", GxErrorMask.GX_NOMASK,prmP009910)
				};
			}
		}

		/// <summary>
		/// Copies the current row into the buffers registered for that cursor. The string lengths
		/// match the column sizes, such as 60 for RepVer and RepUpg and 40 for RepGUID; update
		/// cursors have no case.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((bool[]) buf[1])[0] = rslt.getBool(2);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getString(4, 60);
						((string[]) buf[4])[0] = rslt.getString(5, 40);
						return;
					case 1 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						return;
					case 2 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 100);
						((string[]) buf[2])[0] = rslt.getString(3, 254);
						((string[]) buf[3])[0] = rslt.getString(4, 120);
						return;
					case 3 :
						((string[]) buf[0])[0] = rslt.getString(1, 120);
						((int[]) buf[1])[0] = rslt.getInt(2);
						return;
					case 6 :
						((string[]) buf[0])[0] = rslt.getString(1, 30);
						((string[]) buf[1])[0] = rslt.getString(2, 254);
						return;
			}
		}

		/// <summary>
		/// Binds parms by position to the ? placeholders, so the casts must match the arrays passed
		/// to execute; cursor 4, for example, takes the user, the password, RepId and the name in
		/// that order.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (int)parms[0]);
						return;
					case 2 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
					case 3 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (int)parms[1]);
						return;
					case 4 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (int)parms[2]);
						stmt.SetParameter(4, (string)parms[3]);
						return;
					case 5 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						stmt.SetParameter(3, (int)parms[2]);
						return;
					case 7 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
					case 8 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
			}
		}

		/// <summary>
		/// All the cursors above run on the GAM data store.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
