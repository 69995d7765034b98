/*
 * Describes the GAM data-store cursors used by two procedures and implements one of them, which
 * restores a connection's plain username. createappgam__gam declares no cursors.
 * createappgam__default declares an insert into gam.ApplicationProp, a select of an application
 * environment joined to its application, and an update of gam.Application. gamrepconnectiondecrypt
 * looks up the repository named in the connection, derives that repository's key, and decrypts the
 * username. It keeps the result only when the result's trailing six-character checksum matches a
 * recomputed one. Each helper caches its cursor definitions in a static array, which getCursors
 * builds before wrapping them in cursor objects.
 */
using System;
using System.Resources;
using System.Threading;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Resources;
using GeneXus.Mail;
using SdtConnection = Jalnora.Security.API.SdtConnection;
using gamreturnrepositorykey = GAM.API.gamreturnrepositorykey;
namespace GeneXus.Security.API
{
	/// <summary>
	/// Helper for a data store with no statements: getCursors returns an empty array and getResults
	/// reads nothing.
	/// </summary>
	public class createappgam__gam : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[0] ;
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// An empty definition array is still stored, so the null check only triggers on the
			// first call.
			if ( def == null )
			{
				def = new CursorDef[0];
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
	/// The returned cursors are indexed 0 to 2 in the same order as the def array, and callers pick
	/// a statement by that index.
	/// </summary>
	public class createappgam__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[3] {new UpdateCursor(def[0]) , new ForEachCursor(def[1]) , new UpdateCursor(def[2]) };
		}

		/// <summary>
		/// Shared by all instances and filled once, on the first getCursors call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00GI2;
				// Parameter order must match the placeholders in the INSERT; AppPropValue is the
				// only nullable one here.
				prmP00GI2 = new Object[] {
				new ParDef("RepId", GXType.Int32, 9, 0) ,
				new ParDef("AppId", GXType.Int64, 12, 0) ,
				new ParDef("AppPropId", GXType.NChar, 60, 0) ,
				new ParDef("AppPropToken", GXType.NChar, 40, 0) ,
				new ParDef("AppPropValue", GXType.NVarChar, 400, 0){Nullable=true}
				};
				Object[] prmP00GI3;
				prmP00GI3 = new Object[] {
				new ParDef("AV29DefaultEnvironmentId", GXType.Int64, 12, 0)
				};
				Object[] prmP00GI4;
				prmP00GI4 = new Object[] {
				new ParDef("AppUpdDate", GXType.DateTime, 10, 5){Nullable=true} ,
				new ParDef("AppUpdUser", GXType.NVarChar, 250, 60){Nullable=true} ,
				new ParDef("AppCreDate", GXType.DateTime, 10, 5){Nullable=true} ,
				new ParDef("AppCreUser", GXType.NVarChar, 250, 60){Nullable=true} ,
				new ParDef("AppOrder", GXType.Int32, 9, 0) ,
				new ParDef("AppCurEnvId", GXType.Int64, 12, 0){Nullable=true} ,
				new ParDef("AV8RepId", GXType.Int32, 9, 0) ,
				new ParDef("AV13AppIdAppGAM", GXType.Int64, 12, 0)
				};
				// The select is filtered to RepId 1, one fixed AppGUID and the environment id
				// passed in; the update targets the application row keyed by the last two
				// parameters.
				def= new CursorDef[] {
					new CursorDef("P00GI2", "SAVEPOINT gxupdate;INSERT INTO gam.ApplicationProp(RepId, AppId, AppPropId, AppPropToken, AppPropValue) VALUES(:RepId, :AppId, :AppPropId, :AppPropToken, :AppPropValue);RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_MASKLOOPLOCK,prmP00GI2)
					,new CursorDef("P00GI3", "SELECT T1.AppEnvId, T2.AppGUID, T1.RepId, T1.AppId FROM (gam.AppEnvironment T1 INNER JOIN gam.Application T2 ON T2.RepId = T1.RepId AND T2.AppId = T1.AppId) WHERE (T1.RepId = 1) AND (T2.AppGUID = ( '8d9934db-05db-4d64-adba-5e0466c3a56f')) AND (T1.AppEnvId = :AV29DefaultEnvironmentId) ORDER BY T1.RepId, T1.AppId, T1.AppEnvId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00GI3,1, GxCacheFrequency.OFF ,true,true )
					,new CursorDef("P00GI4", "UPDATE gam.Application SET AppUpdDate=:AppUpdDate, AppUpdUser=:AppUpdUser, AppCreDate=:AppCreDate, AppCreUser=:AppCreUser, AppOrder=:AppOrder, AppCurEnvId=:AppCurEnvId  WHERE RepId = :AV8RepId and AppId = :AV13AppIdAppGAM", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP00GI4)
				};
			}
		}

