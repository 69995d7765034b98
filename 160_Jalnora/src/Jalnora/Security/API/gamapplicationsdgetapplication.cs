/*
 * Looks up one application by client id inside the repository returned by a connection-and-user
 * check, and copies its id, GUID, name, description, client secret, encryption key and
 * anonymous-user flag into the caller's application object. Each public entry point sets the
 * instance fields, calls initialize to build the fetch buffers and data store provider, and then
 * runs executePrivate. That method does the check, reads matching rows through cursor 0, and for
 * an application of type 2 whose stored GUID differs from a non-blank input GUID, rewrites the
 * GUID through cursors 1 and 2 and commits. Errors collect in an ErrorSDT collection, and isOK is
 * true only when at least one row matched. The helper class holds the three SQL statements and
 * maps their parameters and result columns onto the buffer arrays.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.NTier.GXBaseCollections;
using GeneXus.Data.NTier.GXBaseObjects;
using GeneXus.Procedure;
using GeneXus.Utils;
using gxdomaingamerrormessages = GeneXus.Security.API.gxdomaingamerrormessages;
namespace Jalnora.Security.API
{
	public class gamapplicationsdgetapplication : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context and loads the data stores, and sets
		/// IsMain to true so cleanup closes the connections this instance opened.
		/// </summary>
		public gamapplicationsdgetapplication( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			this.IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested constructor: reuses the caller's context, and sets IsMain to false so cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public gamapplicationsdgetapplication( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The application is passed by ref and filled in place, so the caller gets back the same
		/// object with its fields set. The errors collection created here can be replaced during
		/// executePrivate, because the connection check hands back its own collection as an out
		/// argument.
		/// </summary>
		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
							 ref SdtApplicationCreateSDT aP1_Application ,
							 out bool aP2_isOK ,
							 out IGxCollection aP3_Errors )
		{
			this.AV19GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV21Application = aP1_Application;
			this.AV14isOK = false ;
			this.AV13Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP1_Application=this.AV21Application;
			aP2_isOK=this.AV14isOK;
			aP3_Errors=this.AV13Errors;
		}

		/// <summary>
		/// Returns the errors as the return value. The field used as the out target is not read
		/// afterwards, because after execute AV13Errors holds the collection that was written to
		/// it.
		/// </summary>
		public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
										 ref SdtApplicationCreateSDT aP1_Application ,
										 out bool aP2_isOK )
		{
			execute( aP0_GAMGX_IDE_Connection, ref aP1_Application, out aP2_isOK, out aP3_Errors);
			return AV13Errors ;
		}

		/// <summary>
		/// Copies the inputs into a second instance with its own context and queues that instance's
		/// executePrivate on the thread pool. The method returns without waiting, so its out values
		/// are read from this instance's fields and not from the queued run.
		/// </summary>
		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
								   ref SdtApplicationCreateSDT aP1_Application ,
								   out bool aP2_isOK ,
								   out IGxCollection aP3_Errors )
		{
			gamapplicationsdgetapplication objgamapplicationsdgetapplication;
			objgamapplicationsdgetapplication = new gamapplicationsdgetapplication();
			objgamapplicationsdgetapplication.AV19GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgamapplicationsdgetapplication.AV21Application = aP1_Application;
			objgamapplicationsdgetapplication.AV14isOK = false ;
			objgamapplicationsdgetapplication.AV13Errors = new GxObjectCollection(context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			objgamapplicationsdgetapplication.context.SetSubmitInitialConfig(context);
			objgamapplicationsdgetapplication.initialize();
			ThreadPool.QueueUserWorkItem( new WaitCallback( executePrivateCatch ),objgamapplicationsdgetapplication);
			aP1_Application=this.AV21Application;
			aP2_isOK=this.AV14isOK;
			aP3_Errors=this.AV13Errors;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamapplicationsdgetapplication)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is logged and not rethrown, so a failure on the worker thread
				// leaves a trace without ending the process.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
			}
		}

		/// <summary>
		/// Runs the checks, the lookup and the optional GUID rewrite in that order. Every exit
		/// path, early or normal, ends in cleanup.
		/// </summary>
		void executePrivate( )
		{
			// Starts as false so that any early return reports failure.
			AV14isOK = false;
			// Fills the cache repository, whose GUID scopes both queries below, and replaces
			// AV13Errors with the check's own collection. Any entry in it stops the run.
			new Jalnora.Security.API.gamgx_ide_validconnectionanduser(context ).execute( ref  AV19GAMGX_IDE_Connection, out  AV11CacheRepository, out  AV22User, out  AV13Errors) ;
			if ( AV13Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// RTrim turns an all-space client id into an empty string, so "   " counts as blank. A
			// blank id adds error code 39 and returns before any query runs.
			if ( (String.IsNullOrEmpty(StringUtil.RTrim( AV21Application.gxTpr_Clientid))) || (String.IsNullOrEmpty(StringUtil.RTrim( AV21Application.gxTpr_Clientid))) )
			{
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 39;
				AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
				AV13Errors.Add(AV12Error, 0);
				cleanup();
				return  ;
			}
			// Stays 0 when the loop body never runs and is set to 1 by the first fetched row,
			// which decides below whether the not-found error is added.
			AV28GXLvl15 = 0;
			/* Optimized FOR EACH. */
			AV26InputGUID = AV21Application.gxTpr_Guid;
			/* Using cursor P008A2 */
			pr_default.execute(0, new Object[] {AV11CacheRepository.gxTpr_Guid, AV21Application.gxTpr_Clientid});
			// Status 101 means there are no more rows. Each readNext refills element 0 of every
			// buffer array that initialize passed to the provider.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1RepId = P008A2_A1RepId[0];
				A867AppCliId = P008A2_A867AppCliId[0];
				n867AppCliId = P008A2_n867AppCliId[0];
				A285RepGUID = P008A2_A285RepGUID[0];
				A897AppType = P008A2_A897AppType[0];
				A311AppGUID = P008A2_A311AppGUID[0];
				A131AppId = P008A2_A131AppId[0];
				A310AppName = P008A2_A310AppName[0];
				n310AppName = P008A2_n310AppName[0];
				A445AppDsc = P008A2_A445AppDsc[0];
				n445AppDsc = P008A2_n445AppDsc[0];
				A868AppCliSecret = P008A2_A868AppCliSecret[0];
				n868AppCliSecret = P008A2_n868AppCliSecret[0];
				A913AppCliEncKey = P008A2_A913AppCliEncKey[0];
				A1035AppCliAutoRegAnomymousUser = P008A2_A1035AppCliAutoRegAnomymousUser[0];
				A285RepGUID = P008A2_A285RepGUID[0];
				// When several rows match, each one overwrites the fields set by the previous one.
				// The last row in RepId, AppId order decides the values returned and the type used
				// below.
				OV23AppType = AV23AppType;
				AV28GXLvl15 = 1;
				AV23AppType = A897AppType;
				AV24AppGUID = A311AppGUID;
				AV21Application.gxTpr_Id = A131AppId;
				AV21Application.gxTpr_Guid = A311AppGUID;
				AV21Application.gxTpr_Name = A310AppName;
				AV21Application.gxTpr_Description = A445AppDsc;
				AV21Application.gxTpr_Clientsecret = A868AppCliSecret;
				AV21Application.gxTpr_Clientencriptionkey = A913AppCliEncKey;
				AV21Application.gxTpr_Clientautoregisteranomymoususer = A1035AppCliAutoRegAnomymousUser;
				AV14isOK = true;
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// No matching row gives the same code 39 as a blank client id, and isOK stays false.
			if ( AV28GXLvl15 == 0 )
			{
				AV12Error = new SdtErrorSDT(context);
				AV12Error.gxTpr_Code = 39;
				AV12Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV12Error.gxTpr_Code);
				AV13Errors.Add(AV12Error, 0);
			}
			if ( AV14isOK )
			{
				// Example: stored GUID "A" with input "B" leads to a rewrite to "B". A blank input
				// keeps "A", and the caller receives "A". Applications of other types are never
				// rewritten.
				if ( AV23AppType == 2 )
				{
					if ( ! (String.IsNullOrEmpty(StringUtil.RTrim( AV26InputGUID))) )
					{
						if ( StringUtil.StrCmp(AV24AppGUID, AV26InputGUID) != 0 )
						{
							// Set only when the locking cursor finds a row, so no commit runs if
							// no row is found on this second read.
							AV25ChangeGUID = false;
							/* Optimized FOR EACH. */
							/* Using cursor P008A3 */
							pr_default.execute(1, new Object[] {AV11CacheRepository.gxTpr_Guid, AV21Application.gxTpr_Clientid});
							while ( (pr_default.getStatus(1) != 101) )
							{
								A1RepId = P008A3_A1RepId[0];
								A867AppCliId = P008A3_A867AppCliId[0];
								n867AppCliId = P008A3_n867AppCliId[0];
								A285RepGUID = P008A3_A285RepGUID[0];
								A311AppGUID = P008A3_A311AppGUID[0];
								A131AppId = P008A3_A131AppId[0];
								A285RepGUID = P008A3_A285RepGUID[0];
								// The caller's GUID goes into both the row value used by the
								// update and the returned application, so the two agree.
								A311AppGUID = AV26InputGUID;
								AV21Application.gxTpr_Guid = A311AppGUID;
								AV25ChangeGUID = true;
								// Reset before each update so that the status of one row's update
								// does not carry over to the next row.
								context.Gx_err = 0;
								/* Using cursor P008A4 */
								pr_default.execute(2, new Object[] {A311AppGUID, A1RepId, A131AppId});
								// Status 1 from the update cursor sets Gx_err and stores a
								// no-update message in Gx_emsg. The loop still moves on to the
								// next row.
								if ( (pr_default.getStatus(2) == 1) )
								{
									context.Gx_err = 1;
								}
								pr_default.close(2);
								// Marks Application as updated in the default store's smart cache
								// after each update attempt, whether or not it succeeded.
								dsDefault.SmartCacheProvider.SetUpdated("Application") ;
								if ( context.Gx_err == 1 )
								{
									Gx_emsg = context.GetMessage( "GXM_noupdate", "");
								}
								pr_default.readNext(1);
							}
							pr_default.close(1);
							if ( AV25ChangeGUID )
							{
								// A single commit after the loop covers every row updated in it.
								context.CommitDataStores("GAMApplicationSDGetApplication");
							}
						}
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Runs the cursor-closing hook, closes connections only for a standalone instance, then
		/// calls exitApplication.
		/// </summary>
		public void cleanup( )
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
		/// Allocates the one-element arrays that the provider fills for each fetched row. Within
		/// each inner array the order must match the buf indexes in getResults. The third inner
		/// array is empty because the update cursor returns no columns.
		/// </summary>
		public override void initialize( )
		{
			AV11CacheRepository = new SdtCacheRepository(context);
			AV22User = new SdtUserSDT(context);
			AV12Error = new SdtErrorSDT(context);
			scmdbuf = "";
			P008A2_A1RepId = new int[1] ;
			P008A2_A867AppCliId = new string[] {""} ;
			P008A2_n867AppCliId = new bool[] {false} ;
			P008A2_A285RepGUID = new string[] {""} ;
			P008A2_A897AppType = new short[1] ;
			P008A2_A311AppGUID = new string[] {""} ;
			P008A2_A131AppId = new long[1] ;
			P008A2_A310AppName = new string[] {""} ;
			P008A2_n310AppName = new bool[] {false} ;
			P008A2_A445AppDsc = new string[] {""} ;
			P008A2_n445AppDsc = new bool[] {false} ;
			P008A2_A868AppCliSecret = new string[] {""} ;
			P008A2_n868AppCliSecret = new bool[] {false} ;
			P008A2_A913AppCliEncKey = new string[] {""} ;
			P008A2_A1035AppCliAutoRegAnomymousUser = new bool[] {false} ;
			A867AppCliId = "";
			A285RepGUID = "";
			A311AppGUID = "";
			A310AppName = "";
			A445AppDsc = "";
			A868AppCliSecret = "";
			A913AppCliEncKey = "";
			// Starts at 1, so the type 2 branch cannot run on a value left from an earlier state
			// when no row sets it.
			AV23AppType = 1;
			AV24AppGUID = "";
			P008A3_A1RepId = new int[1] ;
			P008A3_A867AppCliId = new string[] {""} ;
			P008A3_n867AppCliId = new bool[] {false} ;
			P008A3_A285RepGUID = new string[] {""} ;
			P008A3_A311AppGUID = new string[] {""} ;
			P008A3_A131AppId = new long[1] ;
			Gx_emsg = "";
			// Cursor numbers 0, 1 and 2 used in executePrivate index both this buffer array and
			// the cursors returned by getCursors.
			pr_default = new DataStoreProvider(context, new gamapplicationsdgetapplication__default(),
				new Object[][] {
					new Object[] {
					P008A2_A1RepId, P008A2_A867AppCliId, P008A2_n867AppCliId, P008A2_A285RepGUID, P008A2_A897AppType, P008A2_A311AppGUID, P008A2_A131AppId, P008A2_A310AppName, P008A2_n310AppName, P008A2_A445AppDsc,
					P008A2_n445AppDsc, P008A2_A868AppCliSecret, P008A2_n868AppCliSecret, P008A2_A913AppCliEncKey, P008A2_A1035AppCliAutoRegAnomymousUser
					}
					, new Object[] {
					P008A3_A1RepId, P008A3_A867AppCliId, P008A3_n867AppCliId, P008A3_A285RepGUID, P008A3_A311AppGUID, P008A3_A131AppId
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV28GXLvl15 ;
		private short A897AppType ;
		private short OV23AppType ;
		private short AV23AppType ;
		private int A1RepId ;
		private long A131AppId ;
		private string scmdbuf ;
		private string A867AppCliId ;
		private string A285RepGUID ;
		private string A311AppGUID ;
		private string A310AppName ;
		private string A445AppDsc ;
		private string A868AppCliSecret ;
		private string A913AppCliEncKey ;
		private string AV24AppGUID ;
		private string AV26InputGUID ;
		private string Gx_emsg ;
		private bool AV14isOK ;
		/// <summary>
		/// The n-prefixed flags hold whether the matching column was NULL, as read by wasNull in
		/// getResults.
		/// </summary>
		private bool n867AppCliId ;
		private bool n310AppName ;
		private bool n445AppDsc ;
		private bool n868AppCliSecret ;
		private bool A1035AppCliAutoRegAnomymousUser ;
		private bool AV25ChangeGUID ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private SdtApplicationCreateSDT aP1_Application ;
		private IDataStoreProvider pr_default ;
		private int[] P008A2_A1RepId ;
		private string[] P008A2_A867AppCliId ;
		private bool[] P008A2_n867AppCliId ;
		private string[] P008A2_A285RepGUID ;
		private short[] P008A2_A897AppType ;
		private string[] P008A2_A311AppGUID ;
		private long[] P008A2_A131AppId ;
		private string[] P008A2_A310AppName ;
		private bool[] P008A2_n310AppName ;
		private string[] P008A2_A445AppDsc ;
		private bool[] P008A2_n445AppDsc ;
		private string[] P008A2_A868AppCliSecret ;
		private bool[] P008A2_n868AppCliSecret ;
		private string[] P008A2_A913AppCliEncKey ;
		private bool[] P008A2_A1035AppCliAutoRegAnomymousUser ;
		private int[] P008A3_A1RepId ;
		private string[] P008A3_A867AppCliId ;
		private bool[] P008A3_n867AppCliId ;
		private string[] P008A3_A285RepGUID ;
		private string[] P008A3_A311AppGUID ;
		private long[] P008A3_A131AppId ;
		private bool aP2_isOK ;
		private IGxCollection aP3_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV13Errors ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtErrorSDT AV12Error ;
		private SdtGAMGX_IDE_Connection AV19GAMGX_IDE_Connection ;
		private SdtApplicationCreateSDT AV21Application ;
		private SdtUserSDT AV22User ;
	}

	/// <summary>
	/// Supplies the cursor definitions, parameter binding and row reading for the provider built in
	/// initialize.
	/// </summary>
	public class gamapplicationsdgetapplication__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			// The definitions are built before the cursors are created, and the array order here
			// fixes the cursor numbers 0, 1 and 2.
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new UpdateCursor(def[2])
			};
		}

		/// <summary>
		/// Static, so it is built on the first call and then shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
					Object[] prmP008A2;
					 prmP008A2 = new Object[] {
					new Object[] {"@AV11CacheRepository__Guid",SqlDbType.NChar,40,0} ,
					new Object[] {"@AV21Application__Clientid",SqlDbType.NChar,40,0}
					} ;
					Object[] prmP008A3;
					 prmP008A3 = new Object[] {
					new Object[] {"@AV11CacheRepository__Guid",SqlDbType.NChar,40,0} ,
					new Object[] {"@AV21Application__Clientid",SqlDbType.NChar,40,0}
					} ;
					Object[] prmP008A4;
					 prmP008A4 = new Object[] {
					new Object[] {"@AppGUID",SqlDbType.NChar,40,0} ,
					new Object[] {"@RepId",SqlDbType.Int,9,0} ,
					new Object[] {"@AppId",SqlDbType.Decimal,12,0}
					} ;
					// P008A2 reads with NOLOCK, P008A3 takes UPDLOCK on Application rows for the
					// rewrite, and P008A4 updates one row by key. The NChar 40 parameters match
					// the 40-character reads in getResults.
					def= new CursorDef[] {
						 new CursorDef("P008A2", "SELECT T1.[RepId], T1.[AppCliId], T2.[RepGUID], T1.[AppType], T1.[AppGUID], T1.[AppId], T1.[AppName], T1.[AppDsc], T1.[AppCliSecret], T1.[AppCliEncKey], T1.[AppCliAutoRegAnomymousUser] FROM (gam.[Application] T1 WITH (NOLOCK) INNER JOIN gam.[Repository] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId]) WHERE (T2.[RepGUID] = @AV11CacheRepository__Guid) AND (T1.[AppCliId] = @AV21Application__Clientid) ORDER BY T1.[RepId], T1.[AppId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008A2,100, GxCacheFrequency.OFF ,false,false )
						,new CursorDef("P008A3", "SELECT T1.[RepId], T1.[AppCliId], T2.[RepGUID], T1.[AppGUID], T1.[AppId] FROM (gam.[Application] T1 WITH (UPDLOCK) INNER JOIN gam.[Repository] T2 WITH (NOLOCK) ON T2.[RepId] = T1.[RepId]) WHERE (T2.[RepGUID] = @AV11CacheRepository__Guid) AND (T1.[AppCliId] = @AV21Application__Clientid) ORDER BY T1.[RepId], T1.[AppId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP008A3,1, GxCacheFrequency.OFF ,true,false )
						,new CursorDef("P008A4", "UPDATE gam.[Application] SET [AppGUID]=@AppGUID  WHERE [RepId] = @RepId AND [AppId] = @AppId", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP008A4)
					};
			 }
		}

		/// <summary>
		/// Column numbers are 1-based and buf indexes are 0-based. For cursor 0, column 7 (AppName)
		/// is read up to 254 characters into buf[7], and its NULL flag goes into buf[8].
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 40);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getString(3, 40);
						((short[]) buf[4])[0] = rslt.getShort(4);
						((string[]) buf[5])[0] = rslt.getString(5, 40);
						((long[]) buf[6])[0] = rslt.getLong(6);
						((string[]) buf[7])[0] = rslt.getString(7, 254);
						((bool[]) buf[8])[0] = rslt.wasNull(7);
						((string[]) buf[9])[0] = rslt.getString(8, 254);
						((bool[]) buf[10])[0] = rslt.wasNull(8);
						((string[]) buf[11])[0] = rslt.getString(9, 40);
						((bool[]) buf[12])[0] = rslt.wasNull(9);
						((string[]) buf[13])[0] = rslt.getString(10, 32);
						((bool[]) buf[14])[0] = rslt.getBool(11);
						break;
					case 1 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 40);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						((string[]) buf[3])[0] = rslt.getString(3, 40);
						((string[]) buf[4])[0] = rslt.getString(4, 40);
						((long[]) buf[5])[0] = rslt.getLong(5);
						break;
			}
		}

		/// <summary>
		/// The parms order follows the Object arrays passed to pr_default.execute. Case 2 casts
		/// RepId to int and AppId to long, matching their Int and Decimal 12 declarations.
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
						break;
					case 1 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (string)parms[1]);
						break;
					case 2 :
						stmt.SetParameter(1, (string)parms[0]);
						stmt.SetParameter(2, (int)parms[1]);
						stmt.SetParameter(3, (long)parms[2]);
						break;
			}
		}

		/// <summary>
		/// Binds these cursors to the data store named GAM, which is the store whose gam schema
		/// tables the statements read and update.
		/// </summary>
		public string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
