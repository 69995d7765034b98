/*
 * Runs a one-pass migration of the GAM security data on PostgreSQL from 3.0.4 to 3.0.5.
 * executePrivate first updates or inserts the version system parameter. It then finds an
 * administrator GUID from the namespace and user name in the RepositoryCreate input. Next it walks
 * role memberships, roles, role permissions, security policies, applications and application
 * permissions, replacing each creator and updater login with a user GUID through S111. Steps on
 * users, user repositories, repositories, repository connections and authentication types run
 * while an exclusive lock on that table is held, and each stage ends in a commit.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.Runtime;
namespace Jalnora.Security.API.PostgreSQL
{
	/// <summary>
	/// Runs either in-process through execute or on a thread pool thread through executeSubmit.
	/// Which constructor built the instance decides whether it owns its context, and so whether
	/// cleanup closes the connections.
	/// </summary>
	public class gammigra304to305 : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: builds its own context and loads the data stores, so IsMain is
		/// true and cleanup closes these connections.
		/// </summary>
		public gammigra304to305( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsGAM = (IGxDataStore)context.GetDataStore("GAM");
			dsDefault = (IGxDataStore)context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Used when called from another program: works on the result of UtlClone on the caller's
		/// context and leaves IsMain false, so cleanup does not close the connections.
		/// </summary>
		public gammigra304to305( IGxContext context )
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
			dsGAM = (IGxDataStore)context.GetDataStore("GAM");
			dsDefault = (IGxDataStore)context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry. The SDT supplies the namespace and administrator user name for the
		/// admin lookup and is handed back through the ref parameter. initialize must run before
		/// executePrivate because it allocates the row buffers and the cursor provider that
		/// executePrivate reads.
		/// </summary>
		public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		public SdtRepositoryCreateSDT executeUdp( )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
			return AV14RepositoryCreate ;
		}

		/// <summary>
		/// Asynchronous entry: a new instance built by the standalone constructor receives the SDT
		/// and a context set up from this one through SetSubmitInitialConfig. It is initialized
		/// here and then queued, so the call returns without waiting and never sees the worker's
		/// errors.
		/// </summary>
		public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			gammigra304to305 objgammigra304to305;
			objgammigra304to305 = new gammigra304to305();
			objgammigra304to305.AV14RepositoryCreate = aP0_RepositoryCreate;
			objgammigra304to305.context.SetSubmitInitialConfig(context);
			objgammigra304to305.initialize();
			// The new instance is passed as the work item's state object, which
			// executePrivateCatch casts back and runs.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgammigra304to305);
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// The exception is logged and not rethrown: unhandled on the pool thread, it would end the
		/// process. It is not passed back to the caller of executeSubmit.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gammigra304to305)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U13 - Tr", e);
			}
		}

		/// <summary>
		/// Stages run in a fixed order: version row, admin lookup, then the tables, each followed
		/// by a commit. The admin lookup must come before any S111 call, because S111 falls back to
		/// AV21AdminGUID. Every early return through returnInSub still closes the open cursor and
		/// calls cleanup.
		/// </summary>
		void executePrivate( )
		{
			AV9IsOk = true;
			context.StatusMessage( "Data migration from 3.0.4 to 3.0.5");
			// Stays 0 unless cursor 0 yields a row, and so chooses between updating the version
			// row and inserting one.
			AV24GXLvl5 = 0;
			/* Using cursor P00BZ2 */
			pr_default.execute(0);
			// Status 101 marks the end of the rows. The break after the first row makes this a
			// read-first loop, so at most one parameter row is updated.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A36SysParId = P00BZ2_A36SysParId[0];
				A37SysParVal = P00BZ2_A37SysParVal[0];
				AV24GXLvl5 = 1;
				// The row's value is overwritten with the new version and written back by cursor
				// 1, keyed by the row's id.
				A37SysParVal = "3.0.5";
				/* Using cursor P00BZ3 */
				pr_default.execute(1, new Object[] {A37SysParVal, A36SysParId});
				pr_default.close(1);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar");
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			// No row was found, so a GAMVersion row is inserted instead. Example: when cursor 0
			// returns no rows, the flag stays 0 and cursor 2 inserts (GAMVersion, 3.0.5).
			if ( AV24GXLvl5 == 0 )
			{
				A36SysParId = "GAMVersion";
				A37SysParVal = "3.0.5";
				/* Using cursor P00BZ4 */
				pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
				pr_default.close(2);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar");
				// Status 1 after the insert is reported as a failure: Gx_err becomes 1 and Gx_emsg
				// gets the GXM_noupdate message; otherwise both are cleared. The run continues in
				// either case.
				if ( (pr_default.getStatus(2) == 1) )
				{
					context.Gx_err = 1;
					Gx_emsg = (string)(context.GetMessage( "GXM_noupdate", ""));
				}
				else
				{
					context.Gx_err = 0;
					Gx_emsg = "";
				}
			}
			// Commits the version-row change as its own transaction before any user data is
			// touched.
			context.CommitDataStores("GAMMigra304to305");
			// Stays empty unless cursor 3 finds a user. In that case every S111 fallback and the
			// repository, connection and authentication type updates receive this empty string.
			AV21AdminGUID = "";
			/* Using cursor P00BZ5 */
			pr_default.execute(3, new Object[] {AV14RepositoryCreate.gxTpr_Namespace, AV14RepositoryCreate.gxTpr_Administratorusername});
			while ( (pr_default.getStatus(3) != 101) )
			{
				A39UserIsDlt = P00BZ5_A39UserIsDlt[0];
				A40UserName = P00BZ5_A40UserName[0];
				A358UserAutTypeName = P00BZ5_A358UserAutTypeName[0];
				A437UserNameSpace = P00BZ5_A437UserNameSpace[0];
				A286UserGUID = P00BZ5_A286UserGUID[0];
				AV21AdminGUID = A286UserGUID;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(3);
			/* Users Recordset Scan */
			context.StatusMessage( "Users...");
			// User is quoted because it is a reserved word in PostgreSQL. The exclusive lock is
			// held until the commit after cursor 4 and blocks other writers on the table while
			// cursor 4 runs.
			cmdBuffer=" LOCK TABLE gam.\"User\" IN EXCLUSIVE MODE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ6 */
			pr_default.execute(4);
			pr_default.close(4);
			dsDefault.SmartCacheProvider.SetUpdated("User");
			dsDefault.SmartCacheProvider.SetUpdated("User");
			context.CommitDataStores("GAMMigra304to305");
			/* Using cursor P00BZ7 */
			pr_default.execute(5);
			// For each role-membership row, S111 maps AV19UserLogin to AV20UserGUID, and the
			// result is copied into the column before the next call overwrites it. Cursor 6 writes
			// both values back, keyed by user GUID, repository id and role id, and readNext then
			// moves to the next row.
			while ( (pr_default.getStatus(5) != 101) )
			{
				A78UserMemRoleRoleId = P00BZ7_A78UserMemRoleRoleId[0];
				A952UserMemRoleCreUser = P00BZ7_A952UserMemRoleCreUser[0];
				n952UserMemRoleCreUser = P00BZ7_n952UserMemRoleCreUser[0];
				A954UserMemRoleUpdUser = P00BZ7_A954UserMemRoleUpdUser[0];
				n954UserMemRoleUpdUser = P00BZ7_n954UserMemRoleUpdUser[0];
				A286UserGUID = P00BZ7_A286UserGUID[0];
				A1RepId = P00BZ7_A1RepId[0];
				AV19UserLogin = A952UserMemRoleCreUser;
				S111 ();
				// returnInSub lets S111 stop the whole run: the open cursor is closed and cleanup
				// runs before returning. The same check follows every S111 call below.
				if ( returnInSub )
				{
					pr_default.close(5);
					cleanup();
					if (true) return;
				}
				// The paired n-flag is passed to cursor 6 next to the value and is set false so
				// that the GUID is sent as present. Every n-flag cleared below does the same for
				// its column.
				A952UserMemRoleCreUser = AV20UserGUID;
				n952UserMemRoleCreUser = false;
				AV19UserLogin = A954UserMemRoleUpdUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(5);
					cleanup();
					if (true) return;
				}
				A954UserMemRoleUpdUser = AV20UserGUID;
				n954UserMemRoleUpdUser = false;
				/* Using cursor P00BZ8 */
				pr_default.execute(6, new Object[] {n952UserMemRoleCreUser, A952UserMemRoleCreUser, n954UserMemRoleUpdUser, A954UserMemRoleUpdUser, A286UserGUID, A1RepId, A78UserMemRoleRoleId});
				pr_default.close(6);
				dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
				pr_default.readNext(5);
			}
			pr_default.close(5);
			context.CommitDataStores("GAMMigra304to305");
			// Same lock, execute and commit sequence as for the User table, here for
			// UserRepository with cursor 7.
			cmdBuffer=" LOCK TABLE gam.UserRepository IN EXCLUSIVE MODE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ9 */
			pr_default.execute(7);
			pr_default.close(7);
			dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
			dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
			context.CommitDataStores("GAMMigra304to305");
			context.StatusMessage( "Roles...");
			/* Using cursor P00BZ10 */
			pr_default.execute(8);
			// Roles get the same two-login rewrite as memberships, written back by cursor 9 keyed
			// by repository id and role id.
			while ( (pr_default.getStatus(8) != 101) )
			{
				A15RoleName = P00BZ10_A15RoleName[0];
				n15RoleName = P00BZ10_n15RoleName[0];
				A980RoleCreUser = P00BZ10_A980RoleCreUser[0];
				n980RoleCreUser = P00BZ10_n980RoleCreUser[0];
				A982RoleUpdUser = P00BZ10_A982RoleUpdUser[0];
				n982RoleUpdUser = P00BZ10_n982RoleUpdUser[0];
				A1RepId = P00BZ10_A1RepId[0];
				A2RoleId = P00BZ10_A2RoleId[0];
				AV19UserLogin = A980RoleCreUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(8);
					cleanup();
					if (true) return;
				}
				A980RoleCreUser = AV20UserGUID;
				n980RoleCreUser = false;
				AV19UserLogin = A982RoleUpdUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(8);
					cleanup();
					if (true) return;
				}
				A982RoleUpdUser = AV20UserGUID;
				n982RoleUpdUser = false;
				/* Using cursor P00BZ11 */
				pr_default.execute(9, new Object[] {n980RoleCreUser, A980RoleCreUser, n982RoleUpdUser, A982RoleUpdUser, A1RepId, A2RoleId});
				pr_default.close(9);
				dsDefault.SmartCacheProvider.SetUpdated("Role");
				pr_default.readNext(8);
			}
			pr_default.close(8);
			context.CommitDataStores("GAMMigra304to305");
			/* Using cursor P00BZ12 */
			pr_default.execute(10);
			// Role application permissions get the same rewrite; cursor 11 writes it keyed by
			// repository, role, application, permission GUID and token.
			while ( (pr_default.getStatus(10) != 101) )
			{
				A315RoleAppPrmType = P00BZ12_A315RoleAppPrmType[0];
				A429RoleAppPrmCreUser = P00BZ12_A429RoleAppPrmCreUser[0];
				n429RoleAppPrmCreUser = P00BZ12_n429RoleAppPrmCreUser[0];
				A431RoleAppPrmUpdUser = P00BZ12_A431RoleAppPrmUpdUser[0];
				n431RoleAppPrmUpdUser = P00BZ12_n431RoleAppPrmUpdUser[0];
				A1RepId = P00BZ12_A1RepId[0];
				A2RoleId = P00BZ12_A2RoleId[0];
				A131AppId = P00BZ12_A131AppId[0];
				A596AppPrmGUID = P00BZ12_A596AppPrmGUID[0];
				A889RoleAppPrmToken = P00BZ12_A889RoleAppPrmToken[0];
				AV19UserLogin = A429RoleAppPrmCreUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(10);
					cleanup();
					if (true) return;
				}
				A429RoleAppPrmCreUser = AV20UserGUID;
				n429RoleAppPrmCreUser = false;
				AV19UserLogin = A431RoleAppPrmUpdUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(10);
					cleanup();
					if (true) return;
				}
				A431RoleAppPrmUpdUser = AV20UserGUID;
				n431RoleAppPrmUpdUser = false;
				/* Using cursor P00BZ13 */
				pr_default.execute(11, new Object[] {n429RoleAppPrmCreUser, A429RoleAppPrmCreUser, n431RoleAppPrmUpdUser, A431RoleAppPrmUpdUser, A1RepId, A2RoleId, A131AppId, A596AppPrmGUID, A889RoleAppPrmToken});
				pr_default.close(11);
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
				pr_default.readNext(10);
			}
			pr_default.close(10);
			context.CommitDataStores("GAMMigra304to305");
			/* Using cursor P00BZ14 */
			pr_default.execute(12);
			// Security policies get the same rewrite, written by cursor 13 keyed by repository and
			// policy id.
			while ( (pr_default.getStatus(12) != 101) )
			{
				A35SecPolName = P00BZ14_A35SecPolName[0];
				n35SecPolName = P00BZ14_n35SecPolName[0];
				A393SecPolCreUser = P00BZ14_A393SecPolCreUser[0];
				n393SecPolCreUser = P00BZ14_n393SecPolCreUser[0];
				A395SecPolUpdUser = P00BZ14_A395SecPolUpdUser[0];
				n395SecPolUpdUser = P00BZ14_n395SecPolUpdUser[0];
				A1RepId = P00BZ14_A1RepId[0];
				A16SecPolId = P00BZ14_A16SecPolId[0];
				AV19UserLogin = A393SecPolCreUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(12);
					cleanup();
					if (true) return;
				}
				A393SecPolCreUser = AV20UserGUID;
				n393SecPolCreUser = false;
				AV19UserLogin = A395SecPolUpdUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(12);
					cleanup();
					if (true) return;
				}
				A395SecPolUpdUser = AV20UserGUID;
				n395SecPolUpdUser = false;
				/* Using cursor P00BZ15 */
				pr_default.execute(13, new Object[] {n393SecPolCreUser, A393SecPolCreUser, n395SecPolUpdUser, A395SecPolUpdUser, A1RepId, A16SecPolId});
				pr_default.close(13);
				dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
				pr_default.readNext(12);
			}
			pr_default.close(12);
			context.CommitDataStores("GAMMigra304to305");
			// Applications get the same rewrite, written by cursor 15 keyed by repository and
			// application id.
			context.StatusMessage( "Applications...");
			/* Using cursor P00BZ16 */
			pr_default.execute(14);
			while ( (pr_default.getStatus(14) != 101) )
			{
				A310AppName = P00BZ16_A310AppName[0];
				n310AppName = P00BZ16_n310AppName[0];
				A401AppCreUser = P00BZ16_A401AppCreUser[0];
				n401AppCreUser = P00BZ16_n401AppCreUser[0];
				A403AppUpdUser = P00BZ16_A403AppUpdUser[0];
				n403AppUpdUser = P00BZ16_n403AppUpdUser[0];
				A1RepId = P00BZ16_A1RepId[0];
				A131AppId = P00BZ16_A131AppId[0];
				AV19UserLogin = A401AppCreUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(14);
					cleanup();
					if (true) return;
				}
				A401AppCreUser = AV20UserGUID;
				n401AppCreUser = false;
				AV19UserLogin = A403AppUpdUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(14);
					cleanup();
					if (true) return;
				}
				A403AppUpdUser = AV20UserGUID;
				n403AppUpdUser = false;
				/* Using cursor P00BZ17 */
				pr_default.execute(15, new Object[] {n401AppCreUser, A401AppCreUser, n403AppUpdUser, A403AppUpdUser, A1RepId, A131AppId});
				pr_default.close(15);
				dsDefault.SmartCacheProvider.SetUpdated("Application");
				pr_default.readNext(14);
			}
			pr_default.close(14);
			context.CommitDataStores("GAMMigra304to305");
			/* Using cursor P00BZ18 */
			pr_default.execute(16);
			// Application permissions get the same rewrite, written by cursor 17 keyed by
			// repository, application and permission GUID.
			while ( (pr_default.getStatus(16) != 101) )
			{
				A876AppPrmDsc = P00BZ18_A876AppPrmDsc[0];
				n876AppPrmDsc = P00BZ18_n876AppPrmDsc[0];
				A413AppPrmCreUser = P00BZ18_A413AppPrmCreUser[0];
				n413AppPrmCreUser = P00BZ18_n413AppPrmCreUser[0];
				A415AppPrmUpdUser = P00BZ18_A415AppPrmUpdUser[0];
				n415AppPrmUpdUser = P00BZ18_n415AppPrmUpdUser[0];
				A1RepId = P00BZ18_A1RepId[0];
				A131AppId = P00BZ18_A131AppId[0];
				A596AppPrmGUID = P00BZ18_A596AppPrmGUID[0];
				AV19UserLogin = A413AppPrmCreUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(16);
					cleanup();
					if (true) return;
				}
				A413AppPrmCreUser = AV20UserGUID;
				n413AppPrmCreUser = false;
				AV19UserLogin = A415AppPrmUpdUser;
				S111 ();
				if ( returnInSub )
				{
					pr_default.close(16);
					cleanup();
					if (true) return;
				}
				A415AppPrmUpdUser = AV20UserGUID;
				n415AppPrmUpdUser = false;
				/* Using cursor P00BZ19 */
				pr_default.execute(17, new Object[] {n413AppPrmCreUser, A413AppPrmCreUser, n415AppPrmUpdUser, A415AppPrmUpdUser, A1RepId, A131AppId, A596AppPrmGUID});
				pr_default.close(17);
				dsDefault.SmartCacheProvider.SetUpdated("AppPermission");
				pr_default.readNext(16);
			}
			pr_default.close(16);
			context.CommitDataStores("GAMMigra304to305");
			// Repository rows are updated under an exclusive lock by cursor 18, which receives the
			// admin GUID for both of its parameters.
			cmdBuffer=" LOCK TABLE gam.Repository IN EXCLUSIVE MODE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ20 */
			pr_default.execute(18, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(18);
			dsDefault.SmartCacheProvider.SetUpdated("Repository");
			dsDefault.SmartCacheProvider.SetUpdated("Repository");
			context.CommitDataStores("GAMMigra304to305");
			// There is no commit between this step and the AuthenticationType step. Both locks are
			// held together, and both updates are committed by the single commit that follows
			// cursor 20.
			cmdBuffer=" LOCK TABLE gam.RepositoryConnection IN EXCLUSIVE MODE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ21 */
			pr_default.execute(19, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(19);
			dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection");
			dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection");
			cmdBuffer=" LOCK TABLE gam.AuthenticationType IN EXCLUSIVE MODE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault, 0, true, false, null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ22 */
			pr_default.execute(20, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(20);
			dsDefault.SmartCacheProvider.SetUpdated("AuthenticationType");
			dsDefault.SmartCacheProvider.SetUpdated("AuthenticationType");
			context.CommitDataStores("GAMMigra304to305");
			// Normal completion also ends in cleanup, as every early return does.
			cleanup();
		}

		/// <summary>
		/// Maps the login in AV19UserLogin to a user GUID in AV20UserGUID and falls back to the
		/// admin GUID. Callers must copy AV20UserGUID out before the next call, because each call
		/// resets it first.
		/// </summary>
		protected void S111( )
		{
			/* 'USERGUID' Routine */
			AV20UserGUID = "";
			// A login of exactly two backslashes maps straight to the admin GUID without a lookup.
			if ( StringUtil.StrCmp(AV19UserLogin, "\\\\") == 0 )
			{
				AV20UserGUID = AV21AdminGUID;
			}
			else
			{
				// The login is lowercased and then trimmed before the lookup; for example, " Admin
				// " becomes "admin", and AV19UserLogin keeps this normalized form.
				AV19UserLogin = StringUtil.Trim( StringUtil.Lower( AV19UserLogin));
				AV37GXLvl145 = 0;
				/* Using cursor P00BZ23 */
				pr_default.execute(21, new Object[] {AV19UserLogin});
				// Read-first loop: the GUID of the first matching row is taken, and AV37GXLvl145
				// records that a row was found.
				while ( (pr_default.getStatus(21) != 101) )
				{
					A40UserName = P00BZ23_A40UserName[0];
					A358UserAutTypeName = P00BZ23_A358UserAutTypeName[0];
					A437UserNameSpace = P00BZ23_A437UserNameSpace[0];
					A286UserGUID = P00BZ23_A286UserGUID[0];
					A39UserIsDlt = P00BZ23_A39UserIsDlt[0];
					AV37GXLvl145 = 1;
					AV20UserGUID = A286UserGUID;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(21);
				// When no row matched, AV20UserGUID takes AV21AdminGUID, so it can be empty after
				// this call only if the admin lookup found nothing.
				if ( AV37GXLvl145 == 0 )
				{
					AV20UserGUID = AV21AdminGUID;
				}
			}
		}

		/// <summary>
		/// Closes cursors, closes connections only when this instance built its own context
		/// (IsMain), then calls exitApplication.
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
		/// Allocates one-element arrays that serve as row buffers; the provider fills element 0 on
		/// each fetch, which is why the loops read index 0. The outer array given to
		/// DataStoreProvider is indexed by cursor number, so position 3 holds the P00BZ5 buffers
		/// read after execute(3), and cursors that only write get empty arrays. Adding or
		/// reordering cursors means keeping these positions in step with the execute indices.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			P00BZ2_A36SysParId = new string[] {""} ;
			P00BZ2_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			Gx_emsg = "";
			AV21AdminGUID = "";
			P00BZ5_A39UserIsDlt = new bool[] {false} ;
			P00BZ5_A40UserName = new string[] {""} ;
			P00BZ5_A358UserAutTypeName = new string[] {""} ;
			P00BZ5_A437UserNameSpace = new string[] {""} ;
			P00BZ5_A286UserGUID = new string[] {""} ;
			A40UserName = "";
			A358UserAutTypeName = "";
			A437UserNameSpace = "";
			A286UserGUID = "";
			cmdBuffer = "";
			P00BZ7_A78UserMemRoleRoleId = new long[1] ;
			P00BZ7_A952UserMemRoleCreUser = new string[] {""} ;
			P00BZ7_n952UserMemRoleCreUser = new bool[] {false} ;
			P00BZ7_A954UserMemRoleUpdUser = new string[] {""} ;
			P00BZ7_n954UserMemRoleUpdUser = new bool[] {false} ;
			P00BZ7_A286UserGUID = new string[] {""} ;
			P00BZ7_A1RepId = new int[1] ;
			A952UserMemRoleCreUser = "";
			A954UserMemRoleUpdUser = "";
			AV19UserLogin = "";
			AV20UserGUID = "";
			P00BZ10_A15RoleName = new string[] {""} ;
			P00BZ10_n15RoleName = new bool[] {false} ;
			P00BZ10_A980RoleCreUser = new string[] {""} ;
			P00BZ10_n980RoleCreUser = new bool[] {false} ;
			P00BZ10_A982RoleUpdUser = new string[] {""} ;
			P00BZ10_n982RoleUpdUser = new bool[] {false} ;
			P00BZ10_A1RepId = new int[1] ;
			P00BZ10_A2RoleId = new long[1] ;
			A15RoleName = "";
			A980RoleCreUser = "";
			A982RoleUpdUser = "";
			P00BZ12_A315RoleAppPrmType = new string[] {""} ;
			P00BZ12_A429RoleAppPrmCreUser = new string[] {""} ;
			P00BZ12_n429RoleAppPrmCreUser = new bool[] {false} ;
			P00BZ12_A431RoleAppPrmUpdUser = new string[] {""} ;
			P00BZ12_n431RoleAppPrmUpdUser = new bool[] {false} ;
			P00BZ12_A1RepId = new int[1] ;
			P00BZ12_A2RoleId = new long[1] ;
			P00BZ12_A131AppId = new long[1] ;
			P00BZ12_A596AppPrmGUID = new string[] {""} ;
			P00BZ12_A889RoleAppPrmToken = new string[] {""} ;
			A315RoleAppPrmType = "";
			A429RoleAppPrmCreUser = "";
			A431RoleAppPrmUpdUser = "";
			A596AppPrmGUID = "";
			A889RoleAppPrmToken = "";
			P00BZ14_A35SecPolName = new string[] {""} ;
			P00BZ14_n35SecPolName = new bool[] {false} ;
			P00BZ14_A393SecPolCreUser = new string[] {""} ;
			P00BZ14_n393SecPolCreUser = new bool[] {false} ;
			P00BZ14_A395SecPolUpdUser = new string[] {""} ;
			P00BZ14_n395SecPolUpdUser = new bool[] {false} ;
			P00BZ14_A1RepId = new int[1] ;
			P00BZ14_A16SecPolId = new int[1] ;
			A35SecPolName = "";
			A393SecPolCreUser = "";
			A395SecPolUpdUser = "";
			P00BZ16_A310AppName = new string[] {""} ;
			P00BZ16_n310AppName = new bool[] {false} ;
			P00BZ16_A401AppCreUser = new string[] {""} ;
			P00BZ16_n401AppCreUser = new bool[] {false} ;
			P00BZ16_A403AppUpdUser = new string[] {""} ;
			P00BZ16_n403AppUpdUser = new bool[] {false} ;
			P00BZ16_A1RepId = new int[1] ;
			P00BZ16_A131AppId = new long[1] ;
			A310AppName = "";
			A401AppCreUser = "";
			A403AppUpdUser = "";
			P00BZ18_A876AppPrmDsc = new string[] {""} ;
			P00BZ18_n876AppPrmDsc = new bool[] {false} ;
			P00BZ18_A413AppPrmCreUser = new string[] {""} ;
			P00BZ18_n413AppPrmCreUser = new bool[] {false} ;
			P00BZ18_A415AppPrmUpdUser = new string[] {""} ;
			P00BZ18_n415AppPrmUpdUser = new bool[] {false} ;
			P00BZ18_A1RepId = new int[1] ;
			P00BZ18_A131AppId = new long[1] ;
			P00BZ18_A596AppPrmGUID = new string[] {""} ;
			A876AppPrmDsc = "";
			A413AppPrmCreUser = "";
			A415AppPrmUpdUser = "";
			A405RepCreUser = "";
			A407RepUpdUser = "";
			A773RepConCreUser = "";
			A775RepConUpdUser = "";
			A389AutTypeCreUser = "";
			A391AutTypeUpdUser = "";
			P00BZ23_A40UserName = new string[] {""} ;
			P00BZ23_A358UserAutTypeName = new string[] {""} ;
			P00BZ23_A437UserNameSpace = new string[] {""} ;
			P00BZ23_A286UserGUID = new string[] {""} ;
			P00BZ23_A39UserIsDlt = new bool[] {false} ;
			pr_default = new DataStoreProvider(context, new gammigra304to305__default(),
				new Object[][] {
					new Object[] {
					P00BZ2_A36SysParId, P00BZ2_A37SysParVal
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ5_A39UserIsDlt, P00BZ5_A40UserName, P00BZ5_A358UserAutTypeName, P00BZ5_A437UserNameSpace, P00BZ5_A286UserGUID
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ7_A78UserMemRoleRoleId, P00BZ7_A952UserMemRoleCreUser, P00BZ7_n952UserMemRoleCreUser, P00BZ7_A954UserMemRoleUpdUser, P00BZ7_n954UserMemRoleUpdUser, P00BZ7_A286UserGUID, P00BZ7_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ10_A15RoleName, P00BZ10_n15RoleName, P00BZ10_A980RoleCreUser, P00BZ10_n980RoleCreUser, P00BZ10_A982RoleUpdUser, P00BZ10_n982RoleUpdUser, P00BZ10_A1RepId, P00BZ10_A2RoleId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ12_A315RoleAppPrmType, P00BZ12_A429RoleAppPrmCreUser, P00BZ12_n429RoleAppPrmCreUser, P00BZ12_A431RoleAppPrmUpdUser, P00BZ12_n431RoleAppPrmUpdUser, P00BZ12_A1RepId, P00BZ12_A2RoleId, P00BZ12_A131AppId, P00BZ12_A596AppPrmGUID, P00BZ12_A889RoleAppPrmToken
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ14_A35SecPolName, P00BZ14_n35SecPolName, P00BZ14_A393SecPolCreUser, P00BZ14_n393SecPolCreUser, P00BZ14_A395SecPolUpdUser, P00BZ14_n395SecPolUpdUser, P00BZ14_A1RepId, P00BZ14_A16SecPolId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ16_A310AppName, P00BZ16_n310AppName, P00BZ16_A401AppCreUser, P00BZ16_n401AppCreUser, P00BZ16_A403AppUpdUser, P00BZ16_n403AppUpdUser, P00BZ16_A1RepId, P00BZ16_A131AppId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ18_A876AppPrmDsc, P00BZ18_n876AppPrmDsc, P00BZ18_A413AppPrmCreUser, P00BZ18_n413AppPrmCreUser, P00BZ18_A415AppPrmUpdUser, P00BZ18_n415AppPrmUpdUser, P00BZ18_A1RepId, P00BZ18_A131AppId, P00BZ18_A596AppPrmGUID
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ23_A40UserName, P00BZ23_A358UserAutTypeName, P00BZ23_A437UserNameSpace, P00BZ23_A286UserGUID, P00BZ23_A39UserIsDlt
					}
				}
			);
			// The run starts with no error recorded.
			context.Gx_err = 0;
		}

		/// <summary>
		/// Set to 1 once cursor 0 returns a row.
		/// </summary>
		private short AV24GXLvl5 ;
		private short AV37GXLvl145 ;
		private int GX_INS6 ;
		private int A1RepId ;
		private int A16SecPolId ;
		private long A78UserMemRoleRoleId ;
		private long A2RoleId ;
		private long A131AppId ;
		private string scmdbuf ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private string Gx_emsg ;
		/// <summary>
		/// GUID of the administrator found through the input SDT. S111 falls back to it, and it is
		/// the parameter of the repository, connection and authentication type updates.
		/// </summary>
		private string AV21AdminGUID ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		private string cmdBuffer ;
		/// <summary>
		/// Output of S111; reset to empty at the start of every call.
		/// </summary>
		private string AV20UserGUID ;
		private string A15RoleName ;
		private string A315RoleAppPrmType ;
		private string A596AppPrmGUID ;
		private string A889RoleAppPrmToken ;
		private string A35SecPolName ;
		private string A310AppName ;
		private string A876AppPrmDsc ;
		private bool AV9IsOk ;
		private bool A39UserIsDlt ;
		private bool n952UserMemRoleCreUser ;
		private bool n954UserMemRoleUpdUser ;
		/// <summary>
		/// When set, each loop closes its cursor and leaves executePrivate through cleanup.
		/// </summary>
		private bool returnInSub ;
		private bool n15RoleName ;
		private bool n980RoleCreUser ;
		private bool n982RoleUpdUser ;
		private bool n429RoleAppPrmCreUser ;
		private bool n431RoleAppPrmUpdUser ;
		private bool n35SecPolName ;
		private bool n393SecPolCreUser ;
		private bool n395SecPolUpdUser ;
		private bool n310AppName ;
		private bool n401AppCreUser ;
		private bool n403AppUpdUser ;
		private bool n876AppPrmDsc ;
		private bool n413AppPrmCreUser ;
		private bool n415AppPrmUpdUser ;
		private string A40UserName ;
		private string A952UserMemRoleCreUser ;
		private string A954UserMemRoleUpdUser ;
		/// <summary>
		/// Input to S111, which also rewrites it to its lowercased, trimmed form.
		/// </summary>
		private string AV19UserLogin ;
		private string A980RoleCreUser ;
		private string A982RoleUpdUser ;
		private string A429RoleAppPrmCreUser ;
		private string A431RoleAppPrmUpdUser ;
		private string A393SecPolCreUser ;
		private string A395SecPolUpdUser ;
		private string A401AppCreUser ;
		private string A403AppUpdUser ;
		private string A413AppPrmCreUser ;
		private string A415AppPrmUpdUser ;
		private string A405RepCreUser ;
		private string A407RepUpdUser ;
		private string A773RepConCreUser ;
		private string A775RepConUpdUser ;
		private string A389AutTypeCreUser ;
		private string A391AutTypeUpdUser ;
		private IGxDataStore dsGAM ;
		/// <summary>
		/// Lock commands run on this store's Db, and the cache invalidations after each write go
		/// through its SmartCacheProvider.
		/// </summary>
		private IGxDataStore dsDefault ;
		private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
		/// <summary>
		/// A single provider over all cursors; the index passed to execute, close, getStatus and
		/// readNext selects the cursor.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private string[] P00BZ2_A36SysParId ;
		private string[] P00BZ2_A37SysParVal ;
		private bool[] P00BZ5_A39UserIsDlt ;
		private string[] P00BZ5_A40UserName ;
		private string[] P00BZ5_A358UserAutTypeName ;
		private string[] P00BZ5_A437UserNameSpace ;
		private string[] P00BZ5_A286UserGUID ;
		/// <summary>
		/// Command object created anew for each LOCK TABLE statement and dropped right after it
		/// runs.
		/// </summary>
		private GxCommand RGZ ;
		private long[] P00BZ7_A78UserMemRoleRoleId ;
		private string[] P00BZ7_A952UserMemRoleCreUser ;
		private bool[] P00BZ7_n952UserMemRoleCreUser ;
		private string[] P00BZ7_A954UserMemRoleUpdUser ;
		private bool[] P00BZ7_n954UserMemRoleUpdUser ;
		private string[] P00BZ7_A286UserGUID ;
		private int[] P00BZ7_A1RepId ;
		private string[] P00BZ10_A15RoleName ;
		private bool[] P00BZ10_n15RoleName ;
		private string[] P00BZ10_A980RoleCreUser ;
		private bool[] P00BZ10_n980RoleCreUser ;
		private string[] P00BZ10_A982RoleUpdUser ;
		private bool[] P00BZ10_n982RoleUpdUser ;
		private int[] P00BZ10_A1RepId ;
		private long[] P00BZ10_A2RoleId ;
		private string[] P00BZ12_A315RoleAppPrmType ;
		private string[] P00BZ12_A429RoleAppPrmCreUser ;
		private bool[] P00BZ12_n429RoleAppPrmCreUser ;
		private string[] P00BZ12_A431RoleAppPrmUpdUser ;
		private bool[] P00BZ12_n431RoleAppPrmUpdUser ;
		private int[] P00BZ12_A1RepId ;
		private long[] P00BZ12_A2RoleId ;
		private long[] P00BZ12_A131AppId ;
		private string[] P00BZ12_A596AppPrmGUID ;
		private string[] P00BZ12_A889RoleAppPrmToken ;
		private string[] P00BZ14_A35SecPolName ;
		private bool[] P00BZ14_n35SecPolName ;
		private string[] P00BZ14_A393SecPolCreUser ;
		private bool[] P00BZ14_n393SecPolCreUser ;
		private string[] P00BZ14_A395SecPolUpdUser ;
		private bool[] P00BZ14_n395SecPolUpdUser ;
		private int[] P00BZ14_A1RepId ;
		private int[] P00BZ14_A16SecPolId ;
		private string[] P00BZ16_A310AppName ;
		private bool[] P00BZ16_n310AppName ;
		private string[] P00BZ16_A401AppCreUser ;
		private bool[] P00BZ16_n401AppCreUser ;
		private string[] P00BZ16_A403AppUpdUser ;
		private bool[] P00BZ16_n403AppUpdUser ;
		private int[] P00BZ16_A1RepId ;
		private long[] P00BZ16_A131AppId ;
		private string[] P00BZ18_A876AppPrmDsc ;
		private bool[] P00BZ18_n876AppPrmDsc ;
		private string[] P00BZ18_A413AppPrmCreUser ;
		private bool[] P00BZ18_n413AppPrmCreUser ;
		private string[] P00BZ18_A415AppPrmUpdUser ;
		private bool[] P00BZ18_n415AppPrmUpdUser ;
		private int[] P00BZ18_A1RepId ;
		private long[] P00BZ18_A131AppId ;
		private string[] P00BZ18_A596AppPrmGUID ;
		private string[] P00BZ23_A40UserName ;
		private string[] P00BZ23_A358UserAutTypeName ;
		private string[] P00BZ23_A437UserNameSpace ;
		private string[] P00BZ23_A286UserGUID ;
		private bool[] P00BZ23_A39UserIsDlt ;
		/// <summary>
		/// Input and output SDT; its namespace and administrator user name are the parameters of
		/// cursor 3.
		/// </summary>
		private SdtRepositoryCreateSDT AV14RepositoryCreate ;
	}

}
