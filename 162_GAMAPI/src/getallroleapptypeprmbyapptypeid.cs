/*
 * Returns a role's parameters for one application type: first the parameters the role already has,
 * then, if that step succeeded, the rest that are not assigned. executePrivate first gets the
 * repository connection and stops on a nonzero error code. It then builds a filter from the role
 * id and application type id, lets getallroleapptypeprm produce the collection, and hands that
 * collection by ref to getallroleapptypeprmnotassigned. The error returned is the one from the
 * last call made.
 */
using System;
using GeneXus;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Search;
using System.Threading;
using System.Data.SqlTypes;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GAM.API
{
	public class getallroleapptypeprmbyapptypeid : GXProcedure
	{
		public getallroleapptypeprmbyapptypeid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public getallroleapptypeprmbyapptypeid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The collection and error start as new objects, but the called procedures replace them
		/// through their out parameters.
		/// </summary>
		public void execute( long aP0_RoleId ,
							 long aP1_AppTypeId ,
							 out IGxCollection aP2_RoleAppTypePrms ,
							 out SdtErrorSDT aP3_Error )
		{
			this.AV9RoleId = aP0_RoleId;
			this.AV8AppTypeId = aP1_AppTypeId;
			this.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
			aP3_Error=this.AV12Error;
		}

		public SdtErrorSDT executeUdp( long aP0_RoleId ,
									   long aP1_AppTypeId ,
									   out IGxCollection aP2_RoleAppTypePrms )
		{
			this.AV9RoleId = aP0_RoleId;
			this.AV8AppTypeId = aP1_AppTypeId;
			this.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
			aP3_Error=this.AV12Error;
			return AV12Error ;
		}

		/// <summary>
		/// The queued copy fills its own fields, while the outputs here come from this instance's
		/// fields.
		/// </summary>
		public void executeSubmit( long aP0_RoleId ,
								   long aP1_AppTypeId ,
								   out IGxCollection aP2_RoleAppTypePrms ,
								   out SdtErrorSDT aP3_Error )
		{
			getallroleapptypeprmbyapptypeid objgetallroleapptypeprmbyapptypeid;
			objgetallroleapptypeprmbyapptypeid = new getallroleapptypeprmbyapptypeid();
			objgetallroleapptypeprmbyapptypeid.AV9RoleId = aP0_RoleId;
			objgetallroleapptypeprmbyapptypeid.AV8AppTypeId = aP1_AppTypeId;
			objgetallroleapptypeprmbyapptypeid.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
			objgetallroleapptypeprmbyapptypeid.AV12Error = new SdtErrorSDT(context) ;
			objgetallroleapptypeprmbyapptypeid.context.SetSubmitInitialConfig(context);
			objgetallroleapptypeprmbyapptypeid.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetallroleapptypeprmbyapptypeid);
			aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
			aP3_Error=this.AV12Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getallroleapptypeprmbyapptypeid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			new gamgetrepositoryconnection(context ).execute( out  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV12Error) ;
			// A nonzero error code from the connection lookup ends the run, leaving the collection
			// as created by the entry method.
			if ( ! (0==AV12Error.gxTpr_Code) )
			{
				cleanup();
				if (true) return;
			}
			AV14RoleAppTypePrmFilter.gxTpr_Roleid = AV9RoleId;
			AV14RoleAppTypePrmFilter.gxTpr_Applicationtypeid = AV8AppTypeId;
			// getallroleapptypeprm replaces the collection through its out parameter, so anything
			// created earlier is discarded.
			new getallroleapptypeprm(context ).execute(  AV14RoleAppTypePrmFilter, out  AV15RoleAppTypePrms, out  AV12Error) ;
			// The second step runs only when the first reports code 0. If it is skipped, the first
			// step's error is returned.
			if ( 0 == AV12Error.gxTpr_Code )
			{
				// The ref parameter lets this call extend the collection from the previous step
				// instead of replacing it.
				new getallroleapptypeprmnotassigned(context ).execute(  AV14RoleAppTypePrmFilter, ref  AV15RoleAppTypePrms, out  AV12Error) ;
			}
			cleanup();
		}

		/// <summary>
		/// Connections are closed only when this instance created its own context, and
		/// exitApplication always runs.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Creates the connection objects and the filter before executePrivate, which sets fields
		/// on the filter directly.
		/// </summary>
		public override void initialize( )
		{
			AV11CacheRepository = new SdtCacheRepository(context);
			AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
			AV14RoleAppTypePrmFilter = new SdtRoleAppTypePrmFilterSDT(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private long AV9RoleId ;
		private long AV8AppTypeId ;
		private IGxCollection aP2_RoleAppTypePrms ;
		[ObjectCollection(ItemType=typeof( SdtRoleAppTypePrmSDT ))]
		private IGxCollection AV15RoleAppTypePrms ;
		private SdtCacheConnectionCli AV10CacheConnectionCli ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtErrorSDT aP3_Error ;
		private SdtErrorSDT AV12Error ;
		private SdtRoleAppTypePrmFilterSDT AV14RoleAppTypePrmFilter ;
	}
}
