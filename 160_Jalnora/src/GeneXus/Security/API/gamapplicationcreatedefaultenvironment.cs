/*
 * Creates the default environment row for a GAM application in a repository, then records that
 * environment's Id as the application's "AppEnv" counter. The caller's application object is
 * completed in place: a blank environment GUID is replaced by a generated one, and a zero Id
 * becomes 1. Server settings come from the object when it names a host, otherwise from the current
 * HTTP request or from localhost defaults. execute runs the work on the calling thread, while
 * executeSubmit copies the inputs into a fresh instance and runs it on the thread pool. The SQL
 * text and parameter layouts live in the companion helper class and are addressed by cursor index
 * 0 to 3.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Server;
using gamgenerateguid = GAM.API.gamgenerateguid;
namespace GeneXus.Security.API
{
	/// <summary>
	/// State is held in instance fields. AV fields hold inputs and working values, A fields hold
	/// column values for the next insert, and n flags are passed just before each nullable value in
	/// the parameter arrays.
	/// </summary>
	public class gamapplicationcreatedefaultenvironment : GXProcedure
	{
		/// <summary>
		/// This constructor builds its own context and loads the data stores. It sets IsMain so
		/// that cleanup closes the connections this instance opened.
		/// </summary>
		public gamapplicationcreatedefaultenvironment( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// This constructor shares the caller's context. IsMain is false, so cleanup leaves open
		/// the connections the caller still uses.
		/// </summary>
		public gamapplicationcreatedefaultenvironment( IGxContext context )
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
		/// This is the synchronous entry point. initialize must run before executePrivate, because
		/// it creates the request object and the data store provider that executePrivate relies on.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 int aP1_RepId ,
							 SdtApplicationSDT aP2_Application ,
							 string aP3_UserGUIDLoged )
		{
			this.AV9CacheRepository = aP0_CacheRepository;
			this.AV15RepId = aP1_RepId;
			this.AV8Application = aP2_Application;
			this.AV14UserGUIDLoged = aP3_UserGUIDLoged;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// The new instance comes from the parameterless constructor, so it has its own context and
		/// IsMain is true. SetSubmitInitialConfig seeds that context from this one. The method
		/// returns once the work item is queued and does not wait for the inserts.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
								   int aP1_RepId ,
								   SdtApplicationSDT aP2_Application ,
								   string aP3_UserGUIDLoged )
		{
			gamapplicationcreatedefaultenvironment objgamapplicationcreatedefaultenvironment;
			objgamapplicationcreatedefaultenvironment = new gamapplicationcreatedefaultenvironment();
			objgamapplicationcreatedefaultenvironment.AV9CacheRepository = aP0_CacheRepository;
			objgamapplicationcreatedefaultenvironment.AV15RepId = aP1_RepId;
			objgamapplicationcreatedefaultenvironment.AV8Application = aP2_Application;
			objgamapplicationcreatedefaultenvironment.AV14UserGUIDLoged = aP3_UserGUIDLoged;
			objgamapplicationcreatedefaultenvironment.context.SetSubmitInitialConfig(context);
			objgamapplicationcreatedefaultenvironment.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamapplicationcreatedefaultenvironment);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamapplicationcreatedefaultenvironment)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
				// The exception is logged and not rethrown on the pool thread. The submitting
				// caller never receives it.
			}
		}

		void executePrivate( )
		{
			// The time is captured once, so the creation date, the update date and the counter
			// date all come from the same instant.
			AV11Now = DateTimeUtil.Now( context);
			// RTrim runs first, so a GUID made only of spaces counts as blank. The generated GUID
			// is written back into the caller's object.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV8Application.gxTpr_Environment.gxTpr_Guid)) )
			{
				GXt_char1 = "";
				new gamgenerateguid(context ).execute(  out  GXt_char1) ;
				AV8Application.gxTpr_Environment.gxTpr_Guid = GXt_char1;
			}
			// A zero Id becomes 1, so the first environment gets Id 1. That same value is later
			// used as the environment's order and as the AppEnv counter.
			if ( 0 == AV8Application.gxTpr_Environment.gxTpr_Id )
			{
				AV8Application.gxTpr_Environment.gxTpr_Id = 1;
			}
			// A non-blank host means the caller supplied the server settings. They are copied as
			// given, name included, and inserted with cursor 0.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV8Application.gxTpr_Environment.gxTpr_Host)) )
			{
				A1RepId = AV15RepId;
				A131AppId = AV8Application.gxTpr_Id;
				A576AppEnvId = AV8Application.gxTpr_Environment.gxTpr_Id;
				A577AppEnvGUID = AV8Application.gxTpr_Environment.gxTpr_Guid;
				A715AppEnvName = AV8Application.gxTpr_Environment.gxTpr_Name;
				n715AppEnvName = false;
				A581AppEnvSrvHttps = AV8Application.gxTpr_Environment.gxTpr_Secureprotocol;
				A578AppEnvSrvHost = AV8Application.gxTpr_Environment.gxTpr_Host;
				A579AppEnvSrvPort = AV8Application.gxTpr_Environment.gxTpr_Port;
				n579AppEnvSrvPort = false;
				A580AppEnvSrvVirDir = AV8Application.gxTpr_Environment.gxTpr_Virtualdirectory;
				n580AppEnvSrvVirDir = false;
				A582AppEnvSrvPgmPac = AV8Application.gxTpr_Environment.gxTpr_Programpackage;
				n582AppEnvSrvPgmPac = false;
				A583AppEnvSrvPgmExt = AV8Application.gxTpr_Environment.gxTpr_Programextension;
				n583AppEnvSrvPgmExt = false;
				// The order takes the environment Id, cast to int. For example, Id 1 gives order
				// 1.
				A584AppEnvOrder = (int)(AV8Application.gxTpr_Environment.gxTpr_Id);
				A623AppEnvCreUser = AV14UserGUIDLoged;
				n623AppEnvCreUser = false;
				A622AppEnvCreDate = AV11Now;
				n622AppEnvCreDate = false;
				A625AppEnvUpdUser = AV14UserGUIDLoged;
				n625AppEnvUpdUser = false;
				A624AppEnvUpdDate = AV11Now;
				n624AppEnvUpdDate = false;
				/* Using cursor P00IP2 */
				pr_default.execute(0, new Object[] {A1RepId, A131AppId, A576AppEnvId, A577AppEnvGUID, A578AppEnvSrvHost, n579AppEnvSrvPort, A579AppEnvSrvPort, n580AppEnvSrvVirDir, A580AppEnvSrvVirDir, A581AppEnvSrvHttps, n582AppEnvSrvPgmPac, A582AppEnvSrvPgmPac, n583AppEnvSrvPgmExt, A583AppEnvSrvPgmExt, A584AppEnvOrder, n715AppEnvName, A715AppEnvName, n622AppEnvCreDate, A622AppEnvCreDate, n623AppEnvCreUser, A623AppEnvCreUser, n624AppEnvUpdDate, A624AppEnvUpdDate, n625AppEnvUpdUser, A625AppEnvUpdUser});
				pr_default.close(0);
				// The smart cache marks AppEnvironment as updated before the status is checked, so
				// this happens whether or not the insert succeeded.
				dsDefault.SmartCacheProvider.SetUpdated("AppEnvironment");
				// A cursor status of 1 is treated as a failed insert: Gx_err becomes 1 and Gx_emsg
				// holds the GXM_noupdate text. On any other status both are cleared. The procedure
				// continues in either case.
				if ( (pr_default.getStatus(0) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
			}
			else
			{
				// With no host supplied, the server settings are derived here. The row is inserted
				// with cursor 1, whose SQL writes an empty name.
				A1RepId = AV15RepId;
				A131AppId = AV8Application.gxTpr_Id;
				A576AppEnvId = AV8Application.gxTpr_Environment.gxTpr_Id;
				A577AppEnvGUID = AV8Application.gxTpr_Environment.gxTpr_Guid;
				// In a web application, the settings come from the current HTTP request object
				// created in initialize.
				if ( new gamiswebapplication(context).executeUdp( ) )
				{
					A581AppEnvSrvHttps = (bool)(Convert.ToBoolean(AV13URLExecute.Secure));
					A578AppEnvSrvHost = AV13URLExecute.ServerHost;
					// Ports 80 and 443 are not stored, and the port field keeps its value, which
					// is 0 on a new instance. So a request on 8080 stores 8080, while one on 443
					// sends 0.
					if ( ( AV13URLExecute.ServerPort != 443 ) && ( AV13URLExecute.ServerPort != 80 ) )
					{
						A579AppEnvSrvPort = AV13URLExecute.ServerPort;
						n579AppEnvSrvPort = false;
					}
					// This takes Len-2 characters starting at position 2. With 1-based positions
					// that drops the first and last character, so a script path of "/app/" yields
					// "app".
					A580AppEnvSrvVirDir = StringUtil.Substring( AV13URLExecute.ScriptPath, 2, StringUtil.Len( AV13URLExecute.ScriptPath)-2);
					n580AppEnvSrvVirDir = false;
					AV10isJava = false;
					if ( AV10isJava )
					{
						A582AppEnvSrvPgmPac = AV12PackageName;
						n582AppEnvSrvPgmPac = false;
						A583AppEnvSrvPgmExt = "";
						n583AppEnvSrvPgmExt = false;
					}
					else
					{
						// The package stays empty, and the extension is whatever GetMessage
						// returns for the "aspx" key.
						A582AppEnvSrvPgmPac = "";
						n582AppEnvSrvPgmPac = false;
						A583AppEnvSrvPgmExt = (string)(context.GetMessage( "aspx", ""));
						n583AppEnvSrvPgmExt = false;
					}
				}
				else
				{
					// Outside a web request, the environment is plain HTTP on localhost, with port
					// 0 and an empty directory, package and extension.
					A581AppEnvSrvHttps = false;
					A578AppEnvSrvHost = "localhost";
					A579AppEnvSrvPort = 0;
					n579AppEnvSrvPort = false;
					A580AppEnvSrvVirDir = "";
					n580AppEnvSrvVirDir = false;
					A582AppEnvSrvPgmPac = "";
					n582AppEnvSrvPgmPac = false;
					A583AppEnvSrvPgmExt = "";
					n583AppEnvSrvPgmExt = false;
				}
				A584AppEnvOrder = (int)(AV8Application.gxTpr_Environment.gxTpr_Id);
				A623AppEnvCreUser = AV14UserGUIDLoged;
				n623AppEnvCreUser = false;
				A622AppEnvCreDate = AV11Now;
				n622AppEnvCreDate = false;
				A625AppEnvUpdUser = AV14UserGUIDLoged;
				n625AppEnvUpdUser = false;
				A624AppEnvUpdDate = AV11Now;
				n624AppEnvUpdDate = false;
				/* Using cursor P00IP3 */
				pr_default.execute(1, new Object[] {A1RepId, A131AppId, A576AppEnvId, A577AppEnvGUID, A578AppEnvSrvHost, n579AppEnvSrvPort, A579AppEnvSrvPort, n580AppEnvSrvVirDir, A580AppEnvSrvVirDir, A581AppEnvSrvHttps, n582AppEnvSrvPgmPac, A582AppEnvSrvPgmPac, n583AppEnvSrvPgmExt, A583AppEnvSrvPgmExt, A584AppEnvOrder, n622AppEnvCreDate, A622AppEnvCreDate, n623AppEnvCreUser, A623AppEnvCreUser, n624AppEnvUpdDate, A624AppEnvUpdDate, n625AppEnvUpdUser, A625AppEnvUpdUser});
				// The cursor is closed before its status is read. The status is still taken from
				// index 1 afterwards, exactly as in the host branch.
				pr_default.close(1);
				dsDefault.SmartCacheProvider.SetUpdated("AppEnvironment");
				if ( (pr_default.getStatus(1) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
			}
			// A zero Id was replaced by 1 earlier, so this check passes on every call.
			if ( ! ( 0 == AV8Application.gxTpr_Environment.gxTpr_Id ) )
			{
				A1RepId = AV15RepId;
				A131AppId = AV8Application.gxTpr_Id;
				// The counter row is keyed by repository, application and the fixed id "AppEnv".
				// AppNumLast holds the environment Id, and AppNumDate holds today's date with the
				// time reset to midnight.
				A677AppNumId = "AppEnv";
				A678AppNumLast = AV8Application.gxTpr_Environment.gxTpr_Id;
				A679AppNumDate = DateTimeUtil.ResetTime( AV11Now);
				/* Using cursor P00IP4 */
				pr_default.execute(2, new Object[] {A1RepId, A131AppId, A677AppNumId, A678AppNumLast, A679AppNumDate});
				pr_default.close(2);
				dsDefault.SmartCacheProvider.SetUpdated("ApplicationNum");
				// When the counter insert reports failure, the existing row for the same
				// repository, application and "AppEnv" id is updated with cursor 3 instead, using
				// the same date and Id. Gx_err stays 1 and Gx_emsg keeps its text even after that
				// update.
				if ( (pr_default.getStatus(2) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
					/* Using cursor P00IP5 */
					pr_default.execute(3, new Object[] {DateTimeUtil.ResetTime( AV11Now), AV8Application.gxTpr_Environment.gxTpr_Id, AV15RepId, AV8Application.gxTpr_Id});
					pr_default.close(3);
					dsDefault.SmartCacheProvider.SetUpdated("ApplicationNum");
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
			}
			// cleanup is reached only when nothing above throws. Both execute paths therefore
			// release their resources without the caller calling cleanup.
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance owns its context (IsMain); ExitApp runs
		/// in every case.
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

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// initialize resets the working strings and dates and builds the data store provider. It
		/// also clears Gx_err so a new run starts without a stale error.
		/// </summary>
		public override void initialize( )
		{
			AV11Now = (DateTime)(DateTime.MinValue);
			GXt_char1 = "";
			A577AppEnvGUID = "";
			A715AppEnvName = "";
			A578AppEnvSrvHost = "";
			A580AppEnvSrvVirDir = "";
			A582AppEnvSrvPgmPac = "";
			A583AppEnvSrvPgmExt = "";
			A623AppEnvCreUser = "";
			A622AppEnvCreDate = (DateTime)(DateTime.MinValue);
			A625AppEnvUpdUser = "";
			A624AppEnvUpdDate = (DateTime)(DateTime.MinValue);
			Gx_emsg = "";
			AV13URLExecute = new GxHttpRequest( context);
			AV12PackageName = "";
			A677AppNumId = "";
			A679AppNumDate = DateTime.MinValue;
			// The four empty arrays are result buffers, one per cursor, and none is filled because
			// every cursor is an update. The indices passed to pr_default.execute follow the
			// helper's definition order: 0 inserts with a name, 1 inserts without one, 2 inserts
			// the counter and 3 updates it.
			pr_default = new DataStoreProvider(context, new gamapplicationcreatedefaultenvironment__default(),
				new Object[][] {
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					},
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// AV15RepId is the repository Id passed by the caller. It is copied into A1RepId before
		/// each insert and used directly in the counter update.
		/// </summary>
		private int AV15RepId ;
		private int GX_INS105 ;
		private int A1RepId ;
		private int A579AppEnvSrvPort ;
		private int A584AppEnvOrder ;
		private int GX_INS123 ;
		private long A131AppId ;
		private long A576AppEnvId ;
		private long A678AppNumLast ;
		/// <summary>
		/// AV14UserGUIDLoged is the caller's user GUID. It is written as both the creating and the
		/// updating user of the environment row.
		/// </summary>
		private string AV14UserGUIDLoged ;
		private string GXt_char1 ;
		private string A577AppEnvGUID ;
		private string A715AppEnvName ;
		private string A578AppEnvSrvHost ;
		private string A580AppEnvSrvVirDir ;
		private string A582AppEnvSrvPgmPac ;
		private string A583AppEnvSrvPgmExt ;
		private string Gx_emsg ;
		private string AV12PackageName ;
		private string A677AppNumId ;
		private DateTime AV11Now ;
		private DateTime A622AppEnvCreDate ;
		private DateTime A624AppEnvUpdDate ;
		private DateTime A679AppNumDate ;
		private bool n715AppEnvName ;
		private bool A581AppEnvSrvHttps ;
		private bool n579AppEnvSrvPort ;
		private bool n580AppEnvSrvVirDir ;
		private bool n582AppEnvSrvPgmPac ;
		private bool n583AppEnvSrvPgmExt ;
		private bool n623AppEnvCreUser ;
		private bool n622AppEnvCreDate ;
		private bool n625AppEnvUpdUser ;
		private bool n624AppEnvUpdDate ;
		private bool AV10isJava ;
		private string A623AppEnvCreUser ;
		private string A625AppEnvUpdUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private GxHttpRequest AV13URLExecute ;
		private SdtApplicationSDT AV8Application ;
		private SdtCacheRepository AV9CacheRepository ;
	}

	/// <summary>
	/// This helper supplies the SQL statements and parameter definitions for the four cursors the
	/// procedure executes, all against the GAM data store.
	/// </summary>
	public class gamapplicationcreatedefaultenvironment__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The definitions are built on first use, and each one is wrapped in an UpdateCursor
		/// because none of the statements returns rows.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new UpdateCursor(def[0])
			,new UpdateCursor(def[1])
			,new UpdateCursor(def[2])
			,new UpdateCursor(def[3])
			};
		}

		/// <summary>
		/// The definitions are static, so they are built once and shared by every helper instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00IP2;
				// Each ParDef gives a name, type, length and decimals. Every nullable entry takes
				// a null flag before its value in the parameter array, which is why the procedure
				// interleaves n flags with values in this exact order.
				prmP00IP2 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppEnvId",GXType.Int64,12,0) ,
				new ParDef("AppEnvGUID",GXType.Char,40,0) ,
				new ParDef("AppEnvSrvHost",GXType.Char,120,0) ,
				new ParDef("AppEnvSrvPort",GXType.Int32,5,0){Nullable=true} ,
				new ParDef("AppEnvSrvVirDir",GXType.Char,120,0){Nullable=true} ,
				new ParDef("AppEnvSrvHttps",GXType.Boolean,4,0) ,
				new ParDef("AppEnvSrvPgmPac",GXType.Char,254,0){Nullable=true} ,
				new ParDef("AppEnvSrvPgmExt",GXType.Char,60,0){Nullable=true} ,
				new ParDef("AppEnvOrder",GXType.Int32,9,0) ,
				new ParDef("AppEnvName",GXType.Char,120,0){Nullable=true} ,
				new ParDef("AppEnvCreDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppEnvCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppEnvUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppEnvUpdUser",GXType.VarChar,250,60){Nullable=true}
				};
				Object[] prmP00IP3;
				// This layout is the same as cursor 0's minus AppEnvName, because cursor 1's SQL
				// supplies an empty literal for that column.
				prmP00IP3 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppEnvId",GXType.Int64,12,0) ,
				new ParDef("AppEnvGUID",GXType.Char,40,0) ,
				new ParDef("AppEnvSrvHost",GXType.Char,120,0) ,
				new ParDef("AppEnvSrvPort",GXType.Int32,5,0){Nullable=true} ,
				new ParDef("AppEnvSrvVirDir",GXType.Char,120,0){Nullable=true} ,
				new ParDef("AppEnvSrvHttps",GXType.Boolean,4,0) ,
				new ParDef("AppEnvSrvPgmPac",GXType.Char,254,0){Nullable=true} ,
				new ParDef("AppEnvSrvPgmExt",GXType.Char,60,0){Nullable=true} ,
				new ParDef("AppEnvOrder",GXType.Int32,9,0) ,
				new ParDef("AppEnvCreDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppEnvCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("AppEnvUpdDate",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("AppEnvUpdUser",GXType.VarChar,250,60){Nullable=true}
				};
				Object[] prmP00IP4;
				prmP00IP4 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AppId",GXType.Int64,12,0) ,
				new ParDef("AppNumId",GXType.Char,30,0) ,
				new ParDef("AppNumLast",GXType.Int64,12,0) ,
				new ParDef("AppNumDate",GXType.Date,8,0)
				};
				Object[] prmP00IP5;
				// The parameter order is set, then where: date, last Id, repository, application.
				// It matches the array built in executePrivate for cursor 3.
				prmP00IP5 = new Object[] {
				new ParDef("AppNumDate",GXType.Date,8,0) ,
				new ParDef("AppNumLast",GXType.Int64,12,0) ,
				new ParDef("AV15RepId",GXType.Int32,9,0) ,
				new ParDef("AV8Application__Id",GXType.Int64,12,0)
				};
				 // Each insert runs between SAVEPOINT gxupdate and RELEASE SAVEPOINT gxupdate in
				 // its own SQL text. The update in cursor 3 adds GX_MASKNOTFOUND, and its WHERE
				 // clause fixes AppNumId to 'AppEnv', the same id cursor 2 inserts.
				 def = new CursorDef[] {
					  new CursorDef("P00IP2", "SAVEPOINT gxupdate;INSERT INTO gam.AppEnvironment(RepId, AppId, AppEnvId, AppEnvGUID, AppEnvSrvHost, AppEnvSrvPort, AppEnvSrvVirDir, AppEnvSrvHttps, AppEnvSrvPgmPac, AppEnvSrvPgmExt, AppEnvOrder, AppEnvName, AppEnvCreDate, AppEnvCreUser, AppEnvUpdDate, AppEnvUpdUser) VALUES(:RepId, :AppId, :AppEnvId, :AppEnvGUID, :AppEnvSrvHost, :AppEnvSrvPort, :AppEnvSrvVirDir, :AppEnvSrvHttps, :AppEnvSrvPgmPac, :AppEnvSrvPgmExt, :AppEnvOrder, :AppEnvName, :AppEnvCreDate, :AppEnvCreUser, :AppEnvUpdDate, :AppEnvUpdUser);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP00IP2)
					 ,new CursorDef("P00IP3", "SAVEPOINT gxupdate;INSERT INTO gam.AppEnvironment(RepId, AppId, AppEnvId, AppEnvGUID, AppEnvSrvHost, AppEnvSrvPort, AppEnvSrvVirDir, AppEnvSrvHttps, AppEnvSrvPgmPac, AppEnvSrvPgmExt, AppEnvOrder, AppEnvCreDate, AppEnvCreUser, AppEnvUpdDate, AppEnvUpdUser, AppEnvName) VALUES(:RepId, :AppId, :AppEnvId, :AppEnvGUID, :AppEnvSrvHost, :AppEnvSrvPort, :AppEnvSrvVirDir, :AppEnvSrvHttps, :AppEnvSrvPgmPac, :AppEnvSrvPgmExt, :AppEnvOrder, :AppEnvCreDate, :AppEnvCreUser, :AppEnvUpdDate, :AppEnvUpdUser, '');RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP00IP3)
					 ,new CursorDef("P00IP4", "SAVEPOINT gxupdate;INSERT INTO gam.ApplicationNum(RepId, AppId, AppNumId, AppNumLast, AppNumDate) VALUES(:RepId, :AppId, :AppNumId, :AppNumLast, :AppNumDate);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK,prmP00IP4)
					 ,new CursorDef("P00IP5", "UPDATE gam.ApplicationNum SET AppNumDate=:AppNumDate, AppNumLast=:AppNumLast  WHERE RepId = :AV15RepId and AppId = :AV8Application__Id and AppNumId = ( 'AppEnv')", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKNOTFOUND,prmP00IP5)
				 };
			}
		}

		/// <summary>
		/// This method is empty because no cursor here returns rows to read.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		/// <summary>
		/// The helper names GAM as its data store, and every table in its SQL is in the gam schema.
		/// </summary>
		public override string getDataStoreName( )
		{
			return "GAM";
		}

		/// <summary>
		/// Parameter binding is left entirely to the base class, using the ParDef layouts above.
		/// </summary>
		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			base.setParameters(cursor, stmt, parms);
		}

	}

}
