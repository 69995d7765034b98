/*
 * Reads a connection key from a connection.gam XML file. The file name starts empty and gets a
 * separator only if it already contains one, so it resolves to "connection.gam". Before each step,
 * S111 calls S121, which loads the tracing level while it is still zero: first from cached general
 * settings, and otherwise from the enabletracing row of gam.SysPar. The reader expects a
 * Connection element, and the value of the following node is taken only if that node is named
 * "key". getfileconnectionkey__default defines the one cursor and maps its columns into this
 * procedure's buffers.
 */
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Security.API {
	public class getfileconnectionkey : GXProcedure {
		public getfileconnectionkey( ) {
			context = new GeneXus.Application.GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			// Both data stores are looked up, but the parameter query runs through pr_default,
			// whose helper reports the GAM data store.
			dsGAM = this.context.GetDataStore("GAM");
			dsDefault = this.context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public getfileconnectionkey(IGxContext context) {
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( ) {
		}
		public void execute(   out string aP0_SysConnCfgKey )
		{
			this.AV17SysConnCfgKey = "" ;
			initialize();
			executePrivate();
			aP0_SysConnCfgKey=this.AV17SysConnCfgKey;
		}

		public string executeUdp( )
		{
			execute(out aP0_SysConnCfgKey);
			return AV17SysConnCfgKey ;
		}

		public void executeSubmit( out string aP0_SysConnCfgKey )
		{
			getfileconnectionkey objgetfileconnectionkey;
			objgetfileconnectionkey = new getfileconnectionkey();
			objgetfileconnectionkey.AV17SysConnCfgKey = "" ;
			objgetfileconnectionkey.context.SetSubmitInitialConfig(context);
			objgetfileconnectionkey.initialize();
			// The work runs on a new instance on a pool thread, and the out value comes from this
			// instance's field without waiting for that work.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgetfileconnectionkey);
			aP0_SysConnCfgKey=this.AV17SysConnCfgKey;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((getfileconnectionkey)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			AV11FileName = "" ;
			AV18WebInfPath = AV10File.Separator+"WEB-INF" ;
			// AV16Message is the text that S111 puts into its trace line.
			AV16Message = "httpContext.getDefaultPath(): "+AV11FileName ;
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// A forward slash is checked first, then a backslash. With the empty name set above,
			// neither branch runs and the name becomes "connection.gam".
			if ( ( StringUtil.StringSearch( AV11FileName, "/", 1) > 0 ) )
			{
				AV11FileName += "/" ;
			}
			else
			{
				if ( ( StringUtil.StringSearch( AV11FileName, "\\", 1) > 0 ) )
				{
					AV11FileName += "\\" ;
				}
			}
			AV11FileName += "connection.gam" ;
			AV16Message = "&FileName: "+AV11FileName ;
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// The stack trace is written only if a positive tracing level has been loaded by the
			// S111 calls before this point.
			if ( AV15GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				new gamgetstacktrace(context ).execute( ) ;
			}
			AV19XMLReader.Open(AV11FileName);
			// ReadType positions the reader on the Connection element, and Read moves it to the
			// next node. If that node is not named "key", the key stays empty.
			AV19XMLReader.ReadType(1, "Connection");
			AV19XMLReader.Read();
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			if ( StringUtil.StrCmp(AV19XMLReader.Name, "key") == 0 )
			{
				AV17SysConnCfgKey = AV19XMLReader.Value;
			}
			AV19XMLReader.Close();
			// Surrounding whitespace is removed, so a missing key yields an empty string.
			AV17SysConnCfgKey = StringUtil.Trim( AV17SysConnCfgKey);
			cleanup();
		}

		/// <summary>
		/// Refreshes the tracing level and, when it is positive, emits the current AV16Message in
		/// place of %1.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			S121 ();
			if (returnInSub) return;
			if ( AV15GAMGeneralSettingSDT.gxTpr_Enabletracing > 0 )
			{
				AV20Text = StringUtil.Format( "GAMTrace-Read connection.gam file (%1).", StringUtil.Trim( AV16Message), "", "", "", "", "", "", "", "");
				context.StatusMessage( AV20Text) ;
			}
		}

		protected void S121( )
		{
			returnInSub = false;
			// The lookup runs only while the level is 0, so once a positive value is loaded, later
			// calls skip it for the rest of this run.
			if ( 0 == AV15GAMGeneralSettingSDT.gxTpr_Enabletracing )
			{
				AV12GAMCacheKey = "GeneralSettings";
				GXt_char1 = AV13GAMCacheValue;
				new gamgetcache(context ).execute(  AV9CacheRepository,  "com.genexus.gam.general",  AV14GAMChacheAdditionalName, ref  AV12GAMCacheKey, out  AV8Cache, out  GXt_char1) ;
				AV13GAMCacheValue = GXt_char1;
				// A cached value that is not blank after right-trimming is parsed as the settings
				// JSON, and only a blank one falls back to the database.
				if ( ! String.IsNullOrEmpty((String)(StringUtil.RTrim( AV13GAMCacheValue))) )
				{
					AV15GAMGeneralSettingSDT.FromJSonString(AV13GAMCacheValue, null);
				}
				else
				{
					/* Using cursor P00OC2 */
					pr_default.execute(0);
					// The loop ends on status 101, and the break keeps only the first matching
					// row. Its value is parsed with "." as the decimal separator and cast to
					// short, so "1" gives level 1.
					while ( (pr_default.getStatus(0) != 101) )
					{
						A36SysParId = P00OC2_A36SysParId[0] ;
						A37SysParVal = P00OC2_A37SysParVal[0] ;
						AV15GAMGeneralSettingSDT.gxTpr_Enabletracing = (short)(NumberUtil.Val( A37SysParVal, "."));
						/* Exiting from a For First loop. */
						if (true) break;
					}
					pr_default.close(0);
				}
			}
		}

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
			AV17SysConnCfgKey = "" ;
			AV11FileName = "" ;
			AV18WebInfPath = "" ;
			AV10File = new GxFile(context.GetPhysicalPath());
			AV16Message = "" ;
			AV15GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
			AV19XMLReader = new GeneXus.XML.GXXMLReader(context.GetPhysicalPath( ));
			AV20Text = "" ;
			AV12GAMCacheKey = "" ;
			AV13GAMCacheValue = "" ;
			GXt_char1 = "" ;
			AV9CacheRepository = new SdtCacheRepository(context);
			AV14GAMChacheAdditionalName = "" ;
			AV8Cache = new GeneXus.Utils.CacheAPI();
			scmdbuf = "" ;
			P00OC2_A36SysParId = new string[] {""} ;
			P00OC2_A37SysParVal = new string[] {""} ;
			A36SysParId = "" ;
			A37SysParVal = "" ;
			// Cursor 0 writes its columns into the single-element arrays P00OC2_A36SysParId and
			// P00OC2_A37SysParVal, which the loop then copies out.
			pr_default = new DataStoreProvider(context, new getfileconnectionkey__default(),
				new Object[][] {
					new Object[] {
					P00OC2_A36SysParId, P00OC2_A37SysParVal
					}
				}
			);
			context.Gx_err = 0;
		}

		private string AV17SysConnCfgKey ;
		private string AV11FileName ;
		private string AV18WebInfPath ;
		private string AV16Message ;
		private string AV20Text ;
		private string AV12GAMCacheKey ;
		private string GXt_char1 ;
		private string scmdbuf ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private bool returnInSub ;
		private string aP0_SysConnCfgKey ;
		private string AV13GAMCacheValue ;
		private string AV14GAMChacheAdditionalName ;
		private GxFile AV10File ;
		private GeneXus.Utils.CacheAPI AV8Cache ;
		private SdtGAMGeneralSettingSDT AV15GAMGeneralSettingSDT ;
		private SdtCacheRepository AV9CacheRepository ;
		private GeneXus.XML.GXXMLReader AV19XMLReader ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00OC2_A36SysParId ;
		private string[] P00OC2_A37SysParVal ;
	}

	public class getfileconnectionkey__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// def is static and built once on the first getCursors call, so every instance shares the
		/// same definitions.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00OC2;
				prmP00OC2 = new Object[] {
				};
				def= new CursorDef[] {
					new CursorDef("P00OC2", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE LOWER(SysParId) = ( 'enabletracing') ORDER BY SysParId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00OC2, 1,GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
			IFieldGetter rslt ,
			Object[] buf )
		{
			switch ( cursor )
			{
					// Column 1 is read into the ID buffer with up to 30 characters, and column 2
					// into the value buffer with up to 254.
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 30);
						((string[]) buf[1])[0] = rslt.getString(2, 254);
						return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}
	}

}
