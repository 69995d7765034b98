/*
 * Carries out one requested operation on a role application-type permission business component,
 * chosen by the mode string. Insert and Update save it; Delete loads the record by its four keys
 * and deletes it only if the load succeeded; Display loads it. Clone loads a fresh copy through
 * roleapptypeprmloader and saves it with the permission id set to 0. The outcome comes back as a
 * boolean plus the component's messages, and any other mode returns false with an "Action not
 * supported." message.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	public class roleapptypeprmbc : GXProcedure
	{
		/// <summary>
		/// Standalone use: creates its own context, loads data stores and sets the "Modern" theme;
		/// IsMain makes cleanup close the connections.
		/// </summary>
		public roleapptypeprmbc( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public roleapptypeprmbc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref SdtRoleAppTypePrm aP0_RoleAppTypePrmBC ,
							 ref String aP1_APIMode ,
							 ref IGxCollection aP2_Messages ,
							 out bool aP3_Return )
		{
			this.AV12RoleAppTypePrmBC = aP0_RoleAppTypePrmBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_RoleAppTypePrmBC=this.AV12RoleAppTypePrmBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		/// <summary>
		/// Same as execute, but returns the success flag instead of passing it out.
		/// </summary>
		public bool executeUdp( ref SdtRoleAppTypePrm aP0_RoleAppTypePrmBC ,
								ref String aP1_APIMode ,
								ref IGxCollection aP2_Messages )
		{
			this.AV12RoleAppTypePrmBC = aP0_RoleAppTypePrmBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_RoleAppTypePrmBC=this.AV12RoleAppTypePrmBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
			return AV8Return ;
		}

		/// <summary>
		/// Queues a new instance with its own context on the thread pool and returns at once,
		/// before the operation has run.
		/// </summary>
		public void executeSubmit( ref SdtRoleAppTypePrm aP0_RoleAppTypePrmBC ,
								   ref String aP1_APIMode ,
								   ref IGxCollection aP2_Messages ,
								   out bool aP3_Return )
		{
			roleapptypeprmbc objroleapptypeprmbc;
			objroleapptypeprmbc = new roleapptypeprmbc();
			objroleapptypeprmbc.AV12RoleAppTypePrmBC = aP0_RoleAppTypePrmBC;
			objroleapptypeprmbc.AV9APIMode = aP1_APIMode;
			objroleapptypeprmbc.AV11Messages = aP2_Messages;
			objroleapptypeprmbc.AV8Return = false ;
			objroleapptypeprmbc.context.SetSubmitInitialConfig(context);
			objroleapptypeprmbc.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objroleapptypeprmbc);
			aP0_RoleAppTypePrmBC=this.AV12RoleAppTypePrmBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((roleapptypeprmbc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				// Insert and Update take the same path here: both call Save.
				AV12RoleAppTypePrmBC.Save();
				AV8Return = AV12RoleAppTypePrmBC.Success() ;
				// The caller's message collection is replaced by the component's messages, not
				// appended to.
				AV11Messages = AV12RoleAppTypePrmBC.GetMessages() ;
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12RoleAppTypePrmBC.Save();
				AV8Return = AV12RoleAppTypePrmBC.Success() ;
				AV11Messages = AV12RoleAppTypePrmBC.GetMessages() ;
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// Loading first fills the component from the stored record with these keys; if
				// that fails, Delete is skipped and the load's messages are returned.
				AV12RoleAppTypePrmBC.Load(AV12RoleAppTypePrmBC.gxTpr_Repid, AV12RoleAppTypePrmBC.gxTpr_Roleid, AV12RoleAppTypePrmBC.gxTpr_Apptypeid, AV12RoleAppTypePrmBC.gxTpr_Apptypeprmid);
				if ( AV12RoleAppTypePrmBC.Success() )
				{
					AV12RoleAppTypePrmBC.Delete();
				}
				AV8Return = AV12RoleAppTypePrmBC.Success() ;
				AV11Messages = AV12RoleAppTypePrmBC.GetMessages() ;
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				AV12RoleAppTypePrmBC.Load(AV12RoleAppTypePrmBC.gxTpr_Repid, AV12RoleAppTypePrmBC.gxTpr_Roleid, AV12RoleAppTypePrmBC.gxTpr_Apptypeid, AV12RoleAppTypePrmBC.gxTpr_Apptypeprmid);
				AV8Return = AV12RoleAppTypePrmBC.Success() ;
				AV11Messages = AV12RoleAppTypePrmBC.GetMessages() ;
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				GXt_SdtRoleAppTypePrm1 = AV12RoleAppTypePrmBC;
				// The loader reads the source record by its keys into a new object. Its permission
				// id is then set to 0, so the save is not made under the source's id.
				new roleapptypeprmloader(context ).execute(  AV12RoleAppTypePrmBC.gxTpr_Repid,  AV12RoleAppTypePrmBC.gxTpr_Roleid,  AV12RoleAppTypePrmBC.gxTpr_Apptypeid,  AV12RoleAppTypePrmBC.gxTpr_Apptypeprmid, out  GXt_SdtRoleAppTypePrm1) ;
				AV12RoleAppTypePrmBC = GXt_SdtRoleAppTypePrm1;
				AV12RoleAppTypePrmBC.gxTpr_Apptypeprmid = 0;
				AV12RoleAppTypePrmBC.Save();
				AV8Return = AV12RoleAppTypePrmBC.Success() ;
				AV11Messages = AV12RoleAppTypePrmBC.GetMessages() ;
			}
			else
			{
				// Unknown modes append to the collection the caller passed in, so it must not be
				// null on this path.
				AV8Return = false ;
				AV10Message = new SdtMessages_Message(context);
				AV10Message.gxTpr_Type = 1;
				AV10Message.gxTpr_Description = "Action not supported.";
				AV11Messages.Add(AV10Message, 0);
			}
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
		/// Creates the working objects before executePrivate runs; the message object made here is
		/// replaced by a new one in the unsupported-mode branch.
		/// </summary>
		public override void initialize( )
		{
			GXt_SdtRoleAppTypePrm1 = new SdtRoleAppTypePrm(context);
			AV10Message = new SdtMessages_Message(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private String AV9APIMode ;
		private bool AV8Return ;
		private SdtRoleAppTypePrm aP0_RoleAppTypePrmBC ;
		private String aP1_APIMode ;
		private IGxCollection aP2_Messages ;
		private bool aP3_Return ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV11Messages ;
		private SdtMessages_Message AV10Message ;
		private SdtRoleAppTypePrm AV12RoleAppTypePrmBC ;
		private SdtRoleAppTypePrm GXt_SdtRoleAppTypePrm1 ;
	}

}
