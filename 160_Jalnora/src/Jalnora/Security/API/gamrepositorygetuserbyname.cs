/*
 * Looks up the GUID of the user behind an IDE connection. After storing the connection and
 * resetting the outputs, executePrivate calls gamgx_ide_validconnectionanduser. If that call
 * reports any error, the procedure ends with an empty GUID and isOK false. Otherwise it returns
 * the validated user's GUID and isOK true. execute and executeUdp run on the current thread and
 * differ only in how errors come back, while executeSubmit queues a fresh instance on the thread
 * pool.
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
	public class gamrepositorygetuserbyname : GXProcedure
	{
		/// <summary>
		/// Owns a new context, so IsMain is true and cleanup closes its connections.
		/// </summary>
		public gamrepositorygetuserbyname()
		{
			this.context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Reuses the caller's context; IsMain false keeps cleanup from closing the caller's
		/// connections.
		/// </summary>
		public gamrepositorygetuserbyname( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                     out string aP1_UserGUID ,
		                     out bool aP2_isOK ,
		                     out IGxCollection aP3_Errors )
		{
			this.AV23GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV15UserGUID = "" ;
			this.AV12isOK = false ;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP1_UserGUID=this.AV15UserGUID;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
		}

		/// <summary>
		/// Same flow as execute; the error collection is returned instead of passed out.
		/// </summary>
		public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                                 out string aP1_UserGUID ,
		                                 out bool aP2_isOK )
		{
			this.AV23GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			this.AV15UserGUID = "" ;
			this.AV12isOK = false ;
			this.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP1_UserGUID=this.AV15UserGUID;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
			return AV11Errors ;
		}

		public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
		                           out string aP1_UserGUID ,
		                           out bool aP2_isOK ,
		                           out IGxCollection aP3_Errors )
		{
			gamrepositorygetuserbyname objgamrepositorygetuserbyname;
			objgamrepositorygetuserbyname = new gamrepositorygetuserbyname();
			objgamrepositorygetuserbyname.AV23GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
			objgamrepositorygetuserbyname.AV15UserGUID = "" ;
			objgamrepositorygetuserbyname.AV12isOK = false ;
			objgamrepositorygetuserbyname.AV11Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			// Sets up the new instance's own context from the caller's context before the work is
			// queued.
			objgamrepositorygetuserbyname.context.SetSubmitInitialConfig(context);
			objgamrepositorygetuserbyname.initialize();
			// The caller does not wait; the GUID, flag and errors are produced on the pool thread.
			ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch), objgamrepositorygetuserbyname);
			aP1_UserGUID=this.AV15UserGUID;
			aP2_isOK=this.AV12isOK;
			aP3_Errors=this.AV11Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamrepositorygetuserbyname)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// The exception is logged and not rethrown on the pool thread, so no caller sees it as
				// a return value.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
			}
		}

		private void executePrivate( )
		{
			// Resetting first makes the early return below yield false and an empty GUID.
			AV12isOK = false;
			AV15UserGUID = "";
			// The out parameters replace the user, the cache repository and the error collection,
			// and the connection may be replaced through ref.
			new gamgx_ide_validconnectionanduser(context ).execute(ref  AV23GAMGX_IDE_Connection, out  AV10CacheRepository, out  AV13User, out  AV11Errors) ;
			if ( AV11Errors.Count > 0 )
			{
				cleanup();
				return  ;
			}
			// Errors are empty here, so success depends only on the validation call, and the GUID
			// is whatever that call put in the user object.
			AV15UserGUID = AV13User.gxTpr_Guid;
			AV12isOK = true;
			cleanup();
		}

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
			AV10CacheRepository = new SdtCacheRepository(context);
			// Starting objects for the validation call's out targets.
			AV13User = new SdtUserSDT(context);
			context.Gx_err = 0;
		}

			private SdtCacheRepository AV10CacheRepository ;
			private SdtUserSDT AV13User ;
			private string AV15UserGUID ;
			private bool AV12isOK ;
			private string aP1_UserGUID ;
			private bool aP2_isOK ;
			private IGxCollection aP3_Errors ;
			[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
			private IGxCollection AV11Errors ;
			private SdtGAMGX_IDE_Connection AV23GAMGX_IDE_Connection ;
	}

}
