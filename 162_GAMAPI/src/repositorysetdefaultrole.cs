/*
 * Sets the default role of the repository that the current session is connected to. executePrivate
 * obtains the cached repository through gamgetrepositoryconnection. Only when that call reports
 * error code 0 does it run one UPDATE, which writes the role id into RepDefRoleId of the row whose
 * RepId matches the repository's id, and then commit. The nested __default class holds that single
 * statement and binds its two parameters.
 */
namespace GAM.API
{
	using System ;
	using System.Data;
	using System.Threading;
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Utils;
	using GeneXus.Metadata;
	using GeneXus.Procedure;

	public class repositorysetdefaultrole : GXProcedure
	{
		/// <summary>
		/// Standalone use: builds its own context and data stores, and IsMain being true makes
		/// cleanup close the connections.
		/// </summary>
		public repositorysetdefaultrole( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}
		
		/// <summary>
		/// Uses the caller's context directly, so cleanup leaves its connections open for the
		/// caller.
		/// </summary>
		public repositorysetdefaultrole( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");

		}


		public void release( )
		{
		}
		
		public void execute( long aP0_RoleId ,
							 out SdtErrorSDT aP1_Error )
		{
			this.AV17RoleId = aP0_RoleId;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_Error=this.AV12Error;
		}
		
		public SdtErrorSDT executeUdp( long aP0_RoleId )
		{
			this.AV17RoleId = aP0_RoleId;
			this.AV12Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP1_Error=this.AV12Error;
			return AV12Error ;
		}
		
		/// <summary>
		/// Runs on a thread pool thread with a fresh instance. The call returns before that work
		/// finishes, and exceptions from it go to the event log.
		/// </summary>
		public void executeSubmit( long aP0_RoleId ,
								   out SdtErrorSDT aP1_Error )
		{
			repositorysetdefaultrole objrepositorysetdefaultrole;
			objrepositorysetdefaultrole = new repositorysetdefaultrole();
			objrepositorysetdefaultrole.AV17RoleId = aP0_RoleId;
			objrepositorysetdefaultrole.AV12Error = new SdtErrorSDT(context) ;
			objrepositorysetdefaultrole.context.SetSubmitInitialConfig(context);
			objrepositorysetdefaultrole.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objrepositorysetdefaultrole);
			aP1_Error=this.AV12Error;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((repositorysetdefaultrole)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The repository id used in the UPDATE comes from this call, so nothing is written
			// when it returns a nonzero error code.
			new gamgetrepositoryconnection(context ).execute( out  AV11CacheRepository, out  AV10CacheConnectionCli, out  AV12Error) ;
			// The values passed to cursor 0 are the null flag, the role id and the repository id,
			// in the order that setParameters reads them.
			if ( (0==AV12Error.gxTpr_Code) )
			{
				/* Using cursor P004B2 */
				pr_default.execute(0, new Object[] {n367RepDefRoleId, AV17RoleId, AV11CacheRepository.gxTpr_Id});
				pr_default.close(0);
				dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
				dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
				context.CommitDataStores( "RepositorySetDefaultRole");
			}
			cleanup();
		}

		public override void cleanup( )
		{
			context.CommitDataStores( "RepositorySetDefaultRole");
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
		/// Creates the out targets for the connection call and registers cursor 0 with no result
		/// buffers, since an UPDATE returns no rows.
		/// </summary>
		public override void initialize( )
		{
			AV11CacheRepository = new SdtCacheRepository(context);
			AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
			pr_default = new DataStoreProvider(context, new repositorysetdefaultrole__default(),
				new Object[][] {
				new Object[] {
				}
			}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private long AV17RoleId ;
		private long A367RepDefRoleId ;
		/// <summary>
		/// Null indicator for the role parameter: when true, setParameters binds SQL NULL instead
		/// of the role id.
		/// </summary>
		private bool n367RepDefRoleId ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private SdtErrorSDT aP1_Error ;
		private SdtCacheRepository AV11CacheRepository ;
		private SdtCacheConnectionCli AV10CacheConnectionCli ;
		private SdtErrorSDT AV12Error ;
	}

	public class repositorysetdefaultrole__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			new UpdateCursor(def[0])
			};
		}

		/// <summary>
		/// Built once on the first getCursors call and shared by all instances; index 0 is the
		/// cursor that executePrivate runs.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			 {
				 Object[] prmP004B2 ;
				 prmP004B2 = new Object[] {
				 new Object[] {"@RepDefRoleId",SqlDbType.Decimal,12,0} ,
				 new Object[] {"@AV11CacheRepository__Id",SqlDbType.Int,9,0}
				 } ;
				 def = new CursorDef[] {
					  new CursorDef(@"P004B2", "UPDATE [Repository] SET [RepDefRoleId]=@RepDefRoleId  WHERE [RepId] = @AV11CacheRepository__Id", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP004B2)
			 };
			}
		}

		public void getResults( int cursor ,
                                 IFieldGetter rslt ,
                                 Object[] buf )
		{
		}

		public void setParameters( int cursor ,
                                    IFieldSetter stmt ,
                                    Object[] parms )
		{
			switch ( cursor )
			{
				case 0 :
					// parms[0] decides whether RepDefRoleId receives NULL or parms[1]. The
					// repository id is always bound second as an int, matching the Int declaration
					// of @AV11CacheRepository__Id.
					if ( (bool)parms[0] )
					{
						stmt.setNull( 1 , SqlDbType.Decimal );
					}
					else
					{
						stmt.SetParameter(1, (long)parms[1]);
					}
					stmt.SetParameter(2, (int)parms[2]);
					return;
			}
		}

		public repositorysetdefaultrole__default( ) : base()
		{ 
		}
	}

}