		public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
		{
			// Only cursor 1, the select, produces rows; indexes 0 and 2 fall through without
			// writing. Columns are read by 1-based position into slot 0 of each buffer array, with
			// AppGUID read at length 40.
			switch ( cursor )
			{
					case 1:
					((long[]) buf[0])[0] = rslt.getLong(1);
					((String[]) buf[1])[0] = rslt.getString(2, 40);
					((int[]) buf[2])[0] = rslt.getInt(3);
					((long[]) buf[3])[0] = rslt.getLong(4);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

	/// <summary>
	/// Procedure that replaces the encrypted Username of an SdtConnection with its decrypted value
	/// when the checksum check passes.
	/// </summary>
	public class gamrepconnectiondecrypt : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates and owns its context, so cleanup will close its connections.
		/// </summary>
		public gamrepconnectiondecrypt( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: shares the caller's context and leaves its connections open.
		/// </summary>
		public gamrepconnectiondecrypt( IGxContext context )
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
		/// The connection is passed by ref and may come back with a changed Username; initialize
		/// must run first because it builds the cursor provider that executePrivate uses.
		/// </summary>
		public void execute( ref SdtConnection aP0_Connection )
		{
			this.AV9Connection = aP0_Connection;
			initialize();
			executePrivate();
			aP0_Connection=this.AV9Connection;
		}

		public SdtConnection executeUdp( )
		{
			execute(ref aP0_Connection);
			return AV9Connection ;
		}

		/// <summary>
		/// Runs the work on a thread pool thread, using a new instance that takes the connection
		/// reference and this context's submit settings; the call returns before that work
		/// finishes.
		/// </summary>
		public void executeSubmit( ref SdtConnection aP0_Connection )
		{
			gamrepconnectiondecrypt objgamrepconnectiondecrypt;
			objgamrepconnectiondecrypt = new gamrepconnectiondecrypt();
			objgamrepconnectiondecrypt.AV9Connection = aP0_Connection;
			objgamrepconnectiondecrypt.context.SetSubmitInitialConfig(context);
			objgamrepconnectiondecrypt.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objgamrepconnectiondecrypt);
			aP0_Connection=this.AV9Connection;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((gamrepconnectiondecrypt)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
				// Logged and not rethrown, so a failure in the pool thread's work item does not end the process.
			}
		}

		private void executePrivate( )
		{
			/* Using cursor P00FN2 */
			pr_default.execute(0, new Object[] {AV9Connection.gxTpr_Repository});
			// The break at the end limits processing to the first repository row returned for the
			// GUID.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A285RepGUID = P00FN2_A285RepGUID[0];
				A200RepVer = P00FN2_A200RepVer[0];
				A201RepUpg = P00FN2_A201RepUpg[0];
				A1RepId = P00FN2_A1RepId[0];
				// The key is derived from the repository's version and upgrade values.
				new gamreturnrepositorykey(context ).execute( "", A200RepVer, "", A201RepUpg, out  AV14Repkey);
				AV12TxtToDecrypt = Crypto.Decrypt64( AV9Connection.gxTpr_Username, AV14Repkey) ;
				AV12TxtToDecrypt = StringUtil.Trim( AV12TxtToDecrypt);
				// Decrypted text must hold a name of at least one character followed by a
				// six-character checksum; shorter text leaves the username unchanged.
				if ( StringUtil.Len( AV12TxtToDecrypt) > 6 )
				{
					// Example with 1-based positions: for "adminA1B2C3" (length 11), the checksum
					// starts at 11-5=6 and is "A1B2C3", and the name is the first 11-6=5
					// characters, "admin".
					AV8ChkSum = StringUtil.Substring( AV12TxtToDecrypt, StringUtil.Len( AV12TxtToDecrypt) - 5, 6);
					AV13UserName = StringUtil.Substring( AV12TxtToDecrypt, 1, StringUtil.Len( AV12TxtToDecrypt) - 6);
					AV10NewChkSum = Crypto.CheckSum( StringUtil.Trim( AV13UserName), 6);
					// On a mismatch, Username keeps its original encrypted value.
					if ( StringUtil.StrCmp(StringUtil.Trim( AV8ChkSum), StringUtil.Trim( AV10NewChkSum)) == 0 )
					{
						AV9Connection.gxTpr_Username = AV13UserName;
					}
				}
				/* Exiting from a For First loop. */
				if (true) break;
			}
			// Runs whether or not a row was read, then cleanup ends the procedure.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// CloseOpenCursors is empty here; connections are closed only when IsMain, so a context
		/// shared with a caller stays open.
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
			scmdbuf = "";
			P00FN2_A285RepGUID = new String[] {""} ;
			P00FN2_A200RepVer = new String[] {""} ;
			P00FN2_A201RepUpg = new String[] {""} ;
			P00FN2_A1RepId = new int[1] ;
			A285RepGUID = "";
			A200RepVer = "";
			A201RepUpg = "";
			AV14Repkey = "";
			AV12TxtToDecrypt = "";
			AV8ChkSum = "";
			AV13UserName = "";
			AV10NewChkSum = "";
			// The buffer order here must match the column order that
			// gamrepconnectiondecrypt__default.getResults writes for cursor 0.
			pr_default = new DataStoreProvider(context, new gamrepconnectiondecrypt__default(),
				new Object[][] {
					new Object[] {
					P00FN2_A285RepGUID, P00FN2_A200RepVer, P00FN2_A201RepUpg, P00FN2_A1RepId
					}
				}
			);
			context.Gx_err = 0;

		}

		private int A1RepId ;
		private String scmdbuf ;
		private String A285RepGUID ;
		private String A200RepVer ;
		private String A201RepUpg ;
		private String AV14Repkey ;
		private String AV12TxtToDecrypt ;
		private String AV8ChkSum ;
		private String AV10NewChkSum ;
		private String AV13UserName ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers that the provider fills for each fetched row; executePrivate copies
		/// slot 0 into the scalar fields.
		/// </summary>
		private String[] P00FN2_A285RepGUID ;
		private String[] P00FN2_A200RepVer ;
		private String[] P00FN2_A201RepUpg ;
		private int[] P00FN2_A1RepId ;
		private SdtConnection aP0_Connection ;
		private SdtConnection AV9Connection ;
	}

