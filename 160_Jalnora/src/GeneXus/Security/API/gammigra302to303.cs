/*
 * Migrates GAM repository data to 3.0.3 in one procedure run. For every row of gam.Repository it
 * regenerates the version and upgrade strings and derives a repository key from them. It then
 * rewrites each of that repository's connections with the user name and password from the
 * RepositoryCreate input, encrypting the password with that key. A repository with no connections
 * whose GUID equals the input GUID gets a new connection saved through a business component
 * instead. After a commit, the GAMVersion system parameter is set to 3.0.3, and inserted if the
 * update finds no row; the helper classes below hold the SQL that pr_default runs by cursor index.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Security.Api.Exceptions;
using GeneXus.Security.Api.ManualTypes.Internal;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Web.Security;
using GeneXus.Secure;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gammigra302to303 : GXProcedure
	{
		/// <summary>
		/// Standalone entry: builds its own context, loads the data stores and sets IsMain, so
		/// cleanup closes the connections itself.
		/// </summary>
		public gammigra302to303( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested call: works on a clone of the caller's context and leaves IsMain false, so
		/// cleanup does not close connections the caller still uses.
		/// </summary>
		public gammigra302to303( IGxContext context )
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
		/// Synchronous run; the input supplies the connection user, password, name and GUID, and is
		/// handed back through the ref parameter once executePrivate returns.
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
			execute(ref aP0_RepositoryCreate);
			return AV14RepositoryCreate ;
		}

		/// <summary>
		/// Runs the migration on a thread pool worker, using a fresh instance whose context copies
		/// this one's submit configuration; the method returns without waiting for the worker.
		/// </summary>
		public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			gammigra302to303 objgammigra302to303;
			objgammigra302to303 = new gammigra302to303();
			objgammigra302to303.AV14RepositoryCreate = aP0_RepositoryCreate;
			objgammigra302to303.context.SetSubmitInitialConfig(context);
			objgammigra302to303.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgammigra302to303);
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gammigra302to303)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is logged and not rethrown: no caller waits on the worker thread,
				// and an exception left unhandled there would end the whole process.
				GXUtil.SaveToEventLog( "GeneXus 17 U6 - Trunk", e);
			}
		}

		/// <summary>
		/// Order matters: connections and repository rows are updated and committed first, and only
		/// then is the GAMVersion parameter written and committed again.
		/// </summary>
		void executePrivate( )
		{
			AV9IsOk = true ;
			context.StatusMessage( context.GetMessage( "Data migration from 3.0.2 to 3.0.3", "")) ;
			/* Using cursor P00992 */
			pr_default.execute(0);
			// Cursor 0 reads every repository ordered by RepId and locks the rows; status 101 ends
			// the loop, and readNext at the bottom moves to the next row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1RepId = P00992_A1RepId[0] ;
				A288RepCanRegUser = P00992_A288RepCanRegUser[0] ;
				A200RepVer = P00992_A200RepVer[0] ;
				A201RepUpg = P00992_A201RepUpg[0] ;
				A285RepGUID = P00992_A285RepGUID[0] ;
				// The version and upgrade strings come from gamgeneraterepositoryversion, not from
				// the row just read; they replace the row values, and cursor 3 writes them back.
				new gamgeneraterepositoryversion(context ).execute( out  AV16Ver, out  AV15Upg) ;
				A200RepVer = AV16Ver ;
				A201RepUpg = AV15Upg ;
				// The key that encrypts passwords is derived from the new version and upgrade, so
				// the re-encrypted connections match the values cursor 3 stores for this
				// repository.
				new gamreturnrepositorykey(context ).execute( "", AV16Ver, "", AV15Upg, out  AV13RepKey) ;
				// Set to 1 once the repository has at least one connection; zero after the inner
				// loop sends the repository to the create-connection branch.
				AV22GXLvl10 = 0 ;
				/* Using cursor P00993 */
				pr_default.execute(1, new Object[] {A1RepId});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A307RepConUser = P00993_A307RepConUser[0] ;
					A290RepConPwd = P00993_A290RepConPwd[0] ;
					A261RepConName = P00993_A261RepConName[0] ;
					AV22GXLvl10 = 1 ;
					// The input password is trimmed before encryption, and every connection of the
					// repository receives the same user and encrypted password.
					AV11RepConPwd = StringUtil.Trim( AV14RepositoryCreate.gxTpr_Connectionuserpassword) ;
					AV8ConPwd = Encrypt64( AV11RepConPwd, AV13RepKey) ;
					A307RepConUser = AV14RepositoryCreate.gxTpr_Connectionusername ;
					A290RepConPwd = AV8ConPwd ;
					// Reset so that only a status 1 from this single update marks it as failed.
					context.Gx_err = 0 ;
					/* Using cursor P00994 */
					pr_default.execute(2, new Object[] {A307RepConUser, A290RepConPwd, A1RepId, A261RepConName});
					if ( (pr_default.getStatus(2) == 1) )
					{
						context.Gx_err = 1 ;
					}
					pr_default.close(2);
					// Marks the RepositoryConnection table as changed in the smart cache, so
					// cached reads of it are not reused after this update.
					dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection") ;
					if ( context.Gx_err == 1 )
					{
						Gx_emsg = context.GetMessage( "GXM_noupdate", "") ;
						AV11RepConPwd = StringUtil.Trim( AV14RepositoryCreate.gxTpr_Connectionuserpassword) ;
						AV8ConPwd = Encrypt64( AV11RepConPwd, AV13RepKey) ;
						A290RepConPwd = AV8ConPwd ;
					}
					pr_default.readNext(1);
				}
				pr_default.close(1);
				if ( AV22GXLvl10 == 0 )
				{
					// Only the repository whose GUID equals the input GUID gets a new connection;
					// other repositories without connections stay without one.
					if ( StringUtil.StrCmp(A285RepGUID, AV14RepositoryCreate.gxTpr_Guid) == 0 )
					{
						AV18RepositoryConnectionBC = new SdtRepositoryConnection(context) ;
						AV18RepositoryConnectionBC.gxTpr_Repid = A1RepId ;
						AV18RepositoryConnectionBC.gxTpr_Repconuser = AV14RepositoryCreate.gxTpr_Connectionusername ;
						// The record stores the current key from Crypto, while the password itself
						// is encrypted with the repository key from gamreturnrepositorykey.
						AV18RepositoryConnectionBC.gxTpr_Repconkey = Crypto.GetEncryptionKey( ) ;
						AV18RepositoryConnectionBC.gxTpr_Repconpwd = Encrypt64( AV14RepositoryCreate.gxTpr_Connectionuserpassword, AV13RepKey) ;
						AV18RepositoryConnectionBC.gxTpr_Repconname = AV14RepositoryCreate.gxTpr_Name ;
						AV18RepositoryConnectionBC.gxTpr_Repconsrvspecify = false ;
						AV18RepositoryConnectionBC.gxTpr_Repconchaexpire = 0 ;
						// Save goes through the business component rather than through a cursor of
						// this procedure.
						AV18RepositoryConnectionBC.Save();
					}
				}
				/* Using cursor P00995 */
				pr_default.execute(3, new Object[] {A200RepVer, A201RepUpg, A1RepId});
				// Cursor 3 writes the new version and upgrade for every repository, whether or not
				// its connections were changed.
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Commits all repository and connection changes before the system parameter step.
			context.CommitDataStores("gammigra302to303",pr_default);
			if ( AV9IsOk )
			{
				AV23GXLvl40 = 0 ;
				/* Using cursor P00996 */
				pr_default.execute(4);
				// Cursor 4 is an UPDATE; any status other than 101 means the GAMVersion row was
				// found, while 101 leads to the insert below.
				if ( (pr_default.getStatus(4) != 101) )
				{
					AV23GXLvl40 = 1 ;
				}
				pr_default.close(4);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
				if ( AV23GXLvl40 == 0 )
				{
					A36SysParId = "GAMVersion";
					A37SysParVal = "3.0.3";
					/* Using cursor P00997 */
					pr_default.execute(5, new Object[] {A36SysParId, A37SysParVal});
					pr_default.close(5);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					// Status 1 from the insert is treated as a failed write and sets the no-update
					// message.
					if ( (pr_default.getStatus(5) == 1) )
					{
						context.Gx_err = 1 ;
						Gx_emsg = context.GetMessage( "GXM_noupdate", "") ;
					}
					else
					{
						context.Gx_err = 0 ;
						Gx_emsg = "" ;
					}
				}
			}
			context.CommitDataStores("gammigra302to303",pr_default);
			cleanup();
		}

		/// <summary>
		/// Commits once more, then closes connections only for a standalone run, since a nested run
		/// shares its caller's connections.
		/// </summary>
		public override void cleanup( )
		{
			context.CommitDataStores("gammigra302to303",pr_default);
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// The one-element arrays are row buffers that getResults fills for each fetch; the
		/// Object[][] passed to pr_default lists them in cursor-index order, with empty entries for
		/// the update and insert cursors.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "" ;
			P00992_A1RepId = new int[1] ;
			P00992_A288RepCanRegUser = new bool[] {false} ;
			P00992_A200RepVer = new string[] {""} ;
			P00992_A201RepUpg = new string[] {""} ;
			P00992_A285RepGUID = new string[] {""} ;
			A200RepVer = "" ;
			A201RepUpg = "" ;
			A285RepGUID = "" ;
			AV16Ver = "" ;
			AV15Upg = "" ;
			AV13RepKey = "" ;
			P00993_A1RepId = new int[1] ;
			P00993_A307RepConUser = new string[] {""} ;
			P00993_A290RepConPwd = new string[] {""} ;
			P00993_A261RepConName = new string[] {""} ;
			A307RepConUser = "" ;
			A290RepConPwd = "" ;
			A261RepConName = "" ;
			AV11RepConPwd = "" ;
			AV8ConPwd = "" ;
			Gx_emsg = "" ;
			AV18RepositoryConnectionBC = new SdtRepositoryConnection(context);
			A36SysParId = "" ;
			A37SysParVal = "" ;
			// The GAM store provider gets a helper with no cursors; all SQL in this procedure runs
			// through pr_default.
			pr_gam = new DataStoreProvider(context, new gammigra302to303__gam(),new Object[][] {});
			pr_default = new DataStoreProvider(context, new gammigra302to303__default(),
				new Object[][] {
					new Object[] {
					P00992_A1RepId, P00992_A288RepCanRegUser, P00992_A200RepVer, P00992_A201RepUpg, P00992_A285RepGUID
					}
					, new Object[] {
					P00993_A1RepId, P00993_A307RepConUser, P00993_A290RepConPwd, P00993_A261RepConName
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0 ;
		}

		/// <summary>
		/// Flag showing that the current repository had at least one connection.
		/// </summary>
		private short AV22GXLvl10 ;
		/// <summary>
		/// Flag showing that the GAMVersion update found an existing row.
		/// </summary>
		private short AV23GXLvl40 ;
		private int A1RepId ;
		private int GX_INS6 ;
		private string scmdbuf ;
		private string A200RepVer ;
		private string A201RepUpg ;
		private string A285RepGUID ;
		private string AV16Ver ;
		private string AV15Upg ;
		private string AV13RepKey ;
		private string A307RepConUser ;
		private string A290RepConPwd ;
		private string A261RepConName ;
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
		private IDataStoreProvider pr_default ;
		private int[] P00992_A1RepId ;
		private bool[] P00992_A288RepCanRegUser ;
		private string[] P00992_A200RepVer ;
		private string[] P00992_A201RepUpg ;
		private string[] P00992_A285RepGUID ;
		private int[] P00993_A1RepId ;
		private string[] P00993_A307RepConUser ;
		private string[] P00993_A290RepConPwd ;
		private string[] P00993_A261RepConName ;
		private IDataStoreProvider pr_gam ;
		private SdtRepositoryCreateSDT AV14RepositoryCreate ;
		private SdtRepositoryConnection AV18RepositoryConnectionBC ;
	}

	/// <summary>
	/// Helper for the GAM store that defines no cursors and returns no results.
	/// </summary>
	public class gammigra302to303__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		/// <summary>
		/// Static, so the definitions are built on first use and shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   def = new CursorDef[] {
			 };
			}
		}

		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Cursor definitions for pr_default; the index of each CursorDef is the number passed to
	/// execute, close and readNext.
	/// </summary>
	public class gammigra302to303__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			,new UpdateCursor(def[3])
			,new UpdateCursor(def[4])
			,new UpdateCursor(def[5])
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
			   // The two SELECTs lock the rows they read with FOR UPDATE; the UPDATE and INSERT
			   // statements run inside a named savepoint, so a failed statement can be rolled back
			   // without undoing the rest of the transaction.
			   def = new CursorDef[] {
			   new CursorDef("P00992", "SELECT RepId, RepCanRegUser, RepVer, RepUpg, RepGUID FROM gam.Repository ORDER BY RepId  FOR UPDATE OF Repository", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {},1, GxCacheFrequency.HARDLY_EVER, true,false )
			   ,new CursorDef("P00993", "SELECT RepId, RepConUser, RepConPwd, RepConName FROM gam.RepositoryConnection WHERE RepId = :RepId ORDER BY RepId  FOR UPDATE OF RepositoryConnection", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("RepId", GXType.Int32, 9, 0)},1, GxCacheFrequency.OFF, true,false )
			   ,new CursorDef("P00994", "SAVEPOINT gxupdate;UPDATE gam.RepositoryConnection SET RepConUser=:RepConUser, RepConPwd=:RepConPwd  WHERE RepId = :RepId AND RepConName = :RepConName;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {new ParDef("RepConUser", GXType.VarChar, 100, 0), new ParDef("RepConPwd", GXType.VarChar, 254, 0), new ParDef("RepId", GXType.Int32, 9, 0), new ParDef("RepConName", GXType.VarChar, 120, 0)})
			   ,new CursorDef("P00995", "SAVEPOINT gxupdate;UPDATE gam.Repository SET RepVer=:RepVer, RepUpg=:RepUpg  WHERE RepId = :RepId;RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {new ParDef("RepVer", GXType.VarChar, 60, 0), new ParDef("RepUpg", GXType.VarChar, 60, 0), new ParDef("RepId", GXType.Int32, 9, 0)})
			   ,new CursorDef("P00996", "UPDATE gam.SysPar SET SysParVal='3.0.3'  WHERE SysParId = ( 'GAMVersion')", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,new Object[] {})
			   ,new CursorDef("P00997", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,new Object[] {new ParDef("SysParId", GXType.VarChar, 30, 0), new ParDef("SysParVal", GXType.VarChar, 254, 0)})
			 };
			}
		}

		/// <summary>
		/// Copies the current row into the buffers registered for cursors 0 and 1, reading columns
		/// by 1-based position and cutting strings to their column sizes; other cursors return no
		/// rows.
		/// </summary>
		public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((int[])buf[0])[0] = rslt.getInt(1);
					((bool[])buf[1])[0] = rslt.getBool(2);
					((string[])buf[2])[0] = rslt.getString(3, 60);
					((string[])buf[3])[0] = rslt.getString(4, 60);
					((string[])buf[4])[0] = rslt.getString(5, 40);
					return;
				case 1 :
					((int[])buf[0])[0] = rslt.getInt(1);
					((string[])buf[1])[0] = rslt.getString(2, 100);
					((string[])buf[2])[0] = rslt.getString(3, 254);
					((string[])buf[3])[0] = rslt.getString(4, 120);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			// Names the GAM store, matching the gam schema that every query here uses.
			return "GAM";
		}

	}

}
