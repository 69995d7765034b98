/*
 * Builds a connection file for one repository login. It looks up the login row by repository id
 * and user name, re-encrypts the stored password, and writes a one-item connection collection as
 * XML to the given path. Each of the three entry points copies its arguments into fields, calls
 * initialize to set up the cursor buffers and data-store provider, and then runs executePrivate,
 * either in place or on the thread pool. The companion helper class defines the single SQL cursor
 * and fills the buffer arrays that executePrivate reads after each fetch.
 */
using System;
using System.Threading;
using System.Data;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Cryptography;
using GeneXus.Encryption;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Http;
using System.Security;
namespace GAM.API {
	/// <summary>
	/// Esta funcionalidad recibe el nombre de conexión, repositorio y usuario y genera el archivo de conexión
	/// </summary>
	public class generaterepositoryconnectionfile : GeneXus.Procedure.GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it creates its own context and loads the data stores, and IsMain
		/// is true so that cleanup later closes the connections it opened.
		/// </summary>
		public generaterepositoryconnectionfile( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside the caller's context; IsMain is false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public generaterepositoryconnectionfile( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// ConType is passed by reference, so a blank type comes back to the caller as "LAN". The
		/// returned error keeps code 0 unless no login row matches, and in that case no file is
		/// written.
		/// </summary>
		public void execute( string aP0_configPath ,
							 string aP1_ConName ,
                             int aP2_RepId ,
                             string aP3_ConUserName ,
							 ref string aP4_ConType ,
                             string aP5_LngId ,
							 out SdtErrorSDT aP6_Error )
		{
			this.AV28configPath = aP0_configPath;
			this.AV9ConName = aP1_ConName;
			this.AV20RepId = aP2_RepId;
			this.AV21ConUserName = aP3_ConUserName;
			this.AV22ConType = aP4_ConType;
			this.AV24LngId = aP5_LngId;
			// A fresh error object is needed before executePrivate runs, because executePrivate
			// writes the file only while this object's Code is 0.
			this.AV25Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP4_ConType=this.AV22ConType;
			aP6_Error=this.AV25Error;
		}

		/// <summary>
		/// Same steps as execute, but the error is returned instead of going through an out
		/// parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( string aP0_configPath ,
									   string aP1_ConName ,
                                       int aP2_RepId ,
                                       string aP3_ConUserName ,
									   ref string aP4_ConType ,
                                       string aP5_LngId )
		{
			this.AV28configPath = aP0_configPath;
			this.AV9ConName = aP1_ConName;
			this.AV20RepId = aP2_RepId;
			this.AV21ConUserName = aP3_ConUserName;
			this.AV22ConType = aP4_ConType;
			this.AV24LngId = aP5_LngId;
			this.AV25Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP4_ConType=this.AV22ConType;
			aP6_Error=this.AV25Error;
			return AV25Error ;
		}

