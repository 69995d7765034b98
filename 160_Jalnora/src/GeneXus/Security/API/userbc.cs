/*
 * Carries out one operation on a User business component, chosen by the APIMode string. Insert and
 * Update save the component as given, Delete loads it by GUID and deletes only if the load
 * succeeded, and Display loads it. Clone loads a copy through userloader, blanks the GUID and
 * saves it as a new user. The return flag is the component's Success() after the operation.
 * Messages are replaced by the component's messages, except for an unknown mode, which appends an
 * error to the caller's collection.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class userbc : GXProcedure
	{
		public userbc( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public userbc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( ref SdtUser aP0_UserBC ,
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
		{
			this.AV12UserBC = aP0_UserBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			// The return flag starts false, so it is false unless a branch sets it.
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserBC=this.AV12UserBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		public bool executeUdp( ref SdtUser aP0_UserBC ,
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<SdtMessages_Message> aP2_Messages )
		{
			execute(ref aP0_UserBC, ref aP1_APIMode, ref aP2_Messages, out aP3_Return);
			return AV8Return ;
		}

		public void executeSubmit( ref SdtUser aP0_UserBC ,
                                 ref string aP1_APIMode ,
                                 ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                                 out bool aP3_Return )
		{
			userbc objuserbc;
			objuserbc = new userbc();
			objuserbc.AV12UserBC = aP0_UserBC;
			objuserbc.AV9APIMode = aP1_APIMode;
			objuserbc.AV11Messages = aP2_Messages;
			objuserbc.AV8Return = false ;
			objuserbc.context.SetSubmitInitialConfig(context);
			objuserbc.initialize();
			// The ref and out values are reassigned from this instance's fields, not from the
			// worker's, and this happens before the queued work runs.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserbc);
			aP0_UserBC=this.AV12UserBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((userbc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The error is written to the event log and not rethrown, so an exception on the
				// pool thread does not end the process.
				GXUtil.SaveToEventLog( "GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				// Insert and Update run the same steps; the component's own state decides which
				// action Save performs.
				AV12UserBC.Save();
				AV8Return = AV12UserBC.Success();
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12UserBC.Save();
				AV8Return = AV12UserBC.Success();
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// Only the GUID of the incoming user is used; the load replaces the rest of its
				// data before the delete.
				AV12UserBC.Load(AV12UserBC.gxTpr_Userguid);
				// A failed load skips Delete, and Success() then reports the load failure.
				if ( AV12UserBC.Success() )
				{
					AV12UserBC.Delete();
				}
				AV8Return = AV12UserBC.Success();
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				AV12UserBC.Load(AV12UserBC.gxTpr_Userguid);
				AV8Return = AV12UserBC.Success();
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				// userloader returns the copy through GXt_SdtUser1. Blanking its GUID afterwards
				// makes Save treat it as a new record instead of overwriting the source user.
				GXt_SdtUser1 = AV12UserBC;
				new userloader(context ).execute(  AV12UserBC.gxTpr_Userguid, out  GXt_SdtUser1) ;
				AV12UserBC = GXt_SdtUser1;
				AV12UserBC.gxTpr_Userguid = "";
				AV12UserBC.Save();
				AV8Return = AV12UserBC.Success();
				AV11Messages = AV12UserBC.GetMessages();
			}
			else
			{
				// Unlike the other branches, this one adds to the collection passed in instead of
				// replacing it, so that collection must not be null. Type 1 marks the added
				// message as an error.
				AV8Return = false;
				AV10Message = new SdtMessages_Message(context);
				AV10Message.gxTpr_Type = 1;
				AV10Message.gxTpr_Description = context.GetMessage( "Action not supported.", "");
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
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			// Prepares the temporary user and message objects that the Clone and unsupported-mode
			// branches use.
			GXt_SdtUser1 = new SdtUser(context);
			AV10Message = new SdtMessages_Message(context);
			context.Gx_err = 0;
		}

		private string AV9APIMode ;
		private bool AV8Return ;
		private SdtUser aP0_UserBC ;
		private string aP1_APIMode ;
		private GXBaseCollection<SdtMessages_Message> aP2_Messages ;
		private bool aP3_Return ;
		private GXBaseCollection<SdtMessages_Message> AV11Messages ;
		private SdtMessages_Message AV10Message ;
		private SdtUser AV12UserBC ;
		private SdtUser GXt_SdtUser1 ;
	}

}
