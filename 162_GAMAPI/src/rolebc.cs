/*
 * Carries out one role operation, chosen by a mode string, on a role business component, and
 * reports success and messages back through ref and out parameters. Insert and Update both call
 * Save. Delete loads the role by its repository and role ids, then deletes it. Display only loads
 * it. Clone reads the role through roleloader, clears its id and saves it. Any other mode sets the
 * result to false and appends an error message to the caller's collection.
 */
using GAM.API;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Runtime.CompilerServices;
namespace GAM.API {
	public class rolebc : GXProcedure
	{
		public rolebc( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public rolebc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref SdtRole aP0_RoleBC ,
							 ref string aP1_APIMode ,
							 ref IGxCollection aP2_Messages ,
							 out bool aP3_Return )
		{
			this.AV12RoleBC = aP0_RoleBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			// The ref values are copied back so the caller sees the replaced component from Clone
			// and the component's messages.
			aP0_RoleBC=this.AV12RoleBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		public bool executeUdp( ref SdtRole aP0_RoleBC ,
								ref string aP1_APIMode ,
								ref IGxCollection aP2_Messages )
		{
			execute(ref aP0_RoleBC, ref aP1_APIMode, ref aP2_Messages, out aP3_Return);
			return AV8Return ;
		}

		public void executeSubmit( ref SdtRole aP0_RoleBC ,
								   ref string aP1_APIMode ,
								   ref IGxCollection aP2_Messages ,
								   out bool aP3_Return )
		{
			rolebc objrolebc;
			objrolebc = new rolebc();
			objrolebc.AV12RoleBC = aP0_RoleBC;
			objrolebc.AV9APIMode = aP1_APIMode;
			objrolebc.AV11Messages = aP2_Messages;
			objrolebc.AV8Return = false ;
			objrolebc.context.SetSubmitInitialConfig(context);
			objrolebc.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),(Object)(objrolebc));
			aP0_RoleBC=this.AV12RoleBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((rolebc)stateInfo).executePrivate();

			} catch ( Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				// Insert and Update run the same Save call, so the mode string does not itself
				// choose between inserting and updating here.
				AV12RoleBC.Save();
				AV8Return = AV12RoleBC.Success();
				AV11Messages = AV12RoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12RoleBC.Save();
				AV8Return = AV12RoleBC.Success();
				AV11Messages = AV12RoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// Loads using the ids already set on the component, replacing the rest of its
				// fields.
				AV12RoleBC.Load(AV12RoleBC.gxTpr_Repid, AV12RoleBC.gxTpr_Roleid);
				// If the load fails, nothing is deleted, and the load's result and messages are
				// returned.
				if ( AV12RoleBC.Success() )
				{
					AV12RoleBC.Delete();
				}
				AV8Return = AV12RoleBC.Success();
				AV11Messages = AV12RoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				AV12RoleBC.Load(AV12RoleBC.gxTpr_Repid, AV12RoleBC.gxTpr_Roleid);
				AV8Return = AV12RoleBC.Success();
				AV11Messages = AV12RoleBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				GXt_SdtRole1 = AV12RoleBC;
				// The loaded role replaces the caller's component.
				new roleloader(context ).execute(  AV12RoleBC.gxTpr_Repid,  AV12RoleBC.gxTpr_Roleid, out  GXt_SdtRole1) ;
				AV12RoleBC = GXt_SdtRole1;
				// The role id is cleared to 0 before saving, so the saved copy does not carry the
				// source role's id.
				AV12RoleBC.gxTpr_Roleid = 0;
				AV12RoleBC.Save();
				AV8Return = AV12RoleBC.Success();
				AV11Messages = AV12RoleBC.GetMessages();
			}
			else
			{
				AV8Return = false;
				AV10Message = new SdtMessages_Message(context);
				AV10Message.gxTpr_Type = 1;
				AV10Message.gxTpr_Description = "Action not supported.";
				// Unlike the other modes, which replace the collection with the component's
				// messages, this one adds to the caller's existing collection.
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

		public override void initialize( )
		{
			GXt_SdtRole1 = new SdtRole(context);
			AV10Message = new SdtMessages_Message(context);
			context.Gx_err = 0;
		}

		private bool AV8Return ;
		private string AV9APIMode ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV11Messages ;
		private SdtMessages_Message AV10Message ;
		private SdtRole aP0_RoleBC ;
		private string aP1_APIMode ;
		private IGxCollection aP2_Messages ;
		private bool aP3_Return ;
		private SdtRole AV12RoleBC ;
		private SdtRole GXt_SdtRole1 ;
	}

}
