/*
 * Defines data-access helpers for the GAM data store and a procedure that checks a user's
 * connection to a repository. Each entry point builds a fresh error collection and calls
 * initialize, which binds single-element buffers to a DataStoreProvider. executePrivate then
 * builds a client connection entry and reads at most one matching RepositoryConnection row into
 * those buffers. It encrypts the password with that row's key and passes the entry to gamrepconn.
 * The first helper class defines six ApplicationNum statements: a locking select, an update and an
 * insert for each of the 'AppEnv' and 'AppMenu' rows.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Utils;
using System.Xml.Serialization;
using GeneXus.Programs;
using GeneXus.Http;
using System.Threading;
using GeneXus.Procedure;
using IBM.Data.DB2.iSeries;
namespace Jalnora.Security.API.Db2ISeries {
	/// <summary>
	/// Cursor indexes 0-2 serve the 'AppEnv' row and 3-5 the 'AppMenu' row; each group is a locking
	/// select, an update and an insert.
	/// </summary>
	public class gamreturnappidentificators__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Static, so the definitions are built once and shared by every instance of this helper.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			// Ensures def is populated before it is indexed below.
			cursorDefinitions();
			// Array positions must match the order of def and the case numbers in getResults and
			// setParameters; indexes 0 and 3 read rows, the others execute without results.
			Cursor[] cursors = new Cursor[6];
			cursors[0] = new ForEachCursor(def[0]);
			cursors[1] = new UpdateCursor(def[1]);
			cursors[2] = new UpdateCursor(def[2]);
			cursors[3] = new ForEachCursor(def[3]);
			cursors[4] = new UpdateCursor(def[4]);
			cursors[5] = new UpdateCursor(def[5]);
			return cursors;
		}

		private void cursorDefinitions( )
		{
			// Only the first call builds the array; later calls reuse it.
			if ( def == null )
			{
				 Object[] prmP00B02;
				 // Each entry gives parameter name, DB2 type, length and scale; the RepId/AppId
				 // pair appears twice because the WHERE clause repeats its condition, so callers
				 // pass both values twice.
				 prmP00B02 = new Object[] {
				new Object[] {"AV10RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AV11AppId",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AV10RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AV11AppId",iDB2DbType.VarChar,12,0}
				};
				Object[] prmP00B03;
				 // Order follows the UPDATE placeholders: the two SET values first, then the three
				 // key columns.
				 prmP00B03 = new Object[] {
				new Object[] {"AppNumLast",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumDate",iDB2DbType.DateTime,8,0} ,
				new Object[] {"RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AppId",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumId",iDB2DbType.VarChar,30,0}
				};
				Object[] prmP00B04;
				 // Order follows the INSERT column list: the three key columns first, then
				 // AppNumLast and AppNumDate.
				 prmP00B04 = new Object[] {
				new Object[] {"RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AppId",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumId",iDB2DbType.VarChar,30,0} ,
				new Object[] {"AppNumLast",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumDate",iDB2DbType.DateTime,8,0}
				};
				Object[] prmP00B05;
				 prmP00B05 = new Object[] {
				new Object[] {"AV10RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AV11AppId",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AV10RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AV11AppId",iDB2DbType.VarChar,12,0}
				};
				Object[] prmP00B06;
				 prmP00B06 = new Object[] {
				new Object[] {"AppNumLast",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumDate",iDB2DbType.DateTime,8,0} ,
				new Object[] {"RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AppId",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumId",iDB2DbType.VarChar,30,0}
				};
				Object[] prmP00B07;
				 prmP00B07 = new Object[] {
				new Object[] {"RepId",iDB2DbType.Integer,9,0} ,
				new Object[] {"AppId",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumId",iDB2DbType.VarChar,30,0} ,
				new Object[] {"AppNumLast",iDB2DbType.VarChar,12,0} ,
				new Object[] {"AppNumDate",iDB2DbType.DateTime,8,0}
				};
				// The selects end with FOR UPDATE, so the fetched row stays locked for the update
				// that follows in the same transaction; the selects and updates carry
				// GX_MASKLOOPLOCK in their masks, while the inserts use GX_NOMASK alone.
				def= new CursorDef[] {
					new CursorDef("P00B02", "SELECT AppNumId, AppId, RepId, AppNumLast, AppNumDate FROM ApplicationNum WHERE (RepId = ? AND AppId = ? AND AppNumId = 'AppEnv') AND (RepId = ? and AppId = ? and AppNumId = 'AppEnv')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B02,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00B03", "UPDATE ApplicationNum SET AppNumLast=?, AppNumDate=?  WHERE RepId = ? AND AppId = ? AND AppNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00B03)
					,new CursorDef("P00B04", "INSERT INTO ApplicationNum(RepId,AppId,AppNumId,AppNumLast,AppNumDate) VALUES(?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP00B04)
					,new CursorDef("P00B05", "SELECT AppNumId, AppId, RepId, AppNumLast, AppNumDate FROM ApplicationNum WHERE (RepId = ? AND AppId = ? AND AppNumId = 'AppMenu') AND (RepId = ? and AppId = ? and AppNumId = 'AppMenu')  FOR UPDATE ", true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00B05,1, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00B06", "UPDATE ApplicationNum SET AppNumLast=?, AppNumDate=?  WHERE RepId = ? AND AppId = ? AND AppNumId = ?", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00B06)
					,new CursorDef("P00B07", "INSERT INTO ApplicationNum(RepId,AppId,AppNumId,AppNumLast,AppNumDate) VALUES(?, ?, ?, ?, ?)", GxErrorMask.GX_NOMASK,prmP00B07)
				};
			}
		}

		/// <summary>
		/// Copies the current row of a reading cursor into the caller's single-element buffers in
		/// column order; cursors 0 and 3 share one layout because both select the same five
		/// columns, and other indexes write nothing.
		/// </summary>
		public void getResults( int cursor ,
				IFieldGetter rslt ,
				Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
					return;
				case 3 :
					((string[]) buf[0])[0] = rslt.getString(1, 30);
					((long[]) buf[1])[0] = rslt.getLong(2);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
					return;
			}
		}

		/// <summary>
		/// Binds values from parms by position; each case's order must match the placeholder order
		/// of the matching CursorDef and its parameter list.
		/// </summary>
		public void setParameters( int cursor ,
				IFieldSetter stmt ,
				Object[] parms )
		{
			switch ( cursor )
			{
				// parms[0]/[1] and parms[2]/[3] fill the two copies of the RepId/AppId condition.
				case 0 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 1 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					return;
				case 2 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (DateTime)parms[4]);
					return;
				case 3 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					return;
				case 4 :
					stmt.SetParameter(1, (long)parms[0]);
					stmt.SetParameter(2, (DateTime)parms[1]);
					stmt.SetParameter(3, (int)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (string)parms[4]);
					return;
				case 5 :
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (long)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					stmt.SetParameter(4, (long)parms[3]);
					stmt.SetParameter(5, (DateTime)parms[4]);
					return;
			}
		}

		/// <summary>
		/// Both helpers here report "GAM", the store the procedure fetches in its constructors.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Procedure that resolves the stored connection for the incoming repository and user, then
	/// hands a client connection entry to gamrepconn; failures come back as an ErrorSDT collection.
	/// </summary>
	public class gam_gxdevenv_validconnection : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates its own context and loads the data stores, so IsMain is true
		/// and cleanup closes the connections.
		/// </summary>
		public gam_gxdevenv_validconnection( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested entry: reuses the caller's context, so IsMain is false and cleanup leaves the
		/// caller's connections open.
		/// </summary>
		public gam_gxdevenv_validconnection( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Errors starts as a new empty collection; initialize must run before executePrivate
		/// because it creates the cursor provider and buffers, and the connection and errors are
		/// copied back only after the work finishes.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 ref SdtConnection aP1_Connection ,
							 out IGxCollection aP2_Errors )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV13Connection = aP1_Connection;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP1_Connection=this.AV13Connection;
			aP2_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Same flow as execute, but the error collection is returned instead of passed through an
		/// out parameter.
		/// </summary>
		public IGxCollection executeUdp( SdtCacheRepository aP0_CacheRepository ,
										 ref SdtConnection aP1_Connection )
		{
			this.AV10CacheRepository = aP0_CacheRepository;
			this.AV13Connection = aP1_Connection;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP1_Connection=this.AV13Connection;
			aP2_Errors=this.AV11Errors;
			return AV11Errors ;
		}

		/// <summary>
		/// Runs the work on a thread-pool thread through a second instance configured from this
		/// context and returns right after queuing, so the values copied back come from this
		/// instance's fields rather than from the queued run.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   ref SdtConnection aP1_Connection ,
								   out IGxCollection aP2_Errors )
		{
			gam_gxdevenv_validconnection objgam_gxdevenv_validconnection;
			objgam_gxdevenv_validconnection = new gam_gxdevenv_validconnection();
			objgam_gxdevenv_validconnection.AV10CacheRepository = aP0_CacheRepository;
			objgam_gxdevenv_validconnection.AV13Connection = aP1_Connection;
			objgam_gxdevenv_validconnection.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			objgam_gxdevenv_validconnection.context.SetSubmitInitialConfig(context);
			objgam_gxdevenv_validconnection.initialize();
			// The new instance is passed as state; executePrivateCatch casts it back and runs
			// executePrivate on it.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), objgam_gxdevenv_validconnection);
			aP1_Connection=this.AV13Connection;
			aP2_Errors=this.AV11Errors;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gam_gxdevenv_validconnection)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs without rethrowing, so the failure is recorded even though no caller awaits
				// the worker thread.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The client entry takes the repository and username from the incoming connection,
			// type "LAN", and the server name returned by gamreturnclientmachinename.
			AV8CacheConnectionCli.gxTpr_Repository = AV13Connection.gxTpr_Repository;
			AV8CacheConnectionCli.gxTpr_Username = AV13Connection.gxTpr_Username;
			AV8CacheConnectionCli.gxTpr_Type = "LAN";
			GXt_char1 = "";
			new gamreturnclientmachinename(context ).execute( out  GXt_char1) ;
			AV8CacheConnectionCli.gxTpr_Server = GXt_char1;
			// Every shown entry point assigns a new, empty collection before this check, so the
			// lookup runs on each of those paths.
			if ( AV11Errors.Count == 0 )
			{
				// Set to 1 only when the cursor yields a row; if it stays 0, the not-found error
				// is raised below.
				AV19GXLvl8 = 0;
				/* Using cursor P00902 */
				pr_default.execute(0, new Object[] {AV8CacheConnectionCli.gxTpr_Repository, AV8CacheConnectionCli.gxTpr_Username});
				// Status 101 means no more rows; the break makes the body run at most once,
				// matching the cursor's FETCH FIRST 1 ROWS ONLY.
				while ( (pr_default.getStatus(0) != 101) )
				{
					A1RepId = P00902_A1RepId[0];
					A307RepConUser = P00902_A307RepConUser[0];
					A285RepGUID = P00902_A285RepGUID[0];
					A264RepConKey = P00902_A264RepConKey[0];
					A261RepConName = P00902_A261RepConName[0];
					A285RepGUID = P00902_A285RepGUID[0];
					AV19GXLvl8 = 1;
					// The incoming password is encrypted with the row's RepConKey before it goes
					// into the client entry; the stored connection name is copied along with it.
					AV8CacheConnectionCli.gxTpr_Userpassword = Crypto.Encrypt64( AV13Connection.gxTpr_Userpassword, A264RepConKey);
					AV8CacheConnectionCli.gxTpr_Name = A261RepConName;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				// The cursor is closed whether or not a row was found.
				pr_default.close(0);
				// No matching row: adds an error with code 32, whose text comes from
				// gxdomaingamerrormessages with the username filling the first placeholder.
				if ( AV19GXLvl8 == 0 )
				{
					AV16Error = new SdtErrorSDT(context);
					AV16Error.gxTpr_Code = 32;
					AV16Error.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context,(long)AV16Error.gxTpr_Code), AV8CacheConnectionCli.gxTpr_Username, "", "", "", "", "", "", "", "");
					AV11Errors.Add(AV16Error, 0);
				}
				if ( AV11Errors.Count == 0 )
				{
					// gamrepconn takes the client entry by ref and replaces AV11Errors through its
					// out parameter, so the check below sees its errors.
					new gamrepconn(context ).execute(  AV10CacheRepository,  AV9CacheConnectionSrv, ref  AV8CacheConnectionCli, out  AV11Errors) ;
				}
			}
			// On success only the resolved name flows back into the caller's connection; on
			// failure the errors are saved through gamsaverepositoryerror and still returned.
			if ( AV11Errors.Count == 0 )
			{
				AV13Connection.gxTpr_Name = AV8CacheConnectionCli.gxTpr_Name;
			}
			else
			{
				new gamsaverepositoryerror(context ).execute(  AV11Errors) ;
			}
			cleanup();
		}

		/// <summary>
		/// Closes connections only for a standalone run, then calls exitApplication on both paths.
		/// </summary>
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

		/// <summary>
		/// Creates the single-element P00902 buffers that the provider fills through getResults,
		/// plus empty working objects; must run before executePrivate uses pr_default.
		/// </summary>
		public override void initialize( )
		{
			AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
			GXt_char1 = "";
			scmdbuf = "";
			P00902_A1RepId = new int[1] ;
			P00902_A307RepConUser = new string[] {""} ;
			P00902_A285RepGUID = new string[] {""} ;
			P00902_A264RepConKey = new string[] {""} ;
			P00902_A261RepConName = new string[] {""} ;
			A307RepConUser = "";
			A285RepGUID = "";
			A264RepConKey = "";
			A261RepConName = "";
			AV16Error = new SdtErrorSDT(context);
			AV9CacheConnectionSrv = new SdtCacheConnectionSrv(context);
			// The inner array lists cursor 0's buffers in the order getResults writes buf[0]
			// through buf[4].
			pr_default = new DataStoreProvider(context, new gam_gxdevenv_validconnection__default(),
				new Object[][] {
					new Object[] {
					P00902_A1RepId, P00902_A307RepConUser, P00902_A285RepGUID, P00902_A264RepConKey, P00902_A261RepConName
					}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Row-found flag for the lookup loop: 0 means not found, 1 means found.
		/// </summary>
		private short AV19GXLvl8;
		private int A1RepId ;
		private String GXt_char1 ;
		private String scmdbuf ;
		private String A307RepConUser ;
		private String A285RepGUID ;
		private String A264RepConKey ;
		private String A261RepConName ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtConnection aP1_Connection ;
		private IDataStoreProvider pr_default ;
		private int[] P00902_A1RepId ;
		private String[] P00902_A307RepConUser ;
		private String[] P00902_A285RepGUID ;
		private String[] P00902_A264RepConKey ;
		private String[] P00902_A261RepConName ;
		private IGxCollection aP2_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV11Errors ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private SdtCacheConnectionSrv AV9CacheConnectionSrv ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtConnection AV13Connection ;
		private SdtErrorSDT AV16Error ;
	}

	/// <summary>
	/// Helper for the procedure's single lookup cursor, built once into the static def like the
	/// helper above.
	/// </summary>
	public class gam_gxdevenv_validconnection__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			Cursor[] cursors = new Cursor[1];
			cursors[0] = new ForEachCursor(def[0]);
			return cursors;
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00902;
				 prmP00902 = new Object[] {
				new Object[] {"AV8Cache_1Repository",iDB2DbType.VarChar,40,0} ,
				new Object[] {"AV8Cache_2Username",iDB2DbType.VarChar,100,0}
				};
				// Read-only join of RepositoryConnection with Repository, filtered by repository
				// GUID and connection user, ordered by RepId then RepConName so the single fetched
				// row is the first in that order.
				def= new CursorDef[] {
					new CursorDef("P00902", "SELECT T1.RepId, T1.RepConUser, T2.RepGUID, T1.RepConKey, T1.RepConName FROM (RepositoryConnection T1 INNER JOIN Repository T2 ON T2.RepId = T1.RepId) WHERE (T2.RepGUID = ?) AND (T1.RepConUser = ?) ORDER BY T1.RepId, T1.RepConName FETCH FIRST 1 ROWS ONLY  FOR FETCH ONLY", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00902,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		/// <summary>
		/// Reads RepId and four strings capped at 100, 40, 32 and 120 characters into the P00902
		/// buffers.
		/// </summary>
		public void getResults( int cursor ,
				IFieldGetter rslt ,
				Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 100);
					((string[]) buf[2])[0] = rslt.getString(3, 40);
					((string[]) buf[3])[0] = rslt.getString(4, 32);
					((string[]) buf[4])[0] = rslt.getString(5, 120);
					return;
			}
		}

		/// <summary>
		/// Binds the repository GUID and then the username, in the order of prmP00902.
		/// </summary>
		public void setParameters( int cursor ,
				IFieldSetter stmt ,
				Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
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
