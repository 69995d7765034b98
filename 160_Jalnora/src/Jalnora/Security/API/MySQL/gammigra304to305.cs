/*
 * Rewrites the creator and updater columns of several GAM tables through the default data store.
 * Each stored login is replaced with the matching user's GUID, and the SysPar row holding the
 * version is then set or inserted with value 3.0.5. A caller passes a repository-creation object
 * whose Namespace and Administratorusername select the administrator user. initialize binds the
 * fetch buffers and statements, and executePrivate runs the stages in a fixed order. The
 * administrator GUID is resolved first because S111, called by every row stage, falls back to it,
 * and each stage is committed separately.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// One run per instance: every row value, null flag and lookup result lives in fields shared
	/// between executePrivate and S111, so an instance serves one migration at a time.
	/// </summary>
	public class gammigra304to305 : GXProcedure
	{
		/// <summary>
		/// Standalone entry: it builds its own context and loads the data stores, and IsMain set to
		/// true makes cleanup close this context's connections at the end of the run.
		/// </summary>
		public gammigra304to305( )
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
		/// Nested entry: it works on a clone of the caller's context and leaves IsMain false, so
		/// cleanup does not close connections.
		/// </summary>
		public gammigra304to305( IGxContext context )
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
		/// Synchronous run: the argument is copied into AV14RepositoryCreate, the migration runs to
		/// completion, and the same reference is handed back through ref.
		/// </summary>
		public void execute( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			this.AV14RepositoryCreate = aP0_RepositoryCreate;
			// initialize must run before executePrivate, because it creates pr_default and the
			// one-element buffers that every loop reads from.
			initialize();
			executePrivate();
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// Same run as execute, but the result is returned instead of written back through ref, and
		/// the input is taken from the aP0_RepositoryCreate field rather than from a parameter.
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
		/// Background run: a fresh instance from the parameterless constructor (own context, IsMain
		/// true) takes the argument and this context's submit settings, is initialized here and
		/// queued to the thread pool. The method does not wait, so the caller's ref receives this
		/// instance's AV14RepositoryCreate rather than anything from the background run.
		/// </summary>
		public void executeSubmit( ref SdtRepositoryCreateSDT aP0_RepositoryCreate )
		{
			gammigra304to305 objgammigra304to305;
			objgammigra304to305 = new gammigra304to305();
			objgammigra304to305.AV14RepositoryCreate = aP0_RepositoryCreate;
			objgammigra304to305.context.SetSubmitInitialConfig(context);
			objgammigra304to305.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgammigra304to305);
			aP0_RepositoryCreate=this.AV14RepositoryCreate;
		}

		/// <summary>
		/// Exceptions from the background run are written to the event log and not rethrown: unhandled
		/// on the pool thread, they would end the process.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				 ((gammigra304to305)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
			}
		}

		/// <summary>
		/// Every row stage follows one pattern: fetch a row, map its creator login and then its
		/// updater login through S111, clear both null flags, write the row back with its key
		/// columns, and fetch the next row. Each stage ends with a commit of both providers, so
		/// stages that already finished stay committed if a later one throws.
		/// </summary>
		void executePrivate( )
		{
			AV9IsOk = true;
			context.StatusMessage( context.GetMessage( "Data migration from 3.0.4 to 3.0.5", ""));
			// Stays empty when no user matches the namespace and administrator name; S111 then
			// maps every unknown login to an empty string.
			AV21AdminGUID = "";
			/* Using cursor P00BZ2 */
			pr_default.execute(0, new Object[] {AV14RepositoryCreate.gxTpr_Namespace, AV14RepositoryCreate.gxTpr_Administratorusername});
			// Status 101 ends a scan; if the first fetch already reports it, the body never runs
			// and AV21AdminGUID keeps its empty value.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A39UserIsDlt = P00BZ2_A39UserIsDlt[0];
				A40UserName = P00BZ2_A40UserName[0];
				A358UserAutTypeName = P00BZ2_A358UserAutTypeName[0];
				A437UserNameSpace = P00BZ2_A437UserNameSpace[0];
				A286UserGUID = P00BZ2_A286UserGUID[0];
				AV21AdminGUID = A286UserGUID;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			context.StatusMessage( context.GetMessage( "Users...", ""));
			// The User table gets the same write-lock and unlock pair that comes before each of
			// the single-statement stages further down.
			cmdBuffer=" LOCK TABLES `User` WRITE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			cmdBuffer=" UNLOCK TABLES ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ3 */
			pr_default.execute(1);
			pr_default.close(1);
			dsDefault.SmartCacheProvider.SetUpdated("User") ;
			dsDefault.SmartCacheProvider.SetUpdated("User") ;
			// First commit point; the stages further down commit the same way after their own
			// writes.
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			/* Using cursor P00BZ4 */
			pr_default.execute(2);
			while ( (pr_default.getStatus(2) != 101) )
			{
				A78UserMemRoleRoleId = P00BZ4_A78UserMemRoleRoleId[0];
				A952UserMemRoleCreUser = P00BZ4_A952UserMemRoleCreUser[0];
				n952UserMemRoleCreUser = P00BZ4_n952UserMemRoleCreUser[0];
				A954UserMemRoleUpdUser = P00BZ4_A954UserMemRoleUpdUser[0];
				n954UserMemRoleUpdUser = P00BZ4_n954UserMemRoleUpdUser[0];
				A286UserGUID = P00BZ4_A286UserGUID[0];
				A1RepId = P00BZ4_A1RepId[0];
				// S111 reads its input only from AV19UserLogin and leaves its result only in
				// AV20UserGUID. The login must therefore be set right before each call, and the
				// result copied out before the next call overwrites it.
				AV19UserLogin = A952UserMemRoleCreUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(2);
					cleanup();
					if (true) return;
				}
				A952UserMemRoleCreUser = AV20UserGUID ;
				// Clearing the null flag means the write statement receives the GUID as a value,
				// not a null, even when the fetched column was flagged null.
				n952UserMemRoleCreUser = false ;
				AV19UserLogin = A954UserMemRoleUpdUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(2);
					cleanup();
					if (true) return;
				}
				A954UserMemRoleUpdUser = AV20UserGUID ;
				n954UserMemRoleUpdUser = false ;
				/* Using cursor P00BZ5 */
				pr_default.execute(3, new Object[] {n952UserMemRoleCreUser, A952UserMemRoleCreUser, n954UserMemRoleUpdUser, A954UserMemRoleUpdUser, A286UserGUID, A1RepId, A78UserMemRoleRoleId});
				pr_default.close(3);
				dsDefault.SmartCacheProvider.SetUpdated("UserMemRole") ;
				// Moves the scan forward; the loop's status test only changes through this call,
				// so it must stay the last step of the body.
				pr_default.readNext(2);
			}
			pr_default.close(2);
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			// Same lock-then-unlock pair, this time for UserRepository, before the parameterless
			// statement 4.
			cmdBuffer=" LOCK TABLES `UserRepository` WRITE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			cmdBuffer=" UNLOCK TABLES ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ6 */
			pr_default.execute(4);
			pr_default.close(4);
			// The UserRepository cache entry is marked as updated once statement 4 has run.
			dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
			dsDefault.SmartCacheProvider.SetUpdated("UserRepository") ;
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			context.StatusMessage( context.GetMessage( "Roles...", ""));
			/* Using cursor P00BZ7 */
			pr_default.execute(5);
			while ( (pr_default.getStatus(5) != 101) )
			{
				A15RoleName = P00BZ7_A15RoleName[0];
				n15RoleName = P00BZ7_n15RoleName[0];
				A980RoleCreUser = P00BZ7_A980RoleCreUser[0];
				n980RoleCreUser = P00BZ7_n980RoleCreUser[0];
				A982RoleUpdUser = P00BZ7_A982RoleUpdUser[0];
				n982RoleUpdUser = P00BZ7_n982RoleUpdUser[0];
				A1RepId = P00BZ7_A1RepId[0];
				A2RoleId = P00BZ7_A2RoleId[0];
				// Creator login first, then updater login, with one S111 call each, because
				// AV20UserGUID holds only one result at a time.
				AV19UserLogin = A980RoleCreUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(5);
					cleanup();
					if (true) return;
				}
				A980RoleCreUser = AV20UserGUID ;
				n980RoleCreUser = false ;
				AV19UserLogin = A982RoleUpdUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(5);
					cleanup();
					if (true) return;
				}
				A982RoleUpdUser = AV20UserGUID ;
				n982RoleUpdUser = false ;
				/* Using cursor P00BZ8 */
				pr_default.execute(6, new Object[] {n980RoleCreUser, A980RoleCreUser, n982RoleUpdUser, A982RoleUpdUser, A1RepId, A2RoleId});
				pr_default.close(6);
				dsDefault.SmartCacheProvider.SetUpdated("Role") ;
				pr_default.readNext(5);
			}
			pr_default.close(5);
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			/* Using cursor P00BZ9 */
			pr_default.execute(7);
			while ( (pr_default.getStatus(7) != 101) )
			{
				A315RoleAppPrmType = P00BZ9_A315RoleAppPrmType[0];
				A429RoleAppPrmCreUser = P00BZ9_A429RoleAppPrmCreUser[0];
				n429RoleAppPrmCreUser = P00BZ9_n429RoleAppPrmCreUser[0];
				A431RoleAppPrmUpdUser = P00BZ9_A431RoleAppPrmUpdUser[0];
				n431RoleAppPrmUpdUser = P00BZ9_n431RoleAppPrmUpdUser[0];
				A1RepId = P00BZ9_A1RepId[0];
				A2RoleId = P00BZ9_A2RoleId[0];
				A131AppId = P00BZ9_A131AppId[0];
				A596AppPrmGUID = P00BZ9_A596AppPrmGUID[0];
				A889RoleAppPrmToken = P00BZ9_A889RoleAppPrmToken[0];
				AV19UserLogin = A429RoleAppPrmCreUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(7);
					cleanup();
					if (true) return;
				}
				A429RoleAppPrmCreUser = AV20UserGUID ;
				n429RoleAppPrmCreUser = false ;
				AV19UserLogin = A431RoleAppPrmUpdUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(7);
					cleanup();
					if (true) return;
				}
				A431RoleAppPrmUpdUser = AV20UserGUID ;
				n431RoleAppPrmUpdUser = false ;
				/* Using cursor P00BZ10 */
				pr_default.execute(8, new Object[] {n429RoleAppPrmCreUser, A429RoleAppPrmCreUser, n431RoleAppPrmUpdUser, A431RoleAppPrmUpdUser, A1RepId, A2RoleId, A131AppId, A596AppPrmGUID, A889RoleAppPrmToken});
				pr_default.close(8);
				dsDefault.SmartCacheProvider.SetUpdated("RoleAppPrm") ;
				pr_default.readNext(7);
			}
			pr_default.close(7);
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			/* Using cursor P00BZ11 */
			pr_default.execute(9);
			while ( (pr_default.getStatus(9) != 101) )
			{
				A35SecPolName = P00BZ11_A35SecPolName[0];
				n35SecPolName = P00BZ11_n35SecPolName[0];
				A393SecPolCreUser = P00BZ11_A393SecPolCreUser[0];
				n393SecPolCreUser = P00BZ11_n393SecPolCreUser[0];
				A395SecPolUpdUser = P00BZ11_A395SecPolUpdUser[0];
				n395SecPolUpdUser = P00BZ11_n395SecPolUpdUser[0];
				A1RepId = P00BZ11_A1RepId[0];
				A16SecPolId = P00BZ11_A16SecPolId[0];
				AV19UserLogin = A393SecPolCreUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(9);
					cleanup();
					if (true) return;
				}
				A393SecPolCreUser = AV20UserGUID ;
				n393SecPolCreUser = false ;
				AV19UserLogin = A395SecPolUpdUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(9);
					cleanup();
					if (true) return;
				}
				A395SecPolUpdUser = AV20UserGUID ;
				n395SecPolUpdUser = false ;
				/* Using cursor P00BZ12 */
				pr_default.execute(10, new Object[] {n393SecPolCreUser, A393SecPolCreUser, n395SecPolUpdUser, A395SecPolUpdUser, A1RepId, A16SecPolId});
				pr_default.close(10);
				dsDefault.SmartCacheProvider.SetUpdated("SecurityPolicy") ;
				pr_default.readNext(9);
			}
			pr_default.close(9);
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			context.StatusMessage( context.GetMessage( "Applications...", ""));
			/* Using cursor P00BZ13 */
			pr_default.execute(11);
			while ( (pr_default.getStatus(11) != 101) )
			{
				A310AppName = P00BZ13_A310AppName[0];
				n310AppName = P00BZ13_n310AppName[0];
				A401AppCreUser = P00BZ13_A401AppCreUser[0];
				n401AppCreUser = P00BZ13_n401AppCreUser[0];
				A403AppUpdUser = P00BZ13_A403AppUpdUser[0];
				n403AppUpdUser = P00BZ13_n403AppUpdUser[0];
				A1RepId = P00BZ13_A1RepId[0];
				A131AppId = P00BZ13_A131AppId[0];
				AV19UserLogin = A401AppCreUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(11);
					cleanup();
					if (true) return;
				}
				A401AppCreUser = AV20UserGUID ;
				n401AppCreUser = false ;
				AV19UserLogin = A403AppUpdUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(11);
					cleanup();
					if (true) return;
				}
				A403AppUpdUser = AV20UserGUID ;
				n403AppUpdUser = false ;
				/* Using cursor P00BZ14 */
				pr_default.execute(12, new Object[] {n401AppCreUser, A401AppCreUser, n403AppUpdUser, A403AppUpdUser, A1RepId, A131AppId});
				pr_default.close(12);
				dsDefault.SmartCacheProvider.SetUpdated("Application") ;
				pr_default.readNext(11);
			}
			pr_default.close(11);
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			/* Using cursor P00BZ15 */
			pr_default.execute(13);
			while ( (pr_default.getStatus(13) != 101) )
			{
				A876AppPrmDsc = P00BZ15_A876AppPrmDsc[0];
				n876AppPrmDsc = P00BZ15_n876AppPrmDsc[0];
				A413AppPrmCreUser = P00BZ15_A413AppPrmCreUser[0];
				n413AppPrmCreUser = P00BZ15_n413AppPrmCreUser[0];
				A415AppPrmUpdUser = P00BZ15_A415AppPrmUpdUser[0];
				n415AppPrmUpdUser = P00BZ15_n415AppPrmUpdUser[0];
				A1RepId = P00BZ15_A1RepId[0];
				A131AppId = P00BZ15_A131AppId[0];
				A596AppPrmGUID = P00BZ15_A596AppPrmGUID[0];
				AV19UserLogin = A413AppPrmCreUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(13);
					cleanup();
					if (true) return;
				}
				A413AppPrmCreUser = AV20UserGUID ;
				n413AppPrmCreUser = false ;
				AV19UserLogin = A415AppPrmUpdUser ;
				/* Execute user subroutine: 'GETUSERGUID' */
				S111 ();
				if (returnInSub)
				{
					pr_default.close(13);
					cleanup();
					if (true) return;
				}
				A415AppPrmUpdUser = AV20UserGUID ;
				n415AppPrmUpdUser = false ;
				/* Using cursor P00BZ16 */
				pr_default.execute(14, new Object[] {n413AppPrmCreUser, A413AppPrmCreUser, n415AppPrmUpdUser, A415AppPrmUpdUser, A1RepId, A131AppId, A596AppPrmGUID});
				pr_default.close(14);
				dsDefault.SmartCacheProvider.SetUpdated("AppPermission") ;
				pr_default.readNext(13);
			}
			pr_default.close(13);
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			// The Repository, RepositoryConnection and AuthenticationType stages do not read
			// logins from rows; each statement receives AV21AdminGUID in both of its parameters.
			cmdBuffer=" LOCK TABLES `Repository` WRITE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			cmdBuffer=" UNLOCK TABLES ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ17 */
			pr_default.execute(15, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(15);
			dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
			dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			// No commit follows this stage; its changes are committed together with the
			// AuthenticationType stage after statement 17.
			cmdBuffer=" LOCK TABLES `RepositoryConnection` WRITE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			cmdBuffer=" UNLOCK TABLES ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ18 */
			pr_default.execute(16, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(16);
			dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection") ;
			dsDefault.SmartCacheProvider.SetUpdated("RepositoryConnection") ;
			cmdBuffer=" LOCK TABLES `AuthenticationType` WRITE ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			cmdBuffer=" UNLOCK TABLES ";
			RGZ = new GxCommand(dsDefault.Db, cmdBuffer, dsDefault,0,true,false,null);
			RGZ.ErrorMask = GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK;
 			RGZ.ExecuteStmt();
			RGZ.Drop();
			/* Using cursor P00BZ19 */
			pr_default.execute(17, new Object[] {AV21AdminGUID, AV21AdminGUID});
			pr_default.close(17);
			dsDefault.SmartCacheProvider.SetUpdated("AuthenticationType") ;
			dsDefault.SmartCacheProvider.SetUpdated("AuthenticationType") ;
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			// Found flag for the version row: it stays 0 unless statement 18 returns a row, and 0
			// selects the insert path below.
			AV36GXLvl119 = 0;
			/* Using cursor P00BZ20 */
			pr_default.execute(18);
			while ( (pr_default.getStatus(18) != 101) )
			{
				A36SysParId = P00BZ20_A36SysParId[0];
				A37SysParVal = P00BZ20_A37SysParVal[0];
				AV36GXLvl119 = 1;
				A37SysParVal = "3.0.5";
				/* Using cursor P00BZ21 */
				pr_default.execute(19, new Object[] {A37SysParVal, A36SysParId});
				pr_default.close(19);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(18);
			// Insert path, taken only when statement 18 returned no rows: a new row with id
			// GAMVersion and value 3.0.5 is written through statement 20.
			if ( AV36GXLvl119 == 0 )
			{
				A36SysParId = "GAMVersion";
				A37SysParVal = "3.0.5";
				/* Using cursor P00BZ22 */
				pr_default.execute(20, new Object[] {A36SysParId, A37SysParVal});
				pr_default.close(20);
				dsDefault.SmartCacheProvider.SetUpdated("SysPar") ;
				// Status 1 from the insert sets context error 1 with the GXM_noupdate message; any
				// other status clears the error and the message.
				if ( (pr_default.getStatus(20) == 1) )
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
			// Final commit covers the version row; cleanup then closes cursors, closes connections
			// only for a standalone instance, and exits.
			pr_gam.commit( "GAMMigra304to305");
			pr_default.commit( "GAMMigra304to305");
			cleanup();
		}

		/// <summary>
		/// Maps the login in AV19UserLogin to a GUID in AV20UserGUID. The exact two-backslash value
		/// maps straight to the administrator GUID. Any other login is lowercased and trimmed, then
		/// looked up, and the first match's GUID is used. When nothing matches, the result falls
		/// back to the administrator GUID. Example: " ABC " becomes "abc"; with no such user the
		/// result is AV21AdminGUID, or an empty string if no administrator was found.
		/// </summary>
		protected void S111( )
		{
			/* 'GETUSERGUID' Routine */
			AV20UserGUID = "";
			// The comparison runs on the raw login, before lowercasing and trimming, so only an
			// exact match takes this branch.
			if ( StringUtil.StrCmp(AV19UserLogin, "\\\\") == 0 )
			{
				AV20UserGUID = AV21AdminGUID;
			}
			else
			{
				// Normalizes in place, so after the call AV19UserLogin holds the lowercased,
				// trimmed login rather than the value the caller set.
				AV19UserLogin = StringUtil.Trim( StringUtil.Lower( AV19UserLogin));
				AV37GXLvl136 = 0;
				/* Using cursor P00BZ23 */
				pr_default.execute(21, new Object[] {AV19UserLogin});
				while ( (pr_default.getStatus(21) != 101) )
				{
					A40UserName = P00BZ23_A40UserName[0];
					A358UserAutTypeName = P00BZ23_A358UserAutTypeName[0];
					A437UserNameSpace = P00BZ23_A437UserNameSpace[0];
					A286UserGUID = P00BZ23_A286UserGUID[0];
					A39UserIsDlt = P00BZ23_A39UserIsDlt[0];
					AV37GXLvl136 = 1;
					AV20UserGUID = A286UserGUID;
					/* Exiting from a For First loop. */
					if (true) break;
				}
				pr_default.close(21);
				// No row was fetched, so the administrator GUID is used; every login therefore
				// ends with some value, possibly the empty string.
				if ( AV37GXLvl136 == 0 )
				{
					AV20UserGUID = AV21AdminGUID;
				}
			}
		}

		/// <summary>
		/// Called at the end of executePrivate; connections are closed only when IsMain is true, so
		/// a nested instance leaves its context's connections in place.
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
		/// Creates the one-element arrays that each fetch fills (the loops read element [0]) and
		/// the two providers. The outer array given to pr_default is positional: entry i lists the
		/// output buffers of statement i as called through pr_default.execute(i). Empty entries
		/// belong to statements whose results are never read. A new or reordered statement needs
		/// its entry at the matching index.
		/// </summary>
		public override void initialize( )
		{
			AV21AdminGUID = "";
			scmdbuf = "";
			P00BZ2_A39UserIsDlt = new bool[] {false} ;
			P00BZ2_A40UserName = new string[] {""} ;
			P00BZ2_A358UserAutTypeName = new string[] {""} ;
			P00BZ2_A437UserNameSpace = new string[] {""} ;
			P00BZ2_A286UserGUID = new string[] {""} ;
			A40UserName = "";
			A358UserAutTypeName = "";
			A437UserNameSpace = "";
			A286UserGUID = "";
			cmdBuffer = "";
			P00BZ4_A78UserMemRoleRoleId = new long[1] ;
			P00BZ4_A952UserMemRoleCreUser = new string[] {""} ;
			P00BZ4_n952UserMemRoleCreUser = new bool[] {false} ;
			P00BZ4_A954UserMemRoleUpdUser = new string[] {""} ;
			P00BZ4_n954UserMemRoleUpdUser = new bool[] {false} ;
			P00BZ4_A286UserGUID = new string[] {""} ;
			P00BZ4_A1RepId = new int[1] ;
			A952UserMemRoleCreUser = "";
			A954UserMemRoleUpdUser = "";
			AV19UserLogin = "";
			AV20UserGUID = "";
			P00BZ7_A15RoleName = new string[] {""} ;
			P00BZ7_n15RoleName = new bool[] {false} ;
			P00BZ7_A980RoleCreUser = new string[] {""} ;
			P00BZ7_n980RoleCreUser = new bool[] {false} ;
			P00BZ7_A982RoleUpdUser = new string[] {""} ;
			P00BZ7_n982RoleUpdUser = new bool[] {false} ;
			P00BZ7_A1RepId = new int[1] ;
			P00BZ7_A2RoleId = new long[1] ;
			A15RoleName = "";
			A980RoleCreUser = "";
			A982RoleUpdUser = "";
			P00BZ9_A315RoleAppPrmType = new string[] {""} ;
			P00BZ9_A429RoleAppPrmCreUser = new string[] {""} ;
			P00BZ9_n429RoleAppPrmCreUser = new bool[] {false} ;
			P00BZ9_A431RoleAppPrmUpdUser = new string[] {""} ;
			P00BZ9_n431RoleAppPrmUpdUser = new bool[] {false} ;
			P00BZ9_A1RepId = new int[1] ;
			P00BZ9_A2RoleId = new long[1] ;
			P00BZ9_A131AppId = new long[1] ;
			P00BZ9_A596AppPrmGUID = new string[] {""} ;
			P00BZ9_A889RoleAppPrmToken = new string[] {""} ;
			A315RoleAppPrmType = "";
			A429RoleAppPrmCreUser = "";
			A431RoleAppPrmUpdUser = "";
			A596AppPrmGUID = "";
			A889RoleAppPrmToken = "";
			P00BZ11_A35SecPolName = new string[] {""} ;
			P00BZ11_n35SecPolName = new bool[] {false} ;
			P00BZ11_A393SecPolCreUser = new string[] {""} ;
			P00BZ11_n393SecPolCreUser = new bool[] {false} ;
			P00BZ11_A395SecPolUpdUser = new string[] {""} ;
			P00BZ11_n395SecPolUpdUser = new bool[] {false} ;
			P00BZ11_A1RepId = new int[1] ;
			P00BZ11_A16SecPolId = new int[1] ;
			A35SecPolName = "";
			A393SecPolCreUser = "";
			A395SecPolUpdUser = "";
			P00BZ13_A310AppName = new string[] {""} ;
			P00BZ13_n310AppName = new bool[] {false} ;
			P00BZ13_A401AppCreUser = new string[] {""} ;
			P00BZ13_n401AppCreUser = new bool[] {false} ;
			P00BZ13_A403AppUpdUser = new string[] {""} ;
			P00BZ13_n403AppUpdUser = new bool[] {false} ;
			P00BZ13_A1RepId = new int[1] ;
			P00BZ13_A131AppId = new long[1] ;
			A310AppName = "";
			A401AppCreUser = "";
			A403AppUpdUser = "";
			P00BZ15_A876AppPrmDsc = new string[] {""} ;
			P00BZ15_n876AppPrmDsc = new bool[] {false} ;
			P00BZ15_A413AppPrmCreUser = new string[] {""} ;
			P00BZ15_n413AppPrmCreUser = new bool[] {false} ;
			P00BZ15_A415AppPrmUpdUser = new string[] {""} ;
			P00BZ15_n415AppPrmUpdUser = new bool[] {false} ;
			P00BZ15_A1RepId = new int[1] ;
			P00BZ15_A131AppId = new long[1] ;
			P00BZ15_A596AppPrmGUID = new string[] {""} ;
			A876AppPrmDsc = "";
			A413AppPrmCreUser = "";
			A415AppPrmUpdUser = "";
			A405RepCreUser = "";
			A407RepUpdUser = "";
			A773RepConCreUser = "";
			A775RepConUpdUser = "";
			A389AutTypeCreUser = "";
			A391AutTypeUpdUser = "";
			P00BZ20_A36SysParId = new string[] {""} ;
			P00BZ20_A37SysParVal = new string[] {""} ;
			A36SysParId = "";
			A37SysParVal = "";
			Gx_emsg = "";
			P00BZ23_A40UserName = new string[] {""} ;
			P00BZ23_A358UserAutTypeName = new string[] {""} ;
			P00BZ23_A437UserNameSpace = new string[] {""} ;
			P00BZ23_A286UserGUID = new string[] {""} ;
			P00BZ23_A39UserIsDlt = new bool[] {false} ;
			// pr_gam is given no statements; the run only uses it for the commit issued next to
			// each pr_default commit.
			pr_gam = new DataStoreProvider(context, new Jalnora.Security.API.MySQL.gammigra304to305__gam(),
				 new Object[][] {
				}
			);
			// Entry 0 feeds the administrator lookup, entries 2, 5, 7, 9, 11 and 13 feed the row
			// stages, 18 the version row, and 21 the user lookup in S111.
			pr_default = new DataStoreProvider(context, new Jalnora.Security.API.MySQL.gammigra304to305__default(),
				new Object[][] {
					new Object[] {
					P00BZ2_A39UserIsDlt, P00BZ2_A40UserName, P00BZ2_A358UserAutTypeName, P00BZ2_A437UserNameSpace, P00BZ2_A286UserGUID
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ4_A78UserMemRoleRoleId, P00BZ4_A952UserMemRoleCreUser, P00BZ4_n952UserMemRoleCreUser, P00BZ4_A954UserMemRoleUpdUser, P00BZ4_n954UserMemRoleUpdUser, P00BZ4_A286UserGUID, P00BZ4_A1RepId
					}
					, new Object[] {
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ7_A15RoleName, P00BZ7_n15RoleName, P00BZ7_A980RoleCreUser, P00BZ7_n980RoleCreUser, P00BZ7_A982RoleUpdUser, P00BZ7_n982RoleUpdUser, P00BZ7_A1RepId, P00BZ7_A2RoleId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ9_A315RoleAppPrmType, P00BZ9_A429RoleAppPrmCreUser, P00BZ9_n429RoleAppPrmCreUser, P00BZ9_A431RoleAppPrmUpdUser, P00BZ9_n431RoleAppPrmUpdUser, P00BZ9_A1RepId, P00BZ9_A2RoleId, P00BZ9_A131AppId, P00BZ9_A596AppPrmGUID, P00BZ9_A889RoleAppPrmToken
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ11_A35SecPolName, P00BZ11_n35SecPolName, P00BZ11_A393SecPolCreUser, P00BZ11_n393SecPolCreUser, P00BZ11_A395SecPolUpdUser, P00BZ11_n395SecPolUpdUser, P00BZ11_A1RepId, P00BZ11_A16SecPolId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ13_A310AppName, P00BZ13_n310AppName, P00BZ13_A401AppCreUser, P00BZ13_n401AppCreUser, P00BZ13_A403AppUpdUser, P00BZ13_n403AppUpdUser, P00BZ13_A1RepId, P00BZ13_A131AppId
					}
					, new Object[] {
					}
					, new Object[] {
					P00BZ15_A876AppPrmDsc, P00BZ15_n876AppPrmDsc, P00BZ15_A413AppPrmCreUser, P00BZ15_n413AppPrmCreUser, P00BZ15_A415AppPrmUpdUser, P00BZ15_n415AppPrmUpdUser, P00BZ15_A1RepId, P00BZ15_A131AppId, P00BZ15_A596AppPrmGUID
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
					P00BZ20_A36SysParId, P00BZ20_A37SysParVal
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
			context.Gx_err = 0;
		}

		/// <summary>
		/// Found flag for the version-row scan, reset to 0 just before statement 18 runs.
		/// </summary>
		private short AV36GXLvl119 ;
		/// <summary>
		/// Found flag for the user lookup in S111, reset to 0 before each lookup.
		/// </summary>
		private short AV37GXLvl136 ;
		private int A1RepId ;
		private int A16SecPolId ;
		private int GX_INS6 ;
		private long A78UserMemRoleRoleId ;
		private long A2RoleId ;
		private long A131AppId ;
		/// <summary>
		/// Administrator GUID resolved once at the start of the run; S111's fallback and the only
		/// value given to the three admin-only stages.
		/// </summary>
		private string AV21AdminGUID ;
		private string scmdbuf ;
		private string A358UserAutTypeName ;
		private string A437UserNameSpace ;
		private string A286UserGUID ;
		private string cmdBuffer ;
		/// <summary>
		/// Output of S111; read by the row stages straight after each call.
		/// </summary>
		private string AV20UserGUID ;
		private string A15RoleName ;
		private string A315RoleAppPrmType ;
		private string A596AppPrmGUID ;
		private string A889RoleAppPrmToken ;
		private string A35SecPolName ;
		private string A310AppName ;
		private string A876AppPrmDsc ;
		private string A36SysParId ;
		private string A37SysParVal ;
		private string Gx_emsg ;
		private bool AV9IsOk ;
		private bool A39UserIsDlt ;
		/// <summary>
		/// Null indicators: each is passed just before its value in the write statements, and false
		/// means the value is sent as given.
		/// </summary>
		private bool n952UserMemRoleCreUser ;
		private bool n954UserMemRoleUpdUser ;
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
		/// Input of S111; S111 lowercases and trims it in place.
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
		private IGxDataStore dsDefault ;
		private SdtRepositoryCreateSDT aP0_RepositoryCreate ;
		/// <summary>
		/// Runs every numbered statement; its indices match the positions of the buffer entries
		/// built in initialize.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private bool[] P00BZ2_A39UserIsDlt ;
		private string[] P00BZ2_A40UserName ;
		private string[] P00BZ2_A358UserAutTypeName ;
		private string[] P00BZ2_A437UserNameSpace ;
		private string[] P00BZ2_A286UserGUID ;
		/// <summary>
		/// Holds each LOCK or UNLOCK command in turn; each command is run and then dropped before
		/// the next is built.
		/// </summary>
		private GxCommand RGZ ;
		private IDataStoreProvider pr_gam ;
		private long[] P00BZ4_A78UserMemRoleRoleId ;
		private string[] P00BZ4_A952UserMemRoleCreUser ;
		private bool[] P00BZ4_n952UserMemRoleCreUser ;
		private string[] P00BZ4_A954UserMemRoleUpdUser ;
		private bool[] P00BZ4_n954UserMemRoleUpdUser ;
		private string[] P00BZ4_A286UserGUID ;
		private int[] P00BZ4_A1RepId ;
		private string[] P00BZ7_A15RoleName ;
		private bool[] P00BZ7_n15RoleName ;
		private string[] P00BZ7_A980RoleCreUser ;
		private bool[] P00BZ7_n980RoleCreUser ;
		private string[] P00BZ7_A982RoleUpdUser ;
		private bool[] P00BZ7_n982RoleUpdUser ;
		private int[] P00BZ7_A1RepId ;
		private long[] P00BZ7_A2RoleId ;
		private string[] P00BZ9_A315RoleAppPrmType ;
		private string[] P00BZ9_A429RoleAppPrmCreUser ;
		private bool[] P00BZ9_n429RoleAppPrmCreUser ;
		private string[] P00BZ9_A431RoleAppPrmUpdUser ;
		private bool[] P00BZ9_n431RoleAppPrmUpdUser ;
		private int[] P00BZ9_A1RepId ;
		private long[] P00BZ9_A2RoleId ;
		private long[] P00BZ9_A131AppId ;
		private string[] P00BZ9_A596AppPrmGUID ;
		private string[] P00BZ9_A889RoleAppPrmToken ;
		private string[] P00BZ11_A35SecPolName ;
		private bool[] P00BZ11_n35SecPolName ;
		private string[] P00BZ11_A393SecPolCreUser ;
		private bool[] P00BZ11_n393SecPolCreUser ;
		private string[] P00BZ11_A395SecPolUpdUser ;
		private bool[] P00BZ11_n395SecPolUpdUser ;
		private int[] P00BZ11_A1RepId ;
		private int[] P00BZ11_A16SecPolId ;
		private string[] P00BZ13_A310AppName ;
		private bool[] P00BZ13_n310AppName ;
		private string[] P00BZ13_A401AppCreUser ;
		private bool[] P00BZ13_n401AppCreUser ;
		private string[] P00BZ13_A403AppUpdUser ;
		private bool[] P00BZ13_n403AppUpdUser ;
		private int[] P00BZ13_A1RepId ;
		private long[] P00BZ13_A131AppId ;
		private string[] P00BZ15_A876AppPrmDsc ;
		private bool[] P00BZ15_n876AppPrmDsc ;
		private string[] P00BZ15_A413AppPrmCreUser ;
		private bool[] P00BZ15_n413AppPrmCreUser ;
		private string[] P00BZ15_A415AppPrmUpdUser ;
		private bool[] P00BZ15_n415AppPrmUpdUser ;
		private int[] P00BZ15_A1RepId ;
		private long[] P00BZ15_A131AppId ;
		private string[] P00BZ15_A596AppPrmGUID ;
		private string[] P00BZ20_A36SysParId ;
		private string[] P00BZ20_A37SysParVal ;
		private string[] P00BZ23_A40UserName ;
		private string[] P00BZ23_A358UserAutTypeName ;
		private string[] P00BZ23_A437UserNameSpace ;
		private string[] P00BZ23_A286UserGUID ;
		private bool[] P00BZ23_A39UserIsDlt ;
		/// <summary>
		/// Input object; during the run only its Namespace and Administratorusername are read, for
		/// the administrator lookup.
		/// </summary>
		private SdtRepositoryCreateSDT AV14RepositoryCreate ;
	}

}
