/*
 * Creates a new authentication repository and its first records: the repository row, an access
 * login, the local authentication type, the anonymous and administrator users, a default security
 * policy, and the Unknown and Admin roles. execute, executeUdp and executeSubmit each load the
 * input and fresh output objects into fields, call initialize, and then run executePrivate.
 * executePrivate fills in defaults, inserts the repository row through cursor 0, and then saves
 * each dependent business component in a fixed order. The first failing save sets the error output
 * and returns through cleanup. Data stores are committed only after every save succeeds.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	public class repositorynew : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds its own context and loads the data stores. IsMain is
		/// true, so cleanup also closes the connections.
		/// </summary>
		public repositorynew( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested-call constructor: it shares the caller's context, and IsMain stays false so
		/// cleanup leaves the caller's connections open.
		/// </summary>
		public repositorynew( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Runs the whole creation synchronously. On an early exit, the output object is still the
		/// fresh, empty instance created here, and the error object carries the code and message.
		/// </summary>
		public void execute( SdtRepositoryNewIn aP0_RepositoryNewIn ,
							 out SdtRepositoryNewOut aP1_RepositoryNewOut ,
							 out SdtErrorSDT aP2_Error )
		{
			this.AV46RepositoryNewIn = aP0_RepositoryNewIn;
			this.AV47RepositoryNewOut = new SdtRepositoryNewOut(context) ;
			this.AV8Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_RepositoryNewOut=this.AV47RepositoryNewOut;
			aP2_Error=this.AV8Error;
		}

		/// <summary>
		/// Same flow as execute, but the error object is the return value instead of an out
		/// parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( SdtRepositoryNewIn aP0_RepositoryNewIn ,
									   out SdtRepositoryNewOut aP1_RepositoryNewOut )
		{
			this.AV46RepositoryNewIn = aP0_RepositoryNewIn;
			this.AV47RepositoryNewOut = new SdtRepositoryNewOut(context) ;
			this.AV8Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_RepositoryNewOut=this.AV47RepositoryNewOut;
			aP2_Error=this.AV8Error;
			return AV8Error ;
		}

		/// <summary>
		/// Queues the work on a thread pool thread with a separate instance, whose context takes
		/// the submit configuration from this one. It returns without waiting for that work, so the
		/// out values are this instance's fields, not the background run's results.
		/// </summary>
		public void executeSubmit( SdtRepositoryNewIn aP0_RepositoryNewIn ,
								   out SdtRepositoryNewOut aP1_RepositoryNewOut ,
								   out SdtErrorSDT aP2_Error )
		{
			repositorynew objrepositorynew;
			objrepositorynew = new repositorynew();
			objrepositorynew.AV46RepositoryNewIn = aP0_RepositoryNewIn;
			objrepositorynew.AV47RepositoryNewOut = new SdtRepositoryNewOut(context) ;
			objrepositorynew.AV8Error = new SdtErrorSDT(context) ;
			objrepositorynew.context.SetSubmitInitialConfig(context);
			objrepositorynew.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objrepositorynew);
			aP1_RepositoryNewOut=this.AV47RepositoryNewOut;
			aP2_Error=this.AV8Error;
		}

		/// <summary>
		/// Thread pool entry point. An exception from the background run is written to the event
		/// log rather than rethrown, because no caller is waiting for it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((repositorynew)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Every repository created here uses "Local" as its default authentication type name.
			// The same value names the authentication type record and the users created below.
			AV30DefAutTypeName = "Local";
			// A blank or all-space GUID is replaced with a generated one, and the output reports
			// that final GUID.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV46RepositoryNewIn.gxTpr_Guid)) )
			{
				GXt_char1 = "";
				new gamgenerateguid(context ).execute( out  GXt_char1) ;
				AV46RepositoryNewIn.gxTpr_Guid = GXt_char1;
			}
			// Namespace is the only required input. Without it the method stops before any write,
			// with code 46 and the description that the error-message domain gives for that code.
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV46RepositoryNewIn.gxTpr_Namespace)) )
			{
				AV8Error.gxTpr_Code = 46;
				AV8Error.gxTpr_Message = gxdomaingamerrormessages.getDescription(context,(long)AV8Error.gxTpr_Code);
				cleanup();
				return  ;
			}
			// Both flags end up true whatever the input says, because a false value is
			// overwritten.
			if ( ! AV46RepositoryNewIn.gxTpr_Canregisterusers )
			{
				AV46RepositoryNewIn.gxTpr_Canregisterusers = true;
			}
			if ( ! AV46RepositoryNewIn.gxTpr_Giveanonymoussession )
			{
				AV46RepositoryNewIn.gxTpr_Giveanonymoussession = true;
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV46RepositoryNewIn.gxTpr_Description)) )
			{
				AV46RepositoryNewIn.gxTpr_Description = "Repository ";
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV46RepositoryNewIn.gxTpr_Administratorusername)) )
			{
				AV46RepositoryNewIn.gxTpr_Administratorusername = "admin";
			}
			// With no access user name given, the namespace in lower case is used; for example,
			// "MyApp" becomes "myapp".
			if ( String.IsNullOrEmpty(StringUtil.RTrim( AV46RepositoryNewIn.gxTpr_Accessusername)) )
			{
				AV46RepositoryNewIn.gxTpr_Accessusername = StringUtil.Lower( AV46RepositoryNewIn.gxTpr_Namespace);
			}
			// Sets the web session login before any insert. With namespace "MyApp" and
			// administrator "admin", Userlogin is "MyApp\Local\admin" and Username is
			// "Local\admin".
			AV58WSLogin.gxTpr_Userlogin = StringUtil.Trim( AV46RepositoryNewIn.gxTpr_Namespace) + "\\" + StringUtil.Trim( AV30DefAutTypeName) + "\\" + StringUtil.Trim( AV46RepositoryNewIn.gxTpr_Administratorusername);
			AV58WSLogin.gxTpr_Username = StringUtil.Trim( AV30DefAutTypeName) + "\\" + StringUtil.Trim( AV46RepositoryNewIn.gxTpr_Administratorusername);
			new gamwebsessionloginapi(context ).execute( "Set", ref  AV58WSLogin) ;
			GXt_int2 = AV19RepId;
			// Gets the repository id from the identifier procedure, passing the current field
			// value and the entity name. The long result is narrowed to int.
			new gamreturnidentificator(context ).execute(  AV19RepId,  "Repository", out  GXt_int2) ;
			AV19RepId = (int)(GXt_int2);
			new gamgeneraterepositoryversion(context ).execute( out  AV26Ver, out  AV25Upg) ;
			// The repository row is inserted first, with placeholder links: anonymous user id 1
			// and no default role or policy. The records created below need this RepId, and the
			// row is reloaded and updated once they exist.
			A1RepId = AV19RepId;
			A285RepGUID = AV46RepositoryNewIn.gxTpr_Guid;
			A200RepVer = AV26Ver;
			A201RepUpg = AV25Upg;
			A438RepNameSpace = AV46RepositoryNewIn.gxTpr_Namespace;
			A202RepDefAutTypeName = AV30DefAutTypeName;
			n202RepDefAutTypeName = false;
			A206RepGenAud = "None";
			A282RepGenSesSta = "None";
			A204RepUserActType = "A";
			A308RepUserRemMeType = "None";
			A280RepUserRemMeTimeOut = 0;
			A284RepUserChrMinLog = 1;
			A288RepCanRegUser = AV46RepositoryNewIn.gxTpr_Canregisterusers;
			A309RepGiveAnoSes = AV46RepositoryNewIn.gxTpr_Giveanonymoussession;
			A225RepDsc = AV46RepositoryNewIn.gxTpr_Description;
			A366RepAnoUserId = 1;
			n366RepAnoUserId = false;
			A526RepUserReqPwd = true;
			A527RepUserReqEmail = false;
			A528RepUserReqFirstName = false;
			A529RepUserReqLastName = false;
			A530RepUserReqBir = false;
			A531RepUserReqGen = false;
			A532RepUserReqPhone = false;
			A533RepUserReqAddress = false;
			A534RepUserReqCity = false;
			A535RepUserReqState = false;
			A536RepUserReqCountry = false;
			A537RepUserReqPostCode = false;
			A538RepUserReqLng = false;
			A539RepUserReqTimeZone = false;
			A540RepUserReqPhoto = false;
			// Inserts through cursor 0. Each value follows its null flag, for example n202 before
			// A202, in the order the cursor expects.
			pr_default.execute(0, new Object[] {A1RepId, A200RepVer, A201RepUpg, n202RepDefAutTypeName, A202RepDefAutTypeName, A204RepUserActType, A206RepGenAud, A280RepUserRemMeTimeOut, A282RepGenSesSta, A284RepUserChrMinLog, A285RepGUID, A288RepCanRegUser, A308RepUserRemMeType, A309RepGiveAnoSes, n366RepAnoUserId, A366RepAnoUserId, A438RepNameSpace, A225RepDsc, A526RepUserReqPwd, A527RepUserReqEmail, A528RepUserReqFirstName, A529RepUserReqLastName, A530RepUserReqBir, A531RepUserReqGen, A532RepUserReqPhone, A533RepUserReqAddress, A534RepUserReqCity, A535RepUserReqState, A536RepUserReqCountry, A537RepUserReqPostCode, A538RepUserReqLng, A539RepUserReqTimeZone, A540RepUserReqPhoto});
			pr_default.close(0);
			// Marks the Repository table as changed in the smart cache, so cached reads of it are
			// refreshed.
			dsDefault.SmartCacheProvider.SetUpdated("Repository");
			// A status of 1 after the insert only sets Gx_err and the "GXM_noupdate" message;
			// execution continues with the remaining steps.
			if ( (pr_default.getStatus(0) == 1) )
			{
				context.Gx_err = 1;
				Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
			}
			else
			{
				context.Gx_err = 0;
				Gx_emsg = "";
			}
			// Derives the repository key from the version and upgrade values that were just
			// generated. This key encrypts the login password and the administrator password, and
			// it is returned as Encriptionkey.
			new gamreturnrepositorykey(context ).execute(  "",  AV26Ver,  "",  AV25Upg, out  AV20RepKey) ;
			AV21RepLogin = new SdtRepLogin(context);
			AV21RepLogin.gxTpr_Repid = AV19RepId;
			AV21RepLogin.gxTpr_Loguser = AV46RepositoryNewIn.gxTpr_Accessusername;
			AV21RepLogin.gxTpr_Logkey = Crypto.GetEncryptionKey( );
			// The stored login password is the access user name encrypted with the repository key.
			AV21RepLogin.gxTpr_Logpwd = Crypto.Encrypt64( AV46RepositoryNewIn.gxTpr_Accessusername, AV20RepKey);
			AV21RepLogin.gxTpr_Logname = AV38RepDsc;
			AV21RepLogin.gxTpr_Logsrvspecify = true;
			AV21RepLogin.gxTpr_Logchaexpire = 0;
			AV22RepLoginAdd = new SdtRepLogin_Address(context);
			GXt_char1 = "";
			// The login's single address entry records the client machine name.
			new gamreturnclientmachinename(context ).execute( out  GXt_char1) ;
			AV22RepLoginAdd.gxTpr_Logsrvcon = GXt_char1;
			AV21RepLogin.gxTpr_Addresslist.Add(AV22RepLoginAdd, 0);
			AV21RepLogin.Save();
			// Every save below follows the same pattern. On failure, code 42 is set with the
			// business component name plus the description of its first message, and cleanup ends
			// the procedure.
			if ( AV21RepLogin.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "RepLogin: " + ((SdtMessages_Message)AV21RepLogin.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			AV33RepAutTypeBC = new SdtRepAutType(context);
			AV33RepAutTypeBC.gxTpr_Repid = AV19RepId;
			AV33RepAutTypeBC.gxTpr_Repauttypename = AV30DefAutTypeName;
			AV33RepAutTypeBC.gxTpr_Repauttypeid = "GAMLocal";
			AV33RepAutTypeBC.gxTpr_Repauttypefun = "AuthenticationAndRoles";
			AV33RepAutTypeBC.gxTpr_Repauttypeisena = true;
			AV33RepAutTypeBC.gxTpr_Repauttypedsc = AV30DefAutTypeName;
			AV33RepAutTypeBC.Save();
			if ( AV33RepAutTypeBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "RepAutTypeBC: " + ((SdtMessages_Message)AV33RepAutTypeBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			// Creates the anonymous user for this repository and returns its id. That id is later
			// linked to the Unknown role and written back to the repository row.
			new repositoryanonymoususer(context ).execute( AV19RepId, out  AV35AnonymouseUserId) ;
			AV28UserBC = new SdtUser(context);
			AV28UserBC.gxTpr_Usernamespace = AV46RepositoryNewIn.gxTpr_Namespace;
			AV28UserBC.gxTpr_Userauttypename = AV30DefAutTypeName;
			AV28UserBC.gxTpr_Username = AV46RepositoryNewIn.gxTpr_Administratorusername;
			AV28UserBC.gxTpr_Useremail = AV46RepositoryNewIn.gxTpr_Administratorusername;
			// The initial administrator password is the user name plus "123", encrypted with the
			// repository key; for example, "admin" gives the encryption of "admin123". The user
			// name also fills the email field.
			AV28UserBC.gxTpr_Userpwd = Crypto.Encrypt64( AV46RepositoryNewIn.gxTpr_Administratorusername + "123", AV20RepKey);
			AV28UserBC.gxTpr_Userfirstname = "Administrator";
			AV28UserBC.gxTpr_Userlastname = "User";
			AV28UserBC.Save();
			if ( AV28UserBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "UserBC: " + ((SdtMessages_Message)AV28UserBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			// The user id is read after Save, which is when the business component holds the
			// stored user's id.
			AV55AdminUserId = AV28UserBC.gxTpr_Userid;
			AV29UserRepositoryBC = new SdtUserRepository(context);
			AV29UserRepositoryBC.gxTpr_Repid = AV19RepId;
			AV29UserRepositoryBC.gxTpr_Userid = AV55AdminUserId;
			// Links the administrator to the repository with a null security policy and a null
			// role.
			AV29UserRepositoryBC.gxTv_SdtUserRepository_Usersecpolid_SetNull();
			AV29UserRepositoryBC.gxTv_SdtUserRepository_Userroleid_SetNull();
			AV29UserRepositoryBC.Save();
			if ( AV29UserRepositoryBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "UserRepositoryBC: " + ((SdtMessages_Message)AV29UserRepositoryBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			AV24SecurityPolicyBC = new SdtSecurityPolicy(context);
			AV24SecurityPolicyBC.gxTpr_Repid = AV19RepId;
			AV24SecurityPolicyBC.gxTpr_Secpoldsc = "Default Security Policy";
			AV24SecurityPolicyBC.gxTpr_Secpolminlenpwd = 1;
			AV24SecurityPolicyBC.gxTpr_Secpolperchgpwd = 0;
			AV24SecurityPolicyBC.Save();
			if ( AV24SecurityPolicyBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "SecurityPolicyBC: " + ((SdtMessages_Message)AV24SecurityPolicyBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			// The policy id, read after Save, becomes the repository's default security policy.
			AV51DefaultSecPolId = AV24SecurityPolicyBC.gxTpr_Secpolid;
			// The Unknown role has a fixed GUID and a null security policy, and it is assigned to
			// the anonymous user.
			AV23RoleBC = new SdtRole(context);
			AV23RoleBC.gxTpr_Repid = AV19RepId;
			AV23RoleBC.gxTpr_Roledsc = "Unknown";
			AV23RoleBC.gxTpr_Roleguid = "ee6c4c2a-909b-4701-8874-3412e3f68c98";
			AV23RoleBC.gxTv_SdtRole_Rolesecpolid_SetNull();
			AV23RoleBC.Save();
			if ( AV23RoleBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "RoleBC: " + ((SdtMessages_Message)AV23RoleBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			AV52UnknownRoleId = AV23RoleBC.gxTpr_Roleid;
			AV44UserMemRoleBC = new SdtUserMemRole(context);
			AV44UserMemRoleBC.gxTpr_Repid = AV19RepId;
			AV44UserMemRoleBC.gxTpr_Userid = AV35AnonymouseUserId;
			AV44UserMemRoleBC.gxTpr_Usermemroleroleid = (int)(AV52UnknownRoleId);
			AV44UserMemRoleBC.Save();
			if ( AV44UserMemRoleBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "UserMemRoleBC: " + ((SdtMessages_Message)AV44UserMemRoleBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			// The same role business component variable is reused for the Admin role. Its id goes
			// to both AV42DefaultRoleId and AV57AdminRoleId and is assigned to the administrator.
			AV23RoleBC = new SdtRole(context);
			AV23RoleBC.gxTpr_Repid = AV19RepId;
			AV23RoleBC.gxTpr_Roledsc = "Admin";
			AV23RoleBC.gxTpr_Roleguid = "128dc345-f36b-40f1-9456-d6f13a9982c9";
			AV23RoleBC.gxTv_SdtRole_Rolesecpolid_SetNull();
			AV23RoleBC.Save();
			if ( AV23RoleBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "RoleBC: " + ((SdtMessages_Message)AV23RoleBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			AV42DefaultRoleId = AV23RoleBC.gxTpr_Roleid;
			AV57AdminRoleId = AV23RoleBC.gxTpr_Roleid;
			AV44UserMemRoleBC = new SdtUserMemRole(context);
			AV44UserMemRoleBC.gxTpr_Repid = AV19RepId;
			AV44UserMemRoleBC.gxTpr_Userid = AV55AdminUserId;
			AV44UserMemRoleBC.gxTpr_Usermemroleroleid = (int)(AV42DefaultRoleId);
			AV44UserMemRoleBC.Save();
			if ( AV44UserMemRoleBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "UserMemRoleBC: " + ((SdtMessages_Message)AV44UserMemRoleBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			// Reloads the row inserted through cursor 0 and replaces its placeholder links with
			// the real anonymous user, the Unknown role as default role, and the new default
			// policy.
			AV11RepositoryBC.Load(AV19RepId);
			AV11RepositoryBC.gxTpr_Repanouserid = AV35AnonymouseUserId;
			AV11RepositoryBC.gxTpr_Repdefroleid = AV52UnknownRoleId;
			AV11RepositoryBC.gxTpr_Repdefsecpolid = AV51DefaultSecPolId;
			AV11RepositoryBC.Save();
			if ( AV11RepositoryBC.Fail() )
			{
				AV8Error.gxTpr_Code = 42;
				AV8Error.gxTpr_Message = "RepositoryBC Update: " + ((SdtMessages_Message)AV11RepositoryBC.GetMessages().Item(1)).gxTpr_Description;
				cleanup();
				return  ;
			}
			// Reached only when every save has succeeded; any earlier return skips this commit.
			context.CommitDataStores( "RepositoryNew");
			// The repository id is narrowed to short for the output. The default role reported is
			// the Unknown role, and the Admin role is reported separately.
			AV47RepositoryNewOut.gxTpr_Id = (short)(AV19RepId);
			AV47RepositoryNewOut.gxTpr_Guid = AV46RepositoryNewIn.gxTpr_Guid;
			AV47RepositoryNewOut.gxTpr_Encriptionkey = AV20RepKey;
			AV47RepositoryNewOut.gxTpr_Defaultroleid = AV52UnknownRoleId;
			AV47RepositoryNewOut.gxTpr_Defaultsecuritypolicyid = AV51DefaultSecPolId;
			AV47RepositoryNewOut.gxTpr_Anonymoususerid = AV35AnonymouseUserId;
			AV47RepositoryNewOut.gxTpr_Adminuserid = AV55AdminUserId;
			AV47RepositoryNewOut.gxTpr_Adminroleid = AV57AdminRoleId;
			cleanup();
		}

		/// <summary>
		/// Every exit path calls this. Connections close only for the standalone instance, and
		/// exitApplication runs in both cases.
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
		/// Resets every working field and rebuilds the business component objects, so each run
		/// starts clean. It creates the data store provider that backs cursor 0. The anonymous user
		/// id starts at 1, matching the placeholder written into the repository row.
		/// </summary>
		public override void initialize( )
		{
			AV30DefAutTypeName = "";
			AV58WSLogin = new SdtWebSessionLoginsdt(context);
			AV26Ver = "";
			AV25Upg = "";
			A285RepGUID = "";
			A200RepVer = "";
			A201RepUpg = "";
			A438RepNameSpace = "";
			A202RepDefAutTypeName = "";
			AV49RepDefAutTypeName = "";
			A206RepGenAud = "";
			A282RepGenSesSta = "";
			A204RepUserActType = "";
			A308RepUserRemMeType = "";
			A225RepDsc = "";
			Gx_emsg = "";
			AV20RepKey = "";
			AV21RepLogin = new SdtRepLogin(context);
			AV38RepDsc = "";
			AV22RepLoginAdd = new SdtRepLogin_Address(context);
			GXt_char1 = "";
			AV33RepAutTypeBC = new SdtRepAutType(context);
			AV35AnonymouseUserId = 1;
			AV28UserBC = new SdtUser(context);
			AV55AdminUserId = 0;
			AV29UserRepositoryBC = new SdtUserRepository(context);
			AV24SecurityPolicyBC = new SdtSecurityPolicy(context);
			AV23RoleBC = new SdtRole(context);
			AV44UserMemRoleBC = new SdtUserMemRole(context);
			AV11RepositoryBC = new SdtRepository(context);
			pr_default = new DataStoreProvider(context, new repositorynew__default(),
				new Object[][] {
					new Object[] {
					}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Fields prefixed A hold the column values for the cursor 0 insert. Fields prefixed n are
		/// the null flags for the columns that can be null.
		/// </summary>
		private short A280RepUserRemMeTimeOut ;
		private short A284RepUserChrMinLog ;
		private int AV19RepId ;
		private int GX_INS30 ;
		private int A1RepId ;
		private int AV51DefaultSecPolId ;
		private int AV56RepDefSecPolId ;
		private long GXt_int2 ;
		private long A366RepAnoUserId ;
		private long AV35AnonymouseUserId ;
		private long AV55AdminUserId ;
		private long AV52UnknownRoleId ;
		private long AV42DefaultRoleId ;
		private long AV57AdminRoleId ;
		private string AV30DefAutTypeName ;
		private string AV26Ver ;
		private string AV25Upg ;
		private string A285RepGUID ;
		private string A200RepVer ;
		private string A201RepUpg ;
		private string A438RepNameSpace ;
		private string A202RepDefAutTypeName ;
		private string AV49RepDefAutTypeName ;
		private string A206RepGenAud ;
		private string A282RepGenSesSta ;
		private string A204RepUserActType ;
		private string A308RepUserRemMeType ;
		private string A225RepDsc ;
		private string Gx_emsg ;
		private string AV20RepKey ;
		private string AV38RepDsc ;
		private string GXt_char1 ;
		private bool n202RepDefAutTypeName ;
		private bool A288RepCanRegUser ;
		private bool A309RepGiveAnoSes ;
		private bool n366RepAnoUserId ;
		private bool A526RepUserReqPwd ;
		private bool A527RepUserReqEmail ;
		private bool A528RepUserReqFirstName ;
		private bool A529RepUserReqLastName ;
		private bool A530RepUserReqBir ;
		private bool A531RepUserReqGen ;
		private bool A532RepUserReqPhone ;
		private bool A533RepUserReqAddress ;
		private bool A534RepUserReqCity ;
		private bool A535RepUserReqState ;
		private bool A536RepUserReqCountry ;
		private bool A537RepUserReqPostCode ;
		private bool A538RepUserReqLng ;
		private bool A539RepUserReqTimeZone ;
		private bool A540RepUserReqPhoto ;
		/// <summary>
		/// The data store and the cursor provider are both tied to the current context, and the
		/// provider is rebuilt on every initialize.
		/// </summary>
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private SdtRepositoryNewOut aP1_RepositoryNewOut ;
		private SdtErrorSDT aP2_Error ;
		/// <summary>
		/// Business component objects for each record the procedure creates. Each object is saved
		/// once, except the role and role membership objects, which are recreated for the second
		/// role.
		/// </summary>
		private SdtErrorSDT AV8Error ;
		private SdtRepAutType AV33RepAutTypeBC ;
		private SdtRepLogin AV21RepLogin ;
		private SdtRepLogin_Address AV22RepLoginAdd ;
		private SdtRepository AV11RepositoryBC ;
		private SdtRepositoryNewIn AV46RepositoryNewIn ;
		private SdtRepositoryNewOut AV47RepositoryNewOut ;
		private SdtRole AV23RoleBC ;
		private SdtSecurityPolicy AV24SecurityPolicyBC ;
		private SdtUser AV28UserBC ;
		private SdtUserMemRole AV44UserMemRoleBC ;
		private SdtUserRepository AV29UserRepositoryBC ;
		private SdtWebSessionLoginsdt AV58WSLogin ;
	}

}
