/*
 * Applies an API mode to a SdtUserAtt object and reports success, together with that object's
 * messages, to the caller. Insert and Update both just Save the object. Delete and Display Load it
 * by user id and attribute id, and Delete removes the record only after a successful load. Clone
 * reloads the record through userattloader, clears its attribute id and saves it. Unknown modes
 * return false and append an "Action not supported." message to the caller's collection. Each
 * entry point copies its arguments into fields, runs initialize and executePrivate, and execute
 * and executeUdp then copy the fields back to their parameters.
 */
using System;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
namespace GAM.API
{
	public class userattbc : GXProcedure
	{
		/// <summary>
		/// Standalone constructor with its own context; IsMain = true makes cleanup close the
		/// connections.
		/// </summary>
		public userattbc( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context, and cleanup leaves its connections open.
		/// </summary>
		public userattbc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// In every supported mode the messages argument is replaced by the object's own messages,
		/// not appended to.
		/// </summary>
		public void execute( ref SdtUserAtt aP0_UserAttBC ,
							 ref string aP1_APIMode ,
							 ref IGxCollection aP2_Messages ,
							 out bool aP3_Return )
		{
			this.AV12UserAttBC = aP0_UserAttBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserAttBC=this.AV12UserAttBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		public bool executeUdp( ref SdtUserAtt aP0_UserAttBC ,
								ref string aP1_APIMode ,
								ref IGxCollection aP2_Messages )
		{
			this.AV12UserAttBC = aP0_UserAttBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserAttBC=this.AV12UserAttBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
			return AV8Return ;
		}

		/// <summary>
		/// Queues a new standalone instance on the thread pool and returns without waiting for it.
		/// </summary>
		public void executeSubmit( ref SdtUserAtt aP0_UserAttBC ,
								   ref string aP1_APIMode ,
								   ref IGxCollection aP2_Messages ,
								   out bool aP3_Return )
		{
			userattbc objuserattbc;
			objuserattbc = new userattbc();
			objuserattbc.AV12UserAttBC = aP0_UserAttBC;
			objuserattbc.AV9APIMode = aP1_APIMode;
			objuserattbc.AV11Messages = aP2_Messages;
			objuserattbc.AV8Return = false ;
			objuserattbc.context.SetSubmitInitialConfig(context);
			objuserattbc.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objuserattbc);
			aP0_UserAttBC=this.AV12UserAttBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((userattbc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// Insert and Update run the same Save; the SdtUserAtt object decides which operation
			// that performs.
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				AV12UserAttBC.Save();
				AV8Return = AV12UserAttBC.Success();
				AV11Messages = AV12UserAttBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12UserAttBC.Save();
				AV8Return = AV12UserAttBC.Success();
				AV11Messages = AV12UserAttBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// Load uses the key fields already present in the object and overwrites the rest
				// of its fields.
				AV12UserAttBC.Load( AV12UserAttBC.gxTpr_Userid, AV12UserAttBC.gxTpr_Userattid);
				if ( AV12UserAttBC.Success() )
				{
					AV12UserAttBC.Delete();
				}
				// After a failed Load this reports that failure; otherwise it reports the result
				// of Delete.
				AV8Return = AV12UserAttBC.Success();
				AV11Messages = AV12UserAttBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				AV12UserAttBC.Load( AV12UserAttBC.gxTpr_Userid, AV12UserAttBC.gxTpr_Userattid);
				AV8Return = AV12UserAttBC.Success();
				AV11Messages = AV12UserAttBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				GXt_SdtUserAtt1 = AV12UserAttBC;
				new GAM.API.userattloader(context ).execute(  AV12UserAttBC.gxTpr_Userid,  AV12UserAttBC.gxTpr_Userattid, out  GXt_SdtUserAtt1) ;
				// The loader's output replaces the caller's object completely, so any fields the
				// caller set apart from the key are lost.
				AV12UserAttBC = GXt_SdtUserAtt1;
				// The copy is saved with an empty attribute id instead of the source record's id.
				AV12UserAttBC.gxTpr_Userattid = "";
				AV12UserAttBC.Save();
				AV8Return = AV12UserAttBC.Success();
				AV11Messages = AV12UserAttBC.GetMessages();
			}
			else
			{
				AV8Return = false ;
				AV10Message = new SdtMessages_Message(context);
				AV10Message.gxTpr_Type = 1;
				AV10Message.gxTpr_Description = "Action not supported.";
				// Unlike the other branches, this adds to the caller's existing collection instead
				// of replacing it.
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
		/// Creates the temporary objects used by Clone and by the unsupported-mode message.
		/// </summary>
		public override void initialize( )
		{
			GXt_SdtUserAtt1 = new SdtUserAtt(context);
			AV10Message = new SdtMessages_Message(context);
			context.Gx_err = 0;
		}

		private bool AV8Return ;
		private string AV9APIMode ;
		private SdtUserAtt AV12UserAttBC ;
		private SdtUserAtt GXt_SdtUserAtt1 ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV11Messages ;
		private SdtMessages_Message AV10Message ;
		private bool aP3_Return ;
		private IGxCollection aP2_Messages ;
		private SdtUserAtt aP0_UserAttBC ;
		private string aP1_APIMode ;
	}
}
