/*
 * Looks up an application by repository id, GUID and version, and returns its id and type id, or
 * an error with code 39 when no row matches. A caller runs execute, executeUdp or executeSubmit.
 * Each copies the inputs into fields, then calls initialize to allocate the one-row result buffers
 * and the data-store provider. Then executePrivate opens the single cursor defined by the helper
 * class, copies the first row into the outputs and calls cleanup. The helper class supplies the
 * SQL text, binds the three parameters in order and copies the five selected columns into the
 * buffers that initialize created.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
namespace GAM.API
{
	public class gamapplicationgivenguidgetid : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context and loads the data stores, and IsMain makes
		/// cleanup close the connections when done.
		/// </summary>
		public gamapplicationgivenguidgetid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: shares the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public gamapplicationgivenguidgetid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Outputs start at zero and an empty error object, so on no match both ids stay 0 and only
		/// the error is filled.
		/// </summary>
		public void execute( SdtCacheRepository aP0_CacheRepository ,
							 string aP1_AppGUID ,
							 string aP2_AppVer ,
							 out long aP3_AppId ,
							 out long aP4_AppTypeId ,
							 out SdtErrorSDT aP5_Error )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10AppGUID = aP1_AppGUID;
			this.AV12AppVer = aP2_AppVer;
			this.AV9AppId = 0 ;
			this.AV15AppTypeId = 0 ;
			this.AV13Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP3_AppId=this.AV9AppId;
			aP4_AppTypeId=this.AV15AppTypeId;
			aP5_Error=this.AV13Error;
		}

		/// <summary>
		/// Same flow as execute, but also returns the error object so the call can be used as a
		/// value.
		/// </summary>
		public SdtErrorSDT executeUdp( SdtCacheRepository aP0_CacheRepository ,
									   string aP1_AppGUID ,
									   string aP2_AppVer ,
									   out long aP3_AppId ,
									   out long aP4_AppTypeId )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV10AppGUID = aP1_AppGUID;
			this.AV12AppVer = aP2_AppVer;
			this.AV9AppId = 0 ;
			this.AV15AppTypeId = 0 ;
			this.AV13Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP3_AppId=this.AV9AppId;
			aP4_AppTypeId=this.AV15AppTypeId;
			aP5_Error=this.AV13Error;
			return AV13Error ;
		}

		/// <summary>
		/// Runs the lookup on a thread-pool thread using a fresh instance configured from this
		/// context; the call returns without waiting for that work to finish.
		/// </summary>
		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
									 string aP1_AppGUID ,
									 string aP2_AppVer ,
									 out long aP3_AppId ,
									 out long aP4_AppTypeId ,
									 out SdtErrorSDT aP5_Error )
		{
			gamapplicationgivenguidgetid objgamapplicationgivenguidgetid;
			objgamapplicationgivenguidgetid = new gamapplicationgivenguidgetid();
			objgamapplicationgivenguidgetid.AV8CacheRepository = aP0_CacheRepository;
			objgamapplicationgivenguidgetid.AV10AppGUID = aP1_AppGUID;
			objgamapplicationgivenguidgetid.AV12AppVer = aP2_AppVer;
			objgamapplicationgivenguidgetid.AV9AppId = 0 ;
			objgamapplicationgivenguidgetid.AV15AppTypeId = 0 ;
			objgamapplicationgivenguidgetid.AV13Error = new SdtErrorSDT(context) ;
			objgamapplicationgivenguidgetid.context.SetSubmitInitialConfig(context);
			objgamapplicationgivenguidgetid.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgamapplicationgivenguidgetid);
			aP3_AppId=this.AV9AppId;
			aP4_AppTypeId=this.AV15AppTypeId;
			aP5_Error=this.AV13Error;
		}

		/// <summary>
		/// Worker entry for executeSubmit: exceptions are written to the event log instead of
		/// escaping the pool thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamapplicationgivenguidgetid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The version is trimmed and lowercased here, and the query compares it with
			// LOWER([AppVer]), so case and surrounding spaces on the input are ignored: " V1.0 "
			// becomes "v1.0" and matches a stored "V1.0".
			AV14AppVerLow = (string)(StringUtil.Trim( StringUtil.Lower( AV12AppVer)));
			// AV18GXLvl3 records whether any row was read; it stays 0 if the cursor returns
			// nothing.
			AV18GXLvl3 = 0;
			/* Using cursor P002X2 */
			pr_default.execute(0, new Object[] {AV8CacheRepository.gxTpr_Id, AV10AppGUID, AV14AppVerLow});
			// The loop body runs at most once: the query is TOP 1 and the break leaves after the
			// first row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A325AppVer = P002X2_A325AppVer[0];
				A311AppGUID = P002X2_A311AppGUID[0];
				A1RepId = P002X2_A1RepId[0];
				A131AppId = P002X2_A131AppId[0];
				A328AppTypeId = P002X2_A328AppTypeId[0];
				AV18GXLvl3 = 1;
				AV9AppId = A131AppId;
				AV15AppTypeId = A328AppTypeId;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			// Closed before the not-found check so the cursor is released on both paths.
			pr_default.close(0);
			if ( AV18GXLvl3 == 0 )
			{
				// No matching application: the error gets code 39 and the message that the
				// error-messages domain gives for that code.
				AV13Error.gxTpr_Code = 39;
				AV13Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV13Error.gxTpr_Code);
			}
			// cleanup also calls exitApplication, so nothing should follow this call in
			// executePrivate.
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

		protected void CloseOpenCursors()
		{

		}

		/// <summary>
		/// Each buffer is a one-element array that getResults overwrites per row; their order must
		/// match the SELECT column order and the buf indices in getResults.
		/// </summary>
		public override void initialize( )
		{
			AV14AppVerLow = "";
			scmdbuf = "";
			P002X2_A325AppVer = new string[] {""} ;
			P002X2_A311AppGUID = new string[] {""} ;
			P002X2_A1RepId = new int[1] ;
			P002X2_A131AppId = new long[1] ;
			P002X2_A328AppTypeId = new long[1] ;
			A325AppVer = "";
			A311AppGUID = "";
			pr_default = new DataStoreProvider(context, new gamapplicationgivenguidgetid__default(),
				new Object[][] {
					new Object[] {
					P002X2_A325AppVer, P002X2_A311AppGUID, P002X2_A1RepId, P002X2_A131AppId, P002X2_A328AppTypeId
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV18GXLvl3 ;
		private int A1RepId ;
		private long A131AppId ;
		private long A328AppTypeId ;
		private long AV9AppId ;
		private long AV15AppTypeId ;
		private string AV10AppGUID ;
		private string AV12AppVer ;
		private string AV14AppVerLow ;
		private string scmdbuf ;
		private string A325AppVer ;
		private string A311AppGUID ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P002X2_A325AppVer ;
		private string[] P002X2_A311AppGUID ;
		private int[] P002X2_A1RepId ;
		private long[] P002X2_A131AppId ;
		private long[] P002X2_A328AppTypeId ;
		private long aP3_AppId ;
		private long aP4_AppTypeId ;
		private SdtErrorSDT aP5_Error ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtErrorSDT AV13Error ;
	}

	public class gamapplicationgivenguidgetid__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the cursor definitions are built once and shared by every helper instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP002X2;
				// Parameter order here, in setParameters and in the array passed to
				// pr_default.execute must agree: repository id, GUID, then lowercased version.
				prmP002X2 = new Object[] {
				new Object[] {"@AV8CacheRepository__Id",SqlDbType.Int,9,0} ,
				new Object[] {"@AV10AppGUID",SqlDbType.Char,40,0} ,
				new Object[] {"@AV14AppVerLow",SqlDbType.Char,60,0}
				};
				// Rows are ordered by AppVer descending within repository and GUID, and TOP 1
				// keeps only the first; WITH (NOLOCK) reads without shared locks, so uncommitted
				// rows can be returned.
				def = new CursorDef[] {
				 new CursorDef("P002X2", "SELECT TOP 1 [AppVer], [AppGUID], [RepId], [AppId], [AppTypeId] FROM [Application] WITH (NOLOCK) WHERE ([RepId] = @AV8CacheRepository__Id and [AppGUID] = @AV10AppGUID) AND (LOWER([AppVer]) = @AV14AppVerLow) ORDER BY [RepId], [AppGUID], [AppVer] DESC ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002X2,1, 0, false, true  )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Column indexes are 1-based and follow the SELECT list; strings are read with the
				// same widths as the parameters, 60 for the version and 40 for the GUID.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 60);
					((string[]) buf[1])[0] = rslt.getString(2, 40);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					((long[]) buf[4])[0] = rslt.getLong(5);
					return;
			}
		}

		public void setParameters( int cursor ,
									IFieldSetter stmt ,
									Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// The casts must match the value types placed in the parameter array by
					// executePrivate and the SqlDbType entries in prmP002X2.
					stmt.SetParameter(1, (int)parms[0]);
					stmt.SetParameter(2, (string)parms[1]);
					stmt.SetParameter(3, (string)parms[2]);
					return;
			}
		}
	}

}
