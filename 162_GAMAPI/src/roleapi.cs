/*
 * Performs one create, read, update or delete of a role in the current repository, chosen by a
 * mode string. executePrivate looks up the repository with gamgetrepositoryconnection, then copies
 * fields between the role SDT and a rolebc record. Insert fills a new record. Update and Delete
 * first load the record with "Display" and act only if that succeeds. Display copies the loaded
 * record back into the caller's role. When rolebc returns false in a recognised mode, the result
 * is error 42 with the first message, and the data stores are committed under "RoleAPI" whether or
 * not the step succeeded.
 */
using GeneXus.Application;
using System;
using GeneXus.Data;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Web;
using GeneXus.Webservice;
namespace GAM.API
{
	public class roleapi : GeneXus.Procedure.GXProcedure
	{
		public roleapi( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public roleapi( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_APIMode ,
				 ref SdtRoleSDT aP1_Role ,
				 out SdtErrorSDT aP2_Error )
		{
			this.AV8APIMode = aP0_APIMode;
			// The caller's role object is worked on directly and handed back through the ref
			// parameter, which is how Display returns its data.
			this.AV14Role = aP1_Role;
			this.AV11Error = new SdtErrorSDT(context) ;
			// A new empty rolebc record and message list are created for each call.
			initialize();
			executePrivate();
			aP1_Role=this.AV14Role;
			aP2_Error=this.AV11Error;
		}

		public SdtErrorSDT executeUdp( string aP0_APIMode ,
				 ref SdtRoleSDT aP1_Role )
		{
			execute(aP0_APIMode, ref aP1_Role, out aP2_Error);
			return AV11Error ;
		}

		/// <summary>
		/// Runs the mode on a thread pool thread in a new instance. The ref and out values handed
		/// back are this instance's fields, not results of that run.
		/// </summary>
		public void executeSubmit( string aP0_APIMode ,
					  ref SdtRoleSDT aP1_Role ,
					  out SdtErrorSDT aP2_Error )
		{
			roleapi objroleapi;
			objroleapi = new roleapi();
			objroleapi.AV8APIMode = aP0_APIMode;
			objroleapi.AV14Role = aP1_Role;
			objroleapi.AV11Error = new SdtErrorSDT(context) ;
			objroleapi.context.SetSubmitInitialConfig(context);
			objroleapi.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objroleapi);
			aP1_Role=this.AV14Role;
			aP2_Error=this.AV11Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				 ((roleapi)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				// A failure in the background run is only logged.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			new gamgetrepositoryconnection(context ).execute( out  AV10CacheRepository, out  AV9CacheConnectionCli, out  AV11Error) ;
			if ( ! ( (0==AV11Error.gxTpr_Code) ) )
			{
				cleanup();
				if (true) return;
			}
			if ( StringUtil.StrCmp(AV8APIMode, "Insert") == 0 )
			{
				AV17RoleBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				// A GUID made of blanks or empty gets a new one from gamgenerateguid; any other
				// GUID is kept as given.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14Role.gxTpr_Guid)) )
				{
					GXt_char1 = "";
					new gamgenerateguid(context ).execute( out  GXt_char1) ;
					AV17RoleBC.gxTpr_Roleguid = GXt_char1;
				}
				else
				{
					AV17RoleBC.gxTpr_Roleguid = AV14Role.gxTpr_Guid;
				}
				AV17RoleBC.gxTpr_Roleextid = AV14Role.gxTpr_Externalid;
				AV17RoleBC.gxTpr_Roledsc = AV14Role.gxTpr_Description;
				AV17RoleBC.gxTpr_Rolesecpolid = AV14Role.gxTpr_Securitypolicyid;
				GXt_char1 = "Insert";
				// rolebc takes the record, mode and message list by reference and reports success
				// through AV13Return.
				new rolebc(context ).execute( ref  AV17RoleBC, ref  GXt_char1,  ref AV12Messages, out  AV13Return) ;
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Update") == 0 )
			{
				AV17RoleBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV17RoleBC.gxTpr_Roleid = AV14Role.gxTpr_Id;
				GXt_char1 = "Display";
				new rolebc(context ).execute( ref  AV17RoleBC, ref  GXt_char1,  ref AV12Messages, out  AV13Return) ;
				// When the load fails, the new values are not applied and AV13Return stays false,
				// which later gives error 42.
				if ( AV13Return )
				{
					AV17RoleBC.gxTpr_Roleextid = AV14Role.gxTpr_Externalid;
					AV17RoleBC.gxTpr_Roledsc = AV14Role.gxTpr_Description;
					AV17RoleBC.gxTpr_Rolesecpolid = AV14Role.gxTpr_Securitypolicyid;
					GXt_char1 = "Update";
					new rolebc(context ).execute( ref  AV17RoleBC, ref  GXt_char1,  ref AV12Messages, out  AV13Return) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Delete") == 0 )
			{
				AV17RoleBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV17RoleBC.gxTpr_Roleid = AV14Role.gxTpr_Id;
				GXt_char1 = "Display";
				new rolebc(context ).execute( ref  AV17RoleBC, ref  GXt_char1,  ref AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					GXt_char1 = "Delete";
					new rolebc(context ).execute( ref  AV17RoleBC, ref  GXt_char1,  ref AV12Messages, out  AV13Return) ;
				}
			}
			else if ( StringUtil.StrCmp(AV8APIMode, "Display") == 0 )
			{
				AV17RoleBC.gxTpr_Repid = AV10CacheRepository.gxTpr_Id;
				AV17RoleBC.gxTpr_Roleid = AV14Role.gxTpr_Id;
				GXt_char1 = "Display";
				new rolebc(context ).execute( ref  AV17RoleBC, ref  GXt_char1,  ref AV12Messages, out  AV13Return) ;
				if ( AV13Return )
				{
					// The id is not copied back because it was the lookup key the caller supplied.
					AV14Role.gxTpr_Guid = AV17RoleBC.gxTpr_Roleguid;
					AV14Role.gxTpr_Externalid = AV17RoleBC.gxTpr_Roleextid;
					AV14Role.gxTpr_Description = AV17RoleBC.gxTpr_Roledsc;
					AV14Role.gxTpr_Securitypolicyid = AV17RoleBC.gxTpr_Rolesecpolid;
					AV14Role.gxTpr_Datecreated = AV17RoleBC.gxTpr_Rolecredate;
					AV14Role.gxTpr_Usercreated = AV17RoleBC.gxTpr_Rolecreuser;
					AV14Role.gxTpr_Dateupdated = AV17RoleBC.gxTpr_Roleupddate;
					AV14Role.gxTpr_Userupdated = AV17RoleBC.gxTpr_Roleupduser;
				}
			}
			else
			{
				// An unrecognised mode gives code 48 and ends before the commit. The message is
				// read from item 1 of AV12Messages when it has one.
				AV11Error.gxTpr_Code = 48;
				if ( AV12Messages.Count > 0 )
				{
					AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
				}
				cleanup();
				if (true) return;
			}
			// Item(1) is the first message, since the collection index starts at 1.
			if ( ! AV13Return )
			{
				AV11Error.gxTpr_Code = 42;
				AV11Error.gxTpr_Message = ((SdtMessages_Message)AV12Messages.Item(1)).gxTpr_Description;
			}
			// Runs after both success and failure in every recognised mode. An unrecognised mode
			// returned before reaching it.
			context.CommitDataStores("RoleAPI");
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if (IsMain)
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Intialiaze the variables that are going to be used
		/// </summary>
		public override void initialize( )
		{
			AV10CacheRepository = new SdtCacheRepository(context);
			AV9CacheConnectionCli = new SdtCacheConnectionCli(context);
			// The business component record rolebc acts on, filled field by field from AV14Role.
			AV17RoleBC = new SdtRole(context);
			AV12Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API") ;
			GXt_char1 = "";
			// This procedure issues no queries of its own, so the provider gets an empty buffer
			// list.
			pr_default = new DataStoreProvider(context, new roleapi__default(),
				new Object[][] {
				}
			);
			context.Gx_err = 0;
		}

		private string AV8APIMode ;
		private string GXt_char1 ;
		private bool AV13Return ;
		private IGxDataStore dsDefault ;
		private SdtRoleSDT aP1_Role ;
		private SdtErrorSDT aP2_Error ;
		private IDataStoreProvider pr_default ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		IGxCollection AV12Messages ;
		SdtCacheConnectionCli AV9CacheConnectionCli ;
		SdtCacheRepository AV10CacheRepository ;
		SdtErrorSDT AV11Error ;
		SdtRoleSDT AV14Role ;
		SdtRole AV17RoleBC ;
	}

	/// <summary>
	/// Holds no cursor definitions, so getResults and setParameters have no cases to handle.
	/// </summary>
	public class roleapi__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 }
			;
		}

		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 def= new CursorDef[] {
				}
				;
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
