/*
 * Runs one action on a user record, chosen by an exact, case-sensitive match on the mode string:
 * Insert and Update save, Delete loads then deletes, Display loads, Clone copies a stored user
 * under a new save, and any other mode adds an error message. The success flag and message
 * collection come back through ref and out parameters. execute and executeUdp run the action
 * synchronously, while executeSubmit queues it on a fresh instance on the thread pool. Every path
 * ends in cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Search;
using System.Threading;
using BRIDETRA.API.Common;
using BRIDETRA.API.Common.Messages;
namespace GAM.API
{
	public class userbc : GXProcedure
	{
		/// <summary>
		/// Creates and owns its own context, so IsMain is true and cleanup closes its connections.
		/// </summary>
		public userbc( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Borrows the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public userbc( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// initialize must run before executePrivate because it resets Gx_err and allocates the
		/// message and temporary user objects. The ref values are written back afterwards, since
		/// executePrivate may replace the user object and the message collection.
		/// </summary>
		public void execute( ref SdtUser aP0_UserBC ,
                           ref string aP1_APIMode ,
                           ref IGxCollection aP2_Messages ,
                           out bool aP3_Return )
		{
			this.AV12UserBC = aP0_UserBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserBC=this.AV12UserBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		/// <summary>
		/// Same flow as execute, but hands the success flag back as the return value.
		/// </summary>
		public bool executeUdp( ref SdtUser aP0_UserBC ,
                                ref string aP1_APIMode ,
                                ref IGxCollection aP2_Messages )
		{
			this.AV12UserBC = aP0_UserBC;
			this.AV9APIMode = aP1_APIMode;
			this.AV11Messages = aP2_Messages;
			this.AV8Return = false ;
			initialize();
			executePrivate();
			aP0_UserBC=this.AV12UserBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
			return AV8Return ;
		}

		/// <summary>
		/// The queued instance gets its own context seeded from this one's submit configuration,
		/// and this method returns without waiting for the work to finish.
		/// </summary>
		public void executeSubmit( ref SdtUser aP0_UserBC ,
                                 ref string aP1_APIMode ,
                                 ref IGxCollection aP2_Messages ,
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
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objuserbc);
			aP0_UserBC=this.AV12UserBC;
			aP1_APIMode=this.AV9APIMode;
			aP2_Messages=this.AV11Messages;
			aP3_Return=this.AV8Return;
		}

		/// <summary>
		/// Nothing waits on the background run, so its exceptions are written to the event log
		/// instead of being rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((userbc)stateInfo).executePrivate();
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
				AV12UserBC.Save();
				AV8Return = AV12UserBC.Success() ;
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
			{
				AV12UserBC.Save();
				AV8Return = AV12UserBC.Success() ;
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
			{
				// The delete runs only if loading by the current Userid succeeded, and the
				// returned flag reflects the last operation attempted.
				AV12UserBC.Load(AV12UserBC.gxTpr_Userid);
				if ( AV12UserBC.Success() )
				{
					AV12UserBC.Delete();
				}
				AV8Return = AV12UserBC.Success() ;
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
			{
				AV12UserBC.Load(AV12UserBC.gxTpr_Userid);
				AV8Return = AV12UserBC.Success() ;
				AV11Messages = AV12UserBC.GetMessages();
			}
			else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
			{
				// userloader fills GXt_SdtUser1 from the given id. Userid is then set to 0 so the
				// copy is saved without the source's id.
				GXt_SdtUser1 = AV12UserBC;
				new userloader(context ).execute( AV12UserBC.gxTpr_Userid, out  GXt_SdtUser1) ;
				AV12UserBC = GXt_SdtUser1;
				AV12UserBC.gxTpr_Userid = 0;
				AV12UserBC.Save();
				AV8Return = AV12UserBC.Success() ;
				AV11Messages = AV12UserBC.GetMessages();
			}
			else
			{
				// An unrecognised mode, for example "insert" in lower case, appends a type 1
				// message to the caller's collection instead of replacing it.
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
			// Connections are closed only when this instance created its own context.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			GXt_SdtUser1 = new SdtUser(context);
			AV10Message = new SdtMessages_Message(context);
			context.Gx_err = 0;
		}

		private string AV9APIMode ;
		private bool AV8Return ;
		private SdtUser aP0_UserBC ;
		private string aP1_APIMode ;
		private IGxCollection aP2_Messages ;
		private bool aP3_Return ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV11Messages ;
		private SdtMessages_Message AV10Message ;
		private SdtUser AV12UserBC ;
		private SdtUser GXt_SdtUser1 ;
	}

}
