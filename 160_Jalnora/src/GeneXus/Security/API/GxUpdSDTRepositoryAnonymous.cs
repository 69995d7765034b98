/*
 * Makes sure one fixed anonymous user exists and is linked to a given repository. executePrivate
 * first uses cursor 0 to look for a link for this GUID and repository whose joined user has a
 * blank name, and stops at once if it finds one. Otherwise it looks up the user row by GUID and
 * inserts an "Anonymous User" row if none is found. It then saves a UserRepository business
 * component and commits only if that save reports no errors. The second helper class supplies the
 * three SQL cursors and copies query columns into the arrays that initialize registers as result
 * buffers; the first helper supplies none.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class repositoryanonymoususer : GXProcedure
	{
		public repositoryanonymoususer( )
		{
			// Without a caller's context, this constructor builds its own and loads the data
			// stores before fetching them by name; IsMain then makes cleanup close the
			// connections.
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			dsGAM=context.GetDataStore("GAM");
			dsDefault=context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context, so IsMain is false and cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public repositoryanonymoususer( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM=context.GetDataStore("GAM");
			dsDefault=context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize resets AV11UserGUID and AV24Errors again after they are assigned here, so the
		/// out values are whatever executePrivate leaves in them.
		/// </summary>
		public void execute( int aP0_RepId ,
							 out string aP1_UserGUID ,
							 out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			this.AV10RepId = aP0_RepId;
			this.AV11UserGUID = "" ;
			this.AV24Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			initialize();
			executePrivate();
			aP1_UserGUID=this.AV11UserGUID;
			aP2_Errors=this.AV24Errors;
		}

		/// <summary>
		/// Returns the error collection directly; the GUID still comes back through the out
		/// parameter.
		/// </summary>
		public GeneXus.Utils.GXBaseCollection<SdtErrorSDT> executeUdp( int aP0_RepId ,
																	   out string aP1_UserGUID )
		{
			execute(aP0_RepId, out aP1_UserGUID, out aP2_Errors);
			return AV24Errors ;
		}

		/// <summary>
		/// Queues the work on a thread-pool thread, using a new instance whose context takes the
		/// caller's submit settings; the out values are read from this instance right away, not
		/// from the queued one.
		/// </summary>
		public void executeSubmit( int aP0_RepId ,
								   out string aP1_UserGUID ,
								   out GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP2_Errors )
		{
			repositoryanonymoususer objrepositoryanonymoususer;
			objrepositoryanonymoususer = new repositoryanonymoususer();
			objrepositoryanonymoususer.AV10RepId = aP0_RepId;
			objrepositoryanonymoususer.AV11UserGUID = "" ;
			objrepositoryanonymoususer.AV24Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			objrepositoryanonymoususer.context.SetSubmitInitialConfig(context);
			objrepositoryanonymoususer.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objrepositoryanonymoususer);
			aP1_UserGUID=this.AV11UserGUID;
			aP2_Errors=this.AV24Errors;
		}

		/// <summary>
		/// Exceptions from the queued run are written to the event log and not rethrown, so they
		/// never reach the caller.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((repositoryanonymoususer)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			// The GUID is a fixed literal, so every call targets the same user row whatever the
			// repository.
			AV11UserGUID = StringUtil.Trim( "81cccf51-2228-45d0-9ab9-1bc33eacfb84");
			/* Using cursor P002T2 */
			pr_default.execute(0, new Object[] {AV11UserGUID, AV10RepId});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A286UserGUID = P002T2_A286UserGUID[0];
				A1RepId = P002T2_A1RepId[0];
				A40UserName = P002T2_A40UserName[0];
				A40UserName = P002T2_A40UserName[0];
				pr_default.close(0);
				cleanup();
				return  ;
			}
			pr_default.close(0);
			// AV28GXLvl15 records whether cursor 1 read a user row with this GUID; it stays 0 when
			// no row is read.
			AV28GXLvl15 = 0;
			/* Using cursor P002T3 */
			pr_default.execute(1, new Object[] {AV11UserGUID});
			while ( (pr_default.getStatus(1) != 101) )
			{
				A286UserGUID = P002T3_A286UserGUID[0];
				AV28GXLvl15 = 1;
				break;
			}
			pr_default.close(1);
			if ( AV28GXLvl15 == 0 )
			{
				// New row values: blank name space, authentication type, name, email and password;
				// first and last name "Anonymous" and "User"; gender "N"; active, not blocked and
				// not deleted; password never expires and may not be changed.
				A286UserGUID = AV11UserGUID;
				A437UserNameSpace = "";
				A358UserAutTypeName = "";
				A40UserName = "";
				A43UserFirstName = "Anonymous";
				n43UserFirstName = false;
				A44UserLastName = "User";
				n44UserLastName = false;
				A41UserEMail = "";
				A45UserGender = "N";
				A53UserIsAct = true;
				A54UserActKey = "";
				n54UserActKey = false;
				A59UserIsBlk = false;
				A39UserIsDlt = false;
				A57UserNotChgPwd = true;
				A56UserChgPwdNexLog = false;
				A58UserPwdNevExp = true;
				// The last-password-change, creation and update stamps all take the current time;
				// the creator and updater each come from a separate call to getuserguidloged.
				A52UserDateLastChgPwd = DateTimeUtil.Now( context);
				n52UserDateLastChgPwd = false;
				// GXt_char1 is a scratch variable that carries the out value of getuserguidloged
				// into the field.
				GXt_char1 = A941UserCreUser;
				new getuserguidloged(context ).execute( out  GXt_char1) ;
				A941UserCreUser = GXt_char1;
				n941UserCreUser = false;
				A940UserCreDate = DateTimeUtil.Now( context);
				n940UserCreDate = false;
				GXt_char1 = A943UserUpdUser;
				new getuserguidloged(context ).execute( out  GXt_char1) ;
				A943UserUpdUser = GXt_char1;
				n943UserUpdUser = false;
				A942UserUpdDate = DateTimeUtil.Now( context);
				n942UserUpdDate = false;
				A51UserPwd = "";
				A50UserNotRcvInf = true;
				A1041UserDataReqComplete = true;
				A1040UserIsDevice = false;
				/* Using cursor P002T4 */
				pr_default.execute(2, new Object[] {A286UserGUID, A437UserNameSpace, A358UserAutTypeName, A40UserName, A41UserEMail, A51UserPwd, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, A45UserGender, A50UserNotRcvInf, A59UserIsBlk, A53UserIsAct, n54UserActKey, A54UserActKey, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A39UserIsDlt, n940UserCreDate, A940UserCreDate, n941UserCreUser, A941UserCreUser, n942UserUpdDate, A942UserUpdDate, n943UserUpdUser, A943UserUpdUser, A1041UserDataReqComplete, A1040UserIsDevice});
				pr_default.close(2);
				// Marks the User table as changed in the default store's smart cache after the
				// insert.
				dsDefault.SmartCacheProvider.SetUpdated("User") ;
				// This status only sets context.Gx_err and the GXM_noupdate message; the errors
				// returned to the caller come from the business component save below.
				if ( (pr_default.getStatus(2) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (String)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "" ;
				}
			}
			// The link is saved whether or not the user row was just inserted, with the security
			// policy and main role set to null.
			AV8UserRepositoryBC = new SdtUserRepository(context);
			AV8UserRepositoryBC.gxTpr_Repid = AV10RepId;
			AV8UserRepositoryBC.gxTpr_Userguid = AV11UserGUID;
			AV8UserRepositoryBC.gxTv_SdtUserRepository_Userrepsecpolid_SetNull();
			AV8UserRepositoryBC.gxTv_SdtUserRepository_Userrepmainroleid_SetNull();
			AV8UserRepositoryBC.Save();
			// gamconcaterrorsmessagesbc appends the save's messages to AV24Errors. A non-empty
			// list skips the commit, so neither the insert nor the link is committed by this call.
			new gamconcaterrorsmessagesbc(context ).execute( ref  AV24Errors, ((GeneXus.Utils.GxSilentTrnSdt)AV8UserRepositoryBC).GetMessages()) ;
			if ( (AV24Errors.Count == 0) )
			{
				context.CommitDataStores("repositoryanonymoususer",pr_default);
			}
			cleanup();
		}

		/// <summary>
		/// Reached from both the early return and the normal end; connections are closed only when
		/// this instance built its own context.
		/// </summary>
		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Resets all working fields and registers one result-buffer set per cursor. The arrays for
		/// cursors 0 and 1 are the ones getResults fills by position; cursor 2 gets an empty set
		/// because the insert returns no rows.
		/// </summary>
		public override void initialize( )
		{
			AV11UserGUID = "" ;
			AV24Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			scmdbuf = "" ;
			P002T2_A286UserGUID = new string[] {""} ;
			P002T2_A1RepId = new int[1] ;
			P002T2_A40UserName = new string[] {""} ;
			A286UserGUID = "" ;
			A40UserName = "" ;
			P002T3_A286UserGUID = new string[] {""} ;
			A437UserNameSpace = "" ;
			A358UserAutTypeName = "" ;
			A43UserFirstName = "" ;
			A44UserLastName = "" ;
			A41UserEMail = "" ;
			A45UserGender = "" ;
			A54UserActKey = "" ;
			A52UserDateLastChgPwd = DateTime.MinValue;
			A941UserCreUser = "" ;
			A940UserCreDate = (DateTime)(DateTime.MinValue);
			A943UserUpdUser = "" ;
			GXt_char1 = "" ;
			A942UserUpdDate = (DateTime)(DateTime.MinValue);
			A51UserPwd = "" ;
			Gx_emsg = "" ;
			AV8UserRepositoryBC = new SdtUserRepository(context);
			pr_gam = new DataStoreProvider(context, new repositoryanonymoususer__gam(),
				 new Object[][]{
				}
			);
			pr_default = new DataStoreProvider(context, new repositoryanonymoususer__default(),
				 new Object[][]{
					new Object[] {
					P002T2_A286UserGUID, P002T2_A1RepId, P002T2_A40UserName
					}
					, new Object[] {
					P002T3_A286UserGUID
					}
					, new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV28GXLvl15 ;
		private int AV10RepId ;
		private int A1RepId ;
		private int GX_INS142 ;
		private string AV11UserGUID ;
		private string scmdbuf ;
		private string A286UserGUID ;
		private string A437UserNameSpace ;
		private string A358UserAutTypeName ;
		private string A43UserFirstName ;
		private string A44UserLastName ;
		private string A45UserGender ;
		private string A54UserActKey ;
		private string GXt_char1 ;
		private string A51UserPwd ;
		private string Gx_emsg ;
		private DateTime A52UserDateLastChgPwd ;
		private DateTime A940UserCreDate ;
		private DateTime A942UserUpdDate ;
		private bool n43UserFirstName ;
		private bool n44UserLastName ;
		private bool A53UserIsAct ;
		private bool n54UserActKey ;
		private bool A59UserIsBlk ;
		private bool A39UserIsDlt ;
		private bool A57UserNotChgPwd ;
		private bool A56UserChgPwdNexLog ;
		private bool A58UserPwdNevExp ;
		private bool n52UserDateLastChgPwd ;
		private bool n941UserCreUser ;
		private bool n940UserCreDate ;
		private bool n943UserUpdUser ;
		private bool n942UserUpdDate ;
		private bool A50UserNotRcvInf ;
		private bool A1041UserDataReqComplete ;
		private bool A1040UserIsDevice ;
		private string A40UserName ;
		private string A41UserEMail ;
		private string A941UserCreUser ;
		private string A943UserUpdUser ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P002T2_A286UserGUID ;
		private int[] P002T2_A1RepId ;
		private string[] P002T2_A40UserName ;
		private string[] P002T3_A286UserGUID ;
		private string aP1_UserGUID ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> aP2_Errors ;
		private IDataStoreProvider pr_gam;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV24Errors ;
		private SdtUserRepository AV8UserRepositoryBC ;
	}

	/// <summary>
	/// Helper for the GAM store that defines no cursors, so getCursors returns an empty array.
	/// </summary>
	public class repositoryanonymoususer__gam : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		/// <summary>
		/// Static, so the empty definitions are built once and shared by every instance.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new CursorDef[] {
				 } ;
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
	/// The cursor order here (select link, select user, insert user) matches the indexes 0, 1 and 2
	/// used in executePrivate and the buffer order in initialize.
	/// </summary>
	public class repositoryanonymoususer__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			,new UpdateCursor(def[2])
			 };
		}

		/// <summary>
		/// Built lazily on the first getCursors call and shared across instances through this
		/// static field.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// Each parameter list follows the placeholder order of its SQL statement; GUID
				// parameters are Char of length 40.
				Object[] prmP002T2;
				 prmP002T2 = new Object[] {
				new ParDef("AV11UserGUID",GXType.Char,40,0) ,
				new ParDef("RepId",GXType.Int32,9,0)
				} ;
				Object[] prmP002T3;
				 prmP002T3 = new Object[] {
				new ParDef("AV11UserGUID",GXType.Char,40,0)
				} ;
				Object[] prmP002T4;
				 prmP002T4 = new Object[] {
				new ParDef("UserGUID",GXType.Char,40,0) ,
				new ParDef("UserNameSpace",GXType.Char,60,0) ,
				new ParDef("UserAutTypeName",GXType.Char,60,0) ,
				new ParDef("UserName",GXType.VarChar,100,60) ,
				new ParDef("UserEMail",GXType.VarChar,100,0) ,
				new ParDef("UserPwd",GXType.Char,254,0) ,
				new ParDef("UserFirstName",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserLastName",GXType.Char,60,0){Nullable=true} ,
				new ParDef("UserGender",GXType.Char,1,0) ,
				new ParDef("UserNotRcvInf",GXType.Boolean,1,0) ,
				new ParDef("UserIsBlk",GXType.Boolean,4,0) ,
				new ParDef("UserIsAct",GXType.Boolean,4,0) ,
				new ParDef("UserActKey",GXType.Char,254,0){Nullable=true} ,
				new ParDef("UserNotChgPwd",GXType.Boolean,4,0) ,
				new ParDef("UserChgPwdNexLog",GXType.Boolean,4,0) ,
				new ParDef("UserPwdNevExp",GXType.Boolean,4,0) ,
				new ParDef("UserDateLastChgPwd",GXType.DateTime,10,5){Nullable=true} ,
				new ParDef("UserIsDlt",GXType.Boolean,4,0) ,
				new ParDef("UserCreDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("UserCreUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserUpdDate",GXType.DateTime,8,5){Nullable=true} ,
				new ParDef("UserUpdUser",GXType.VarChar,250,60){Nullable=true} ,
				new ParDef("UserDataReqComplete",GXType.Boolean,4,0) ,
				new ParDef("UserIsDevice",GXType.Boolean,4,0)
				} ;
				def= new CursorDef[] {
					new CursorDef("P002T2", "SELECT T1.UserGUID, T1.RepId, T2.UserName FROM (gam.UserRepository T1 INNER JOIN gam.\"User\" T2 ON T2.UserGUID = T1.UserGUID) WHERE (T1.UserGUID = ( :AV11UserGUID) and T1.RepId = :RepId) AND ((char_length(trim(trailing ' ' from T2.UserName))=0)) ORDER BY T1.UserGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002T2,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P002T3", "SELECT UserGUID FROM gam.\"User\" WHERE UserGUID = ( :AV11UserGUID) ORDER BY UserGUID ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002T3,1, GxCacheFrequency.OFF ,false,true )
					,new CursorDef("P002T4", "SAVEPOINT gxupdate;INSERT INTO gam.\"User\"(UserGUID, UserNameSpace, UserAutTypeName, UserName, UserEMail, UserPwd, UserFirstName, UserLastName, UserGender, UserNotRcvInf, UserIsBlk, UserIsAct, UserActKey, UserNotChgPwd, UserChgPwdNexLog, UserPwdNevExp, UserDateLastChgPwd, UserIsDlt, UserCreDate, UserCreUser, UserUpdDate, UserUpdUser, UserDataReqComplete, UserIsDevice, UserExtId, UserBirthday, UserPhone, UserAddress, UserAddress2, UserCity, UserState, CountryId, UserPostCode, UserLng, UserTimeZone, UserPhoto, UserPhoto_GXI, UserBlkLastDate, UserActDate, UserRecPwdKey, UserRecPwdKeyExp, UserDateLastAuth, UserURLImage, UserURLProf, UserDataReqCompleteKey, UserPwdEncryption, UserEnableTwoFactorAuth, UserOTPNumberLocked, UserOTPLastLockedDate, UserOTPDailyNumberCodes, UserOTPLastDateRequestCode, UserOTPFailedAttempts, UserFailedLoginAttempts, UserLastFailedLoginAttempt) VALUES(:UserGUID, :UserNameSpace, :UserAutTypeName, :UserName, :UserEMail, :UserPwd, :UserFirstName, :UserLastName, :UserGender, :UserNotRcvInf, :UserIsBlk, :UserIsAct, :UserActKey, :UserNotChgPwd, :UserChgPwdNexLog, :UserPwdNevExp, :UserDateLastChgPwd, :UserIsDlt, :UserCreDate, :UserCreUser, :UserUpdDate, :UserUpdUser, :UserDataReqComplete, :UserIsDevice, '', DATE '00010101', '', '', '', '', '', '', '', '', '', '', '', DATE '00010101', DATE '00010101', '', DATE '00010101', DATE '00010101', '', '', '', '', FALSE, 0, DATE '00010101', 0, DATE '00010101', 0, 0, DATE '00010101');RELEASE SAVEPOINT gxupdate", GxErrorMask.GX_ROLLBACKSAVEPOINT | GxErrorMask.GX_MASKLOOPLOCK,prmP002T4)
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			// Column positions are 1-based. Case 0 reads the GUID, RepId and user name into the
			// three cursor-0 buffers, case 1 reads only the GUID, and the insert cursor has no
			// case because it returns nothing.
			switch ( cursor )
			{
					case 0 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((string[]) buf[2])[0] = rslt.getVarchar(3);
						break;
					case 1 :
						((string[]) buf[0])[0] = rslt.getString(1, 40);
						break;
			}
		}

		public override string getDataStoreName( )
		{
			return "GAM";
		}

	}

}
