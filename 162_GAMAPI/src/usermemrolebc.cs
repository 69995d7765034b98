/*
 * Runs one API mode on a user's membership in a role through its business component. Insert and
 * Update both go through Save. Delete and Display first load the row by user, repository and role.
 * Each of these modes returns the component's success flag and messages through the ref arguments.
 * Any other mode leaves the return false and appends a message to the caller's own collection.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// Runs an API mode (Insert, Update, Delete, Display) on a user's membership in a role through
	/// its business component, and hands back whether it succeeded and its messages.
	/// </summary>
	public class usermemrolebc : GXProcedure
	{
		public usermemrolebc( )
		{
			// Standalone use creates and owns a new context, which is why cleanup closes its
			// connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
		}

		public usermemrolebc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref SdtUserMemRole aP0_UserMemRoleBC ,
		                     ref string aP1_APIMode ,
		                     ref IGxCollection aP2_Messages ,
		                     out bool aP3_Return )
		{
			SdtUserMemRole bc = aP0_UserMemRoleBC;
			aP3_Return = false;
			if ( ( StringUtil.StrCmp(aP1_APIMode, "Insert") == 0 ) || ( StringUtil.StrCmp(aP1_APIMode, "Update") == 0 ) )
			{
				bc.Save();
				aP3_Return = bc.Success();
				aP2_Messages = bc.GetMessages();
			}
			else if ( StringUtil.StrCmp(aP1_APIMode, "Delete") == 0 )
			{
				// Reloading by the three key fields comes first, so a row that cannot be loaded is
				// never deleted, and the load's failure messages are what the caller gets.
				bc.Load(bc.gxTpr_Userid, bc.gxTpr_Repid, bc.gxTpr_Usermemroleroleid);
				if ( bc.Success() )
				{
					bc.Delete();
				}
				aP3_Return = bc.Success();
				aP2_Messages = bc.GetMessages();
			}
			else if ( StringUtil.StrCmp(aP1_APIMode, "Display") == 0 )
			{
				bc.Load(bc.gxTpr_Userid, bc.gxTpr_Repid, bc.gxTpr_Usermemroleroleid);
				aP3_Return = bc.Success();
				aP2_Messages = bc.GetMessages();
			}
			else
			{
				SdtMessages_Message message = new SdtMessages_Message(context);
				message.gxTpr_Type = 1;
				message.gxTpr_Description = "Action not supported.";
				// Here the caller's collection is appended to rather than replaced, so a null
				// collection would throw.
				aP2_Messages.Add(message, 0);
			}
			aP0_UserMemRoleBC = bc;
			cleanup();
		}

		public override void cleanup( )
		{
			// Only the parameterless constructor sets IsMain, so a context passed in by a caller
			// is left open for it.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}
	}
}
