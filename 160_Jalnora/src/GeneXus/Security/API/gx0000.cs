/*
 * Holds three GAM procedures that share one lifecycle. A constructor prepares a context, execute
 * copies the arguments into fields, initialize builds the cursor provider and buffers,
 * executePrivate does the work, and cleanup releases connections. The first procedure sets the
 * reload flag on the active sessions of one repository, either for a single user or for every
 * user. The second saves a system connection configuration and refuses a key and repository pair
 * that already exists; when exactly one configuration exists beforehand, it makes sure the
 * DefaultRepositoryGUID system parameter is set. The third URL-encodes a string.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Programs;
using System.Threading;
namespace GeneXus.Security.API {
	/// <summary>
	/// Sets SesReload to true on gam.Session rows whose status is 'A' for the repository given by
	/// the cache repository's Id, narrowed to one user when a GUID is supplied.
	/// </summary>
	public class gamsetusersessionasreload : GXProcedure {
		/// <summary>
		/// Standalone entry point: it creates its own context and loads the data stores. IsMain is
		/// true, so cleanup closes the connections when the run ends.
		/// </summary>
		public gamsetusersessionasreload( )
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
		/// Nested entry point. It works on a clone of the caller's context, and IsMain is false, so
		/// cleanup leaves the connections open.
		/// </summary>
		public gamsetusersessionasreload( IGxContext context )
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
		/// Runs synchronously on this instance; initialize must run after the fields are set and
		/// before executePrivate, because it rebuilds pr_default.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
		                     string aP1_UserGUID )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9UserGUID = aP1_UserGUID;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs in the background: a fresh instance with its own context takes the caller's submit
		/// settings, and the work is queued on the thread pool, so this method returns before the
		/// update runs.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
		                           string aP1_UserGUID )
		{
			gamsetusersessionasreload objgamsetusersessionasreload;
			objgamsetusersessionasreload = new gamsetusersessionasreload();
			objgamsetusersessionasreload.AV8CacheRepository = aP0_CacheRepository;
			objgamsetusersessionasreload.AV9UserGUID = aP1_UserGUID;
			objgamsetusersessionasreload.context.SetSubmitInitialConfig(context);
			objgamsetusersessionasreload.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objgamsetusersessionasreload);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamsetusersessionasreload)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is logged and not rethrown, so the worker thread does not end the process.
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
		  // Any tracing level above zero writes the start marker, the repository as JSON and the
		  // user GUID as status messages.
		  if (AV8CacheRepository.gxTpr_Enabletracing > 0)
		  {
			 context.StatusMessage( "GAMTrace-==+GAMSetUserSessionAsReload ====== START ---");
			 context.StatusMessage( "GAMTrace-Parm1:" + AV8CacheRepository.ToJSonString(false, true));
			 context.StatusMessage( "GAMTrace-Parm2:" + AV9UserGUID);
		  }
		  AV12SesReload = true;
		  AV11RepId = AV8CacheRepository.gxTpr_Id;
		  // RTrim makes a GUID made only of spaces count as empty. For example, "   " trims to "",
		  // so cursor 1 runs and flags every active session in the repository, not just one
		  // user's.
		  if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV9UserGUID)) )
		  {
			 /* Using cursor P009Y2 */
			 pr_default.execute(0, new Object[] {AV12SesReload, AV9UserGUID, AV11RepId});
			 pr_default.close(0);
			 // Marks cached query results for the Session table as stale, so later cached reads
			 // see the new SesReload value.
			 dsDefault.SmartCacheProvider.SetUpdated("Session") ;
		  }
		  else
		  {
			 /* Using cursor P009Y3 */
			 pr_default.execute(1, new Object[] {AV12SesReload, AV11RepId});
			 pr_default.close(1);
			 dsDefault.SmartCacheProvider.SetUpdated("Session") ;
		  }
		  if (AV8CacheRepository.gxTpr_Enabletracing > 0)
		  {
			 context.StatusMessage( "GAMTrace-==-GAMSetUserSessionAsReload ====== END !!!");
		  }
		  // cleanup is called here at the end of the work, so execute and the thread-pool path
		  // both commit and release through it.
		  cleanup();
		}

		public override void cleanup( )
		{
			// Commits the updates before the cursors and connections are closed; without this step
			// the session changes would not be made permanent by this procedure.
			context.CommitDataStores("gamsetusersessionasreload",pr_default);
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
		/// Both cursors are updates that return no rows, so their buffer arrays are empty. Their
		/// positions (0 and 1) must match the order of the cursor definitions in the helper.
		/// </summary>
		public override void initialize( )
		{
		   AV12SesReload = false;
		   pr_default = new DataStoreProvider(context, new gamsetusersessionasreload__default(),
			  new Object[][] {
			   new Object[] {
			   }
			   , new Object[] {
			   }
			}
		);
		/* GeneXus formulas. */
		context.Gx_err = 0;
	}
	private int AV11RepId ;
	private String AV9UserGUID ;
	private bool AV12SesReload ;
	private bool A287SesReload ;
	private IGxDataStore dsGAM;
	private IGxDataStore dsDefault;
	private IDataStoreProvider pr_default;
	private SdtCacheRepository AV8CacheRepository ;
}
/// <summary>
/// Supplies the two parameterised UPDATE statements used by the session-reload procedure, run
/// against the GAM data store.
/// </summary>
public class gamsetusersessionasreload__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		new UpdateCursor(def[0])
		,new UpdateCursor(def[1])
		};
	}

	/// <summary>
	/// Static, so the definitions are built on first use and then shared by every instance of the
	/// helper.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			 Object[] prmP009Y2;
			 prmP009Y2 = new Object[] {
			 new ParDef("SesReload",GXType.Boolean,4,0) ,
			 new ParDef("AV9UserGUID",GXType.Char,40,0) ,
			 new ParDef("AV11RepId",GXType.Int32,9,0)
			 };
			 Object[] prmP009Y3;
			 prmP009Y3 = new Object[] {
			 new ParDef("SesReload",GXType.Boolean,4,0) ,
			 new ParDef("AV11RepId",GXType.Int32,9,0)
			 };
			 // Both statements change only rows with SesSts 'A'. Cursor 0 also filters by
			 // UserGUID, which is a Char(40) parameter, and both filter by RepId, an Int32 of up
			 // to 9 digits.
			 def= new CursorDef[] {
			   new CursorDef("P009Y2", "UPDATE gam.Session SET SesReload=:SesReload  WHERE (UserGUID = ( :AV9UserGUID) and RepId = :AV11RepId) AND (SesSts = ( 'A'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP009Y2)
			   ,new CursorDef("P009Y3", "UPDATE gam.Session SET SesReload=:SesReload  WHERE (RepId = :AV11RepId) AND (SesSts = ( 'A'))", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT,prmP009Y3)
			};
		}
	}

	public void getResults( int cursor ,
	                        IFieldGetter rslt ,
	                        Object[] buf )
	{
	}

   /// <summary>
   /// Both cursors run against the "GAM" store, even though the procedure calls them through
   /// pr_default.
   /// </summary>
   public override string getDataStoreName( )
   {
     return "GAM";
  }

}

