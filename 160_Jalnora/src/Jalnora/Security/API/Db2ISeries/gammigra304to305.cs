/*
 * Upgrades the data of a GAM repository from 3.0.4 to 3.0.5 through the Default data store. It
 * first records the version "3.0.5" in a system parameter row. It then finds the administrator's
 * GUID from the namespace and administrator user name in the RepositoryCreate input. Next, for
 * user role memberships, roles, role permissions, security policies, applications and application
 * permissions, it replaces the stored creator and updater logins with user GUIDs, using the S111
 * lookup and falling back to the administrator GUID. It commits after each phase, so a failure
 * leaves the earlier phases committed; initialize must run before executePrivate because it builds
 * the cursor provider and its row buffers.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Time;
using GeneXus.Utils;

namespace Jalnora.Security.API.Db2ISeries
{
	/// <summary>
	/// Procedure with three entry points: execute runs in place with a ref argument, executeUdp
	/// returns the structure, and executeSubmit queues a separate instance on the thread pool; all
	/// of them reach executePrivate.
	/// </summary>
	public class gammigra304to305 : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it builds its own context, so IsMain is true and cleanup closes
		/// the connections it opened.
		/// </summary>
		public gammigra304to305( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext(  );
			// The data stores must be loaded before the GAM and Default stores can be fetched by
			// name on the next lines.
			DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested constructor: the caller's context is cloned, and IsMain stays false so cleanup
		/// leaves the shared connections open for the caller.
		/// </summary>
		public gammigra304to305( IGxContext context )
		{
			DisconnectAtCleanup = true;
			// The parameter is reassigned to the clone, so the next line stores the clone rather
			// than the caller's own context.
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
		/// Copies the ref argument in, runs the migration, and copies the field back, so the caller
		/// sees any changes made to the structure.
		/// </summary>
		public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			// initialize has to come first: it creates pr_default and the buffers that
			// executePrivate reads.
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// Takes its input from the aP0_RepositoryCreate field instead of a parameter, and returns
		/// AV14RepositoryCreate after the run.
		/// </summary>
		public SdtRepositoryCreateSDT executeUdp( )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
			return AV14RepositoryCreate ;
		}

		/// <summary>
		/// Returns at once; the migration runs on a pool thread in a new instance that owns its own
		/// context.
		/// </summary>
		public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			gammigra304to305 objgammigra304to305;
			objgammigra304to305 = new gammigra304to305();
			objgammigra304to305.AV14RepositoryCreate = aP0_RepositoryCreate;
			// The new instance's context copies its submit configuration from this instance's
			// context before initialize runs.
			objgammigra304to305.context.SetSubmitInitialConfig(context);
			objgammigra304to305.initialize();
			// PropagateCulture wraps the callback so the pool thread uses this thread's culture,
			// and the instance is passed as state to executePrivateCatch.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgammigra304to305);
			// The argument is reassigned from this instance, not the queued one, so nothing the
			// background run changes reaches the caller.
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// Thread pool entry point. It logs the exception to the event log and does not rethrow it,
		/// since unhandled on the pool thread it would end the process.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gammigra304to305)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Runs the phases in a fixed order: version parameter, administrator lookup, users, then
		/// one re-key pass per table kind. Each pass commits, and the method ends in cleanup.
		/// </summary>
		void executePrivate( )
		{
			AV9IsOk = true;
			context.StatusMessage( "Data migration from 3.0.4 to 3.0.5") ;
			// Set to 1 when cursor 0 yields a row, which tells the code after the loop whether a
			// version row already existed.
			AV24GXLvl5 = 0;
			pr_default.execute(0);
			// Status 101 ends each read loop, so it is taken as "no more rows"; when the first
			// read returns 101, the body never runs.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A36SysParId = P00BZ2_A36SysParId[0];
				A37SysParVal = P00BZ2_A37SysParVal[0];
				AV24GXLvl5 = 1;
				// The row read from cursor 0 is overwritten with "3.0.5" and written back by
				// statement 1, with the value first and the id second.
				A37SysParVal = "3.0.5";
				pr_default.execute(1, new Object[] {A37SysParVal, A36SysParId});
				pr_default.close(1);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar");
				// Only the first row matters; the break leaves the loop without calling readNext.
				break;
			}
			pr_default.close(0);
			// No existing row: a GAMVersion row with value "3.0.5" is handed to statement 2.
			if ( AV24GXLvl5 == 0 )
			{
				A36SysParId = "GAMVersion";
				A37SysParVal = "3.0.5";
				pr_default.execute(2, new Object[] {A36SysParId, A37SysParVal});
				pr_default.close(2);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar");
				// Status 1 from statement 2 is reported through Gx_err = 1 and the GXM_noupdate
				// message; any other status clears both.
				if ( (pr_default.getStatus(2) == 1) )
				{
					context.Gx_err = (short)(1);
					Gx_emsg = context.GetMessage( "GXM_noupdate", "");
				}
				else
				{
					context.Gx_err = (short)(0);
					Gx_emsg = "";
				}
			}
			// Commits the version change before the re-keying passes, so it stays in place even if
			// a later pass fails.
			context.CommitDataStores( "GAMMigra304to305");
			// If cursor 3 finds no row, the administrator GUID stays empty, and every fallback in
			// S111 then yields an empty GUID.
			AV21AdminGUID = "";
			// The lookup key is the namespace and administrator user name taken from the input
			// structure, in that order.
			pr_default.execute(3, new Object[] {AV14RepositoryCreate.gxTpr_Namespace, AV14RepositoryCreate.gxTpr_Administratorusername});
			while ( (pr_default.getStatus(3) != 101) )
			{
				A39UserIsDlt = P00BZ5_A39UserIsDlt[0];
				A40UserName = P00BZ5_A40UserName[0];
				A358UserAutTypeName = P00BZ5_A358UserAutTypeName[0];
				A437UserNameSpace = P00BZ5_A437UserNameSpace[0];
				A286UserGUID = P00BZ5_A286UserGUID[0];
				// Keeps the GUID of the first matching user only; S111 and statements 24 to 26
				// read it later.
				AV21AdminGUID = A286UserGUID;
				break;
			}
			pr_default.close(3);
			context.StatusMessage( "Users...") ;
			// Statement 4 takes no parameters and returns no rows; afterwards the User entries in
			// the smart cache are marked changed so stale cached rows are not served.
			pr_default.execute(4);
			pr_default.close(4);
			dsDefault.SmartCacheProvider.SetUpdated("User");
			dsDefault.SmartCacheProvider.SetUpdated("User");
			// Commits the user step on its own before the membership pass starts.
			context.CommitDataStores( "GAMMigra304to305");
			// Outer cursor 6 yields the key of each membership row (user GUID, repository id, role
			// id); cursor 5 re-reads each one by that key for the columns to change.
			pr_default.execute(6);
			while ( (pr_default.getStatus(6) != 101) )
			{
				A286UserGUID = P00BZ8_A286UserGUID[0];
				A1RepId = P00BZ8_A1RepId[0];
				A78UserMemRoleRoleId = P00BZ8_A78UserMemRoleRoleId[0];
				// The inner read uses the three key values just taken from cursor 6, so it targets
				// one record.
				pr_default.execute(5, new Object[] {A286UserGUID, A1RepId, A78UserMemRoleRoleId});
				// If the row is gone by the time it is re-read, the write is skipped and the loop
				// moves on.
				if ( (pr_default.getStatus(5) != 101) )
				{
					A78UserMemRoleRoleId = P00BZ7_A78UserMemRoleRoleId[0];
					A952UserMemRoleCreUser = P00BZ7_A952UserMemRoleCreUser[0];
					n952UserMemRoleCreUser = P00BZ7_n952UserMemRoleCreUser[0];
					A954UserMemRoleUpdUser = P00BZ7_A954UserMemRoleUpdUser[0];
					n954UserMemRoleUpdUser = P00BZ7_n954UserMemRoleUpdUser[0];
					A286UserGUID = P00BZ7_A286UserGUID[0];
					A1RepId = P00BZ7_A1RepId[0];
					// Creator login goes through S111; for example a stored login " Admin " is
					// trimmed and lowercased to "admin" before the lookup.
					AV19UserLogin = A952UserMemRoleCreUser;
					S111( ) ;
					// Stops the whole procedure, closing both cursors and calling cleanup, when
					// returnInSub is set after the lookup; work already committed stays committed.
					if (returnInSub) 
					{
						pr_default.close(6);
						pr_default.close(5);
						cleanup();
						return  ;
					}
					// The creator column now holds the GUID that S111 left in AV20UserGUID.
					A952UserMemRoleCreUser = AV20UserGUID;
					// The paired null flag read with the column is cleared, so the GUID is passed
					// as a present value even if the stored login was null.
					n952UserMemRoleCreUser = false;
					AV19UserLogin = A954UserMemRoleUpdUser;
					S111( ) ;
					if ( returnInSub )
					{
						pr_default.close(6);
						pr_default.close(5);
						cleanup();
						return  ;
					}
					A954UserMemRoleUpdUser = AV20UserGUID;
					n954UserMemRoleUpdUser = false;
					// Statement 7 receives each null flag right before its value, followed by the
					// three key columns in the order cursor 5 used.
					pr_default.execute(7, new Object[] {n952UserMemRoleCreUser, A952UserMemRoleCreUser, n954UserMemRoleUpdUser, A954UserMemRoleUpdUser, A286UserGUID, A1RepId, A78UserMemRoleRoleId});
					pr_default.close(7);
					dsDefault.SmartCacheProvider.SetUpdated("UserMemRole");
				}
				// The inner cursor is closed for every outer row, so the next execute of cursor 5
				// starts a fresh read.
				pr_default.close(5);
				pr_default.readNext(6);
			}
			pr_default.close(6);
			pr_default.close(5);
			pr_default.close(5);
			// Commits the membership pass as a unit.
			context.CommitDataStores( "GAMMigra304to305");
			// Like statement 4, statement 8 runs with no parameters and only leads to a cache
			// update for UserRepository.
			pr_default.execute(8);
			pr_default.close(8);
			dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
			dsDefault.SmartCacheProvider.SetUpdated("UserRepository");
			context.CommitDataStores( "GAMMigra304to305");
			context.StatusMessage( "Roles...") ;
			// Role pass: cursor 10 gives each (repository id, role id) key, and cursor 9 re-reads
			// the role's name and its creator and updater logins.
			pr_default.execute(10);
			while ( (pr_default.getStatus(10) != 101) )
			{
				A1RepId = P00BZ12_A1RepId[0];
				A2RoleId = P00BZ12_A2RoleId[0];
				// The re-read is keyed on repository and role id, in that order.
				pr_default.execute(9, new Object[] {A1RepId, A2RoleId});
				if ( (pr_default.getStatus(9) != 101) )
				{
					A15RoleName = P00BZ11_A15RoleName[0];
					n15RoleName = P00BZ11_n15RoleName[0];
					A980RoleCreUser = P00BZ11_A980RoleCreUser[0];
					n980RoleCreUser = P00BZ11_n980RoleCreUser[0];
					A982RoleUpdUser = P00BZ11_A982RoleUpdUser[0];
					n982RoleUpdUser = P00BZ11_n982RoleUpdUser[0];
					A1RepId = P00BZ11_A1RepId[0];
					A2RoleId = P00BZ11_A2RoleId[0];
					AV19UserLogin = A980RoleCreUser;
					S111( ) ;
					if (returnInSub) 
					{
						pr_default.close(10);
						pr_default.close(9);
						cleanup();
						return  ;
					}
					A980RoleCreUser = AV20UserGUID;
					n980RoleCreUser = false;
					AV19UserLogin = A982RoleUpdUser;
					S111( ) ;
					if ( returnInSub )
					{
						pr_default.close(10);
						pr_default.close(9);
						cleanup();
						return  ;
					}
					A982RoleUpdUser = AV20UserGUID;
					n982RoleUpdUser = false;
					// Statement 11 gets the flag and value for creator and updater, then
					// repository and role id.
					pr_default.execute(11, new Object[] {n980RoleCreUser, A980RoleCreUser, n982RoleUpdUser, A982RoleUpdUser, A1RepId, A2RoleId});
					pr_default.close(11);
					dsDefault.SmartCacheProvider.SetUpdated("Role");
				}
				pr_default.close(9);
				pr_default.readNext(10);
			}
			pr_default.close(10);
			pr_default.close(9);
			pr_default.close(9);
			context.CommitDataStores( "GAMMigra304to305");
			// Role permission pass: the key has five parts (repository, role, application,
			// permission GUID, token), and all five must match in the re-read through cursor 12.
			pr_default.execute(13);
			while ( (pr_default.getStatus(13) != 101) )
			{
				A1RepId = P00BZ15_A1RepId[0];
				A2RoleId = P00BZ15_A2RoleId[0];
				A131AppId = P00BZ15_A131AppId[0];
				A596AppPrmGUID = P00BZ15_A596AppPrmGUID[0];
				A889RoleAppPrmToken = P00BZ15_A889RoleAppPrmToken[0];
				// The same five values, in the same order, select the record in cursor 12.
				pr_default.execute(12, new Object[] {A1RepId, A2RoleId, A131AppId, A596AppPrmGUID, A889RoleAppPrmToken});
				if ( (pr_default.getStatus(12) != 101) )
				{
					A315RoleAppPrmType = P00BZ14_A315RoleAppPrmType[0];
					A429RoleAppPrmCreUser = P00BZ14_A429RoleAppPrmCreUser[0];
					n429RoleAppPrmCreUser = P00BZ14_n429RoleAppPrmCreUser[0];
					A431RoleAppPrmUpdUser = P00BZ14_A431RoleAppPrmUpdUser[0];
					n431RoleAppPrmUpdUser = P00BZ14_n431RoleAppPrmUpdUser[0];
					A1RepId = P00BZ14_A1RepId[0];
					A2RoleId = P00BZ14_A2RoleId[0];
					A131AppId = P00BZ14_A131AppId[0];
					A596AppPrmGUID = P00BZ14_A596AppPrmGUID[0];
					A889RoleAppPrmToken = P00BZ14_A889RoleAppPrmToken[0];
					AV19UserLogin = A429RoleAppPrmCreUser;
					S111( ) ;
					if (returnInSub) 
					{
						pr_default.close(13);
						pr_default.close(12);
						cleanup();
						return  ;
					}
					A429RoleAppPrmCreUser = AV20UserGUID;
					n429RoleAppPrmCreUser = false;
					AV19UserLogin = A431RoleAppPrmUpdUser;
					S111( ) ;
					if ( returnInSub )
					{
						pr_default.close(13);
						pr_default.close(12);
						cleanup();
						return  ;
					}
					A431RoleAppPrmUpdUser = AV20UserGUID;
					n431RoleAppPrmUpdUser = false;
					// Statement 14 takes the four flag and value items followed by the five key
					// parts.
					pr_default.execute(14, new Object[] {n429RoleAppPrmCreUser, A429RoleAppPrmCreUser, n431RoleAppPrmUpdUser, A431RoleAppPrmUpdUser, A1RepId, A2RoleId, A131AppId, A596AppPrmGUID, A889RoleAppPrmToken});
					pr_default.close(14);
					dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm");
				}
				pr_default.close(12);
				pr_default.readNext(13);
			}
			pr_default.close(13);
			pr_default.close(12);
			pr_default.close(12);
			context.CommitDataStores( "GAMMigra304to305");
			// Security policy pass, keyed by repository id and policy id through cursors 16 and
			// 15.
			pr_default.execute(16);
			while ( (pr_default.getStatus(16) != 101) )
			{
				A1RepId = P00BZ18_A1RepId[0];
				A16SecPolId = P00BZ18_A16SecPolId[0];
				pr_default.execute(15, new Object[] {A1RepId, A16SecPolId});
				if ( (pr_default.getStatus(15) != 101) )
				{
					A35SecPolName = P00BZ17_A35SecPolName[0];
					n35SecPolName = P00BZ17_n35SecPolName[0];
					A393SecPolCreUser = P00BZ17_A393SecPolCreUser[0];
					n393SecPolCreUser = P00BZ17_n393SecPolCreUser[0];
					A395SecPolUpdUser = P00BZ17_A395SecPolUpdUser[0];
					n395SecPolUpdUser = P00BZ17_n395SecPolUpdUser[0];
					A1RepId = P00BZ17_A1RepId[0];
					A16SecPolId = P00BZ17_A16SecPolId[0];
					AV19UserLogin = A393SecPolCreUser;
					S111( ) ;
					if (returnInSub) 
					{
						pr_default.close(16);
						pr_default.close(15);
						cleanup();
						return  ;
					}
					A393SecPolCreUser = AV20UserGUID;
					n393SecPolCreUser = false;
					AV19UserLogin = A395SecPolUpdUser;
					S111( ) ;
					if ( returnInSub )
					{
						pr_default.close(16);
						pr_default.close(15);
						cleanup();
						return  ;
					}
					A395SecPolUpdUser = AV20UserGUID;
					n395SecPolUpdUser = false;
					// Statement 17 writes the resolved GUIDs for one policy, identified by
					// repository and policy id.
					pr_default.execute(17, new Object[] {n393SecPolCreUser, A393SecPolCreUser, n395SecPolUpdUser, A395SecPolUpdUser, A1RepId, A16SecPolId});
					pr_default.close(17);
					dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy");
				}
				pr_default.close(15);
				pr_default.readNext(16);
			}
			pr_default.close(16);
			pr_default.close(15);
			pr_default.close(15);
			context.CommitDataStores( "GAMMigra304to305");
			// Application pass, keyed by repository id and application id through cursors 19 and
			// 18.
			context.StatusMessage( "Applications...") ;
			pr_default.execute(19);
			while ( (pr_default.getStatus(19) != 101) )
			{
				A1RepId = P00BZ21_A1RepId[0];
				A131AppId = P00BZ21_A131AppId[0];
				pr_default.execute(18, new Object[] {A1RepId, A131AppId});
				if ( (pr_default.getStatus(18) != 101) )
				{
					A310AppName = P00BZ20_A310AppName[0];
					n310AppName = P00BZ20_n310AppName[0];
					A401AppCreUser = P00BZ20_A401AppCreUser[0];
					n401AppCreUser = P00BZ20_n401AppCreUser[0];
					A403AppUpdUser = P00BZ20_A403AppUpdUser[0];
					n403AppUpdUser = P00BZ20_n403AppUpdUser[0];
					A1RepId = P00BZ20_A1RepId[0];
					A131AppId = P00BZ20_A131AppId[0];
					AV19UserLogin = A401AppCreUser;
					S111( ) ;
					if (returnInSub) 
					{
						pr_default.close(19);
						pr_default.close(18);
						cleanup();
						return  ;
					}
					A401AppCreUser = AV20UserGUID;
					n401AppCreUser = false;
					AV19UserLogin = A403AppUpdUser;
					S111( ) ;
					if ( returnInSub )
					{
						pr_default.close(19);
						pr_default.close(18);
						cleanup();
						return  ;
					}
					A403AppUpdUser = AV20UserGUID;
					n403AppUpdUser = false;
					// Statement 20 writes the resolved GUIDs for one application.
					pr_default.execute(20, new Object[] {n401AppCreUser, A401AppCreUser, n403AppUpdUser, A403AppUpdUser, A1RepId, A131AppId});
					pr_default.close(20);
					dsDefault.SmartCacheProvider.SetUpdated("Application");
				}
				pr_default.close(18);
				pr_default.readNext(19);
			}
			pr_default.close(19);
			pr_default.close(18);
			pr_default.close(18);
			context.CommitDataStores( "GAMMigra304to305");
			// Application permission pass: the key adds the permission GUID to repository and
			// application id, and cursor 21 re-reads by all three.
			pr_default.execute(22);
			while ( (pr_default.getStatus(22) != 101) )
			{
				A1RepId = P00BZ24_A1RepId[0];
				A131AppId = P00BZ24_A131AppId[0];
				A596AppPrmGUID = P00BZ24_A596AppPrmGUID[0];
				pr_default.execute(21, new Object[] {A1RepId, A131AppId, A596AppPrmGUID});
				if ( (pr_default.getStatus(21) != 101) )
				{
					A876AppPrmDsc = P00BZ23_A876AppPrmDsc[0];
					n876AppPrmDsc = P00BZ23_n876AppPrmDsc[0];
					A413AppPrmCreUser = P00BZ23_A413AppPrmCreUser[0];
					n413AppPrmCreUser = P00BZ23_n413AppPrmCreUser[0];
					A415AppPrmUpdUser = P00BZ23_A415AppPrmUpdUser[0];
					n415AppPrmUpdUser = P00BZ23_n415AppPrmUpdUser[0];
					A1RepId = P00BZ23_A1RepId[0];
					A131AppId = P00BZ23_A131AppId[0];
					A596AppPrmGUID = P00BZ23_A596AppPrmGUID[0];
					AV19UserLogin = A413AppPrmCreUser;
					S111( ) ;
					if (returnInSub) 
					{
						pr_default.close(22);
						pr_default.close(21);
						cleanup();
						return  ;
					}
					A413AppPrmCreUser = AV20UserGUID;
					n413AppPrmCreUser = false;
					AV19UserLogin = A415AppPrmUpdUser;
					S111( ) ;
					if ( returnInSub )
					{
						pr_default.close(22);
						pr_default.close(21);
						cleanup();
						return  ;
					}
					A415AppPrmUpdUser = AV20UserGUID;
					n415AppPrmUpdUser = false;
					// Statement 23 writes the resolved GUIDs, followed by the three key parts.
					pr_default.execute(23, new Object[] {n413AppPrmCreUser, A413AppPrmCreUser, n415AppPrmUpdUser, A415AppPrmUpdUser, A1RepId, A131AppId, A596AppPrmGUID});
					pr_default.close(23);
					dsDefault.SmartCacheProvider.SetUpdated("AppPermission");
				}
				pr_default.close(21);
				pr_default.readNext(22);
			}
			pr_default.close(22);
			pr_default.close(21);
			pr_default.close(21);
			context.CommitDataStores( "GAMMigra304to305");
			// Statements 24, 25 and 26 each get the administrator GUID for both of their
			// parameters and return no rows; only the cache entries they mark tell which tables
			// are involved.
			pr_default.execute(24, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(24);
			dsDefault.SmartCacheProvider.SetUpdated("Repository");
			dsDefault.SmartCacheProvider.SetUpdated("Repository");
			context.CommitDataStores( "GAMMigra304to305");
			pr_default.execute(25, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(25);
			dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection");
			dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection");
			pr_default.execute(26, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(26);
			dsDefault.SmartCacheProvider.SetUpdated("AuthenticationType");
			dsDefault.SmartCacheProvider.SetUpdated("AuthenticationType");
			// Final commit, covering the repository connection and authentication type statements
			// together.
			context.CommitDataStores( "GAMMigra304to305");
			// Ends through cleanup, which closes connections only for a standalone run and then
			// calls exitApplication.
			this.cleanup();
		}

		/// <summary>
		/// Maps the login in AV19UserLogin to a GUID in AV20UserGUID. It reads AV21AdminGUID, so it
		/// is only meaningful after cursor 3 has run, and it changes AV19UserLogin in place.
		/// </summary>
		protected void S111( )
		{
			/* 'USERFROMLOGIN' Routine */
			AV20UserGUID = "";
			// The literal stands for two backslash characters; that exact login maps straight to
			// the administrator GUID without a lookup.
			if ( StringUtil.StrCmp(AV19UserLogin, "\\\\") == 0 )
			{
				AV20UserGUID = AV21AdminGUID;
			}
			else
			{
				// Normalizes before the lookup, for example " JSmith " becomes "jsmith", so the
				// match depends on how cursor 27 compares names.
				AV19UserLogin = StringUtil.Trim( StringUtil.Lower( AV19UserLogin));
				AV37GXLvl145 = 0;
				// Cursor 27 takes only the normalized login as its parameter; it reads all five
				// user columns, but only the GUID is used.
				pr_default.execute(27, new Object[] {AV19UserLogin});
				while ( (pr_default.getStatus(27) != 101) )
				{
					A40UserName = P00BZ29_A40UserName[0];
					A358UserAutTypeName = P00BZ29_A358UserAutTypeName[0];
					A437UserNameSpace = P00BZ29_A437UserNameSpace[0];
					A286UserGUID = P00BZ29_A286UserGUID[0];
					A39UserIsDlt = P00BZ29_A39UserIsDlt[0];
					AV37GXLvl145 = 1;
					// The first matching row wins; any later matches are ignored.
					AV20UserGUID = A286UserGUID;
					break;
				}
				pr_default.close(27);
				// No matching user: the column is assigned the administrator GUID, so it is not
				// left empty unless the administrator lookup also failed.
				if ( AV37GXLvl145 == 0 )
				{
					AV20UserGUID = AV21AdminGUID;
				}
			}
		}

		/// <summary>
		/// Shared exit for both normal and early returns; connections are closed only when this
		/// instance created its own context.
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
		/// Allocates the one-element buffers that hold the current row of each cursor, then builds
		/// pr_default. It must run before any execute call on pr_default.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			// Each P00BZ array holds a single element; every execute or readNext overwrites index
			// 0, which is why executePrivate always reads [0].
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
			P00BZ8_A286UserGUID = new string[] {""} ;
			P00BZ8_A1RepId = new int[1] ;
			P00BZ8_A78UserMemRoleRoleId = new long[1] ;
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
			P00BZ12_A1RepId = new int[1] ;
			P00BZ12_A2RoleId = new long[1] ;
			P00BZ11_A15RoleName = new string[] {""} ;
			P00BZ11_n15RoleName = new bool[] {false} ;
			P00BZ11_A980RoleCreUser = new string[] {""} ;
			P00BZ11_n980RoleCreUser = new bool[] {false} ;
			P00BZ11_A982RoleUpdUser = new string[] {""} ;
			P00BZ11_n982RoleUpdUser = new bool[] {false} ;
			P00BZ11_A1RepId = new int[1] ;
			P00BZ11_A2RoleId = new long[1] ;
			A15RoleName = "";
			A980RoleCreUser = "";
			A982RoleUpdUser = "";
			P00BZ15_A1RepId = new int[1] ;
			P00BZ15_A2RoleId = new long[1] ;
			P00BZ15_A131AppId = new long[1] ;
			P00BZ15_A596AppPrmGUID = new string[] {""} ;
			P00BZ15_A889RoleAppPrmToken = new string[] {""} ;
			A596AppPrmGUID = "";
			A889RoleAppPrmToken = "";
			P00BZ14_A315RoleAppPrmType = new string[] {""} ;
			P00BZ14_A429RoleAppPrmCreUser = new string[] {""} ;
			P00BZ14_n429RoleAppPrmCreUser = new bool[] {false} ;
			P00BZ14_A431RoleAppPrmUpdUser = new string[] {""} ;
			P00BZ14_n431RoleAppPrmUpdUser = new bool[] {false} ;
			P00BZ14_A1RepId = new int[1] ;
			P00BZ14_A2RoleId = new long[1] ;
			P00BZ14_A131AppId = new long[1] ;
			P00BZ14_A596AppPrmGUID = new string[] {""} ;
			P00BZ14_A889RoleAppPrmToken = new string[] {""} ;
			A315RoleAppPrmType = "";
			A429RoleAppPrmCreUser = "";
			A431RoleAppPrmUpdUser = "";
			P00BZ18_A1RepId = new int[1] ;
			P00BZ18_A16SecPolId = new int[1] ;
			P00BZ17_A35SecPolName = new string[] {""} ;
			P00BZ17_n35SecPolName = new bool[] {false} ;
			P00BZ17_A393SecPolCreUser = new string[] {""} ;
			P00BZ17_n393SecPolCreUser = new bool[] {false} ;
			P00BZ17_A395SecPolUpdUser = new string[] {""} ;
			P00BZ17_n395SecPolUpdUser = new bool[] {false} ;
			P00BZ17_A1RepId = new int[1] ;
			P00BZ17_A16SecPolId = new int[1] ;
			A35SecPolName = "";
			A393SecPolCreUser = "";
			A395SecPolUpdUser = "";
			P00BZ21_A1RepId = new int[1] ;
			P00BZ21_A131AppId = new long[1] ;
			P00BZ20_A310AppName = new string[] {""} ;
			P00BZ20_n310AppName = new bool[] {false} ;
			P00BZ20_A401AppCreUser = new string[] {""} ;
			P00BZ20_n401AppCreUser = new bool[] {false} ;
			P00BZ20_A403AppUpdUser = new string[] {""} ;
			P00BZ20_n403AppUpdUser = new bool[] {false} ;
			P00BZ20_A1RepId = new int[1] ;
			P00BZ20_A131AppId = new long[1] ;
			A310AppName = "";
			A401AppCreUser = "";
			A403AppUpdUser = "";
			P00BZ24_A1RepId = new int[1] ;
			P00BZ24_A131AppId = new long[1] ;
			P00BZ24_A596AppPrmGUID = new string[] {""} ;
			P00BZ23_A876AppPrmDsc = new string[] {""} ;
			P00BZ23_n876AppPrmDsc = new bool[] {false} ;
			P00BZ23_A413AppPrmCreUser = new string[] {""} ;
			P00BZ23_n413AppPrmCreUser = new bool[] {false} ;
			P00BZ23_A415AppPrmUpdUser = new string[] {""} ;
			P00BZ23_n415AppPrmUpdUser = new bool[] {false} ;
			P00BZ23_A1RepId = new int[1] ;
			P00BZ23_A131AppId = new long[1] ;
			P00BZ23_A596AppPrmGUID = new string[] {""} ;
			A876AppPrmDsc = "";
			A413AppPrmCreUser = "";
			A415AppPrmUpdUser = "";
			A405RepCreUser = "";
			A407RepUpdUser = "";
			A773RepConCreUser = "";
			A775RepConUpdUser = "";
			A389AutTypeCreUser = "";
			A391AutTypeUpdUser = "";
			P00BZ29_A40UserName = new string[] {""} ;
			P00BZ29_A358UserAutTypeName = new string[] {""} ;
			P00BZ29_A437UserNameSpace = new string[] {""} ;
			P00BZ29_A286UserGUID = new string[] {""} ;
			P00BZ29_A39UserIsDlt = new bool[] {false} ;
			// The outer array is indexed by statement number: entry n receives the output of
			// pr_default.execute(n). Entries 0 to 27 are in order, and the empty arrays belong to
			// statements that return no columns.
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
					P00BZ8_A286UserGUID, P00BZ8_A1RepId, P00BZ8_A78UserMemRoleRoleId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ11_A15RoleName, P00BZ11_n15RoleName, P00BZ11_A980RoleCreUser, P00BZ11_n980RoleCreUser, P00BZ11_A982RoleUpdUser, P00BZ11_n982RoleUpdUser, P00BZ11_A1RepId, P00BZ11_A2RoleId
					}
					, new Object[] {
					P00BZ12_A1RepId, P00BZ12_A2RoleId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ14_A315RoleAppPrmType, P00BZ14_A429RoleAppPrmCreUser, P00BZ14_n429RoleAppPrmCreUser, P00BZ14_A431RoleAppPrmUpdUser, P00BZ14_n431RoleAppPrmUpdUser, P00BZ14_A1RepId, P00BZ14_A2RoleId, P00BZ14_A131AppId, P00BZ14_A596AppPrmGUID, P00BZ14_A889RoleAppPrmToken
					}
					, new Object[] {
					P00BZ15_A1RepId, P00BZ15_A2RoleId, P00BZ15_A131AppId, P00BZ15_A596AppPrmGUID, P00BZ15_A889RoleAppPrmToken
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ17_A35SecPolName, P00BZ17_n35SecPolName, P00BZ17_A393SecPolCreUser, P00BZ17_n393SecPolCreUser, P00BZ17_A395SecPolUpdUser, P00BZ17_n395SecPolUpdUser, P00BZ17_A1RepId, P00BZ17_A16SecPolId
					}
					, new Object[] {
					P00BZ18_A1RepId, P00BZ18_A16SecPolId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ20_A310AppName, P00BZ20_n310AppName, P00BZ20_A401AppCreUser, P00BZ20_n401AppCreUser, P00BZ20_A403AppUpdUser, P00BZ20_n403AppUpdUser, P00BZ20_A1RepId, P00BZ20_A131AppId
					}
					, new Object[] {
					P00BZ21_A1RepId, P00BZ21_A131AppId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ23_A876AppPrmDsc, P00BZ23_n876AppPrmDsc, P00BZ23_A413AppPrmCreUser, P00BZ23_n413AppPrmCreUser, P00BZ23_A415AppPrmUpdUser, P00BZ23_n415AppPrmUpdUser, P00BZ23_A1RepId, P00BZ23_A131AppId, P00BZ23_A596AppPrmGUID
					}
					, new Object[] {
					P00BZ24_A1RepId, P00BZ24_A131AppId, P00BZ24_A596AppPrmGUID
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
					P00BZ29_A40UserName, P00BZ29_A358UserAutTypeName, P00BZ29_A437UserNameSpace, P00BZ29_A286UserGUID, P00BZ29_A39UserIsDlt
					}
				}
			);
			// Clears any earlier error code so a status check made after the run reflects only
			// this execution.
			context.Gx_err = 0;
		}

		/// <summary>
		/// 0 or 1: whether cursor 0 found a version row; it selects between the write-back and the
		/// new-row branch.
		/// </summary>
		private short AV24GXLvl5 ;
		/// <summary>
		/// 0 or 1 inside S111: whether cursor 27 matched a user; 0 selects the administrator
		/// fallback.
		/// </summary>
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
		/// Administrator GUID from cursor 3; S111 falls back to it, and statements 24 to 26 receive
		/// it.
		/// </summary>
		private string AV21AdminGUID ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		/// <summary>
		/// Output of S111; it is reset to empty on every call, so a stale GUID from a previous row
		/// is never carried over.
		/// </summary>
		private string AV20UserGUID ;
		private string A15RoleName ;
		private string A596AppPrmGUID ;
		private string A889RoleAppPrmToken ;
		private string A315RoleAppPrmType ;
		private string A35SecPolName ;
		private string A310AppName ;
		private string A876AppPrmDsc ;
		private bool AV9IsOk ;
		private bool A39UserIsDlt ;
		/// <summary>
		/// Null indicators paired with the nullable columns of the same name; each is passed to the
		/// write statement right before its value.
		/// </summary>
		private bool n952UserMemRoleCreUser ;
		private bool n954UserMemRoleUpdUser ;
		/// <summary>
		/// Checked after every S111 call; when true, the current pass closes its cursors and the
		/// procedure exits through cleanup.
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
		/// Input to S111; it is overwritten with each creator or updater login in turn and
		/// normalized in place by the lookup.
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
		/// <summary>
		/// Fetched by name in both constructors; only dsDefault receives the cache updates after
		/// each write.
		/// </summary>
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Source and target of executeUdp's input and output.
		/// </summary>
		private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
		/// <summary>
		/// Runs every numbered statement and reports each status; it is created in initialize over
		/// the statements from gammigra304to305__default.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Row buffers named by their cursor; they are registered with pr_default in initialize,
		/// which fills them on each read.
		/// </summary>
		private string[] P00BZ2_A36SysParId ;
		private string[] P00BZ2_A37SysParVal ;
		private bool[] P00BZ5_A39UserIsDlt ;
		private string[] P00BZ5_A40UserName ;
		private string[] P00BZ5_A358UserAutTypeName ;
		private string[] P00BZ5_A437UserNameSpace ;
		private string[] P00BZ5_A286UserGUID ;
		private string[] P00BZ8_A286UserGUID ;
		private int[] P00BZ8_A1RepId ;
		private long[] P00BZ8_A78UserMemRoleRoleId ;
		private long[] P00BZ7_A78UserMemRoleRoleId ;
		private string[] P00BZ7_A952UserMemRoleCreUser ;
		private bool[] P00BZ7_n952UserMemRoleCreUser ;
		private string[] P00BZ7_A954UserMemRoleUpdUser ;
		private bool[] P00BZ7_n954UserMemRoleUpdUser ;
		private string[] P00BZ7_A286UserGUID ;
		private int[] P00BZ7_A1RepId ;
		private int[] P00BZ12_A1RepId ;
		private long[] P00BZ12_A2RoleId ;
		private string[] P00BZ11_A15RoleName ;
		private bool[] P00BZ11_n15RoleName ;
		private string[] P00BZ11_A980RoleCreUser ;
		private bool[] P00BZ11_n980RoleCreUser ;
		private string[] P00BZ11_A982RoleUpdUser ;
		private bool[] P00BZ11_n982RoleUpdUser ;
		private int[] P00BZ11_A1RepId ;
		private long[] P00BZ11_A2RoleId ;
		private int[] P00BZ15_A1RepId ;
		private long[] P00BZ15_A2RoleId ;
		private long[] P00BZ15_A131AppId ;
		private string[] P00BZ15_A596AppPrmGUID ;
		private string[] P00BZ15_A889RoleAppPrmToken ;
		private string[] P00BZ14_A315RoleAppPrmType ;
		private string[] P00BZ14_A429RoleAppPrmCreUser ;
		private bool[] P00BZ14_n429RoleAppPrmCreUser ;
		private string[] P00BZ14_A431RoleAppPrmUpdUser ;
		private bool[] P00BZ14_n431RoleAppPrmUpdUser ;
		private int[] P00BZ14_A1RepId ;
		private long[] P00BZ14_A2RoleId ;
		private long[] P00BZ14_A131AppId ;
		private string[] P00BZ14_A596AppPrmGUID ;
		private string[] P00BZ14_A889RoleAppPrmToken ;
		private int[] P00BZ18_A1RepId ;
		private int[] P00BZ18_A16SecPolId ;
		private string[] P00BZ17_A35SecPolName ;
		private bool[] P00BZ17_n35SecPolName ;
		private string[] P00BZ17_A393SecPolCreUser ;
		private bool[] P00BZ17_n393SecPolCreUser ;
		private string[] P00BZ17_A395SecPolUpdUser ;
		private bool[] P00BZ17_n395SecPolUpdUser ;
		private int[] P00BZ17_A1RepId ;
		private int[] P00BZ17_A16SecPolId ;
		private int[] P00BZ21_A1RepId ;
		private long[] P00BZ21_A131AppId ;
		private string[] P00BZ20_A310AppName ;
		private bool[] P00BZ20_n310AppName ;
		private string[] P00BZ20_A401AppCreUser ;
		private bool[] P00BZ20_n401AppCreUser ;
		private string[] P00BZ20_A403AppUpdUser ;
		private bool[] P00BZ20_n403AppUpdUser ;
		private int[] P00BZ20_A1RepId ;
		private long[] P00BZ20_A131AppId ;
		private int[] P00BZ24_A1RepId ;
		private long[] P00BZ24_A131AppId ;
		private string[] P00BZ24_A596AppPrmGUID ;
		private string[] P00BZ23_A876AppPrmDsc ;
		private bool[] P00BZ23_n876AppPrmDsc ;
		private string[] P00BZ23_A413AppPrmCreUser ;
		private bool[] P00BZ23_n413AppPrmCreUser ;
		private string[] P00BZ23_A415AppPrmUpdUser ;
		private bool[] P00BZ23_n415AppPrmUpdUser ;
		private int[] P00BZ23_A1RepId ;
		private long[] P00BZ23_A131AppId ;
		private string[] P00BZ23_A596AppPrmGUID ;
		private string[] P00BZ29_A40UserName ;
		private string[] P00BZ29_A358UserAutTypeName ;
		private string[] P00BZ29_A437UserNameSpace ;
		private string[] P00BZ29_A286UserGUID ;
		private bool[] P00BZ29_A39UserIsDlt ;
		/// <summary>
		/// Input structure; it supplies the namespace and administrator user name, and execute
		/// hands it back to the caller.
		/// </summary>
		private SdtRepositoryCreateSDT AV14RepositoryCreate ;
	}

}
