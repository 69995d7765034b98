/*
 * Lists the role permission entries for application types in the current repository, filtered by
 * role, application type and permission type. The execute, executeUdp and executeSubmit entry
 * points each store the filter, create an empty result collection and error object, and call
 * initialize to allocate the row buffers and data provider. They then run executePrivate, which
 * resolves the cached repository connection and stops with that error if its code is nonzero.
 * Otherwise it reads cursor 0 row by row into new SdtRoleAppTypePrmSDT items. cleanup ends every
 * run and closes connections only when the instance owns its context.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GAM.API
{
	public class getallroleapptypeprm : GXProcedure
	{
		/// <summary>
		/// A standalone instance builds its own context, loads the data stores and sets IsMain, so
		/// cleanup will close that context's connections.
		/// </summary>
		public getallroleapptypeprm( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// For nested use, the instance shares the caller's context and leaves IsMain false, so
		/// cleanup leaves the caller's connections open.
		/// </summary>
		public getallroleapptypeprm( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}
		/// <summary>
		/// Synchronous entry point. The collection and error are created before initialize, so a
		/// run that matches no rows still hands back an empty collection rather than null.
		/// </summary>
		public void execute( SdtRoleAppTypePrmFilterSDT aP0_RoleAppTypePrmFilter ,
							 out IGxCollection aP1_RoleAppTypePrms ,
							 out SdtErrorSDT aP2_Error )
		{
			this.AV12RoleAppTypePrmFilter = aP0_RoleAppTypePrmFilter;
			this.AV13RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
			this.AV10Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_RoleAppTypePrms=this.AV13RoleAppTypePrms;
			aP2_Error=this.AV10Error;
		}

		/// <summary>
		/// Does the same run as execute, but returns the error object and hands the list back
		/// through the out parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( SdtRoleAppTypePrmFilterSDT aP0_RoleAppTypePrmFilter ,
									   out IGxCollection aP1_RoleAppTypePrms )
		{
			this.AV12RoleAppTypePrmFilter = aP0_RoleAppTypePrmFilter;
			this.AV13RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
			this.AV10Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_RoleAppTypePrms=this.AV13RoleAppTypePrms;
			aP2_Error=this.AV10Error;
			return AV10Error ;
		}

		/// <summary>
		/// Runs the query on a thread-pool worker using a separate instance whose context is seeded
		/// from this one through SetSubmitInitialConfig. It returns without waiting for that run to
		/// finish.
		/// </summary>
		public void executeSubmit( SdtRoleAppTypePrmFilterSDT aP0_RoleAppTypePrmFilter ,
								   out IGxCollection aP1_RoleAppTypePrms ,
								   out SdtErrorSDT aP2_Error )
		{
			getallroleapptypeprm objgetallroleapptypeprm;
			objgetallroleapptypeprm = new getallroleapptypeprm();
			objgetallroleapptypeprm.AV12RoleAppTypePrmFilter = aP0_RoleAppTypePrmFilter;
			objgetallroleapptypeprm.AV13RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
			objgetallroleapptypeprm.AV10Error = new SdtErrorSDT(context) ;
			objgetallroleapptypeprm.context.SetSubmitInitialConfig(context);
			objgetallroleapptypeprm.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgetallroleapptypeprm);
			aP1_RoleAppTypePrms=this.AV13RoleAppTypePrms;
			aP2_Error=this.AV10Error;
		}

		/// <summary>
		/// Thread-pool callback. Any exception from the background run is written to the event log
		/// instead of escaping the worker thread.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{

			try
			{
				((getallroleapptypeprm)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Resolves the repository for this context; its Id scopes the query below.
			new gamgetrepositoryconnection(context ).execute( out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV10Error) ;
			// A nonzero error code ends the run here, leaving the collection empty and passing
			// that error to the caller.
			if ( ! ( 0 == AV10Error.gxTpr_Code ) )
			{
				cleanup();
				return  ;
			}
			// The filter values and the current attribute values are handed to the provider before
			// execute, so cursor 0 can shape its statement from them.
			pr_default.dynParam(0, new Object[]{ new Object[]{
												 AV12RoleAppTypePrmFilter.gxTpr_Roleid ,
												 AV12RoleAppTypePrmFilter.gxTpr_Applicationtypeid ,
												 AV12RoleAppTypePrmFilter.gxTpr_Permissiontype ,
												 A2RoleId ,
												 A328AppTypeId ,
												 A481RoleAppTypePrmType ,
												 AV9CacheRepository.gxTpr_Id ,
												 A1RepId } ,
												 new int[] {
												 4, 4, 7, 4, 4, 7, 3, 3
												 }
			});
			/* Using cursor P003D2 */
			pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV12RoleAppTypePrmFilter.gxTpr_Roleid, AV12RoleAppTypePrmFilter.gxTpr_Applicationtypeid, AV12RoleAppTypePrmFilter.gxTpr_Permissiontype});
			// Rows are read until the cursor status reaches 101. Each pass copies the current row
			// out of slot 0 of the buffer arrays, which the provider overwrites on readNext.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A481RoleAppTypePrmType = P003D2_A481RoleAppTypePrmType[0];
				A328AppTypeId = P003D2_A328AppTypeId[0];
				A2RoleId = P003D2_A2RoleId[0];
				A1RepId = P003D2_A1RepId[0];
				A169AppTypePrmId = P003D2_A169AppTypePrmId[0];
				A482RoleAppTypePrmInh = P003D2_A482RoleAppTypePrmInh[0];
				A355AppTypePrmName = P003D2_A355AppTypePrmName[0];
				A483RoleAppTypePrmCreDate = P003D2_A483RoleAppTypePrmCreDate[0];
				n483RoleAppTypePrmCreDate = P003D2_n483RoleAppTypePrmCreDate[0];
				A484RoleAppTypePrmCreUser = P003D2_A484RoleAppTypePrmCreUser[0];
				n484RoleAppTypePrmCreUser = P003D2_n484RoleAppTypePrmCreUser[0];
				A485RoleAppTypePrmUpdDate = P003D2_A485RoleAppTypePrmUpdDate[0];
				n485RoleAppTypePrmUpdDate = P003D2_n485RoleAppTypePrmUpdDate[0];
				A486RoleAppTypePrmUpdUser = P003D2_A486RoleAppTypePrmUpdUser[0];
				n486RoleAppTypePrmUpdUser = P003D2_n486RoleAppTypePrmUpdUser[0];
				A355AppTypePrmName = P003D2_A355AppTypePrmName[0];
				// A new SDT for each row keeps every collection entry a separate object. Reusing
				// AV11RoleAppTypePrm would make all entries point at the last row.
				AV11RoleAppTypePrm = new SdtRoleAppTypePrmSDT(context);
				AV11RoleAppTypePrm.gxTpr_Roleid = A2RoleId;
				AV11RoleAppTypePrm.gxTpr_Applicaiontypeid = A328AppTypeId;
				AV11RoleAppTypePrm.gxTpr_Permissionid = A169AppTypePrmId;
				AV11RoleAppTypePrm.gxTpr_Permissiontype = A481RoleAppTypePrmType;
				AV11RoleAppTypePrm.gxTpr_Permissioninherit = A482RoleAppTypePrmInh;
				AV11RoleAppTypePrm.gxTpr_Permissionname = A355AppTypePrmName;
				AV11RoleAppTypePrm.gxTpr_Datecreated = A483RoleAppTypePrmCreDate;
				AV11RoleAppTypePrm.gxTpr_Usercreated = A484RoleAppTypePrmCreUser;
				AV11RoleAppTypePrm.gxTpr_Dateupdated = A485RoleAppTypePrmUpdDate;
				AV11RoleAppTypePrm.gxTpr_Userupdated = A486RoleAppTypePrmUpdUser;
				AV13RoleAppTypePrms.Add(AV11RoleAppTypePrm, 0);
				pr_default.readNext(0);
			}
			// Cursor 0 is closed before cleanup, on both the empty and the non-empty path.
			pr_default.close(0);
			cleanup();
		}

		/// <summary>
		/// Closes open cursors, closes connections only for a standalone instance, then calls
		/// exitApplication.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Resets state and allocates the single-slot buffer arrays. Their order in the array given
		/// to DataStoreProvider must match the column order that cursor 0 fills, or the loop in
		/// executePrivate would read the wrong values. This must run before executePrivate, because
		/// pr_default is created here.
		/// </summary>
		public override void initialize( )
		{
			AV9CacheRepository = new SdtCacheRepository(context);
			AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
			scmdbuf = "";
			A481RoleAppTypePrmType = "";
			P003D2_A481RoleAppTypePrmType = new String[] {""} ;
			P003D2_A328AppTypeId = new long[1] ;
			P003D2_A2RoleId = new long[1] ;
			P003D2_A1RepId = new int[1] ;
			P003D2_A169AppTypePrmId = new long[1] ;
			P003D2_A482RoleAppTypePrmInh = new bool[] {false} ;
			P003D2_A355AppTypePrmName = new String[] {""} ;
			P003D2_A483RoleAppTypePrmCreDate = new DateTime[] {DateTime.MinValue} ;
			P003D2_n483RoleAppTypePrmCreDate = new bool[] {false} ;
			P003D2_A484RoleAppTypePrmCreUser = new String[] {""} ;
			P003D2_n484RoleAppTypePrmCreUser = new bool[] {false} ;
			P003D2_A485RoleAppTypePrmUpdDate = new DateTime[] {DateTime.MinValue} ;
			P003D2_n485RoleAppTypePrmUpdDate = new bool[] {false} ;
			P003D2_A486RoleAppTypePrmUpdUser = new String[] {""} ;
			P003D2_n486RoleAppTypePrmUpdUser = new bool[] {false} ;
			A355AppTypePrmName = "";
			A483RoleAppTypePrmCreDate = (DateTime)(DateTime.MinValue);
			A484RoleAppTypePrmCreUser = "";
			A485RoleAppTypePrmUpdDate = (DateTime)(DateTime.MinValue);
			A486RoleAppTypePrmUpdUser = "";
			AV11RoleAppTypePrm = new SdtRoleAppTypePrmSDT(context);
			pr_default = new DataStoreProvider(context, new getallroleapptypeprm__default(),
			new Object[][] {
				new Object[] {
				P003D2_A481RoleAppTypePrmType, P003D2_A328AppTypeId, P003D2_A2RoleId, P003D2_A1RepId, P003D2_A169AppTypePrmId, P003D2_A482RoleAppTypePrmInh, P003D2_A355AppTypePrmName, P003D2_A483RoleAppTypePrmCreDate, P003D2_n483RoleAppTypePrmCreDate, P003D2_A484RoleAppTypePrmCreUser,
				P003D2_n484RoleAppTypePrmCreUser, P003D2_A485RoleAppTypePrmUpdDate, P003D2_n485RoleAppTypePrmUpdDate, P003D2_A486RoleAppTypePrmUpdUser, P003D2_n486RoleAppTypePrmUpdUser
				}
			}
			);
			context.Gx_err = 0;
		}

		private int AV9CacheRepository_gxTpr_Id ;
		private int A1RepId ;
		private long AV12RoleAppTypePrmFilter_gxTpr_Roleid ;
		private long AV12RoleAppTypePrmFilter_gxTpr_Applicationtypeid ;
		private long A2RoleId ;
		private long A328AppTypeId ;
		private long A169AppTypePrmId ;
		private String AV12RoleAppTypePrmFilter_gxTpr_Permissiontype ;
		private String scmdbuf ;
		private String A481RoleAppTypePrmType ;
		private String A355AppTypePrmName ;
		private DateTime A483RoleAppTypePrmCreDate ;
		private DateTime A485RoleAppTypePrmUpdDate ;
		private bool A482RoleAppTypePrmInh ;
		private bool n483RoleAppTypePrmCreDate ;
		private bool n484RoleAppTypePrmCreUser ;
		private bool n485RoleAppTypePrmUpdDate ;
		private bool n486RoleAppTypePrmUpdUser ;
		private String A484RoleAppTypePrmCreUser ;
		private String A486RoleAppTypePrmUpdUser ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private String[] P003D2_A481RoleAppTypePrmType ;
		private long[] P003D2_A328AppTypeId ;
		private long[] P003D2_A2RoleId ;
		private int[] P003D2_A1RepId ;
		private long[] P003D2_A169AppTypePrmId ;
		private bool[] P003D2_A482RoleAppTypePrmInh ;
		private String[] P003D2_A355AppTypePrmName ;
		private DateTime[] P003D2_A483RoleAppTypePrmCreDate ;
		private bool[] P003D2_n483RoleAppTypePrmCreDate ;
		private String[] P003D2_A484RoleAppTypePrmCreUser ;
		private bool[] P003D2_n484RoleAppTypePrmCreUser ;
		private DateTime[] P003D2_A485RoleAppTypePrmUpdDate ;
		private bool[] P003D2_n485RoleAppTypePrmUpdDate ;
		private String[] P003D2_A486RoleAppTypePrmUpdUser ;
		private bool[] P003D2_n486RoleAppTypePrmUpdUser ;
		private IGxCollection aP1_RoleAppTypePrms ;
		private SdtErrorSDT aP2_Error ;
		/// <summary>
		/// Result list; the attribute declares SdtRoleAppTypePrmSDT as its item type.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtRoleAppTypePrmSDT ))]
		private IGxCollection AV13RoleAppTypePrms ;
		private SdtCacheConnectionCli AV8CacheConnectionCli ;
		private SdtCacheRepository AV9CacheRepository ;
		private SdtErrorSDT AV10Error ;
		private SdtRoleAppTypePrmSDT AV11RoleAppTypePrm ;
		private SdtRoleAppTypePrmFilterSDT AV12RoleAppTypePrmFilter ;
	}

}
