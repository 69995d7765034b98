/*
 * Holds two GeneXus classes for the "GAM" data store. The first, a data-store helper, builds four
 * cursors over repositories, repository connections and users, and moves values between object
 * arrays and SQL parameters or result columns. The second, a procedure, reads, writes or drops one
 * repository entry in a named cache, keyed by the trimmed repository GUID. In that procedure,
 * every failure becomes error code 2 added to the returned error list; nothing is thrown. The
 * procedure does not use the helper's cursors; it works only through the cache object.
 */
using System;
using System.Data;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace Jalnora.Security.API.Oracle
{
	#pragma warning disable 219
	/// <summary>
	/// Cursor numbers 0 to 3 are shared by getCursors, cursorDefinitions, getResults and
	/// setParameters. A cursor's position in each of them must match, or values are read and bound
	/// for the wrong statement.
	/// </summary>
	public class gamrepositorynewinternal__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds the definitions if needed, then wraps them: three read cursors for the selects
		/// and one update cursor for the insert, so cursor 3 has no case in getResults.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new ForEachCursor(def[2])
			,new UpdateCursor(def[3])
			};
		}

		/// <summary>
		/// Static, so it is built by the first call and then shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// Each prm array lists its statement's parameters in the order the :names appear in
			// its SQL, which is also the order setParameters binds them.
			if ( def == null )
			{
				 Object[] prmP00DR2;
				 prmP00DR2 = new Object[] {
				new ParDef("AV38Repo_1Namespace",GXType.Char,60,0)
				};
				 Object[] prmP00DR3;
				 prmP00DR3 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("AV16Connection__Name",GXType.Char,120,0) ,
				new ParDef("AV16Connection__Username",GXType.Char,100,0)
				};
				 Object[] prmP00DR4;
				 prmP00DR4 = new Object[] {
				new ParDef("AV38Repo_1Namespace",GXType.Char,60,0) ,
				new ParDef("AV20DefAutTypeName",GXType.Char,60,0) ,
				new ParDef("AV38Repo_2Administratoruserna",GXType.VarChar,100,60)
				};
				 Object[] prmP00DR5;
				 prmP00DR5 = new Object[] {
				new ParDef("RepId",GXType.Int32,9,0) ,
				new ParDef("RepVer",GXType.NChar,60,0) ,
				new ParDef("RepUpg",GXType.NChar,60,0) ,
				new ParDef("RepDefAutTypeName",GXType.NChar,60,0) ,
				new ParDef("RepUserActType",GXType.NChar,1,0) ,
				new ParDef("RepUserActTimeOut",GXType.Int16,4,0) ,
				new ParDef("RepGenAud",GXType.NChar,20,0) ,
				new ParDef("RepUserRemMeTimeOut",GXType.Int16,4,0) ,
				new ParDef("RepGenSesSta",GXType.NChar,20,0) ,
				new ParDef("RepUserChrMinLog",GXType.Int16,2,0) ,
				new ParDef("RepGUID",GXType.NChar,40,0) ,
				new ParDef("RepCanRegUser",GXType.Boolean,4,0) ,
				new ParDef("RepUserRemMeType",GXType.NChar,6,0) ,
				new ParDef("RepGiveAnoSes",GXType.Boolean,4,0) ,
				new ParDef("RepCreDate",GXType.Date,10,5) ,
				new ParDef("RepCreUser",GXType.NVarChar,250,60) ,
				new ParDef("RepUpdDate",GXType.Date,10,5) ,
				new ParDef("RepUpdUser",GXType.NVarChar,250,60) ,
				new ParDef("RepNameSpace",GXType.NChar,60,0) ,
				new ParDef("RepUserRecPwdKeyTimeOut",GXType.Int16,4,0) ,
				new ParDef("RepUserReqPwd",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqEmail",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqFirstName",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqLastName",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqBir",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqGen",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqPhone",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqAddress",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqCity",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqState",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqCountry",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqPostCode",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqLng",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqTimeZone",GXType.Boolean,4,0) ,
				new ParDef("RepUserReqPhoto",GXType.Boolean,4,0) ,
				new ParDef("RepUserAttLogLockUser",GXType.Int16,2,0) ,
				new ParDef("RepUserAttLogLockSession",GXType.Int16,2,0) ,
				new ParDef("RepDsc",GXType.NChar,254,0) ,
				new ParDef("RepUserTimeToUnblock",GXType.Int16,4,0) ,
				new ParDef("RepName",GXType.NChar,60,0) ,
				new ParDef("RepUserEmailUnique",GXType.Boolean,4,0) ,
				new ParDef("RepAllowOauthAccess",GXType.Boolean,4,0) ,
				new ParDef("RepUserIdentification",GXType.NChar,6,0) ,
				new ParDef("RepKeepSesOnlyOriIP",GXType.Boolean,4,0) ,
				new ParDef("RepUserSessionCacheTimeout",GXType.Int16,4,0)
				};
				def= new CursorDef[] {
					new CursorDef("P00DR2", "SELECT RepId, RepNameSpace, RepDsc, RepCreDate, RepVer, RepUpg FROM Repository WHERE RTRIM(LTRIM(LOWER(RepNameSpace))) = RTRIM(LTRIM(LOWER(:AV38Repo_1Namespace))) ORDER BY RepId ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR2,100, 2 ,true,false )
					,new CursorDef("P00DR3", "SELECT RepId, RepConUser, RepConName, RepConKey, RepConPwd FROM RepositoryConnection WHERE (RepId = :RepId and RepConName = :AV16Connection__Name) AND (RepConUser = :AV16Connection__Username) ORDER BY RepId, RepConName ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR3,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P00DR4", "SELECT UserName, UserAutTypeName, UserNameSpace, UserGUID, UserPwd FROM \"User\" WHERE UserNameSpace = :AV38Repo_1Namespace and UserAutTypeName = :AV20DefAutTypeName and UserName = :AV38Repo_2Administratoruserna ORDER BY UserNameSpace, UserAutTypeName, UserName ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00DR4,100, GxCacheFrequency.OFF ,true,false )
					,new CursorDef("P00DR5", "INSERT INTO Repository(RepId, RepVer, RepUpg, RepDefAutTypeName, RepUserActType, RepUserActTimeOut, RepGenAud, RepUserRemMeTimeOut, RepGenSesSta, RepUserChrMinLog, RepGUID, RepCanRegUser, RepUserRemMeType, RepGiveAnoSes, RepCreDate, RepCreUser, RepUpdDate, RepUpdUser, RepNameSpace, RepUserRecPwdKeyTimeOut, RepUserReqPwd, RepUserReqEmail, RepUserReqFirstName, RepUserReqLastName, RepUserReqBir, RepUserReqGen, RepUserReqPhone, RepUserReqAddress, RepUserReqCity, RepUserReqState, RepUserReqCountry, RepUserReqPostCode, RepUserReqLng, RepUserReqTimeZone, RepUserReqPhoto, RepUserAttLogLockUser, RepUserAttLogLockSession, RepDsc, RepUserTimeToUnblock, RepName, RepUserEmailUnique, RepAllowOauthAccess, RepUserIdentification, RepKeepSesOnlyOriIP, RepUserSessionCacheTimeout) VALUES(:RepId, :RepVer, :RepUpg, :RepDefAutTypeName, :RepUserActType, :RepUserActTimeOut, :RepGenAud, :RepUserRemMeTimeOut, :RepGenSesSta, :RepUserChrMinLog, :RepGUID, :RepCanRegUser, :RepUserRemMeType, :RepGiveAnoSes, :RepCreDate, :RepCreUser, :RepUpdDate, :RepUpdUser, :RepNameSpace, :RepUserRecPwdKeyTimeOut, :RepUserReqPwd, :RepUserReqEmail, :RepUserReqFirstName, :RepUserReqLastName, :RepUserReqBir, :RepUserReqGen, :RepUserReqPhone, :RepUserReqAddress, :RepUserReqCity, :RepUserReqState, :RepUserReqCountry, :RepUserReqPostCode, :RepUserReqLng, :RepUserReqTimeZone, :RepUserReqPhoto, :RepUserAttLogLockUser, :RepUserAttLogLockSession, :RepDsc, :RepUserTimeToUnblock, :RepName, :RepUserEmailUnique, :RepAllowOauthAccess, :RepUserIdentification, :RepKeepSesOnlyOriIP, :RepUserSessionCacheTimeout)", GxErrorMask.GX_NOMASK,prmP00DR5)
				};
			}
		}

		/// <summary>
		/// Copies the current row into one-element arrays in buf. The length given to getString
		/// matches each column's declared width.
		/// </summary>
		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 60);
						((string[]) buf[2])[0] = rslt.getString(3, 254);
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						((DateTime[]) buf[4])[0] = rslt.getGXDateTime(4);
						((string[]) buf[5])[0] = rslt.getString(5, 60);
						((string[]) buf[6])[0] = rslt.getString(6, 60);
						return;
					case 1 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 100);
						((string[]) buf[2])[0] = rslt.getString(3, 120);
						((string[]) buf[3])[0] = rslt.getString(4, 32);
						((string[]) buf[4])[0] = rslt.getString(5, 254);
						return;
					case 2 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((string[]) buf[1])[0] = rslt.getString(2, 60);
						((string[]) buf[2])[0] = rslt.getString(3, 60);
						((string[]) buf[3])[0] = rslt.getString(4, 40);
						((string[]) buf[4])[0] = rslt.getString(5, 254);
						return;
			}
		}

		/// <summary>
		/// Binds the values in parms to the 1-based SQL parameters of the chosen cursor, in the
		/// order of its prm definition.
		/// </summary>
		public void setParameters( int cursor ,
                                   IFieldSetter stmt ,
                                   Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						stmt.SetParameterChar(1, (String)parms[0]);
						return;
					case 1 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameterChar(2, (String)parms[1]);
						stmt.SetParameterChar(3, (String)parms[2]);
						return;
					case 2 :
						stmt.SetParameterChar(1, (String)parms[0]);
						stmt.SetParameterChar(2, (String)parms[1]);
						stmt.SetParameterVChar(3, (String)parms[2]);
						return;
					// The insert has 45 parameters but parms has 47 entries, because two nullable
					// columns each take a flag followed by a value.
					case 3 :
						stmt.SetParameter(1, (int)parms[0]);
						stmt.SetParameterChar(2, (String)parms[1]);
						stmt.SetParameterChar(3, (String)parms[2]);
						// parms[3] is the null flag for RepDefAutTypeName, whose value sits in
						// parms[4]. From here until the next flag, each parms index equals its
						// parameter number.
						if ( (bool)parms[3] )
						{
							stmt.setNull( 4 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(4, (String)parms[4]);
						}
						stmt.SetParameterChar(5, (String)parms[5]);
						stmt.SetParameter(6, (short)parms[6]);
						stmt.SetParameterChar(7, (String)parms[7]);
						stmt.SetParameter(8, (short)parms[8]);
						stmt.SetParameterChar(9, (String)parms[9]);
						stmt.SetParameter(10, (short)parms[10]);
						stmt.SetParameterChar(11, (String)parms[11]);
						stmt.SetParameter(12, (bool)parms[12]);
						stmt.SetParameterChar(13, (String)parms[13]);
						stmt.SetParameter(14, (bool)parms[14]);
						stmt.SetParameterDatetime(15, (DateTime)parms[15]);
						stmt.SetParameterVChar(16, (String)parms[16]);
						stmt.SetParameterDatetime(17, (DateTime)parms[17]);
						stmt.SetParameterVChar(18, (String)parms[18]);
						stmt.SetParameterChar(19, (String)parms[19]);
						stmt.SetParameter(20, (short)parms[20]);
						stmt.SetParameter(21, (bool)parms[21]);
						stmt.SetParameter(22, (bool)parms[22]);
						stmt.SetParameter(23, (bool)parms[23]);
						stmt.SetParameter(24, (bool)parms[24]);
						stmt.SetParameter(25, (bool)parms[25]);
						stmt.SetParameter(26, (bool)parms[26]);
						stmt.SetParameter(27, (bool)parms[27]);
						stmt.SetParameter(28, (bool)parms[28]);
						stmt.SetParameter(29, (bool)parms[29]);
						stmt.SetParameter(30, (bool)parms[30]);
						stmt.SetParameter(31, (bool)parms[31]);
						stmt.SetParameter(32, (bool)parms[32]);
						stmt.SetParameter(33, (bool)parms[33]);
						stmt.SetParameter(34, (bool)parms[34]);
						stmt.SetParameter(35, (bool)parms[35]);
						stmt.SetParameter(36, (short)parms[36]);
						stmt.SetParameter(37, (short)parms[37]);
						// parms[38] is the null flag for RepDsc (parameter 38), whose value is in
						// parms[39]. After this, each parms index is the parameter number plus
						// one, so parameter 45 reads parms[46].
						if ( (bool)parms[38] )
						{
							stmt.setNull( 38 , SqlDbType.NChar );
						}
						else
						{
							stmt.SetParameterChar(38, (String)parms[39]);
						}
						stmt.SetParameter(39, (short)parms[40]);
						stmt.SetParameterChar(40, (String)parms[41]);
						stmt.SetParameter(41, (bool)parms[42]);
						stmt.SetParameter(42, (bool)parms[43]);
						stmt.SetParameterChar(43, (String)parms[44]);
						stmt.SetParameter(44, (bool)parms[45]);
						stmt.SetParameter(45, (short)parms[46]);
						return;
			}
		}

		/// <summary>
		/// Names the data store these cursors run against.
		/// </summary>
		public String getDataStoreName( )
		{
			return "GAM";
		}

	}

	public class gamapirepositorycache : GXProcedure
	{
		/// <summary>
		/// Standalone use: it creates and loads its own context, and IsMain makes cleanup close
		/// that context's connections.
		/// </summary>
		public gamapirepositorycache( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested use: it shares the caller's context, and since IsMain is false, cleanup leaves
		/// the connections open.
		/// </summary>
		public gamapirepositorycache( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Runs synchronously. The repository is passed by ref because GET replaces its contents
		/// with the cached copy. The error list is new on each call.
		/// </summary>
		public void execute( string aP0_GAMMode ,
                             ref SdtCacheRepository aP1_CacheRepository ,
                             out IGxCollection aP2_Errors )
		{
			this.AV8GAMMode = aP0_GAMMode;
			this.AV14CacheRepository = aP1_CacheRepository;
			this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle")  ;
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV14CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Same flow as execute, but the error list is returned instead of given back through an
		/// out parameter.
		/// </summary>
		public IGxCollection executeUdp( string aP0_GAMMode ,
                                         ref SdtCacheRepository aP1_CacheRepository )
		{
			this.AV8GAMMode = aP0_GAMMode;
			this.AV14CacheRepository = aP1_CacheRepository;
			this.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle")  ;
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV14CacheRepository;
			aP2_Errors=this.AV15Errors;
			return AV15Errors ;
		}

		/// <summary>
		/// Queues a separate instance on the thread pool and returns at once. The ref and out
		/// values come from this instance's fields, not from the queued run.
		/// </summary>
		public void executeSubmit( string aP0_GAMMode ,
                                   ref SdtCacheRepository aP1_CacheRepository ,
                                   out IGxCollection aP2_Errors )
		{
			gamapirepositorycache objgamapirepositorycache;
			objgamapirepositorycache = new gamapirepositorycache();
			objgamapirepositorycache.AV8GAMMode = aP0_GAMMode;
			objgamapirepositorycache.AV14CacheRepository = aP1_CacheRepository;
			objgamapirepositorycache.AV15Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Oracle") ;
			objgamapirepositorycache.context.SetSubmitInitialConfig(context);
			objgamapirepositorycache.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamapirepositorycache);
			aP1_CacheRepository=this.AV14CacheRepository;
			aP2_Errors=this.AV15Errors;
		}

		/// <summary>
		/// Exceptions are written to the event log and not thrown again, so a failure is recorded
		/// without ending the process from the pool thread.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamapirepositorycache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Assumes initialize has run, since it needs the cache object and the emptied string
		/// fields. Mode names must match exactly; any mode other than GET, SET or RLO does nothing
		/// but cleanup.
		/// </summary>
		void executePrivate( )
		{
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "RepositoryGAM", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			// The GUID is trimmed for the key, while the emptiness checks below only right-trim
			// it.
			AV21CacheKey = StringUtil.Trim( AV14CacheRepository.gxTpr_Guid);
			if ( StringUtil.StrCmp(AV8GAMMode, "GET") == 0 )
			{
				// GET adds an error in each of these cases: the GUID is blank, the cache has no
				// entry, the entry's Id is 0, or the entry has expired. When none applies, the
				// repository holds the cached data and no error is added.
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
				{
					AV18String = AV19GAMCache.getcache( AV22CacheName, AV21CacheKey);
					if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV18String)) )
					{
						// Overwrites the caller's repository object. It stays filled even when it
						// is then reported as expired.
						AV14CacheRepository.FromJSonString(AV18String);
						if ( 0 == AV14CacheRepository.gxTpr_Id )
						{
							AV9Error = new SdtErrorSDT(context);
							AV9Error.gxTpr_Code = 2;
							AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
							AV15Errors.Add(AV9Error, 0);
						}
						else
						{
							// DateTime.MinValue means no expiration is set, so the entry never
							// expires.
							if ( ! (DateTime.MinValue==AV14CacheRepository.gxTpr_Cacheexpirationdate) )
							{
								AV23Now = DateTimeUtil.Now( context);
								if ( AV14CacheRepository.gxTpr_Cacheexpirationdate < AV23Now )
								{
									// An expired entry first clears the caches that depend on this
									// repository, then is reported with the same error as a miss.
									S111 ();
									if ( returnInSub )
									{
										cleanup();
										return;
									}
									AV9Error = new SdtErrorSDT(context);
									AV9Error.gxTpr_Code = 2;
									AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
									AV15Errors.Add(AV9Error, 0);
								}
							}
						}
					}
					else
					{
						AV9Error = new SdtErrorSDT(context);
						AV9Error.gxTpr_Code = 2;
						AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
						AV15Errors.Add(AV9Error, 0);
					}
				}
				else
				{
					AV9Error = new SdtErrorSDT(context);
					AV9Error.gxTpr_Code = 2;
					AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
					AV15Errors.Add(AV9Error, 0);
				}
			}
			else if ( StringUtil.StrCmp(AV8GAMMode, "SET") == 0 )
			{
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14CacheRepository.gxTpr_Guid)) )
				{
					// Removes the old entry before adding, so the stored JSON always reflects the
					// object being passed in.
					new SdtGAMCache(context).removecache(AV22CacheName, AV21CacheKey);
					AV18String = AV14CacheRepository.ToJSonString(false);
					AV19GAMCache.addcache(AV22CacheName, AV21CacheKey, AV18String);
				}
				else
				{
					AV9Error = new SdtErrorSDT(context);
					AV9Error.gxTpr_Code = 2;
					AV9Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,AV9Error.gxTpr_Code);
					AV15Errors.Add(AV9Error, 0);
				}
			}
			else if ( StringUtil.StrCmp(AV8GAMMode, "RLO") == 0 )
			{
				// Drops the entry without checking the GUID first, unlike GET and SET.
				AV19GAMCache.removecache(AV22CacheName, AV21CacheKey);
			}
			cleanup();
		}

		/// <summary>
		/// Removes every entry whose key matches this repository's Id prefix from four related
		/// caches. It overwrites the cache name and key fields, which executePrivate does not read
		/// after calling it.
		/// </summary>
		protected void S111( )
		{
			/* 'REMOVECACHE' Routine */
			AV21CacheKey = "RepId:" + StringUtil.Trim( StringUtil.Str( (decimal)(AV14CacheRepository.gxTpr_Id), 9, 0)) + "-";
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "Applications", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "AppPermissions", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "PermissionByRole", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
			GXt_char1 = AV22CacheName;
			new gamgetcachename(context ).execute(  "PermissionByUser", out  GXt_char1) ;
			AV22CacheName = GXt_char1;
			AV19GAMCache.removecachepattern(AV22CacheName, AV21CacheKey);
		}

		/// <summary>
		/// Reached at the end of executePrivate and on its early return; it ends with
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
		/// Resets the working fields so a reused instance starts from empty values and a zero error
		/// code.
		/// </summary>
		public override void initialize( )
		{
			AV22CacheName = "";
			AV21CacheKey = "";
			AV18String = "";
			AV19GAMCache = new SdtGAMCache(context);
			AV9Error = new SdtErrorSDT(context);
			AV23Now = (DateTime)(DateTime.MinValue);
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		/// <summary>
		/// Mode requested by the caller, compared against GET, SET and RLO.
		/// </summary>
		private string AV8GAMMode ;
		/// <summary>
		/// Holds the resolved cache name, which S111 overwrites with each related cache's name in
		/// turn.
		/// </summary>
		private string AV22CacheName ;
		/// <summary>
		/// Holds the trimmed GUID for the main cache, or the "RepId:" prefix once S111 has run.
		/// </summary>
		private string AV21CacheKey ;
		private string AV18String ;
		private string GXt_char1 ;
		private DateTime AV23Now ;
		private bool returnInSub ;
		private SdtGAMCache AV19GAMCache ;
		private SdtCacheRepository aP1_CacheRepository ;
		private IGxCollection aP2_Errors ;
		/// <summary>
		/// Tells the collection its items are SdtErrorSDT, the type of each error added.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV15Errors ;
		private SdtCacheRepository AV14CacheRepository ;
		private SdtErrorSDT AV9Error ;
	}

}
