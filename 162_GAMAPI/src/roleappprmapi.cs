/*
 * Performs an Insert, Update, Delete or Display of one role-application-permission record for a
 * caller, translating between the caller's SdtRoleAppPrmSDT and the SdtRoleAppPrm object that
 * roleappprmbc works on. Each entry point copies its arguments into fields, calls initialize to
 * create the working objects, then runs executePrivate. executePrivate first fetches the
 * repository through gamgetrepositoryconnection and uses its Id as part of the record key. Update
 * and Delete first load the stored record with a Display call and go on only when that succeeds.
 * Outcomes are reported through SdtErrorSDT codes, and the data stores are committed under
 * "RoleAppPrmAPI" unless the repository lookup fails or the mode is unknown.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class roleappprmapi : GXProcedure
	{
		/// <summary>
		/// Provider created in initialize over roleappprmapi__default, whose cursor set is empty.
		/// </summary>
		private IDataStoreProvider pr_default;
		/// <summary>
		/// Standalone constructor: builds its own context and loads the data stores; IsMain = true
		/// makes cleanup close the connections.
		/// </summary>
		public roleappprmapi( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested constructor: reuses the caller's context, so cleanup leaves its connections open
		/// and the commit runs on the caller's data stores.
		/// </summary>
		public roleappprmapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// aP1_RoleAppPrm is passed by ref because Display writes the stored values back into it.
		/// </summary>
		public void execute( string aP0_APIMode ,
							 ref SdtRoleAppPrmSDT aP1_RoleAppPrm ,
							 out SdtErrorSDT aP2_Error )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV14RoleAppPrm = aP1_RoleAppPrm;
			// A fresh error object keeps Code at its initial value unless a branch below sets it.
			this.AV11Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_RoleAppPrm=this.AV14RoleAppPrm;
			aP2_Error=this.AV11Error;
		}

		/// <summary>
		/// Same flow as execute, but returns the error object instead of using an out parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( string aP0_APIMode ,
									   ref SdtRoleAppPrmSDT aP1_RoleAppPrm )
		{
			this.AV8APIMode = aP0_APIMode;
			this.AV14RoleAppPrm = aP1_RoleAppPrm;
			this.AV11Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_RoleAppPrm=this.AV14RoleAppPrm;
			aP2_Error=this.AV11Error;
			return AV11Error ;
		}

		/// <summary>
		/// Queues a new standalone instance on the thread pool and returns without waiting for it
		/// to run.
		/// </summary>
		public void executeSubmit( string aP0_APIMode ,
								   ref SdtRoleAppPrmSDT aP1_RoleAppPrm ,
								   out SdtErrorSDT aP2_Error )
		{
			roleappprmapi objroleappprmapi;
			objroleappprmapi = new roleappprmapi();
			objroleappprmapi.AV8APIMode = aP0_APIMode;
			objroleappprmapi.AV14RoleAppPrm = aP1_RoleAppPrm;
			objroleappprmapi.AV11Error = new SdtErrorSDT(context) ;
			// Copies the caller's submit settings into the new instance's own context.
			objroleappprmapi.context.SetSubmitInitialConfig(context);
			objroleappprmapi.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objroleappprmapi);
			aP1_RoleAppPrm=this.AV14RoleAppPrm;
			aP2_Error=this.AV11Error;
		}

		/// <summary>
		/// Runs on the worker thread, where no caller is waiting, so exceptions are written to the
		/// event log instead of being rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((roleappprmapi)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// A nonzero error code here ends the run before any record work or commit, and the
			// caller receives that error.
			new GAM.API.gamgetrepositoryconnection(context ).execute( out  AV10CacheRepository, out  AV9CacheConnectionCli, out  AV11Error) ;
			if ( AV11Error.gxTpr_Code != 0 )
			{
				cleanup();
				return  ;
			}
			if ( StringUtil.StrCmp(AV8APIMode, "Insert") == 0 )
			{
				// The key is the repository Id plus the caller's role, application and permission
				// ids; Insert also sets the type and inherit flag.
				AV15RoleAppPrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15RoleAppPrmBC.gxTpr_Roleid = AV14RoleAppPrm.gxTpr_Roleid;
				AV15RoleAppPrmBC.gxTpr_Appid = AV14RoleAppPrm.gxTpr_Applicaionid;
				AV15RoleAppPrmBC.gxTpr_Apptypeprmid = AV14RoleAppPrm.gxTpr_Permissionid;
				AV15RoleAppPrmBC.gxTpr_Roleappprmtype = AV14RoleAppPrm.gxTpr_Permissiontype;
				AV15RoleAppPrmBC.gxTpr_Roleappprminh = AV14RoleAppPrm.gxTpr_Permissioninherit;
				// The mode goes through GXt_char1 because roleappprmbc takes it by ref.
				GXt_char1 = "Insert";
				new GAM.API.roleappprmbc(context ).execute( ref  AV15RoleAppPrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Update") == 0 )
			{
				AV15RoleAppPrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15RoleAppPrmBC.gxTpr_Roleid = AV14RoleAppPrm.gxTpr_Roleid;
				AV15RoleAppPrmBC.gxTpr_Appid = AV14RoleAppPrm.gxTpr_Applicaionid;
				AV15RoleAppPrmBC.gxTpr_Apptypeprmid = AV14RoleAppPrm.gxTpr_Permissionid;
				// Loads the stored row first, so the Update call below changes only type and
				// inherit on the existing record.
				GXt_char1 = "Display";
				new GAM.API.roleappprmbc(context ).execute( ref  AV15RoleAppPrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					AV15RoleAppPrmBC.gxTpr_Roleappprmtype = AV14RoleAppPrm.gxTpr_Permissiontype;
					AV15RoleAppPrmBC.gxTpr_Roleappprminh = AV14RoleAppPrm.gxTpr_Permissioninherit;
					GXt_char1 = "Update";
					new GAM.API.roleappprmbc(context ).execute( ref  AV15RoleAppPrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Delete") == 0 )
			{
				AV15RoleAppPrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15RoleAppPrmBC.gxTpr_Roleid = AV14RoleAppPrm.gxTpr_Roleid;
				AV15RoleAppPrmBC.gxTpr_Appid = AV14RoleAppPrm.gxTpr_Applicaionid;
				AV15RoleAppPrmBC.gxTpr_Apptypeprmid = AV14RoleAppPrm.gxTpr_Permissionid;
				// If Display fails, its false result is kept in AV13Return and reported below as
				// code 42.
				GXt_char1 = "Display";
				new GAM.API.roleappprmbc(context ).execute( ref  AV15RoleAppPrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					GXt_char1 = "Delete";
					new GAM.API.roleappprmbc(context ).execute( ref  AV15RoleAppPrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Display") == 0 )
			{
				AV15RoleAppPrmBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV15RoleAppPrmBC.gxTpr_Roleid = AV14RoleAppPrm.gxTpr_Roleid;
				AV15RoleAppPrmBC.gxTpr_Appid = AV14RoleAppPrm.gxTpr_Applicaionid;
				AV15RoleAppPrmBC.gxTpr_Apptypeprmid = AV14RoleAppPrm.gxTpr_Permissionid;
				GXt_char1 = "Display";
				new GAM.API.roleappprmbc(context ).execute( ref  AV15RoleAppPrmBC, ref  GXt_char1, ref  AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					// Copies the stored type, inherit flag, audit dates and users, and permission
					// name back into the caller's object.
					AV14RoleAppPrm.gxTpr_Permissiontype = AV15RoleAppPrmBC.gxTpr_Roleappprmtype;
					AV14RoleAppPrm.gxTpr_Permissioninherit = AV15RoleAppPrmBC.gxTpr_Roleappprminh;
					AV14RoleAppPrm.gxTpr_Datecreated = AV15RoleAppPrmBC.gxTpr_Roleappprmcredate;
					AV14RoleAppPrm.gxTpr_Usercreated = AV15RoleAppPrmBC.gxTpr_Roleappprmcreuser;
					AV14RoleAppPrm.gxTpr_Dateupdated = AV15RoleAppPrmBC.gxTpr_Roleappprmupddate;
					AV14RoleAppPrm.gxTpr_Userupdated = AV15RoleAppPrmBC.gxTpr_Roleappprmupduser;
					AV14RoleAppPrm.gxTpr_Permissionname = AV15RoleAppPrmBC.gxTpr_Apptypeprmname;
				}
			}
			else
			{
				// Unknown modes return code 48 with the first collected message's text, when there is
				// one, and skip the commit.
				AV11Error.gxTpr_Code = 48;
				if ( AV12Messages.Count > 0 )
				{
					AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
				}
				cleanup();
				return  ;
			}
			// AV13Return holds the result of the last roleappprmbc call; false yields code 42 with
			// the description of the message at position 1.
			if ( ! AV13Return )
			{
				AV11Error.gxTpr_Code = 42;
				AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
			}
			// The commit runs after a code 42 failure as well as after success.
			context.CommitDataStores("RoleAppPrmAPI");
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

		/// <summary>
		/// Runs once per call, so the message collection and working records start empty for each
		/// execution.
		/// </summary>
		public override void initialize( )
		{
			AV10CacheRepository = new SdtCacheRepository(context);
			AV9CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV15RoleAppPrmBC = new SdtRoleAppPrm(context);
			AV12Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
			GXt_char1 = "";
			pr_default = new DataStoreProvider(context, new roleappprmapi__default(),
				new Object[][] {
				}
			);
			context.Gx_err = 0;
		}

		private string AV8APIMode ;
		private string GXt_char1 ;
		private bool AV13Return ;
		private GeneXus.Data.IGxDataStore dsDefault ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV12Messages ;
		private SdtCacheConnectionCli AV9CacheConnectionCli ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtErrorSDT AV11Error ;
		private SdtRoleAppPrm AV15RoleAppPrmBC ;
		private SdtErrorSDT aP2_Error ;
		private SdtRoleAppPrmSDT aP1_RoleAppPrm ;
		private SdtRoleAppPrmSDT AV14RoleAppPrm ;
	}

	/// <summary>
	/// Data-store helper with no cursors, so getResults and setParameters are never given any work.
	/// </summary>
	public class roleappprmapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 };
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			// The definitions are built once and cached in a static field that all instances
			// share.
			if ( def == null )
			 {
				 def = new CursorDef[] {
			 };
			 }
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
		}

		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
		}

	}

}