	/// <summary>
	/// Cursor helper for gamrepconnectiondecrypt: a single select of the repository row whose
	/// RepGUID equals the connection's Repository value.
	/// </summary>
	public class gamrepconnectiondecrypt__default : GeneXus.Data.NTier.DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions( );
			return new Cursor[1] { new ForEachCursor(def[0]) };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00FN2;
				prmP00FN2 = new Object[] {
				new ParDef("AV9Connection__Repository", GXType.NChar, 40, 0)
				};
				def= new CursorDef[] {
					new CursorDef("P00FN2", "SELECT RepGUID, RepVer, RepUpg, RepId FROM gam.Repository WHERE RepGUID = ( :AV9Connection__Repository) ORDER BY RepGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this, prmP00FN2,1, GxCacheFrequency.HARDLY_EVER ,true,true )
				};
			}
		}

		public void getResults( int cursor ,
                               IFieldGetter rslt ,
                               Object[] buf )
		{
			switch ( cursor )
			{
					// Fills the four one-element buffers in SELECT column order: GUID at length
					// 40, version and upgrade at length 60, then the id.
					case 0:
					((String[]) buf[0])[0] = rslt.getString(1, 40);
					((String[]) buf[1])[0] = rslt.getString(2, 60);
					((String[]) buf[2])[0] = rslt.getString(3, 60);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
