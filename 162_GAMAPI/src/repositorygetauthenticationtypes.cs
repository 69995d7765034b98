/*
 * Lists the authentication types of the current repository as a collection of name and description
 * pairs. It first asks gamgetrepositoryconnection for the cached repository and an error. A
 * non-zero error code ends the run, returning an empty collection together with that error.
 * Otherwise cursor 0 runs with the repository id, and each row becomes one
 * SdtRepositoryAuthenticationType added to the collection. execute and executeUdp do this work on
 * the calling thread, while executeSubmit hands it to a thread pool worker.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.Legacy;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.Patterns;
using GeneXus.Procedure;
using GeneXus.Properties;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace GAM.API
{
	public class repositorygetauthenticationtypes : GXProcedure
	{
		/// <summary>
		/// Standalone use: it creates and owns its own context and default data store, and setting
		/// IsMain makes cleanup close those connections.
		/// </summary>
		public repositorygetauthenticationtypes( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Runs inside a caller's context. IsMain is false, so cleanup leaves the shared
		/// connections open for the caller.
		/// </summary>
		public repositorygetauthenticationtypes( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Fresh output objects are created before initialize and executePrivate run, so each call
		/// starts with an empty collection and a new error.
		/// </summary>
		public void execute( out IGxCollection aP0_RepositoryAuthenticationTypes ,
		                     out SdtErrorSDT aP1_Error )
		{
			this.AV10RepositoryAuthenticationTypes = new GxObjectCollection( context, "RepositoryAuthenticationType", "", "SdtRepositoryAuthenticationType", "GAM.API") ;
			this.AV8Error = new SdtErrorSDT(context);
			initialize();
			executePrivate();
			aP0_RepositoryAuthenticationTypes=this.AV10RepositoryAuthenticationTypes;
			aP1_Error=this.AV8Error;
		}

		/// <summary>
		/// Does the same work as execute, but returns the error as the method's value instead of
		/// through an out parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( out IGxCollection aP0_RepositoryAuthenticationTypes )
		{
			this.AV10RepositoryAuthenticationTypes = new GxObjectCollection( context, "RepositoryAuthenticationType", "", "SdtRepositoryAuthenticationType", "GAM.API") ;
			this.AV8Error = new SdtErrorSDT(context);
			initialize();
			executePrivate();
			aP0_RepositoryAuthenticationTypes=this.AV10RepositoryAuthenticationTypes;
			aP1_Error=this.AV8Error;
			return AV8Error ;
		}

		/// <summary>
		/// Runs the work on a separate instance on a thread pool thread and returns at once,
		/// without waiting for it to finish. The new instance takes its submit configuration from
		/// this context.
		/// </summary>
		public void executeSubmit( out IGxCollection aP0_RepositoryAuthenticationTypes ,
		                           out SdtErrorSDT aP1_Error )
		{
			repositorygetauthenticationtypes objrepositorygetauthenticationtypes;
			objrepositorygetauthenticationtypes = new repositorygetauthenticationtypes();
			objrepositorygetauthenticationtypes.AV10RepositoryAuthenticationTypes = new GxObjectCollection( context, "RepositoryAuthenticationType", "", "SdtRepositoryAuthenticationType", "GAM.API") ;
			objrepositorygetauthenticationtypes.AV8Error = new SdtErrorSDT(context);
			objrepositorygetauthenticationtypes.context.SetSubmitInitialConfig(context);
			objrepositorygetauthenticationtypes.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objrepositorygetauthenticationtypes);
			aP0_RepositoryAuthenticationTypes=this.AV10RepositoryAuthenticationTypes;
			aP1_Error=this.AV8Error;
		}

		/// <summary>
		/// Any exception from the background run is written to the event log instead of being left
		/// unhandled, because an unhandled exception on a thread pool thread ends the process.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				repositorygetauthenticationtypes obj;
				obj = (repositorygetauthenticationtypes)stateInfo;
				obj.executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 "+"U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
		
			new gamgetrepositoryconnection(context ).execute(out  AV12CacheRepository, out  AV13CacheConnectionCli, out  AV8Error) ;
			// Code 0 means success. Any other code returns early, leaving the collection empty and
			// passing the error to the caller.
			if ( (0==AV8Error.gxTpr_Code) )
			{}
			else
			{
				cleanup();
				return  ;
			}
			// Becomes 1 once any row has been read.
			AV17GXLvl6 = 0;
			/* Using cursor P00142 */
			pr_default.execute(0, new Object[] {AV12CacheRepository.gxTpr_Id});
			// The provider's status 101 ends the loop. Each readNext refills the one-element
			// P00142 buffers with the next row, so their values are copied out before the next
			// fetch.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A357RepAutTypeIsEna = P00142_A357RepAutTypeIsEna[0];
				A1RepId = P00142_A1RepId[0];
				A344RepAutTypeName = P00142_A344RepAutTypeName[0];
				A356RepAutTypeDsc = P00142_A356RepAutTypeDsc[0];
				n356RepAutTypeDsc = P00142_n356RepAutTypeDsc[0];
				AV17GXLvl6 = 1;
				AV11RepositoryAuthenticationType = new SdtRepositoryAuthenticationType(context);
				AV11RepositoryAuthenticationType.gxTpr_Name = A344RepAutTypeName;
				AV11RepositoryAuthenticationType.gxTpr_Description = A356RepAutTypeDsc;
				AV10RepositoryAuthenticationTypes.Add(AV11RepositoryAuthenticationType, 0);
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// With no rows, the collection comes back empty and no error is raised.
			if ( AV17GXLvl6 == 0 )
			{
				AV14TxtDebug = "When none";
			}
			cleanup();
		}

		/// <summary>
		/// Called on both the error path and the success path of executePrivate.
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV12CacheRepository = new SdtCacheRepository(context);
			AV13CacheConnectionCli = new SdtCacheConnectionCli(context);
			scmdbuf = "";
			// One-element buffers that the data store provider fills with each fetched row. They
			// are handed to the provider below in the order it fills them.
			P00142_A357RepAutTypeIsEna = new bool[] {false} ;
			P00142_A1RepId = new int[1] ;
			P00142_A344RepAutTypeName = new string[] {""} ;
			P00142_A356RepAutTypeDsc = new string[] {""} ;
			P00142_n356RepAutTypeDsc = new bool[] {false} ;
			A344RepAutTypeName = "";
			A356RepAutTypeDsc = "";
			AV11RepositoryAuthenticationType = new SdtRepositoryAuthenticationType(context);
			AV14TxtDebug = "";
			pr_default = new DataStoreProvider(context, new repositorygetauthenticationtypes__default(),
				new Object[][] {
					new Object[] {
					P00142_A357RepAutTypeIsEna, P00142_A1RepId, P00142_A344RepAutTypeName, P00142_A356RepAutTypeDsc, P00142_n356RepAutTypeDsc
					}
				}
			);
			// Clears any error number left in the context before the run.
			context.Gx_err = 0;
		}

		private short AV17GXLvl6 ;
		private int A1RepId ;
		private string scmdbuf ;
		private string A344RepAutTypeName ;
		private string A356RepAutTypeDsc ;
		private string AV14TxtDebug ;
		private bool A357RepAutTypeIsEna ;
		private bool n356RepAutTypeDsc ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private bool[] P00142_A357RepAutTypeIsEna ;
		private int[] P00142_A1RepId ;
		private string[] P00142_A344RepAutTypeName ;
		private string[] P00142_A356RepAutTypeDsc ;
		private bool[] P00142_n356RepAutTypeDsc ;
		private IGxCollection aP0_RepositoryAuthenticationTypes ;
		private SdtErrorSDT aP1_Error ;
		[ObjectCollection(ItemType=typeof( SdtRepositoryAuthenticationType ))]
		private IGxCollection AV10RepositoryAuthenticationTypes ;
		private SdtCacheConnectionCli AV13CacheConnectionCli ;
		private SdtCacheRepository AV12CacheRepository ;
		private SdtErrorSDT AV8Error ;
		private SdtRepositoryAuthenticationType AV11RepositoryAuthenticationType ;
	}

}
