/*
 * Carries out one business-component action on a SdtUserRepository record, chosen by the APIMode
 * string. It returns a success flag and the component's messages through the ref and out
 * parameters. Insert and Update both save the record. Delete and Display first load the record by
 * user id and repository id. Clone reads a copy through userrepositoryloader and saves it under
 * repository id 0. Any other mode adds an error message and returns false.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	public class userrepositorybc : GXProcedure
	{
		public userrepositorybc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// A nested instance shares the caller's context, so cleanup does not close its
		/// connections.
		/// </summary>
		public userrepositorybc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The record, mode and messages are written back to the caller's ref arguments, so the
		/// caller sees the loaded or saved record and the messages from the component.
		/// </summary>
		public void execute( ref SdtUserRepository aP0_UserRepositoryBC ,
                           ref string aP1_APIMode ,
                           ref IGxCollection aP2_Messages ,
                           out bool aP3_Return )
		{
			this.AV12UserRepositoryBC = aP0_UserRepositoryBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserRepositoryBC=this.AV12UserRepositoryBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		public bool executeUdp( ref SdtUserRepository aP0_UserRepositoryBC ,
                              ref string aP1_APIMode ,
                              ref IGxCollection aP2_Messages )
		{
			this.AV12UserRepositoryBC = aP0_UserRepositoryBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserRepositoryBC=this.AV12UserRepositoryBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
			return AV8Return ;
		}

		/// <summary>
		/// The work runs on a thread-pool thread against a new instance configured from this
		/// context. Exceptions in that thread are logged, not returned.
		/// </summary>
		public void executeSubmit( ref SdtUserRepository aP0_UserRepositoryBC ,
                                 ref string aP1_APIMode ,
                                 ref IGxCollection aP2_Messages ,
                                 out bool aP3_Return )
		{
			userrepositorybc objuserrepositorybc;
			objuserrepositorybc = new userrepositorybc();
			objuserrepositorybc.AV12UserRepositoryBC = aP0_UserRepositoryBC;
			objuserrepositorybc.AV9APIMode = aP1_APIMode;
			objuserrepositorybc.AV11Messages = aP2_Messages;
			objuserrepositorybc.AV8Return = false ;
			objuserrepositorybc.context.SetSubmitInitialConfig(context);
			objuserrepositorybc.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserrepositorybc);
			aP0_UserRepositoryBC=this.AV12UserRepositoryBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((userrepositorybc)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// The mode must match one of the five literal names exactly as compared by StrCmp; any
			// other value goes to the final branch.
			if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
			{
				AV12UserRepositoryBC.Save();
				AV8Return = AV12UserRepositoryBC.Success();
				AV11Messages = AV12UserRepositoryBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12UserRepositoryBC.Save();
				AV8Return = AV12UserRepositoryBC.Success();
				AV11Messages = AV12UserRepositoryBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// The keys are read from the passed record itself. If Load fails, Delete is
				// skipped and the result reports the load's failure and messages.
				AV12UserRepositoryBC.Load(AV12UserRepositoryBC.gxTpr_Userid, AV12UserRepositoryBC.gxTpr_Repid);
				if ( AV12UserRepositoryBC.Success() )
				{
					AV12UserRepositoryBC.Delete();
				}
				AV8Return = AV12UserRepositoryBC.Success();
				AV11Messages = AV12UserRepositoryBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				AV12UserRepositoryBC.Load(AV12UserRepositoryBC.gxTpr_Userid, AV12UserRepositoryBC.gxTpr_Repid);
				AV8Return = AV12UserRepositoryBC.Success();
				AV11Messages = AV12UserRepositoryBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				// The loader replaces the working record with a fresh copy read by (Userid,
				// Repid), so unsaved changes in the passed record are not kept.
				GXt_SdtUserRepository1 = AV12UserRepositoryBC;
				new userrepositoryloader(context ).execute(  AV12UserRepositoryBC.gxTpr_Userid,  AV12UserRepositoryBC.gxTpr_Repid, out  GXt_SdtUserRepository1) ;
				AV12UserRepositoryBC = GXt_SdtUserRepository1;
				// Saving the copy with Repid 0 stores it under the same Userid paired with
				// repository id 0.
				AV12UserRepositoryBC.gxTpr_Repid = 0;
				AV12UserRepositoryBC.Save();
				AV8Return = AV12UserRepositoryBC.Success();
				AV11Messages = AV12UserRepositoryBC.GetMessages();
			}
			else
			{
				// Only this branch adds to the caller's Messages collection instead of replacing
				// it, so that collection must not be null here. The message uses Type 1.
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
		/// Creates the loader's out target and the message object before executePrivate uses them.
		/// </summary>
		public override void initialize( )
		{
			GXt_SdtUserRepository1 = new SdtUserRepository(context);
			AV10Message = new SdtMessages_Message(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private string AV9APIMode ;
		private bool AV8Return ;
		private SdtUserRepository aP0_UserRepositoryBC ;
		private string aP1_APIMode ;
		private IGxCollection aP2_Messages ;
		private bool aP3_Return ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV11Messages ;
		private SdtMessages_Message AV10Message ;
		private SdtUserRepository AV12UserRepositoryBC ;
		private SdtUserRepository GXt_SdtUserRepository1 ;
	}

}
