/*
 * Migrates connection definitions from an XML connection.gam file into system connection
 * configuration records, then writes a regenerated connection.gam. executePrivate opens the file
 * and parses its ConnectionCollection. S111 then turns each connection into a
 * SysConnectionConfigSDT that shares one freshly generated key, with type, language and properties
 * packed into JSON. Along the way S121 may record the repository as DefaultRepositoryGUID in
 * SysPar. The records are saved by savesysconnectionconfigs and, on success, committed, rendered
 * to XML for the key and saved to a directory. S131 and S141 add optional tracing whose on/off
 * setting comes from the GAM cache or SysPar, and execute returns the generated key.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Threading;

namespace GeneXus.Security.API {
	public class migraconnectiongamfileto405:GXProcedure
	{
		public migraconnectiongamfileto405( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         dsGAM = this.context.GetDataStore("GAM");
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
			context.SetDefaultTheme("Modern");
      }

      public migraconnectiongamfileto405( IGxContext context )
      {
         this.context = context;
			// Shares the caller's context; IsMain false keeps its connections open at cleanup.
			IsMain = false;
         dsGAM = context.GetDataStore("GAM");
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

		/// <summary>
		/// Returns the key generated in S111; it is empty only if the file could not be opened,
		/// since a file with no connections still yields a new key.
		/// </summary>
		public void execute( out string aP0_SysConnCfgKey )
		{
         AV19SysConnCfgKey = "";
         initialize();
         executePrivate();
         aP0_SysConnCfgKey=this.AV19SysConnCfgKey;
		}

		/// <summary>
		/// Returns the key as a function result; the out value lands in the aP0 field.
		/// </summary>
		public string executeUdp( )
		{
         execute(out this.aP0_SysConnCfgKey);
         return AV19SysConnCfgKey;
		}

		/// <summary>
		/// Runs the migration on a thread-pool worker with a new instance whose context takes its
		/// submit configuration from this one.
		/// </summary>
		public void executeSubmit( out string aP0_SysConnCfgKey )
		{
			migraconnectiongamfileto405 objmigraconnectiongamfileto405;
			objmigraconnectiongamfileto405 = new migraconnectiongamfileto405();
			objmigraconnectiongamfileto405.AV19SysConnCfgKey = "";
			objmigraconnectiongamfileto405.context.SetSubmitInitialConfig(context);
			objmigraconnectiongamfileto405.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objmigraconnectiongamfileto405);
			aP0_SysConnCfgKey=this.AV19SysConnCfgKey;
		}

		/// <summary>
		/// Exceptions from the background run are caught and written to the event log, since an
		/// unhandled exception on a thread-pool thread would end the process.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((migraconnectiongamfileto405)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		private void executePrivate( )
		{
			AV11FileName = "";
			AV17WebInfPath = AV10File.Separator+"WEB-INF";
			AV16Message = "httpContext.getDefaultPath(): "+AV11FileName;
			// This first trace call also runs S141, which loads the tracing setting before
			// Enabletracing is first tested below.
			S131();
			if (returnInSub) { cleanup(); return; }
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV11FileName)) )
			{
			}
			// A separator is appended only if the name already contains one, e.g. "C:/app" becomes
			// "C:/app/connection.gam"; with the empty name set above neither branch runs and the
			// name is just "connection.gam".
			if ( StringUtil.StringSearch( AV11FileName, "/", 1) > 0 )
			{
				AV11FileName += "/";
			}
			else
			{
				if ( StringUtil.StringSearch( AV11FileName, "\\", 1) > 0 )
				{
					AV11FileName += "\\";
				}
			}
			AV11FileName += "connection.gam";
			AV16Message = "&FileName OLD: "+AV11FileName;
			S131();
			if (returnInSub) { cleanup(); return; }
			// When tracing is on, the call stack is reported before the file is read.
			if ( AV15GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				new gamgetstacktrace(context ).execute();
			}
			AV18XMLReader.Open(AV11FileName);
			// Only a successful open (ErrCode 0) continues; otherwise the procedure just cleans up
			// with no records written and an empty key.
			if ( AV18XMLReader.ErrCode == 0 )
			{
				AV18XMLReader.Read();
				// The raw XML at the reader's position is parsed into the Connection collection
				// under the ConnectionCollection root name.
				AV22RawXml = AV18XMLReader.ReadRawXML();
				AV23Connections.FromXml(AV22RawXml, null, "ConnectionCollection", "");
				AV18XMLReader.Close();
				S111( ) ;
				if (returnInSub) { cleanup(); return; }
				if ( AV21ReadFileOK )
				{
					// All records built by S111 are saved in one call; AV32IsOk and AV33Errors
					// report the outcome.
					new savesysconnectionconfigs(context ).execute( AV31SysConnectionConfigSDTColl, out  AV32IsOk, out  AV33Errors) ;
					if ( AV32IsOk )
					{
						// The saved records are committed before the XML for the new key is
						// generated and written out.
						context.CommitDataStores("migraconnectiongamfileto405",pr_default);
						GXt_char1 = AV34FileXML;
						new generateconnectiongamxml(context ).execute( AV19SysConnCfgKey, out  GXt_char1) ;
						AV34FileXML = GXt_char1;
						AV36DirectoryPath = "";
						new gamsaveconnectiongamtodir(context ).execute( AV36DirectoryPath,  AV34FileXML, out  AV33Errors) ;
						// Each error from writing the file becomes its own status message; the
						// index runs from 1 to Count, as Item is addressed from 1.
						if ( AV33Errors.Count > 0 )
						{
							AV40GXV1 = 1;
							while ( AV40GXV1 <= AV33Errors.Count )
							{
								AV37Error = ((SdtErrorSDT)AV33Errors.Item(AV40GXV1));
								context.StatusMessage( AV37Error.gxTpr_Message);
								AV40GXV1 = (int)(AV40GXV1+1);
							}
						}
					}
					else
					{
						// A failed save is reported only as a trace message, and no file is
						// generated.
						AV16Message = "Not save new connection.gam";
						S131();
						if (returnInSub) { cleanup(); return; }
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// One GUID from gamgenerateguid becomes the shared key of every record built here.
		/// Example: a file with three connections yields three SysConnectionConfigSDT entries with
		/// the same key, and S121 runs for the first two only.
		/// </summary>
		protected void S111( )
		{
			/* 'READ FILE OLD' Routine */
			returnInSub = false;
			GXt_char1 = AV19SysConnCfgKey;
			new gamgenerateguid(context ).execute( out  GXt_char1) ;
			AV19SysConnCfgKey = GXt_char1;
			AV30CountConn = 0;
			AV41GXV2 = 1;
			while ( AV41GXV2 <= AV23Connections.Count )
			{
				AV24Connection = ((SdtConnection)AV23Connections.Item(AV41GXV2));
				AV30CountConn = (short)(AV30CountConn+1);
				// Only the first two connections go through the SysPar check; later ones are
				// converted without it.
				if ( AV30CountConn <= 2 )
				{
					S121( ) ;
					if (returnInSub) return;
				}
				AV25SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
				// Repository, name, user and password are copied field for field, while type,
				// language and properties go into the JSON document instead.
				AV25SysConnectionConfigSDT.gxTpr_Sysconncfgkey = StringUtil.Trim( AV19SysConnCfgKey);
				AV25SysConnectionConfigSDT.gxTpr_Sysconncfgrep = AV24Connection.gxTpr_Repository;
				AV25SysConnectionConfigSDT.gxTpr_Sysconncfgname = AV24Connection.gxTpr_Name;
				AV25SysConnectionConfigSDT.gxTpr_Sysconncfguser = AV24Connection.gxTpr_Username;
				AV25SysConnectionConfigSDT.gxTpr_Sysconncfgpwd = AV24Connection.gxTpr_Userpassword;
				AV29SysConnCfgJsonStructure = new SdtSysConnCfgJsonStructureSDT(context);
				AV29SysConnCfgJsonStructure.gxTpr_Type = AV24Connection.gxTpr_Type;
				AV29SysConnCfgJsonStructure.gxTpr_Language = AV24Connection.gxTpr_Language;
				AV42GXV3 = 1;
				while ( AV42GXV3 <= AV24Connection.gxTpr_Properties.Count )
				{
					AV26ConnectionProperty = ((SdtConnection_Property)AV24Connection.gxTpr_Properties.Item(AV42GXV3));
					AV27SysConnCfgJsonStructureProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
					AV27SysConnCfgJsonStructureProperty.gxTpr_Id = AV26ConnectionProperty.gxTpr_Id;
					AV27SysConnCfgJsonStructureProperty.gxTpr_Value = AV26ConnectionProperty.gxTpr_Value;
					AV29SysConnCfgJsonStructure.gxTpr_Properties.Add(AV27SysConnCfgJsonStructureProperty, 0);
					AV42GXV3 = (int)(AV42GXV3+1);
				}
				AV25SysConnectionConfigSDT.gxTpr_Sysconncfgjson = AV29SysConnCfgJsonStructure.ToJSonString(false, true);
				AV31SysConnectionConfigSDTColl.Add(AV25SysConnectionConfigSDT, 0);
				AV41GXV2 = (int)(AV41GXV2+1);
			}
			// AV21ReadFileOK is set only when at least one connection was read; with none, "Not
			// found" is traced and nothing is saved.
			if ( AV30CountConn > 0 )
			{
				AV21ReadFileOK = true;
			}
			else
			{
				AV16Message = "Not found";
				S131();
				if (returnInSub) return;
			}
		}

		/// <summary>
		/// Acts only for a non-empty repository that differs from the fixed GUID literal; for any
		/// other value SysPar is left alone and nothing is committed.
		/// </summary>
		protected void S121( )
		{
			/* 'CHECK SYSPAR' Routine */
			returnInSub = false;
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV24Connection.gxTpr_Repository)) && ( StringUtil.StrCmp(AV24Connection.gxTpr_Repository, StringUtil.Trim( "92b783a2-2a50-4261-8ba7-684fb780967d")) != 0 ) )
			{
				AV28SysParVal = "";
				/* Using cursor P00PL2 */
				pr_default.execute(0);
				while ( (pr_default.getStatus(0) != 101) )
				{
					A36SysParId = P00PL2_A36SysParId[0];
					A37SysParVal = P00PL2_A37SysParVal[0];
					AV28SysParVal = A37SysParVal;
					/* Exit For each command. Update data (if necessary), close cursors & exit. */
					break;
				}
				pr_default.close(0);
				// Only when that value is empty is the repository considered for writing.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV28SysParVal)) )
				{
					AV44GXLvl111 = 0;
					// Cursor 1 runs with the repository as parameter; a status other than 101 (not
					// found) skips the insert.
					pr_default.execute(1, new Object[] {AV24Connection.gxTpr_Repository});
					if ( (pr_default.getStatus(1) != 101) )
					{
						AV44GXLvl111 = 1;
					}
					pr_default.close(1);
					dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
					if ( AV44GXLvl111 == 0 )
					{
						/*
							INSERT RECORD ON TABLE SysPar
						*/
						A36SysParId = "DefaultRepositoryGUID";
						// Example: a connection with repository "abc", an empty result from cursor
						// 0 and not found from cursor 1 leads to the row ("DefaultRepositoryGUID",
						// "abc") inserted through cursor 2.
						A37SysParVal = StringUtil.Trim( AV24Connection.gxTpr_Repository);
						/*
							INSERT RECORD ON TABLE SysPar

						*/
						A36SysParId = A36SysParId;
						A37SysParVal = A37SysParVal;
						pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
						/* Save values for next event. */
						pr_default.close(2);
						dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
						// Status 1 from the insert sets Gx_err to 1 and loads the GXM_noupdate
						// message; any other status clears both.
						if ( (pr_default.getStatus(2) == 1) )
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
				}
				// Each checked connection commits its own SysPar change, independent of whether
				// the later save succeeds.
				context.CommitDataStores("migraconnectiongamfileto405",pr_default);
			}
		}

		/// <summary>
		/// Refreshes the tracing setting through S141, then writes AV16Message only when tracing is
		/// enabled; %1 is replaced by the trimmed message, so "Not found" gives "GAMTrace-Read old
		/// connection.gam file (Not found)."
		/// </summary>
		protected void S131( )
		{
			/* 'TRACE ZERO' Routine */
			returnInSub = false;
			S141( ) ;
			if (returnInSub) return;
			if ( AV15GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				AV35Text = StringUtil.Format( "GAMTrace-Read old connection.gam file (%1).", StringUtil.Trim( AV16Message), "", "", "", "", "", "", "", "");
				context.StatusMessage( AV35Text);
			}
		}

		/// <summary>
		/// The lookup runs only while Enabletracing is 0, so once a positive value is loaded later
		/// calls skip it, while a 0 setting is looked up again on every trace call.
		/// </summary>
		protected void S141( )
		{
			/* 'GAM CACHE' Routine */
			returnInSub = false;
			if ( 0 == AV15GAMGeneralSettingSDT.gxTpr_Enabletracing )
			{
				AV12GAMCacheKey = "GeneralSettings";
				GXt_char1 = AV13GAMCacheValue;
				// Reads the GeneralSettings key in the com.genexus.gam.general area; a non-empty
				// cached value is parsed as the JSON form of the general settings.
				new gamgetcache(context ).execute( AV9CacheRepository,  "com.genexus.gam.general",  AV14GAMChacheAdditionalName, ref  AV12GAMCacheKey, out  AV8Cache, out  GXt_char1) ;
				AV13GAMCacheValue = GXt_char1;
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV13GAMCacheValue)) )
				{
					AV15GAMGeneralSettingSDT.FromJSonString(AV13GAMCacheValue, null);
				}
				else
				{
					/* Using cursor P00PL5 */
					pr_default.execute(3);
					// Without a cached value, only the first row from cursor 3 is used before the
					// loop breaks.
					while ( (pr_default.getStatus(3) != 101) )
					{
						A36SysParId = P00PL5_A36SysParId[0];
						A37SysParVal = P00PL5_A37SysParVal[0];
						// SysParVal is parsed as a number with "." as decimal separator and
						// converted to short; e.g. "1" turns tracing on for the following trace
						// calls.
						AV15GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(NumberUtil.Val( A37SysParVal, "."));
						/* Exit For each command. Update data (if necessary), close cursors & exit. */
						break;
					}
					pr_default.close(3);
				}
			}
		}

		/// <summary>
		/// No commit happens here; connections are closed only when this instance created its own
		/// context.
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

		public override void initialize( )
		{
			AV19SysConnCfgKey = "";
			AV11FileName = "";
			AV17WebInfPath = "";
			// The file object and the XML reader are both constructed with the context's physical
			// path.
			AV10File = new GxFile(context.GetPhysicalPath());
			AV16Message = "";
			AV15GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV18XMLReader = new GXXMLReader(context.GetPhysicalPath());
			AV22RawXml = "";
			AV23Connections = new GXBaseCollection<SdtConnection>( context, "Connection", "");
			AV31SysConnectionConfigSDTColl = new GXBaseCollection<SdtSysConnectionConfigSDT>( context, "SysConnectionConfigSDT", "genexus.security");
			AV33Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			AV34FileXML = "";
			AV36DirectoryPath = "";
			AV37Error = new SdtErrorSDT(context);
			AV24Connection = new SdtConnection(context);
			AV25SysConnectionConfigSDT = new SdtSysConnectionConfigSDT(context);
			AV29SysConnCfgJsonStructure = new SdtSysConnCfgJsonStructureSDT(context);
			AV26ConnectionProperty = new SdtConnection_Property(context);
			AV27SysConnCfgJsonStructureProperty = new SdtSysConnCfgJsonStructureSDT_Property(context);
			AV28SysParVal = "";
			scmdbuf = "";
			// One-element arrays are the output buffers that cursors 0 and 3 fill on each fetch;
			// S121 and S141 read element [0].
			P00PL2_A36SysParId = new string[] {""} ;
			P00PL2_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			Gx_emsg = "";
			AV35Text = "";
			AV12GAMCacheKey = "";
			AV13GAMCacheValue = "";
			GXt_char1 = "";
			AV9CacheRepository = new SdtCacheRepository(context);
			AV14GAMChacheAdditionalName = "";
			AV8Cache = new GeneXus.Utils.CacheAPI();
			P00PL5_A36SysParId = new string[] {""} ;
			P00PL5_A37SysParVal = new string[] {""} ;
			pr_gam = new DataStoreProvider(context, new migraconnectiongamfileto405__gam(),
				new Object[][] {
				}
			);
			// Entries follow the cursor index: 0 and 3 bind the SysParId/SysParVal buffers, while
			// 1 and 2 return no columns.
			pr_default = new DataStoreProvider(context, new migraconnectiongamfileto405__default(),
				new Object[][] {
					new Object[] {
					P00PL2_A36SysParId, P00PL2_A37SysParVal
					}
					,new Object[] {
					}
					,new Object[] {
					}
					,new Object[] {
					P00PL5_A36SysParId, P00PL5_A37SysParVal
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV30CountConn;
		private short AV44GXLvl111;
		private int GX_INS6;
		private int AV40GXV1;
		private int AV41GXV2;
		private int AV42GXV3;
		private string AV19SysConnCfgKey ;
		private string AV11FileName;
		private string AV17WebInfPath;
		private string AV16Message;
		private string AV22RawXml;
		private string AV28SysParVal;
		private string scmdbuf;
		private string A36SysParId ;
		private string A37SysParVal ;
		private string Gx_emsg ;
		private string AV35Text;
		private string AV12GAMCacheKey ;
		private string GXt_char1;
		private bool returnInSub ;
		private bool AV21ReadFileOK;
		private bool AV32IsOk;
		private string AV34FileXML;
		private string AV36DirectoryPath;
		private string AV13GAMCacheValue ;
		private string AV14GAMChacheAdditionalName ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00PL2_A36SysParId ;
		private string[] P00PL2_A37SysParVal ;
		private string[] P00PL5_A36SysParId ;
		private string[] P00PL5_A37SysParVal ;
		private IDataStoreProvider pr_gam ;
		private string aP0_SysConnCfgKey ;
		private CacheAPI AV8Cache ;
		private GXXMLReader AV18XMLReader;
		private GXBaseCollection<SdtConnection> AV23Connections;
		private GXBaseCollection<SdtSysConnectionConfigSDT> AV31SysConnectionConfigSDTColl;
		private GXBaseCollection<SdtErrorSDT> AV33Errors;
		private GxFile AV10File;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtGAMGeneralSettingSDT AV15GAMGeneralSettingSDT ;
		private SdtConnection AV24Connection ;
		private SdtConnection_Property AV26ConnectionProperty ;
		private SdtSysConnectionConfigSDT AV25SysConnectionConfigSDT ;
		private SdtSysConnCfgJsonStructureSDT AV29SysConnCfgJsonStructure ;
		private SdtSysConnCfgJsonStructureSDT_Property AV27SysConnCfgJsonStructureProperty ;
		private SdtErrorSDT AV37Error ;
	}

	/// <summary>
	/// GAM store helper with no cursors; every statement of this procedure runs through pr_default
	/// instead.
	/// </summary>
	public class migraconnectiongamfileto405__gam : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
      public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			};
		}

		private void cursorDefinitions( )
		{
			// def is static, so the empty definition array is built once and shared by all
			// instances.
			if ( def == null )
			{
				def = new CursorDef[] {
				 };
			}
		}

      public void getResults( int cursor ,
                             IFieldGetter rslt,
                             Object[] buf
                             )
      {
      }

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}
}
