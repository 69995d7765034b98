/*
 * Procedure that accepts an IDE connection, an application client id and a permission name and
 * reports the outcome as an isOK flag plus an error collection. Every entry point stores the three
 * arguments in fields, sets isOK to false with an empty error collection, and runs initialize
 * before executePrivate. executePrivate sets isOK to true and runs cleanup without calling any
 * other procedure, so a synchronous call ends with true and no errors. executeSubmit repeats the
 * setup on a new instance with its own context and runs that instance on a thread-pool thread.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;

namespace Jalnora.Security.API
{
	public class gamsetdefaultpermissionapplicationsd : GXProcedure
	{
		/// <summary>
		/// Creates and loads its own context; IsMain true makes cleanup close that context's
		/// connections.
		/// </summary>
		public gamsetdefaultpermissionapplicationsd()
		{
			this.context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Uses the caller's context; IsMain false leaves the caller's connections open when
		/// cleanup runs.
		/// </summary>
		public gamsetdefaultpermissionapplicationsd( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point: isOK and errors are read back from the fields after
		/// executePrivate returns.
		/// </summary>
		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                     string aP1_ApplicationClientId ,
		                     string aP2_PermissionName ,
		                     out bool aP3_isOK ,
		                     out IGxCollection aP4_Errors )
		{
			this.AV23GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV19ApplicationClientId = aP1_ApplicationClientId;
			this.AV22PermissionName = aP2_PermissionName;
			this.AV13isOK = false ;
			// A new collection per call, so a reused instance does not keep errors from an earlier
			// call.
			this.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP3_isOK=this.AV13isOK;
			aP4_Errors=this.AV12Errors;
		}

		/// <summary>
		/// Same as execute, but the error collection is the return value rather than an out
		/// parameter.
		/// </summary>
		public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                                 string aP1_ApplicationClientId ,
		                                 string aP2_PermissionName ,
		                                 out bool aP3_isOK )
		{
			this.AV23GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV19ApplicationClientId = aP1_ApplicationClientId;
			this.AV22PermissionName = aP2_PermissionName;
			this.AV13isOK = false ;
			this.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP3_isOK=this.AV13isOK;
			aP4_Errors=this.AV12Errors;
			return AV12Errors ;
		}

		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                           string aP1_ApplicationClientId ,
		                           string aP2_PermissionName ,
		                           out bool aP3_isOK ,
		                           out IGxCollection aP4_Errors )
		{
			gamsetdefaultpermissionapplicationsd objgamsetdefaultpermissionapplicationsd;
			objgamsetdefaultpermissionapplicationsd = new gamsetdefaultpermissionapplicationsd();
			objgamsetdefaultpermissionapplicationsd.AV23GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgamsetdefaultpermissionapplicationsd.AV19ApplicationClientId = aP1_ApplicationClientId;
			objgamsetdefaultpermissionapplicationsd.AV22PermissionName = aP2_PermissionName;
			objgamsetdefaultpermissionapplicationsd.AV13isOK = false ;
			objgamsetdefaultpermissionapplicationsd.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			// The background instance created its own context; this sets it up from the caller's
			// context before queuing.
			objgamsetdefaultpermissionapplicationsd.context.SetSubmitInitialConfig(context);
			objgamsetdefaultpermissionapplicationsd.initialize();
			// Queues the new instance and returns without waiting for it to finish.
			ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch), objgamsetdefaultpermissionapplicationsd);
			aP3_isOK=this.AV13isOK;
			aP4_Errors=this.AV12Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamsetdefaultpermissionapplicationsd)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Pool-thread exceptions are logged, not rethrown.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
			}
		}

		private void executePrivate( )
		{
			// Set before cleanup, so the value is in place when execute copies it out.
			AV13isOK = true;
			cleanup();
		}

		/// <summary>
		/// Shared closing step: empty cursor hook, connection close only for a standalone instance,
		/// then exitApplication.
		/// </summary>
		public  void cleanup( )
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
			// Clears the context's error code before executePrivate runs.
			context.Gx_err = 0;
		}

			private string AV19ApplicationClientId ;
			private string AV22PermissionName ;
			private bool AV13isOK ;
			private bool aP3_isOK ;
			private IGxCollection aP4_Errors ;
			[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
			private IGxCollection AV12Errors ;
			private SdtGAMGX_IDE_Connection AV23GAMGX_IDE_Connection ;
	}

}