/// <summary>
/// Saves a SysConnectionConfig business component from an SDT and reports success plus a collection
/// of ErrorSDT entries.
/// </summary>
public class savesysconnectionconfig : GXProcedure
{
   public savesysconnectionconfig( )
   {
      context = new GxContext(  );
      DataStoreUtil.LoadDataStores( context);
      dsGAM = context.GetDataStore("GAM");
      dsDefault = context.GetDataStore("Default");
      IsMain = true;
      context.SetDefaultTheme("Modern");
   }

   /// <summary>
   /// Nested entry point. It uses the caller's context as given, without cloning it, and IsMain is
   /// false, so the caller keeps its connections.
   /// </summary>
   public savesysconnectionconfig( IGxContext context )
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
   /// isOK starts false and the error collection starts empty; both are copied to the out
   /// parameters after the run finishes.
   /// </summary>
   public void execute( SdtSysConnectionConfigSDT aP0_SysConnectionConfigSDT ,
                        out bool aP1_isOK ,
                        out GXBaseCollection<SdtErrorSDT> aP2_Errors )
   {
      this.AV11SysConnectionConfigSDT = aP0_SysConnectionConfigSDT;
      this.AV9isOK = false ;
      this.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
      initialize();
      executePrivate();
      aP1_isOK=this.AV9isOK;
      aP2_Errors=this.AV8Errors;
   }