		/// <summary>
		/// Prepares a separate instance with its own context, configured from this one by
		/// SetSubmitInitialConfig, and queues it. The method returns before the file is written,
		/// and the values it hands back are read from this instance, not from the queued one.
		/// </summary>
		public void executeSubmit( string aP0_configPath ,
                                   string aP1_ConName ,
                                   int aP2_RepId ,
                                   string aP3_ConUserName ,
                                   ref string aP4_ConType ,
                                   string aP5_LngId ,
                                   out SdtErrorSDT aP6_Error )
		{
			generaterepositoryconnectionfile objgenerateRepositoryConnectionFile;
			objgenerateRepositoryConnectionFile = new generaterepositoryconnectionfile();
			objgenerateRepositoryConnectionFile.AV28configPath = aP0_configPath;
			objgenerateRepositoryConnectionFile.AV9ConName = aP1_ConName;
			objgenerateRepositoryConnectionFile.AV20RepId = aP2_RepId;
			objgenerateRepositoryConnectionFile.AV21ConUserName = aP3_ConUserName;
			objgenerateRepositoryConnectionFile.AV22ConType = aP4_ConType;
			objgenerateRepositoryConnectionFile.AV24LngId = aP5_LngId;
			objgenerateRepositoryConnectionFile.AV25Error = new SdtErrorSDT(context) ;
			objgenerateRepositoryConnectionFile.context.SetSubmitInitialConfig(context);
			objgenerateRepositoryConnectionFile.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgenerateRepositoryConnectionFile);
			aP4_ConType=this.AV22ConType;
			aP6_Error=this.AV25Error;
		}

		/// <summary>
		/// Thread-pool callback. Any exception from the background run is written to the event log
		/// and not rethrown, since no caller is waiting on it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((generaterepositoryconnectionfile)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// RTrim makes a whitespace-only type count as blank, so "   " also becomes "LAN".
			if (string.IsNullOrEmpty(StringUtil.RTrim( AV22ConType)))
			{
				AV22ConType = "LAN";
			}
			// GXV1 acts as a found flag: 0 before the query and 1 once a login row has been read;
			// the not-found check below depends on it.
			GXV1 = 0;
			/* Using cursor P00122 */
			pr_default.execute(0, new Object[] {AV20RepId, AV21ConUserName});
			while ( (pr_default.getStatus(0) != 101) )
			{
				// getResults has just filled index 0 of each buffer array for the current row.
				A307LogUser = P00122_A307LogUser[0];
				A1RepId = P00122_A1RepId[0];
				A200RepVer = P00122_A200RepVer[0];
				A201RepUpg = P00122_A201RepUpg[0];
				A285RepGUID = P00122_A285RepGUID[0];
				A264LogKey = P00122_A264LogKey[0];
				A290LogPwd = P00122_A290LogPwd[0];
				A200RepVer = P00122_A200RepVer[0];
				A201RepUpg = P00122_A201RepUpg[0];
				A285RepGUID = P00122_A285RepGUID[0];
				GXV1 = 1;
				// Derives the repository key from the repository's version and upgrade values;
				// that key decrypts the stored login password below.
				new gamreturnrepositorykey(context ).execute(  "",  A200RepVer,  "",  A201RepUpg, out  AV23Repkey) ;
				AV10Connection.gxTpr_Name = AV9ConName;
				AV10Connection.gxTpr_Repository = A285RepGUID;
				AV10Connection.gxTpr_Username = A307LogUser;
				// The password is decrypted with the repository key and encrypted again with the
				// login's own LogKey, and that same LogKey is written to the Key field next to it.
				AV10Connection.gxTpr_Userpassword = Crypto.Encrypt64( Crypto.Decrypt64( A290LogPwd, AV23Repkey), A264LogKey);
				AV10Connection.gxTpr_Key = A264LogKey;
				AV10Connection.gxTpr_Type = AV22ConType;
				AV10Connection.gxTpr_Language = AV24LngId;
				// The comparison is exact and case-sensitive. Only the type "WebService" adds the
				// six properties below, each with a fixed literal value.
				if ( StringUtil.StrCmp(AV22ConType, "WebService") == 0 )
				{
					AV18ConnProp = new SdtConnection_Property(context);
					AV18ConnProp.gxTpr_Id = "WebServicePlatform";
					AV18ConnProp.gxTpr_Value = "Net";
					AV10Connection.gxTpr_Properties.Add(AV18ConnProp, 0);
					AV18ConnProp = new SdtConnection_Property(context);
					AV18ConnProp.gxTpr_Id = "WebServiceTimeout";
					AV18ConnProp.gxTpr_Value = "10";
					AV10Connection.gxTpr_Properties.Add(AV18ConnProp, 0);
					AV18ConnProp = new SdtConnection_Property(context);
					AV18ConnProp.gxTpr_Id = "WebServiceHostName";
					AV18ConnProp.gxTpr_Value = "server_name";
					AV10Connection.gxTpr_Properties.Add(AV18ConnProp, 0);
					AV18ConnProp = new SdtConnection_Property(context);
					AV18ConnProp.gxTpr_Id = "WebServiceHostPort";
					AV18ConnProp.gxTpr_Value = "server_port";
					AV10Connection.gxTpr_Properties.Add(AV18ConnProp, 0);
					AV18ConnProp = new SdtConnection_Property(context);
					AV18ConnProp.gxTpr_Id = "WebServiceHostBaseURL";
					AV18ConnProp.gxTpr_Value = "virtual_directory";
					AV10Connection.gxTpr_Properties.Add(AV18ConnProp, 0);
					AV18ConnProp = new SdtConnection_Property(context);
					AV18ConnProp.gxTpr_Id = "WebServiceHostSecure";
					AV18ConnProp.gxTpr_Value = "False";
					AV10Connection.gxTpr_Properties.Add(AV18ConnProp, 0);
				}
				// The break after adding means only the first row in the cursor's ORDER BY is
				// used, so the collection holds at most one connection.
				AV19Connections.Add(AV10Connection, 0);
				/* Exiting from a For First loop. */
				break;
			}
			pr_default.close(0);
			// With no matching login, the error becomes code 32 with the user name formatted into
			// its message. Replacing AV25Error makes the Code test below fail, so no file is
			// written.
			if ( GXV1 == 0 )
			{
				AV26GAMError.gxTpr_Code = 32;
				AV26GAMError.gxTpr_Message = StringUtil.Format( gxdomaingamerrormessages.getDescription(context, AV26GAMError.gxTpr_Code), AV21ConUserName, "", "", "", "", "", "", "", "");
				AV25Error = AV26GAMError;
			}
			if ( 0 == AV25Error.gxTpr_Code )
			{
				AV27Path = "C:\\\\tmp";
				// Serializes the collection as XML under the root name "ConnectionCollection".
				AV16TxtDebug = AV19Connections.ToXml(false, true, "ConnectionCollection", "");
				System.IO.StreamWriter configFile;
				// Both branches replace any previous content: CreateText creates a new file, and a
				// StreamWriter with append false overwrites an existing one.
				if ( ! System.IO.File.Exists( AV28configPath) )
				{
					configFile = System.IO.File.CreateText( AV28configPath);
				}
				else
				{
					configFile = new System.IO.StreamWriter( AV28configPath, false);
				}
				configFile.WriteLine( AV16TxtDebug);
				configFile.Close();
			}
			// Reached on both the found and not-found paths, so connections are released either
			// way.
			cleanup();
		}

		/// <summary>
		/// Closes connections only for a standalone instance, then ends the procedure through
		/// exitApplication.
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
		/// Each buffer is a single-element array because the cursor writes one row at a time into
		/// index 0.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00122_A307LogUser = new string[] {""} ;
			P00122_A1RepId = new int[1] ;
			P00122_A200RepVer = new string[] {""} ;
			P00122_A201RepUpg = new string[] {""} ;
			P00122_A285RepGUID = new string[] {""} ;
			P00122_A264LogKey = new string[] {""} ;
			P00122_A290LogPwd = new string[] {""} ;
			A307LogUser = "";
			A200RepVer = "";
			A201RepUpg = "";
			A285RepGUID = "";
			A264LogKey = "";
			A290LogPwd = "";
			AV23Repkey = "";
			AV10Connection = new SdtConnection(context);
			AV18ConnProp = new SdtConnection_Property(context);
			AV19Connections = new GxObjectCollection( context, "Connection", "", "SdtConnection", "GAM.API");
			AV26GAMError = new SdtErrorSDT(context);
			AV27Path = "";
			AV16TxtDebug = "";
			// The inner array's order must match the buf indices used by the helper's getResults:
			// slot 0 is LogUser through slot 6, which is LogPwd.
			pr_default = new DataStoreProvider(context, new generaterepositoryconnectionfile__default(),
				new Object[][] {
					new Object[] {
					P00122_A307LogUser, P00122_A1RepId, P00122_A200RepVer, P00122_A201RepUpg, P00122_A285RepGUID, P00122_A264LogKey, P00122_A290LogPwd
					}
				}
			);
			context.Gx_err = 0;
		}

		private short GXV1 ;
		private int AV20RepId ;
		private int A1RepId ;
		private string AV9ConName ;
		private string AV22ConType ;

		private string AV24LngId ;
		private string scmdbuf ;
		private string A200RepVer ;
		private string A201RepUpg ;
		private string A285RepGUID ;
		private string A264LogKey ;
		private string A290LogPwd ;

		private string AV23Repkey ;
		private string AV27Path ;
		private string AV16TxtDebug ;
		private string AV28configPath ;
		private string AV21ConUserName ;
		private string A307LogUser ;
		private IGxDataStore dsDefault ;
		private string aP4_ConType ;
		private IDataStoreProvider pr_default ;
		private string[] P00122_A307LogUser ;
		private int[] P00122_A1RepId ;
		private string[] P00122_A200RepVer ;
		private string[] P00122_A201RepUpg ;
		private string[] P00122_A285RepGUID ;
		private string[] P00122_A264LogKey ;
		private string[] P00122_A290LogPwd ;
		private SdtErrorSDT aP6_Error ;
		/// <summary>
		/// Tells the serializer that the collection's items are SdtConnection objects.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtConnection ))]
		private IGxCollection AV19Connections ;
		private SdtErrorSDT AV25Error ;
		private SdtErrorSDT AV26GAMError ;
		private SdtConnection AV10Connection ;
		private SdtConnection_Property AV18ConnProp ;
	}

	/// <summary>
	/// Cursor definitions and column mapping for the login lookup.
	/// </summary>
	public class generaterepositoryconnectionfile__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so every instance shares it; it is built once on first use because of the null
		/// check.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00122;
				// Parameter definitions give the name, SQL type and sizes, listed in the same
				// order as the SetParameter positions.
				prmP00122 = new Object[] {
				new Object[] {"@AV20RepId",SqlDbType.Int,9,0} ,
				new Object[] {"@AV21ConUserName",SqlDbType.VarChar,500,254}
				};
				// Joins RepLogin to Repository on RepId and filters by repository id and login
				// user name. The NOLOCK hints read without taking shared locks.
				def = new CursorDef[] {
					new CursorDef("P00122", "SELECT T1.[LogUser], T1.[RepId], T2.[RepVer], T2.[RepUpg], T2.[RepGUID], T1.[LogKey], T1.[LogPwd] FROM ([RepLogin] T1 WITH (NOLOCK) INNER JOIN [Repository] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId]) WHERE T1.[RepId] = @AV20RepId and T1.[LogUser] = @AV21ConUserName ORDER BY T1.[RepId], T1.[LogUser] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00122,1, GxCacheFrequency.OFF ,true,true )
			  };
			}
		}

		/// <summary>
		/// Copies columns 1 to 7 into buffer slots 0 to 6. The getString lengths (254, 40, 32) set
		/// how many characters are read for each column.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((string[]) buf[2])[0] = rslt.getString(3, 254);
					((string[]) buf[3])[0] = rslt.getString(4, 254);
					((string[]) buf[4])[0] = rslt.getString(5, 40);
					((string[]) buf[5])[0] = rslt.getString(6, 32);
					((string[]) buf[6])[0] = rslt.getString(7, 254);
					return;
			}
		}

		/// <summary>
		/// Position 1 takes the repository id as int and position 2 takes the user name as string.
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
			}
		}

	}

}
