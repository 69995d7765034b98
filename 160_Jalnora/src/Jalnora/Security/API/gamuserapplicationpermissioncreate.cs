/*
 * Procedure that takes an IDE connection, an application client id and a permission name and
 * returns an isOK flag and an error collection. Each entry point copies the arguments into fields,
 * presets isOK to false with a new empty collection, then runs initialize and executePrivate in
 * that order. executePrivate sets isOK to true and calls cleanup; it calls no other procedure, so
 * the errors returned stay empty. executeSubmit prepares a separate instance with its own context
 * and hands it to the thread pool instead of running it on the caller's thread.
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
	public class gamuserapplicationpermissioncreate : GXProcedure
	{
		/// <summary>
		/// Standalone form: its own loaded context, marked IsMain so cleanup closes its
		/// connections.
		/// </summary>
		public gamuserapplicationpermissioncreate()
		{
			this.context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested form: shares the caller's context and leaves its connections open.
		/// </summary>
		public gamuserapplicationpermissioncreate( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// Runs on the caller's thread and copies the flag and errors out after executePrivate.
		/// </summary>
		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                     string aP1_ApplicationClientId ,
		                     string aP2_PermissionName ,
		                     out bool aP3_isOK ,
		                     out IGxCollection aP4_Errors )
		{
			this.AV26GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV23ApplicationClientId = aP1_ApplicationClientId;
			this.AV24PermissionName = aP2_PermissionName;
			this.AV8isOK = false ;
			// Starts each call with an empty collection, so earlier errors on a reused instance
			// are not returned.
			this.AV16Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP3_isOK=this.AV8isOK;
			aP4_Errors=this.AV16Errors;
		}

		/// <summary>
		/// Identical flow to execute, returning the error collection instead of passing it out.
		/// </summary>
		public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                                 string aP1_ApplicationClientId ,
		                                 string aP2_PermissionName ,
		                                 out bool aP3_isOK )
		{
			this.AV26GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV23ApplicationClientId = aP1_ApplicationClientId;
			this.AV24PermissionName = aP2_PermissionName;
			this.AV8isOK = false ;
			this.AV16Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP3_isOK=this.AV8isOK;
			aP4_Errors=this.AV16Errors;
			return AV16Errors ;
		}

		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                           string aP1_ApplicationClientId ,
		                           string aP2_PermissionName ,
		                           out bool aP3_isOK ,
		                           out IGxCollection aP4_Errors )
		{
			gamuserapplicationpermissioncreate objgamuserapplicationpermissioncreate;
			objgamuserapplicationpermissioncreate = new gamuserapplicationpermissioncreate();
			objgamuserapplicationpermissioncreate.AV26GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgamuserapplicationpermissioncreate.AV23ApplicationClientId = aP1_ApplicationClientId;
			objgamuserapplicationpermissioncreate.AV24PermissionName = aP2_PermissionName;
			objgamuserapplicationpermissioncreate.AV8isOK = false ;
			objgamuserapplicationpermissioncreate.AV16Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			// The queued instance's own context is set up from the caller's context before the
			// work starts.
			objgamuserapplicationpermissioncreate.context.SetSubmitInitialConfig(context);
			objgamuserapplicationpermissioncreate.initialize();
			// Control returns to the caller immediately; the queued instance runs later on a pool
			// thread.
			ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch), objgamuserapplicationpermissioncreate);
			aP3_isOK=this.AV8isOK;
			aP4_Errors=this.AV16Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamuserapplicationpermissioncreate)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Failures on the pool thread are logged and not rethrown.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
			}
		}

		private void executePrivate( )
		{
			// The flag must be set before cleanup so that execute and executeUdp read true
			// afterwards.
			AV8isOK = true;
			cleanup();
		}

		/// <summary>
		/// Closes cursors, then closes connections only when this instance owns its context, then
		/// calls exitApplication.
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
			// Resets the context error code; the outputs were already preset by the entry point.
			context.Gx_err = 0;
		}

			private string AV23ApplicationClientId ;
			private string AV24PermissionName ;
			private bool AV8isOK ;
			private bool aP3_isOK ;
			private IGxCollection aP4_Errors ;
			[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
			private IGxCollection AV16Errors ;
			private SdtGAMGX_IDE_Connection AV26GAMGX_IDE_Connection ;
	}

}