   /// <summary>
   /// Returns the error collection directly; isOK still comes back through the out parameter.
   /// </summary>
   public GXBaseCollection<SdtErrorSDT> executeUdp( SdtSysConnectionConfigSDT aP0_SysConnectionConfigSDT ,
                                                    out bool aP1_isOK )
   {
      execute(aP0_SysConnectionConfigSDT, out aP1_isOK, out aP2_Errors);
      return AV8Errors ;
   }

   /// <summary>
   /// Queues a separate instance on the thread pool. The out values are read from this instance,
   /// not from the queued one, so they don't reflect the background run.
   /// </summary>
   public void executeSubmit( SdtSysConnectionConfigSDT aP0_SysConnectionConfigSDT ,
                              out bool aP1_isOK ,
                              out GXBaseCollection<SdtErrorSDT> aP2_Errors )
   {
      savesysconnectionconfig objsavesysconnectionconfig;
      objsavesysconnectionconfig = new savesysconnectionconfig();
      objsavesysconnectionconfig.AV11SysConnectionConfigSDT = aP0_SysConnectionConfigSDT;
      objsavesysconnectionconfig.AV9isOK = false ;
      objsavesysconnectionconfig.AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
      objsavesysconnectionconfig.context.SetSubmitInitialConfig(context);
      objsavesysconnectionconfig.initialize();
      ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objsavesysconnectionconfig);
      aP1_isOK=this.AV9isOK;
      aP2_Errors=this.AV8Errors;
   }

   private void executePrivateCatch( Object stateInfo )
   {
      try
      {
         ((savesysconnectionconfig)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
      }
   }

   /// <summary>
   /// Order of work: S111 first, because it may set the default repository parameter. Then the
   /// duplicate check, then the insert or update only if no duplicate was found.
   /// </summary>
   void executePrivate( )
   {
      AV9isOK = false;
      S111 ();
      if ( returnInSub )
      {
         cleanup();
         return;
      }
      AV25GXLvl5 = 0;
      /* Using cursor P00OH2 */
      pr_default.execute(0, new Object[] {AV11SysConnectionConfigSDT.gxTpr_Sysconncfgkey, AV11SysConnectionConfigSDT.gxTpr_Sysconncfgrep});
      // Status 101 means the cursor has no more rows, so the loop runs once for each row matching
      // the key and repository.
      while ( (pr_default.getStatus(0) != 101) )
      {
         A1145SysConnCfgRep = P00OH2_A1145SysConnCfgRep[0];
         A1144SysConnCfgKey = P00OH2_A1144SysConnCfgKey[0];
         A1146SysConnCfgName = P00OH2_A1146SysConnCfgName[0];
         AV25GXLvl5 = 1;
         AV13Error = new SdtErrorSDT(context);
         // Each duplicate row adds error 392, with its text taken from the GAM error-message
         // domain.
         AV13Error.gxTpr_Code = 392;
         AV13Error.gxTpr_Message = GeneXus.Programs.genexussecuritycommon.gxdomaingamerrormessages.getDescription(context,(long)(AV13Error.gxTpr_Code));
         AV8Errors.Add(AV13Error, 0);
         pr_default.readNext(0);
      }
      pr_default.close(0);
      // AV25GXLvl5 stays 0 only when no row matched; in that case the configuration is saved.
      if ( AV25GXLvl5 == 0 )
      {
         // Every field is trimmed before it is assigned, so leading and trailing spaces from the
         // SDT are never stored.
         AV10SysConnectionConfig.gxTpr_Sysconncfgkey = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgkey);
         AV10SysConnectionConfig.gxTpr_Sysconncfgrep = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgrep);
         AV10SysConnectionConfig.gxTpr_Sysconncfgname = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgname);
         AV10SysConnectionConfig.gxTpr_Sysconncfguser = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfguser);
         AV10SysConnectionConfig.gxTpr_Sysconncfgpwd = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgpwd);
         AV10SysConnectionConfig.gxTpr_Sysconncfgjson = StringUtil.Trim( AV11SysConnectionConfigSDT.gxTpr_Sysconncfgjson);
         // isOK becomes true only when the business component reports success. On failure, its
         // messages are merged into the error collection.
         AV10SysConnectionConfig.InsertOrUpdate();
         if ( AV10SysConnectionConfig.Success() )
         {
            AV9isOK = true;
         }
         else
         {
            AV12Messages = AV10SysConnectionConfig.GetMessages();
            new gamconcaterrorsmessagesbc(context ).execute( ref  AV8Errors,  AV12Messages) ;
         }
      }
      cleanup();
   }

   /// <summary>
   /// Counts all stored configurations before this save. Only a count of exactly 1 leads to S121;
   /// with 0 rows or 2 or more, the system parameter is not touched.
   /// </summary>
   protected void S111( )
   {
      returnInSub = false;
      AV14CountConnKey = 0;
      /* Using cursor P00OH3 */
      pr_default.execute(1);
      cV14CountConnKey = P00OH3_AV14CountConnKey[0];
      pr_default.close(1);
      // COUNT(*) is read into a short buffer, and the result is added to the counter, which was
      // zeroed just before.
      AV14CountConnKey += (short)(cV14CountConnKey);
      if ( AV14CountConnKey == 1 )
      {
         S121 ();
         if (returnInSub) return;
      }
   }

   /// <summary>
   /// Ensures SysPar 'DefaultRepositoryGUID' has a value. If it is empty, the parameter is taken
   /// from the stored configuration's repository, then the GAM general-settings cache is cleared.
   /// </summary>
   protected void S121( )
   {
      returnInSub = false;
      AV17SysParVal = "";
      /* Using cursor P00OH4 */
      pr_default.execute(2);
      // The loop stops after the first row, so only one value is read even if several rows match.
      while ( (pr_default.getStatus(2) != 101) )
      {
         A36SysParId = P00OH4_A36SysParId[0];
         A37SysParVal = P00OH4_A37SysParVal[0];
         AV17SysParVal = A37SysParVal;
         break;
      }
      pr_default.close(2);
      // A missing row and a value of only spaces are both handled as empty.
      if ( String.IsNullOrEmpty(StringUtil.RTrim( AV17SysParVal)) )
      {
         /* Using cursor P00OH5 */
         pr_default.execute(3);
         // Takes the repository of the first configuration in key, repository and name order. With
         // a count of 1, that is the single stored row.
         while ( (pr_default.getStatus(3) != 101) )
         {
            A1145SysConnCfgRep = P00OH5_A1145SysConnCfgRep[0];
            A1144SysConnCfgKey = P00OH5_A1144SysConnCfgKey[0];
            A1146SysConnCfgName = P00OH5_A1146SysConnCfgName[0];
            AV15SysConnCfgRep = A1145SysConnCfgRep;
            break;
         }
         pr_default.close(3);
         AV29GXLvl53 = 0;
         /* Using cursor P00OH6 */
         pr_default.execute(4, new Object[] {AV15SysConnCfgRep});
         // The UPDATE sets the trimmed repository value. A status other than 101 means a row was
         // found and updated, so no insert is needed.
         if ( (pr_default.getStatus(4) != 101) )
         {
            AV29GXLvl53 = 1;
         }
         pr_default.close(4);
         dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
         // No existing parameter row was found, so one is inserted with the id and the trimmed
         // repository GUID.
         if ( AV29GXLvl53 == 0 )
         {
            A36SysParId = "DefaultRepositoryGUID";
            A37SysParVal = StringUtil.Trim( AV15SysConnCfgRep);
            /* Using cursor P00OH7 */
            pr_default.execute(5, new Object[] {A36SysParId, A37SysParVal});
            pr_default.close(5);
            dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
            // Status 1 after the insert sets Gx_err to 1 and stores the GXM_noupdate message; any
            // other status clears both.
            if ( (pr_default.getStatus(5) == 1) )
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
         // Removes the "GeneralSettings" entry of the "com.genexus.gam.general" cache, so settings
         // are read again with the new default repository.
         AV19GAMCacheKey = "GeneralSettings";
         // Tracing is copied from the general-settings SDT created in initialize; nothing else
         // assigns it first.
         AV20CacheRepository.gxTpr_Enabletracing = AV22GAMGeneralSettingSDT.gxTpr_Enabletracing;
         new gamremovecache(context ).execute(  AV20CacheRepository,  "com.genexus.gam.general",  AV21GAMChacheAdditionalName,  AV19GAMCacheKey) ;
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

   /// <summary>
   /// Every buffer array has one slot, because each read copies only the current row into slot 0.
   /// </summary>
   public override void initialize( )
   {
      AV8Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
      scmdbuf = "";
      P00OH2_A1145SysConnCfgRep = new string[] {""} ;
      P00OH2_A1144SysConnCfgKey = new string[] {""} ;
      P00OH2_A1146SysConnCfgName = new string[] {""} ;
      A1145SysConnCfgRep = "";
      A1144SysConnCfgKey = "";
      A1146SysConnCfgName = "";
      AV13Error = new SdtErrorSDT(context);
      AV10SysConnectionConfig = new SdtSysConnectionConfig(context);
      AV12Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus");
      P00OH3_AV14CountConnKey = new short[1] ;
      AV17SysParVal = "";
      P00OH4_A36SysParId = new string[] {""} ;
      P00OH4_A37SysParVal = new string[] {""} ;
      A36SysParId = "";
      A37SysParVal = "";
      P00OH5_A1145SysConnCfgRep = new string[] {""} ;
      P00OH5_A1144SysConnCfgKey = new string[] {""} ;
      P00OH5_A1146SysConnCfgName = new string[] {""} ;
      AV15SysConnCfgRep = "";
      Gx_emsg = "";
      AV19GAMCacheKey = "";
      AV20CacheRepository = new SdtCacheRepository(context);
      AV22GAMGeneralSettingSDT = new SdtGAMGeneralSettingSDT(context);
      AV21GAMChacheAdditionalName = "";
      // The buffer groups follow the cursor order 0 to 5. The two UPDATE/INSERT cursors return no
      // columns, so their groups are empty. getResults fills these same arrays by index.
      pr_default = new DataStoreProvider(context, new savesysconnectionconfig__default(),
         new Object[][] {
             new Object[] {
            P00OH2_A1145SysConnCfgRep, P00OH2_A1144SysConnCfgKey, P00OH2_A1146SysConnCfgName
            }
            , new Object[] {
            P00OH3_AV14CountConnKey
            }
            , new Object[] {
            P00OH4_A36SysParId, P00OH4_A37SysParVal
            }
            , new Object[] {
            P00OH5_A1145SysConnCfgRep, P00OH5_A1144SysConnCfgKey, P00OH5_A1146SysConnCfgName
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

   private short AV25GXLvl5 ;
   private short AV14CountConnKey ;
   private short cV14CountConnKey ;
   private short AV29GXLvl53 ;
   private int GX_INS6 ;
   private String scmdbuf ;
   private String A1145SysConnCfgRep ;
   private String A1144SysConnCfgKey ;
   private String AV17SysParVal ;
   private String A36SysParId ;
   private String A37SysParVal ;
   private String AV15SysConnCfgRep ;
   private String Gx_emsg ;
   private String AV19GAMCacheKey ;
   private bool AV9isOK ;
   private bool returnInSub ;
   private String A1146SysConnCfgName ;
   private String AV21GAMChacheAdditionalName ;
   private IGxDataStore dsGAM;
   private IGxDataStore dsDefault;
   private IDataStoreProvider pr_default;
   private String[] P00OH2_A1145SysConnCfgRep ;
   private String[] P00OH2_A1144SysConnCfgKey ;
   private String[] P00OH2_A1146SysConnCfgName ;
   private short[] P00OH3_AV14CountConnKey ;
   private String[] P00OH4_A36SysParId ;
   private String[] P00OH4_A37SysParVal ;
   private String[] P00OH5_A1145SysConnCfgRep ;
   private String[] P00OH5_A1144SysConnCfgKey ;
   private String[] P00OH5_A1146SysConnCfgName ;
   private bool aP1_isOK ;
   private GXBaseCollection<SdtErrorSDT> aP2_Errors ;
   private GXBaseCollection<SdtErrorSDT> AV8Errors ;
   private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV12Messages ;
   private SdtErrorSDT AV13Error ;
   private SdtSysConnectionConfig AV10SysConnectionConfig ;
   private SdtSysConnectionConfigSDT AV11SysConnectionConfigSDT ;
   private SdtCacheRepository AV20CacheRepository ;
   private SdtGAMGeneralSettingSDT AV22GAMGeneralSettingSDT ;
}

public class savesysconnectionconfig__default : DataStoreHelperBase, IDataStoreHelper
{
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
      };
   }

   private static CursorDef[] def;
   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         Object[] prmP00OH2;
         prmP00OH2 = new Object[] {
         new ParDef("AV11SysC_2Sysconncfgkey",GXType.Char,40,0) ,
         new ParDef("AV11SysC_1Sysconncfgrep",GXType.Char,40,0)
         };
         Object[] prmP00OH3;
         prmP00OH3 = new Object[] {
         };
         Object[] prmP00OH4;
         prmP00OH4 = new Object[] {
         };
         Object[] prmP00OH5;
         prmP00OH5 = new Object[] {
         };
         Object[] prmP00OH6;
         prmP00OH6 = new Object[] {
         new ParDef("AV15SysConnCfgRep",GXType.Char,40,0)
         };
         Object[] prmP00OH7;
         prmP00OH7 = new Object[] {
         new ParDef("SysParId",GXType.Char,30,0) ,
         new ParDef("SysParVal",GXType.Char,254,0)
         };
         // The ForEach cursors (0 to 3) read rows, while 4 and 5 write. Cursor 5 wraps its INSERT
         // in a savepoint that is released after the insert.
         def= new CursorDef[] {
             new CursorDef("P00OH2", "SELECT SysConnCfgRep, SysConnCfgKey, SysConnCfgName FROM gam.SysConnectionConfig WHERE SysConnCfgKey = ( :AV11SysC_2Sysconncfgkey) and SysConnCfgRep = ( :AV11SysC_1Sysconncfgrep) ORDER BY SysConnCfgKey, SysConnCfgRep ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH2,100, GxCacheFrequency.OFF ,false,false )
            ,new CursorDef("P00OH3", "SELECT COUNT(*) FROM gam.SysConnectionConfig ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH3,1, GxCacheFrequency.OFF ,true,false )
            ,new CursorDef("P00OH4", "SELECT SysParId, SysParVal FROM gam.SysPar WHERE SysParId = ( 'DefaultRepositoryGUID') ORDER BY SysParId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH4,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00OH5", "SELECT SysConnCfgRep, SysConnCfgKey, SysConnCfgName FROM gam.SysConnectionConfig ORDER BY SysConnCfgKey, SysConnCfgRep, SysConnCfgName ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00OH5,1, GxCacheFrequency.OFF ,false,true )
            ,new CursorDef("P00OH6", "UPDATE gam.SysPar SET SysParVal=RTRIM(LTRIM(:AV15SysConnCfgRep))  WHERE SysParId = ( 'DefaultRepositoryGUID')", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK | GxErrorMask.GX_ROLLBACKSAVEPOINT, prmP00OH6)
            ,new CursorDef("P00OH7", "SAVEPOINT gxupdate;INSERT INTO gam.SysPar(SysParId, SysParVal) VALUES(:SysParId, :SysParVal);RELEASE SAVEPOINT gxupdate" , GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_MASKLOOPLOCK,prmP00OH7)
         };
      }
   }

   /// <summary>
   /// Copies the current row into the buffers registered in initialize. Cursors 0 and 3 read the
   /// first two columns as fixed Char(40) and the name as varchar; cursor 2 reads lengths 30 and
   /// 254.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
      switch ( cursor )
      {
            case 0 :
               ((String[]) buf[0])[0] = rslt.getString(1, 40) ;
               ((String[]) buf[1])[0] = rslt.getString(2, 40) ;
               ((String[]) buf[2])[0] = rslt.getVarchar(3) ;
               break;
            case 1 :
               ((short[]) buf[0])[0] = rslt.getShort(1) ;
               break;
            case 2 :
               ((String[]) buf[0])[0] = rslt.getString(1, 30) ;
               ((String[]) buf[1])[0] = rslt.getString(2, 254) ;
               break;
            case 3 :
               ((String[]) buf[0])[0] = rslt.getString(1, 40) ;
               ((String[]) buf[1])[0] = rslt.getString(2, 40) ;
               ((String[]) buf[2])[0] = rslt.getVarchar(3) ;
               break;
      }
   }

   /// <summary>
   /// Every cursor of this helper runs against the "GAM" store.
   /// </summary>
   public override string getDataStoreName( )
   {
     return "GAM";
  }

}

/// <summary>
/// Wraps GXUtil.UrlEncode as a procedure with execute, executeUdp and executeSubmit entry points.
/// It uses no database cursors.
/// </summary>
public class gamescapeurlcharacters : GXProcedure
{
   public gamescapeurlcharacters( )
   {
      context = new GxContext(  );
      DataStoreUtil.LoadDataStores( context);
      IsMain = true;
      context.SetDefaultTheme("Modern");
   }

   public gamescapeurlcharacters( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void release( )
   {
   }

   public void execute( string aP0_Text ,
                        out string aP1_TextEsc )
   {
      this.AV8Text = aP0_Text;
      this.AV9TextEsc = "" ;
      initialize();
      executePrivate();
      aP1_TextEsc=this.AV9TextEsc;
   }

   /// <summary>
   /// Returns the encoded text directly instead of through an out parameter.
   /// </summary>
   public String executeUdp( string aP0_Text )
   {
      execute(aP0_Text, out aP1_TextEsc);
      return AV9TextEsc ;
   }

   public void executeSubmit( string aP0_Text ,
                              out string aP1_TextEsc )
   {
      gamescapeurlcharacters objgamescapeurlcharacters;
      objgamescapeurlcharacters = new gamescapeurlcharacters();
      objgamescapeurlcharacters.AV8Text = aP0_Text;
      objgamescapeurlcharacters.AV9TextEsc = "" ;
      objgamescapeurlcharacters.context.SetSubmitInitialConfig(context);
      objgamescapeurlcharacters.initialize();
      ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objgamescapeurlcharacters);
      aP1_TextEsc=this.AV9TextEsc;
   }

   private void executePrivateCatch( Object stateInfo )
   {
      try
      {
         ((gamescapeurlcharacters)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
      }
   }

   void executePrivate( )
   {
      // The whole input is encoded in one call, and cleanup follows right away.
      AV9TextEsc = GXUtil.UrlEncode( AV8Text) ;
      cleanup();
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
      AV9TextEsc = "";
      /* GeneXus formulas. */
      context.Gx_err = 0;
   }

   private String AV8Text ;
   private String AV9TextEsc ;
   private String aP1_TextEsc ;
}

}
