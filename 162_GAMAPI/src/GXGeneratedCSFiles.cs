/*
 * Four callable procedures share one calling pattern and differ only in their work. The first
 * builds the lower-cased base address of the current web request. The second reads one
 * authentication-type row for a repository, together with that row's properties, through two SQL
 * cursors. The third reads the user login from the web session. The fourth reads client connection
 * settings from an XML file by name. In each class, a public entry point sets the inputs and calls
 * initialize, then executePrivate, which always ends by calling cleanup.
 */
namespace GAM.API {
/*
               File: gamreturncurrentdomain
        Description: GAM Return Current domain
       Generated on: 3/23/2022 12:35:34.25
       Program type: Absolute Callable Procedures
          Main DBMS: SQL Server 2017
*/
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
	/// <summary>
	/// GAM Return Current domain
	/// </summary>
	public class gamreturncurrentdomain : GXProcedure
	{
		/// <summary>
		/// The parameterless constructor creates its own context and sets IsMain, so cleanup will
		/// close this context's database connections when the run ends.
		/// </summary>
		public gamreturncurrentdomain( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// This constructor shares the caller's context and leaves IsMain false, so cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public gamreturncurrentdomain( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize must run before executePrivate because it creates the HTTP request object
		/// that executePrivate reads.
		/// </summary>
		public void execute( out string aP0_CurrentDomain )
		{
			this.AV8CurrentDomain = "" ;
			initialize();
			executePrivate();
			aP0_CurrentDomain=this.AV8CurrentDomain;
		}

		/// <summary>
		/// Runs the same synchronous path as execute but returns the domain string instead of using
		/// an out parameter.
		/// </summary>
		public String executeUdp( )
		{
			this.AV8CurrentDomain = "" ;
			initialize();
			executePrivate();
			aP0_CurrentDomain=this.AV8CurrentDomain;
			return AV8CurrentDomain ;
		}

		/// <summary>
		/// Sets up a separate instance and queues its executePrivate on the thread pool, then
		/// returns at once. The out argument is taken from this calling instance's field, and the
		/// queued object's result is not read back.
		/// </summary>
		public void executeSubmit( out string aP0_CurrentDomain )
		{
			gamreturncurrentdomain objgamreturncurrentdomain;
			objgamreturncurrentdomain = new gamreturncurrentdomain();
			objgamreturncurrentdomain.AV8CurrentDomain = "" ;
			objgamreturncurrentdomain.context.SetSubmitInitialConfig(context);
			objgamreturncurrentdomain.initialize();
			// PropagateCulture wraps the callback so the worker thread runs with the caller's
			// culture settings.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamreturncurrentdomain);
			aP0_CurrentDomain=this.AV8CurrentDomain;
		}

		/// <summary>
		/// Logs the exception to the event log; the caller of executeSubmit never sees it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamreturncurrentdomain)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV13CurrentURL = "";
			// Secure equal to 1 picks the https scheme, and any other value picks http.
			if ( AV12URLExecute.Secure == 1 )
			{
				AV13CurrentURL = "https://" ;
			}
			else
			{
				AV13CurrentURL = "http://" ;
			}
			AV13CurrentURL = AV13CurrentURL + AV12URLExecute.ServerHost;
			AV9CurrentPort = "";
			// The port is omitted only when it is the scheme's standard port, which is 443 for
			// https and 80 for http. Any other port is appended after a colon.
			if ( AV12URLExecute.Secure == 1 )
			{
				if ( AV12URLExecute.ServerPort != 443 )
				{
					// Str formats the port as a whole number with no decimals, and Trim removes
					// the surrounding padding before the colon is prefixed.
					AV9CurrentPort = ":" + StringUtil.Trim( StringUtil.Str( (decimal)(AV12URLExecute.ServerPort), 10, 0));
				}
			}
			else
			{
				if ( AV12URLExecute.ServerPort != 80 )
				{
					AV9CurrentPort = ":" + StringUtil.Trim( StringUtil.Str( (decimal)(AV12URLExecute.ServerPort), 10, 0));
				}
			}
			AV13CurrentURL = AV13CurrentURL + AV9CurrentPort;
			// A script path of exactly two slashes is replaced by a single slash, so the address
			// does not end in a double slash.
			if ( StringUtil.StrCmp(StringUtil.Trim( AV12URLExecute.ScriptPath), "//") == 0 )
			{
				AV13CurrentURL = AV13CurrentURL + "/";
			}
			else
			{
				AV13CurrentURL = AV13CurrentURL + AV12URLExecute.ScriptPath;
			}
			// Lower-casing applies to the path as well as the host, so callers comparing against
			// this value get a case-folded result.
			AV13CurrentURL = StringUtil.Lower(AV13CurrentURL);
			AV8CurrentDomain = StringUtil.Trim( AV13CurrentURL);
			cleanup();
		}

