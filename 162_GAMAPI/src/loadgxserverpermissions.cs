/*
 * Builds a fixed list of role, application-type and permission records for one repository and
 * returns it as a collection of SdtRoleAppTypePrm items. Callers use execute or executeUdp to run
 * synchronously, or executeSubmit to queue a second instance on the thread pool. executePrivate
 * walks 28 hard-coded combinations spread over the three role ids passed in. For each one it loads
 * the shared working fields and calls S111, which appends one item built from those fields and the
 * repository id. cleanup ends every run and closes connections only for an instance that owns its
 * context.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Printer;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.XML;
using GeneXus.Services;
namespace GAM.API
{
	/// <summary>
	/// Procedure object whose fields carry inputs, working values and the result collection between
	/// execute, executePrivate and S111; because they are instance fields, two runs on one instance
	/// at once would share them.
	/// </summary>
	public class loadgxserverpermissions : GXProcedure
	{
		/// <summary>
		/// Standalone entry: creates and owns a fresh context, loads its data stores and marks the
		/// instance as main, so cleanup closes that context's connections.
		/// </summary>
		public loadgxserverpermissions( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested entry: reuses the caller's context and leaves IsMain false, so cleanup does not
		/// close connections the caller still holds.
		/// </summary>
		public loadgxserverpermissions( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous run: stores the repository id and the three role ids, gives the instance an
		/// empty result collection, then initializes and builds. The collection must exist before
		/// executePrivate because S111 adds to it; after the build it is handed back through aP4.
		/// </summary>
		public void execute( int aP0_RepId ,
						   long aP1_AdminRoleId ,
						   long aP2_KBAdminRoleId ,
						   long aP3_KBUserRoleId ,
						   out IGxCollection aP4_Gxm7rootcol )
		{
			this.AV4RepId = aP0_RepId;
			this.AV6AdminRoleId = aP1_AdminRoleId;
			this.AV8KBAdminRoleId = aP2_KBAdminRoleId;
			this.AV7KBUserRoleId = aP3_KBUserRoleId;
			this.Gxm7rootcol = new GxObjectCollection( context, "RoleAppTypePrm", "GAM", "SdtRoleAppTypePrm", "GAM.API") ;
			initialize();
			executePrivate();
			aP4_Gxm7rootcol=this.Gxm7rootcol;
		}

		/// <summary>
		/// Function-style wrapper over execute that returns the built collection instead of using
		/// an out parameter.
		/// </summary>
		public IGxCollection executeUdp( int aP0_RepId ,
										 long aP1_AdminRoleId ,
										 long aP2_KBAdminRoleId ,
										 long aP3_KBUserRoleId )
		{
			execute(aP0_RepId, aP1_AdminRoleId, aP2_KBAdminRoleId, aP3_KBUserRoleId, out aP4_Gxm7rootcol);
			return Gxm7rootcol ;
		}

		/// <summary>
		/// Asynchronous run: a new standalone instance gets copies of the inputs and its own empty
		/// collection, and takes the submit configuration from this context. It is initialized here
		/// before its build is queued, so this call returns without waiting for the items to be
		/// built.
		/// </summary>
		public void executeSubmit( int aP0_RepId ,
								 long aP1_AdminRoleId ,
								 long aP2_KBAdminRoleId ,
								 long aP3_KBUserRoleId ,
								 out IGxCollection aP4_Gxm7rootcol )
		{
			loadgxserverpermissions objloadgxserverpermissions;
			objloadgxserverpermissions = new loadgxserverpermissions();
			objloadgxserverpermissions.AV4RepId = aP0_RepId;
			objloadgxserverpermissions.AV6AdminRoleId = aP1_AdminRoleId;
			objloadgxserverpermissions.AV8KBAdminRoleId = aP2_KBAdminRoleId;
			objloadgxserverpermissions.AV7KBUserRoleId = aP3_KBUserRoleId;
			objloadgxserverpermissions.Gxm7rootcol = new GxObjectCollection( context, "RoleAppTypePrm", "GAM", "SdtRoleAppTypePrm", "GAM.API") ;
			objloadgxserverpermissions.context.SetSubmitInitialConfig(context);
			objloadgxserverpermissions.initialize();
			// The worker instance is passed as the callback state, which executePrivateCatch casts
			// back before running the build.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objloadgxserverpermissions);
			aP4_Gxm7rootcol=this.Gxm7rootcol;
		}

		/// <summary>
		/// Background body. Exceptions are written to the event log.
		/// </summary>
		private void executePrivateCatch(Object stateInfo)
		{
			// On a pool thread no caller can catch a failure, so any exception from the build is
			// logged instead of rethrown.
			try
			{
				((loadgxserverpermissions)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Emits 28 records in a fixed order, all with type "A". The admin role gets 13:
		/// application type 1 with permissions 1 to 5, then type 2 with 1 to 8. The KB admin role
		/// gets 9: type 1 with 1, then type 2 with 1 to 8. The KB user role gets 6: type 1 with 1,
		/// then type 2 with 1 to 5.
		/// </summary>
		private void executePrivate( )
		{
			/* Execute user code */
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 1;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 1;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			// When returnInSub is set, the run ends here through cleanup, and only the items
			// already added remain in the collection.
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 1;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 2;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 1;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 3;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 1;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 4;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 1;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 5;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			// Still the admin role, now application type 2 with permissions 1 through 8.
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 1;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 2;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 3;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 4;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 5;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 6;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 7;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV6AdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 8;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			// Switches to the KB admin role: one record for application type 1, then permissions 1
			// through 8 for type 2.
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 1;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 1;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 1;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 2;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 3;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 4;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 5;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 6;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 7;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV8KBAdminRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 8;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			// Last role, KB user: one record for type 1, then permissions 1 through 5 for type 2.
			AV5RoleId = AV7KBUserRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 1;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 1;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV7KBUserRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 1;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV7KBUserRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 2;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV7KBUserRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 3;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV7KBUserRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 4;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			AV13RoleId = AV5RoleId;
			AV5RoleId = AV7KBUserRoleId;
			AV14AppType = AV1AppType;
			AV1AppType = 2;
			AV15PrmId = AV2PrmId;
			AV2PrmId = 5;
			AV16PrmType = AV3PrmType;
			AV3PrmType = "A";
			S111( ) ;
			if (returnInSub) { cleanup(); return; }
			AV5RoleId = AV13RoleId;
			AV1AppType = AV14AppType;
			AV2PrmId = AV15PrmId;
			AV3PrmType = AV16PrmType;
			// Normal end of the build: cleanup runs once after the 28th record.
			cleanup();
		}

		/// <summary>
		/// Creates a new item, appends it to Gxm7rootcol and fills it from AV4RepId and the working
		/// fields AV5RoleId, AV1AppType, AV2PrmId and AV3PrmType. Callers must set those fields
		/// first. Because each call makes a new item, no two records share one object.
		/// </summary>
		protected void S111( )
		{
			Gxm6roleapptypeprm = new SdtRoleAppTypePrm(context);
			Gxm7rootcol.Add(Gxm6roleapptypeprm, 0);
			Gxm6roleapptypeprm.gxTpr_Repid = AV4RepId;
			Gxm6roleapptypeprm.gxTpr_Roleid = AV5RoleId;
			Gxm6roleapptypeprm.gxTpr_Apptypeid = AV1AppType;
			Gxm6roleapptypeprm.gxTpr_Apptypeprmid = AV2PrmId;
			Gxm6roleapptypeprm.gxTpr_Roleapptypeprmtype = AV3PrmType;
		}

		/// <summary>
		/// Shared exit for normal and early ends: connections are closed only when this instance
		/// built its own context, then exitApplication is called.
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
		/// Runs before the build in execute and executeSubmit. It sets both type strings to empty,
		/// so the first save at the top of executePrivate copies an empty string; it also creates a
		/// placeholder item and clears the context error code.
		/// </summary>
		public override void initialize( )
		{
			AV16PrmType = "";
			AV3PrmType = "";
			Gxm6roleapptypeprm = new SdtRoleAppTypePrm(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Inputs copied from the execute parameters: S111 writes AV4RepId into every item, and the
		/// three role ids are the values loaded into AV5RoleId.
		/// </summary>
		private int AV4RepId ;
		private long AV6AdminRoleId ;
		private long AV8KBAdminRoleId ;
		private long AV7KBUserRoleId ;
		/// <summary>
		/// AV13 to AV16 hold the saved copies of the working fields AV5, AV1, AV2 and AV3 around
		/// each S111 call.
		/// </summary>
		private long AV13RoleId ;
		private long AV5RoleId ;
		private long AV14AppType ;
		private long AV1AppType ;
		private long AV15PrmId ;
		private long AV2PrmId ;
		private string AV16PrmType ;
		private string AV3PrmType ;
		/// <summary>
		/// Early-exit flag checked after each S111 call; it starts false.
		/// </summary>
		private bool returnInSub ;
		/// <summary>
		/// Receives the out value of execute when executeUdp calls it.
		/// </summary>
		private IGxCollection aP4_Gxm7rootcol ;
		/// <summary>
		/// Result list of SdtRoleAppTypePrm items that S111 appends to.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtRoleAppTypePrm ))]
		private IGxCollection Gxm7rootcol ;
		/// <summary>
		/// Item most recently created by S111 or initialize.
		/// </summary>
		private SdtRoleAppTypePrm Gxm6roleapptypeprm ;
	}

}
