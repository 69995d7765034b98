using GAM.API;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
using System.Runtime.CompilerServices;
namespace GAM.API {
	/// <summary>
	/// Returns the id of a user in the given repository, or creates an anonymous user, links it to
	/// the repository and returns the new id.
	/// </summary>
	public class repositoryanonymoususer : GXProcedure
	{
		public repositoryanonymoususer( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public repositoryanonymoususer( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( int aP0_RepId ,
							 out long aP1_UserId )
		{
			this.AV10RepId = aP0_RepId;
			this.AV11UserId = 0L ;
			initialize();
			executePrivate();
			aP1_UserId=this.AV11UserId;
		}

		public long executeUdp( int aP0_RepId )
		{
			execute(aP0_RepId, out aP1_UserId);
			return AV11UserId ;
		}

		public void executeSubmit( int aP0_RepId ,
								   out long aP1_UserId )
		{
			repositoryanonymoususer objrepositoryanonymoususer;
			objrepositoryanonymoususer = new repositoryanonymoususer();
			objrepositoryanonymoususer.AV10RepId = aP0_RepId;
			objrepositoryanonymoususer.AV11UserId = 0L ;
			objrepositoryanonymoususer.context.SetSubmitInitialConfig(context);
			objrepositoryanonymoususer.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),(Object)(objrepositoryanonymoususer));
			aP1_UserId=this.AV11UserId;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((repositoryanonymoususer)stateInfo).executePrivate();

			} catch ( Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The query parameter is the repository id passed in.
			pr_default.execute(0, new Object[] {AV10RepId});
			// Takes the first user joined to any role membership in the repository; a user with no
			// role membership is not found and a new one is created.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1RepId = P002T2_A1RepId[0];
				A40UserName = P002T2_A40UserName[0];
				A38UserId = P002T2_A38UserId[0];
				A78UserMemRoleRoleId = P002T2_A78UserMemRoleRoleId[0];
				A40UserName = P002T2_A40UserName[0];
				OV11UserId = AV11UserId;
				AV11UserId = A38UserId;
				pr_default.close(0);
				cleanup();
				return  ;
			}
			pr_default.close(0);
			GXt_char1 = AV13UserLogin;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			AV13UserLogin = GXt_char1;
			// A login of the form name space, backslash, type name, backslash fills the name space
			// and authentication type; without a backslash they keep their defaults of empty and
			// "Local".
			AV15Index = (short)(StringUtil.StringSearch( AV13UserLogin, "\\", 1));
			if ( AV15Index > 0 )
			{
				AV22IndexStart = 1;
				AV18UserNameSpace = StringUtil.Substring( AV13UserLogin, AV22IndexStart, AV15Index-1);
				AV22IndexStart = (short)(AV15Index+1);
				// With only one backslash the second search returns 0, so the computed length goes
				// negative; with "ns\\Local\\x" the start is 4 and the length is 9 - 4 = 5, giving
				// "Local".
				AV15Index = (short)(StringUtil.StringSearch( AV13UserLogin, "\\", AV15Index+1));
				AV23len = (short)(AV15Index-AV22IndexStart);
				AV19UserAutTypeName = StringUtil.Substring( AV13UserLogin, AV22IndexStart, AV23len);
			}
			// Every anonymous user created here gets this same fixed GUID.
			A286UserGUID = "81cccf51-2228-45d0-9ab9-1bc33eacfb84";
			A437UserNameSpace = AV18UserNameSpace;
			A358UserAutTypeName = AV19UserAutTypeName;
			A40UserName = "";
			A43UserFirstName = "Anonymous";
			n43UserFirstName = false;
			A44UserLastName = "User";
			n44UserLastName = false;
			A41UserEMail = "";
			A45UserGen = "N";
			A53UserIsAct = true;
			A54UserActKey = "";
			n54UserActKey = false;
			A59UserIsBlk = false;
			A39UserIsDlt = false;
			A57UserNotChgPwd = true;
			A56UserChgPwdNexLog = false;
			A58UserPwdNevExp = true;
			// The anonymous user is active, unblocked and not deleted, cannot change its password,
			// is not asked to change it at next login, and its password never expires.
			A52UserDateLastChgPwd = DateTimeUtil.ServerNow( context, "DEFAULT");
			n52UserDateLastChgPwd = false;
			GXt_char1 = A360UserCreUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A360UserCreUser = GXt_char1;
			n360UserCreUser = false;
			A359UserCreDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n359UserCreDate = false;
			GXt_char1 = A362UserUpdUser;
			new usergetlogin(context ).execute( out  GXt_char1) ;
			A362UserUpdUser = GXt_char1;
			n362UserUpdUser = false;
			A361UserUpdDate = DateTimeUtil.ServerNow( context, "DEFAULT");
			n361UserUpdDate = false;
			// Insert and identity fetch run as one batch; SCOPE_IDENTITY returns the id generated
			// by this insert.
			pr_default.execute(1, new Object[] {A437UserNameSpace, A286UserGUID, A358UserAutTypeName, A40UserName, A41UserEMail, n43UserFirstName, A43UserFirstName, n44UserLastName, A44UserLastName, A45UserGen, A59UserIsBlk, A53UserIsAct, n54UserActKey, A54UserActKey, A57UserNotChgPwd, A56UserChgPwdNexLog, A58UserPwdNevExp, n52UserDateLastChgPwd, A52UserDateLastChgPwd, A39UserIsDlt, n359UserCreDate, A359UserCreDate, n360UserCreUser, A360UserCreUser, n361UserUpdDate, A361UserUpdDate, n362UserUpdUser, A362UserUpdUser});
			A38UserId = P002T3_A38UserId[0];
			pr_default.close(1);
			// Marks the cached User data as changed so later cached reads query again.
			dsDefault.SmartCacheProvider.SetUpdated("User");
			// A status of 1 sets the context error to 1 with a no-update message, but execution
			// continues and the read id is still linked below.
			if ( (pr_default.getStatus(1) == 1) )
			{
				context.Gx_err = 1;
				Gx_emsg = context.GetMessage("GXM_noupdate", "");
			}
			else
			{
				context.Gx_err = 0;
				Gx_emsg = "";
			}
			AV11UserId = A38UserId;
			AV8UserRepositoryBC = new SdtUserRepository(context);
			AV8UserRepositoryBC.gxTpr_Repid = AV10RepId;
			AV8UserRepositoryBC.gxTpr_Userid = AV11UserId;
			// Security policy and role are stored as null, so the link carries neither.
			AV8UserRepositoryBC.gxTv_SdtUserRepository_Usersecpolid_SetNull();
			AV8UserRepositoryBC.gxTv_SdtUserRepository_Userroleid_SetNull();
			// The outcome of this save is not checked and nothing is reported back besides the
			// user id.
			AV8UserRepositoryBC.Save();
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
			scmdbuf = "";
			P002T2_A1RepId = new int[1] ;
			P002T2_A40UserName = new string[] {""} ;
			P002T2_A38UserId = new long[1] ;
			P002T2_A78UserMemRoleRoleId = new int[1] ;
			A40UserName = "";
			AV13UserLogin = "";
			AV18UserNameSpace = "";
			AV19UserAutTypeName = "Local";
			A286UserGUID = "";
			A437UserNameSpace = "";
			A358UserAutTypeName = "";
			A43UserFirstName = "";
			A44UserLastName = "";
			A41UserEMail = "";
			A45UserGen = "";
			A54UserActKey = "";
			A52UserDateLastChgPwd = (DateTime)(DateTime.MinValue);
			A360UserCreUser = "";
			A359UserCreDate = (DateTime)(DateTime.MinValue);
			A362UserUpdUser = "";
			GXt_char1 = "";
			A361UserUpdDate = (DateTime)(DateTime.MinValue);
			P002T3_A38UserId = new long[1] ;
			Gx_emsg = "";
			AV8UserRepositoryBC = new SdtUserRepository(context);
			pr_default = new DataStoreProvider(context, new repositoryanonymoususer__default(),
				new Object[][]{
					new Object[]{
					P002T2_A1RepId, P002T2_A40UserName, P002T2_A38UserId, P002T2_A78UserMemRoleRoleId
					}
					, new Object[]{
					P002T3_A38UserId
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV15Index ;
		private short AV22IndexStart ;
		private short AV23len ;
		private int AV10RepId ;
		private int A1RepId ;
		private int A78UserMemRoleRoleId ;
		private int GX_INS77 ;
		private long AV11UserId ;
		private long A38UserId ;
		private long OV11UserId ;
		private string scmdbuf ;
		private string AV18UserNameSpace ;
		private string AV19UserAutTypeName ;
		private string A286UserGUID ;
		private string A437UserNameSpace ;
		private string A358UserAutTypeName ;
		private string A43UserFirstName ;
		private string A44UserLastName ;
		private string A41UserEMail ;
		private string A45UserGen ;
		private string A54UserActKey ;
		private string GXt_char1 ;
		private string Gx_emsg ;
		private DateTime A52UserDateLastChgPwd ;
		private DateTime A359UserCreDate ;
		private DateTime A361UserUpdDate ;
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
		private bool n360UserCreUser ;
		private bool n359UserCreDate ;
		private bool n362UserUpdUser ;
		private bool n361UserUpdDate ;
		private string A40UserName ;
		private string AV13UserLogin ;
		private string A360UserCreUser ;
		private string A362UserUpdUser ;
		private IGxDataStore dsDefault;
		private long aP1_UserId ;
		private IDataStoreProvider pr_default ;
		private int[] P002T2_A1RepId ;
		private string[] P002T2_A40UserName ;
		private long[] P002T2_A38UserId ;
		private int[] P002T2_A78UserMemRoleRoleId ;
		private long[] P002T3_A38UserId ;
		private SdtUserRepository AV8UserRepositoryBC ;
	}

	// repositoryanonymoususer__default stands in repositoryanonymoususer__default.cs as well; that copy, the fuller, is built.
#if GAM_API_SECOND_COPY
	public class repositoryanonymoususer__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			,new ForEachCursor(def[1])
			};
		}

		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // Both statements use named parameters; setParameters must supply them in the
				 // exact column order of the insert.
				 def = new CursorDef[] {
					 new CursorDef("P002T2", "SELECT T1.[RepId], T1.[UserName], T1.[UserId], T2.[UserMemRoleRoleId] FROM ([User] T1 WITH (NOLOCK) INNER JOIN [UserMemRole] T2 WITH (NOLOCK) ON T2.[UserMemRoleUserId] = T1.[UserId]) WHERE T1.[RepId] = @AV10RepId ORDER BY T1.[RepId] ",true, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {new ParDef("AV10RepId",GXType.Int32,9,0)}, new bool[] {true,true,true,true} )
					,new CursorDef("P002T3", "INSERT INTO [User]([UserNameSpace], [UserGUID], [UserAutTypeName], [UserName], [UserEMail], [UserFirstName], [UserLastName], [UserGen], [UserIsBlk], [UserIsAct], [UserActKey], [UserNotChgPwd], [UserChgPwdNexLog], [UserPwdNevExp], [UserDateLastChgPwd], [UserIsDlt], [UserCreDate], [UserCreUser], [UserUpdDate], [UserUpdUser]) VALUES(@UserNameSpace, @UserGUID, @UserAutTypeName, @UserName, @UserEMail, @UserFirstName, @UserLastName, @UserGen, @UserIsBlk, @UserIsAct, @UserActKey, @UserNotChgPwd, @UserChgPwdNexLog, @UserPwdNevExp, @UserDateLastChgPwd, @UserIsDlt, @UserCreDate, @UserCreUser, @UserUpdDate, @UserUpdUser); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,this,new Object[] {new ParDef("UserNameSpace",GXType.NVarChar,60,0) ,new ParDef("UserGUID",GXType.VarChar,60,0) ,new ParDef("UserAutTypeName",GXType.VarChar,60,0) ,new ParDef("UserName",GXType.VarChar,255,0) ,new ParDef("UserEMail",GXType.VarChar,255,0) ,new ParDef("UserFirstName",GXType.VarChar,40,0) ,new ParDef("UserLastName",GXType.VarChar,40,0) ,new ParDef("UserGen",GXType.Char,1,0) ,new ParDef("UserIsBlk",GXType.Boolean,4,0) ,new ParDef("UserIsAct",GXType.Boolean,4,0) ,new ParDef("UserActKey",GXType.VarChar,100,0) ,new ParDef("UserNotChgPwd",GXType.Boolean,4,0) ,new ParDef("UserChgPwdNexLog",GXType.Boolean,4,0) ,new ParDef("UserPwdNevExp",GXType.Boolean,4,0) ,new ParDef("UserDateLastChgPwd",GXType.DateTime,8,5) ,new ParDef("UserIsDlt",GXType.Boolean,4,0) ,new ParDef("UserCreDate",GXType.DateTime,8,5) ,new ParDef("UserCreUser",GXType.VarChar,60,0) ,new ParDef("UserUpdDate",GXType.DateTime,8,5) ,new ParDef("UserUpdUser",GXType.VarChar,60,0)})
				 };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((string[]) buf[1])[0] = rslt.getString(2, 255);
					((long[]) buf[2])[0] = rslt.getLong(3);
					((int[]) buf[3])[0] = rslt.getInt(4);
					return;
				case 1 :
					((long[]) buf[0])[0] = rslt.getLong(1);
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
					stmt.SetParameter(0, (int)parms[0]);
					return;
				case 1 :
					stmt.SetParameter(0, (string)parms[0]);
					stmt.SetParameter(1, (string)parms[1]);
					stmt.SetParameter(2, (string)parms[2]);
					stmt.SetParameter(3, (string)parms[3]);
					stmt.SetParameter(4, (string)parms[4]);
					// Each nullable column is preceded in the parameter array by its null flag, so
					// the array holds 28 values for 20 columns; a true flag sends SQL NULL and
					// skips the value.
					if ( (bool)parms[5] )
					{
						stmt.setNull( 5 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(5, (string)parms[6]);
					}
					if ( (bool)parms[7] )
					{
						stmt.setNull( 6 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(6, (string)parms[8]);
					}
					stmt.SetParameter(7, (string)parms[9]);
					stmt.SetParameter(8, (bool)parms[10]);
					stmt.SetParameter(9, (bool)parms[11]);
					if ( (bool)parms[12] )
					{
						stmt.setNull( 10 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(10, (string)parms[13]);
					}
					stmt.SetParameter(11, (bool)parms[14]);
					stmt.SetParameter(12, (bool)parms[15]);
					stmt.SetParameter(13, (bool)parms[16]);
					if ( (bool)parms[17] )
					{
						stmt.setNull( 14 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(14, (DateTime)parms[18]);
					}
					stmt.SetParameter(15, (bool)parms[19]);
					if ( (bool)parms[20] )
					{
						stmt.setNull( 16 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(16, (DateTime)parms[21]);
					}
					if ( (bool)parms[22] )
					{
						stmt.setNull( 17 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(17, (string)parms[23]);
					}
					if ( (bool)parms[24] )
					{
						stmt.setNull( 18 , SqlDbType.DateTime );
					}
					else
					{
						stmt.SetParameter(18, (DateTime)parms[25]);
					}
					if ( (bool)parms[26] )
					{
						stmt.setNull( 19 , SqlDbType.VarChar );
					}
					else
					{
						stmt.SetParameter(19, (string)parms[27]);
					}
					return;
			}
		}

	}
#endif

}