		/// <summary>
		/// Runs at the end of executePrivate and finishes with exitApplication. Only an instance
		/// built with its own context closes the connections.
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
		/// Resets the working strings so a reused instance starts from empty values. It also resets
		/// the context's error code to 0.
		/// </summary>
		public override void initialize( )
		{
			AV13CurrentURL = "";
			// The request object is bound to the current context, so it describes the HTTP request
			// being served by that context.
			AV12URLExecute = new GeneXus.Http.Server.GxHttpRequest( context);
			AV9CurrentPort = "";
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV9CurrentPort ;
		private string AV8CurrentDomain ;
		private string AV13CurrentURL ;
		private string aP0_CurrentDomain ;
		private GeneXus.Http.Server.GxHttpRequest AV12URLExecute ;
	}

}
namespace GAM.API {
/*
               File: GAM.API.repauttypeloader
        Description: GAM Repository Authentication Type Loader
       Generated on: 3/23/2022 12:35:34.8
       Program type: Callable routine
          Main DBMS: SQL Server 2017
*/
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
	/// <summary>
	/// GAM Repository Authentication Type Loader
	/// </summary>
	public class repauttypeloader : GXProcedure
	{
		/// <summary>
		/// Besides creating its own context, the constructor fetches the Default data store, which
		/// the cursors later run against.
		/// </summary>
		public repauttypeloader( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public repauttypeloader( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The repository id and type name form the lookup key. The out object is created before
		/// the query, so a key with no matching row still returns an empty, non-null SdtRepAutType.
		/// </summary>
		public void execute( int aP0_RepId ,
		                     string aP1_RepAutTypeName ,
		                     out SdtRepAutType aP2_Gxm1repauttype )
		{
			this.A1RepId = aP0_RepId;
			this.A344RepAutTypeName = aP1_RepAutTypeName;
			// The result object is allocated fresh on every call, so no data from an earlier run
			// on this instance leaks into the result.
			this.Gxm1repauttype = new SdtRepAutType(context) ;
			initialize();
			executePrivate();
			aP2_Gxm1repauttype=this.Gxm1repauttype;
		}

		public SdtRepAutType executeUdp( int aP0_RepId ,
		                                 string aP1_RepAutTypeName )
		{
			this.A1RepId = aP0_RepId;
			this.A344RepAutTypeName = aP1_RepAutTypeName;
			this.Gxm1repauttype = new SdtRepAutType(context) ;
			initialize();
			executePrivate();
			aP2_Gxm1repauttype=this.Gxm1repauttype;
			return Gxm1repauttype ;
		}

		public void executeSubmit( int aP0_RepId ,
		                           string aP1_RepAutTypeName ,
		                           out SdtRepAutType aP2_Gxm1repauttype )
		{
			repauttypeloader objrepauttypeloader;
			objrepauttypeloader = new repauttypeloader();
			objrepauttypeloader.A1RepId = aP0_RepId;
			objrepauttypeloader.A344RepAutTypeName = aP1_RepAutTypeName;
			objrepauttypeloader.Gxm1repauttype = new SdtRepAutType(context) ;
			objrepauttypeloader.context.SetSubmitInitialConfig(context);
			objrepauttypeloader.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objrepauttypeloader);
			aP2_Gxm1repauttype=this.Gxm1repauttype;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((repauttypeloader)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Cursor 0 selects the type row for the key. For that row, cursor 1 then streams every
		/// property with the same key into the result's Property collection.
		/// </summary>
		void executePrivate( )
		{
			/* Using cursor P00072 */
			pr_default.execute(0, new Object[] {A1RepId, A344RepAutTypeName});
			// Each fetch fills element 0 of the P00072 buffer arrays that were registered in
			// initialize. The loop reads the current row from those arrays.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A340RepAutTypeId = P00072_A340RepAutTypeId[0] ;
				A272RepAutTypeFun = P00072_A272RepAutTypeFun[0] ;
				A357RepAutTypeIsEna = P00072_A357RepAutTypeIsEna[0] ;
				A356RepAutTypeDsc = P00072_A356RepAutTypeDsc[0] ;
				n356RepAutTypeDsc = P00072_n356RepAutTypeDsc[0] ;
				// The key fields are copied from the inputs, and the other fields come from the
				// fetched row.
				Gxm1repauttype.gxTpr_Repid = A1RepId;
				Gxm1repauttype.gxTpr_Repauttypename = A344RepAutTypeName;
				Gxm1repauttype.gxTpr_Repauttypeid = A340RepAutTypeId;
				Gxm1repauttype.gxTpr_Repauttypefun = A272RepAutTypeFun;
				Gxm1repauttype.gxTpr_Repauttypeisena = A357RepAutTypeIsEna;
				Gxm1repauttype.gxTpr_Repauttypedsc = A356RepAutTypeDsc;
				/* Using cursor P00073 */
				pr_default.execute(1, new Object[] {A1RepId, A344RepAutTypeName});
				while ( (pr_default.getStatus(1) != 101) )
				{
					A341RepAutTypePropId = P00073_A341RepAutTypePropId[0] ;
					A343RepAutTypePropValue = P00073_A343RepAutTypePropValue[0] ;
					// A new property object is created for each row and added to the collection
					// before its fields are set. This works because the collection holds the same
					// object that is then filled.
					Gxm2repauttype_property = new SdtRepAutType_Properties(context);
					Gxm1repauttype.gxTpr_Property.Add(Gxm2repauttype_property, 0);
					Gxm2repauttype_property.gxTpr_Repauttypepropid = A341RepAutTypePropId;
					// Every loaded property value is the stored value as read.
					Gxm2repauttype_property.gxTpr_Repauttypepropvalue = A343RepAutTypePropValue;
					// Advances cursor 1 and refreshes the P00073 buffers for the next loop test.
					pr_default.readNext(1);
				}
				pr_default.close(1);
				/* Only the first record is loaded. */
				break;
			}
			// Cursor 0 is closed after the early break as well as when no row matched.
			pr_default.close(0);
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

		/// <summary>
		/// The buffer arrays each hold one element and are passed to the DataStoreProvider in a
		/// fixed order. That order must match the buf indices used in getResults: for cursor 0,
		/// RepId at 0 up to the null flag at 6.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00072_A1RepId = new int[1] ;
			P00072_A344RepAutTypeName = new string[] {""} ;
			P00072_A340RepAutTypeId = new string[] {""} ;
			P00072_A272RepAutTypeFun = new string[] {""} ;
			P00072_A357RepAutTypeIsEna = new bool[] {false} ;
			P00072_A356RepAutTypeDsc = new string[] {""} ;
			P00072_n356RepAutTypeDsc = new bool[] {false} ;
			A340RepAutTypeId = "";
			A272RepAutTypeFun = "";
			A356RepAutTypeDsc = "";
			P00073_A1RepId = new int[1] ;
			P00073_A344RepAutTypeName = new string[] {""} ;
			P00073_A341RepAutTypePropId = new string[] {""} ;
			P00073_A343RepAutTypePropValue = new string[] {""} ;
			A341RepAutTypePropId = "";
			A343RepAutTypePropValue = "";
			Gxm2repauttype_property = new SdtRepAutType_Properties(context);
			// The provider pairs the cursor definitions from repauttypeloader__default with the
			// two buffer groups. Group 0 serves cursor P00072 and group 1 serves cursor P00073.
			pr_default = new DataStoreProvider(context, new repauttypeloader__default(),
				new Object[][] {
					new Object[] {
					P00072_A1RepId, P00072_A344RepAutTypeName, P00072_A340RepAutTypeId, P00072_A272RepAutTypeFun, P00072_A357RepAutTypeIsEna, P00072_A356RepAutTypeDsc, P00072_n356RepAutTypeDsc
					}
					, new Object[] {
					P00073_A1RepId, P00073_A344RepAutTypeName, P00073_A341RepAutTypePropId, P00073_A343RepAutTypePropValue
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int A1RepId ;
		private string A344RepAutTypeName ;
		private string scmdbuf ;
		private string A340RepAutTypeId ;
		private string A272RepAutTypeFun ;
		private string A356RepAutTypeDsc ;
		private string A341RepAutTypePropId ;
		private bool A357RepAutTypeIsEna ;
		private bool n356RepAutTypeDsc ;
		private string A343RepAutTypePropValue ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private int[] P00072_A1RepId ;
		private string[] P00072_A344RepAutTypeName ;
		private string[] P00072_A340RepAutTypeId ;
		private string[] P00072_A272RepAutTypeFun ;
		private bool[] P00072_A357RepAutTypeIsEna ;
		private string[] P00072_A356RepAutTypeDsc ;
		private bool[] P00072_n356RepAutTypeDsc ;
		private int[] P00073_A1RepId ;
		private string[] P00073_A344RepAutTypeName ;
		private string[] P00073_A341RepAutTypePropId ;
		private string[] P00073_A343RepAutTypePropValue ;
		private SdtRepAutType aP2_Gxm1repauttype ;
		private SdtRepAutType Gxm1repauttype ;
		private SdtRepAutType_Properties Gxm2repauttype_property ;
	}

	/// <summary>
	/// Supplies the SQL text, parameter metadata, result mapping and parameter binding for the two
	/// cursors that repauttypeloader runs.
	/// </summary>
	public class repauttypeloader__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// The definitions are static and built lazily on the first getCursors call, then shared by
		/// every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 Object[] prmP00072 ;
				 prmP00072 = new Object[] {
				 new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				 new Object[] {"@RepAutTypeName",SqlDbType.NChar,60,0}
				 } ;
				 Object[] prmP00073 ;
				 prmP00073 = new Object[] {
				 new Object[] {"@RepId",SqlDbType.Int,9,0} ,
				 new Object[] {"@RepAutTypeName",SqlDbType.NChar,60,0}
				 } ;
				 // Both queries filter on the same two keys. The NOLOCK hint lets SQL Server read
				 // without taking shared locks, so a read can see uncommitted changes. The NChar
				 // length of 60 for the name matches the width read back in getResults.
				 def = new CursorDef[] {
					 new CursorDef("P00072", "SELECT [RepId], [RepAutTypeName], [RepAutTypeId], [RepAutTypeFun], [RepAutTypeIsEna], [RepAutTypeDsc] FROM [RepAutType] WITH (NOLOCK) WHERE [RepId] = @RepId and [RepAutTypeName] = @RepAutTypeName ORDER BY [RepId], [RepAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00072, 1,0,true,true )
					,new CursorDef("P00073", "SELECT [RepId], [RepAutTypeName], [RepAutTypePropId], [RepAutTypePropValue] FROM [RepAutTypeProp] WITH (NOLOCK) WHERE [RepId] = @RepId and [RepAutTypeName] = @RepAutTypeName ORDER BY [RepId], [RepAutTypeName] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00073, 100,0,false,false )
				 };
			 }
		}

		/// <summary>
		/// Copies the current row into element 0 of each buffer array. Column numbers are 1-based
		/// and follow the SELECT order.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
					// Fixed widths are used for the type row: 60 for the name, 30 for the id and
					// function, and 120 for the description. The last slot records whether the
					// description column was NULL.
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 60);
						((string[]) buf[2])[0] = rslt.getString(3, 30);
						((string[]) buf[3])[0] = rslt.getString(4, 30);
						((bool[]) buf[4])[0] = rslt.getBool(5);
						((string[]) buf[5])[0] = rslt.getString(6, 120);
						((bool[]) buf[6])[0] = rslt.wasNull(6);
						return;
					// The property value is read with getVarchar, with no fixed width, unlike the
					// other columns.
					case 1 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 60);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getVarchar(4);
						return;
			}
		}

		/// <summary>
		/// Binds positional parameters 1 and 2 to the RepId and RepAutTypeName placeholders, in the
		/// order they appear in each query.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
					case 1 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						return;
			}
		}

	}

}
namespace GAM.API {
/*
               File: UserGetLogin
        Description: Get User Login from Web Session
       Generated on: 3/23/2022 12:35:35.2
       Program type: Absolute Callable Procedures
          Main DBMS: SQL Server 2017
*/
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
	/// <summary>
	/// Get User Login from Web Session
	/// </summary>
	public class usergetlogin : GXProcedure
	{
		public usergetlogin( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public usergetlogin( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The login is reset to an empty string before the call, so a session with no stored login
		/// yields an empty string.
		/// </summary>
		public void execute( out string aP0_UserLogin )
		{
			this.AV8UserLogin = "" ;
			initialize();
			executePrivate();
			aP0_UserLogin=this.AV8UserLogin;
		}

		public String executeUdp( )
		{
			this.AV8UserLogin = "" ;
			initialize();
			executePrivate();
			aP0_UserLogin=this.AV8UserLogin;
			return AV8UserLogin ;
		}

		public void executeSubmit( out string aP0_UserLogin )
		{
			usergetlogin objusergetlogin;
			objusergetlogin = new usergetlogin();
			objusergetlogin.AV8UserLogin = "" ;
			objusergetlogin.context.SetSubmitInitialConfig(context);
			objusergetlogin.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objusergetlogin);
			aP0_UserLogin=this.AV8UserLogin;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((usergetlogin)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The session API is called with the Get action, and it fills the object passed by
			// ref. That object must already exist, which is why initialize creates it.
			new gamwebsessionloginapi(context ).execute( "Get", ref  AV9WSLogin) ;
			AV8UserLogin = AV9WSLogin.gxTpr_Userlogin;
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
			// Creating the session object here gives the ref call in executePrivate a non-null
			// target.
			AV9WSLogin = new SdtWebSessionLoginsdt(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV8UserLogin ;
		private string aP0_UserLogin ;
		private SdtWebSessionLoginsdt AV9WSLogin ;
	}

}
namespace GAM.API {
/*
               File: GAMConnectionGetFile
        Description: GAM Connection Get from Local File
       Generated on: 3/23/2022 12:35:35.48
       Program type: Callable routine
          Main DBMS: SQL Server 2017
*/
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
	/// <summary>
	/// GAM Connection Get from Local File
	/// </summary>
	public class gamconnectiongetfile : GXProcedure
	{
		public gamconnectiongetfile( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamconnectiongetfile( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Both outputs are freshly created before the run. A successful lookup leaves the error
		/// object without a code, and a failed one sets a code and message on it.
		/// </summary>
		public void execute( string aP0_ConName ,
		                     out SdtCacheConnectionCli aP1_ConnectionCli ,
		                     out SdtErrorSDT aP2_GAMError )
		{
			this.AV23ConName = aP0_ConName;
			this.AV14ConnectionCli = new SdtCacheConnectionCli(context) ;
			this.AV15GAMError = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_ConnectionCli=this.AV14ConnectionCli;
			aP2_GAMError=this.AV15GAMError;
		}

		/// <summary>
		/// Returns the error object, and the connection is delivered through the out parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( string aP0_ConName ,
		                               out SdtCacheConnectionCli aP1_ConnectionCli )
		{
			this.AV23ConName = aP0_ConName;
			this.AV14ConnectionCli = new SdtCacheConnectionCli(context) ;
			this.AV15GAMError = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_ConnectionCli=this.AV14ConnectionCli;
			aP2_GAMError=this.AV15GAMError;
			return AV15GAMError ;
		}

		public void executeSubmit( string aP0_ConName ,
		                           out SdtCacheConnectionCli aP1_ConnectionCli ,
		                           out SdtErrorSDT aP2_GAMError )
		{
			gamconnectiongetfile objgamconnectiongetfile;
			objgamconnectiongetfile = new gamconnectiongetfile();
			objgamconnectiongetfile.AV23ConName = aP0_ConName;
			objgamconnectiongetfile.AV14ConnectionCli = new SdtCacheConnectionCli(context) ;
			objgamconnectiongetfile.AV15GAMError = new SdtErrorSDT(context) ;
			objgamconnectiongetfile.context.SetSubmitInitialConfig(context);
			objgamconnectiongetfile.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamconnectiongetfile);
			aP1_ConnectionCli=this.AV14ConnectionCli;
			aP2_GAMError=this.AV15GAMError;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamconnectiongetfile)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// The file is deserialized into a collection on every call. An empty name selects the
		/// file's only connection, and any other name selects the first connection whose name
		/// matches exactly. S111 then adds type-specific settings.
		/// </summary>
		void executePrivate( )
		{
			// The reader is rooted at the application's physical path, so connection.gam is
			// resolved relative to that directory.
			AV21XMLReader.Open("connection.gam");
			AV21XMLReader.Read();
			AV18RawXml = AV21XMLReader.ReadRawXML();
			// Read moves to the first node, and ReadRawXML takes that element as text. The text is
			// then loaded as the ConnectionCollection into the list of connections.
			AV9Connections.FromXml(AV18RawXml, "ConnectionCollection");
			AV21XMLReader.Close();
			AV10ConOK = false;
			// RTrim makes a name made only of spaces count as empty.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV23ConName)) )
			{
				// With an empty name, the lookup succeeds only if the file holds exactly one
				// connection. Zero or several connections give error code 30.
				if ( AV9Connections.Count == 1 )
				{
					/* Start For Each Line */
					AV26GXV1 = 1;
					// The collection is indexed from 1 to Count inclusive. Here Count is 1, so the
					// body runs once and leaves AV8Connection pointing at that single entry, which
					// S111 then reads.
					while ( AV26GXV1 <= AV9Connections.Count )
					{
						AV8Connection = ((SdtConnection)AV9Connections.Item(AV26GXV1));
						AV14ConnectionCli.gxTpr_Name = AV8Connection.gxTpr_Name;
						AV14ConnectionCli.gxTpr_Repository = AV8Connection.gxTpr_Repository;
						AV14ConnectionCli.gxTpr_Username = AV8Connection.gxTpr_Username;
						AV14ConnectionCli.gxTpr_Userpassword = AV8Connection.gxTpr_Userpassword;
						AV14ConnectionCli.gxTpr_Key = AV8Connection.gxTpr_Key;
						AV14ConnectionCli.gxTpr_Type = AV8Connection.gxTpr_Type;
						AV14ConnectionCli.gxTpr_Language = AV8Connection.gxTpr_Language;
						AV10ConOK = true;
						AV26GXV1 = (int)(AV26GXV1+1);
						/* End For Each Line */
					}
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						return;
					}
				}
				else
				{
					// The message text is looked up from the error code, so the code and message
					// always agree.
					AV15GAMError.gxTpr_Code = 30;
					AV15GAMError.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV15GAMError.gxTpr_Code));
				}
			}
			else
			{
				/* Start For Each Line */
				AV27GXV2 = 1;
				// This is a linear search that stops at the first exact, case-sensitive name
				// match. Any later entries with the same name are ignored.
				while ( AV27GXV2 <= AV9Connections.Count )
				{
					AV8Connection = ((SdtConnection)AV9Connections.Item(AV27GXV2));
					if ( StringUtil.StrCmp(AV8Connection.gxTpr_Name, AV23ConName) == 0 )
					{
						AV14ConnectionCli.gxTpr_Name = AV8Connection.gxTpr_Name;
						AV14ConnectionCli.gxTpr_Repository = AV8Connection.gxTpr_Repository;
						AV14ConnectionCli.gxTpr_Username = AV8Connection.gxTpr_Username;
						AV14ConnectionCli.gxTpr_Userpassword = AV8Connection.gxTpr_Userpassword;
						AV14ConnectionCli.gxTpr_Key = AV8Connection.gxTpr_Key;
						AV14ConnectionCli.gxTpr_Type = AV8Connection.gxTpr_Type;
						AV14ConnectionCli.gxTpr_Language = AV8Connection.gxTpr_Language;
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							return;
						}
						// ConOK is set even if S111 has just recorded error 31. That keeps the
						// error-30 branch below from overwriting it.
						AV10ConOK = true;
						/* Exit For each command. Update data (if necessary), close cursors & exit. */
						if (true) break;
					}
					AV27GXV2 = (int)(AV27GXV2+1);
					/* End For Each Line */
				}
				// This is reached with ConOK still false only when no entry's name matched.
				if ( ! AV10ConOK )
				{
					AV15GAMError.gxTpr_Code = 30;
					AV15GAMError.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV15GAMError.gxTpr_Code));
				}
			}
			cleanup();
		}

		/// <summary>
		/// Relies on AV8Connection still referring to the chosen entry, because it reads that
		/// entry's property list. LAN needs no extra settings, WebService copies the recognised
		/// properties, and any other type sets error code 31.
		/// </summary>
		protected void S111( )
		{
			/* 'WEBSERVICECONNECTION' Routine */
			if ( StringUtil.StrCmp(AV14ConnectionCli.gxTpr_Type, "LAN") == 0 )
			{
			}
			else if ( StringUtil.StrCmp(AV14ConnectionCli.gxTpr_Type, "WebService") == 0 )
			{
				AV28GXV3 = 1;
				// Properties are matched by exact id. Ids not listed here are skipped, and if an
				// id is repeated, the later value wins.
				while ( AV28GXV3 <= AV8Connection.gxTpr_Properties.Count )
				{
					AV11ConnProp = ((SdtConnection_Property)AV8Connection.gxTpr_Properties.Item(AV28GXV3));
					if ( StringUtil.StrCmp(AV11ConnProp.gxTpr_Id, "WebServicePlatform") == 0 )
					{
						AV14ConnectionCli.gxTpr_Webservice.gxTpr_Platform = AV11ConnProp.gxTpr_Value;
					}
					else if ( StringUtil.StrCmp(AV11ConnProp.gxTpr_Id, "WebServiceTimeout") == 0 )
					{
						// The value is parsed with a dot as the decimal separator, and the cast to
						// int drops any fraction, so 2.5 becomes 2.
						AV14ConnectionCli.gxTpr_Webservice.gxTpr_Timeout = (int)(NumberUtil.Val( AV11ConnProp.gxTpr_Value, "."));
					}
					else if ( StringUtil.StrCmp(AV11ConnProp.gxTpr_Id, "WebServiceHostName") == 0 )
					{
						AV14ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Name = StringUtil.Trim( AV11ConnProp.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV11ConnProp.gxTpr_Id, "WebServiceHostPort") == 0 )
					{
						// The port is parsed the same way as the timeout, with a dot separator and
						// the fraction dropped by the int cast.
						AV14ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Port = (int)(NumberUtil.Val( AV11ConnProp.gxTpr_Value, "."));
					}
					else if ( StringUtil.StrCmp(AV11ConnProp.gxTpr_Id, "WebServiceHostBaseURL") == 0 )
					{
						AV14ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Baseurl = StringUtil.Trim( AV11ConnProp.gxTpr_Value);
					}
					else if ( StringUtil.StrCmp(AV11ConnProp.gxTpr_Id, "WebServiceHostSecure") == 0 )
					{
						// The text value is converted to a boolean that decides whether the web
						// service host uses a secure protocol.
						AV14ConnectionCli.gxTpr_Webservice.gxTpr_Host.gxTpr_Secureprotocol = (bool)(BooleanUtil.Val( AV11ConnProp.gxTpr_Value));
					}
					AV28GXV3 = (int)(AV28GXV3+1);
				}
			}
			else
			{
				// The connection's copied fields stay filled even though an error is reported.
				AV15GAMError.gxTpr_Code = 31;
				AV15GAMError.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)(AV15GAMError.gxTpr_Code));
			}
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

		/// <summary>
		/// The collection and working objects are recreated on each run, so connections from a
		/// previous call do not carry over.
		/// </summary>
		public override void initialize( )
		{
			AV21XMLReader = new GeneXus.XML.GXXMLReader(context.GetPhysicalPath());
			AV18RawXml = "";
			// The collection is typed to hold SdtConnection items, which is what the casts in
			// executePrivate expect.
			AV9Connections = new GxObjectCollection( context, "Connection", "", "SdtConnection", "GAM.API");
			AV8Connection = new SdtConnection(context);
			AV11ConnProp = new SdtConnection_Property(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private int AV26GXV1 ;
		private int AV27GXV2 ;
		private int AV28GXV3 ;
		private string AV23ConName ;
		private string AV18RawXml ;
		private bool AV10ConOK ;
		private bool returnInSub ;
		private SdtCacheConnectionCli aP1_ConnectionCli ;
		private SdtErrorSDT aP2_GAMError ;
		private GeneXus.XML.GXXMLReader AV21XMLReader ;
		/// <summary>
		/// The attribute declares SdtConnection as the item type of the collection below.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtConnection ))]
		private IGxCollection AV9Connections ;
		private SdtConnection AV8Connection ;
		private SdtConnection_Property AV11ConnProp ;
		private SdtCacheConnectionCli AV14ConnectionCli ;
		private SdtErrorSDT AV15GAMError ;
	}

}
