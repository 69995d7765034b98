/*
 * Sets the enabled flag of one authentication type, selected by name, in the current repository's
 * RepAutType table and reports problems through an SdtErrorSDT. execute and executeUdp store the
 * inputs, call initialize to build the cursor provider and its buffers, then run executePrivate.
 * executeSubmit does the same on a new instance but runs it on a thread-pool thread.
 * executePrivate first gets the repository through gamgetrepositoryconnection and stops if that
 * reports an error code. Otherwise it locks the matching row, writes the new flag, marks the table
 * as updated in the smart cache and commits.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Web.Services;
namespace GAM.API {
public class repositoryauthenticationtypechangeenable : GXProcedure
{
	/// <summary>
	/// Set to 1 once a matching row is fetched, so a value of 0 after the loop means no row
	/// matched.
	/// </summary>
	private short AV19GXLvl6;
	private int A1RepId;
	private string AV15RepAutTypeName;
	private string scmdbuf;
	private string A344RepAutTypeName;
	private string AV14TxtDebug;
	private bool AV16RepAutTypeIsEna;
	private bool A357RepAutTypeIsEna;
	private IGxDataStore dsDefault;
	/// <summary>
	/// Created in initialize from the __default helper; cursor 0 selects the row and cursor 1
	/// updates it.
	/// </summary>
	private IDataStoreProvider pr_default;
	/// <summary>
	/// One-element buffers that cursor 0's getResults fills with the current row's columns.
	/// </summary>
	private string[] P00492_A344RepAutTypeName;
	private int[] P00492_A1RepId;
	private bool[] P00492_A357RepAutTypeIsEna;
	private SdtErrorSDT aP2_Error;
	private SdtCacheConnectionCli AV8CacheConnectionCli;
	private SdtCacheRepository AV9CacheRepository;
	private SdtErrorSDT AV10Error;
	/// <summary>
	/// Standalone use builds its own context; IsMain true makes cleanup close the connections.
	/// </summary>
	public repositoryauthenticationtypechangeenable()
	{
		context = new GxContext();
		DataStoreUtil.LoadDataStores(context);
		dsDefault = context.GetDataStore("Default");
		IsMain = true;
		context.SetDefaultTheme("Modern");
	}
	/// <summary>
	/// Used inside an existing context; IsMain false leaves the caller's connections open in
	/// cleanup.
	/// </summary>
	public repositoryauthenticationtypechangeenable(IGxContext context)
	{
		this.context = context;
		IsMain = false;
		dsDefault = context.GetDataStore("Default");
	}
	public void release()
	{
	}
	public void execute(string aP0_RepAutTypeName, bool aP1_RepAutTypeIsEna, out SdtErrorSDT aP2_Error)
	{
		this.AV15RepAutTypeName = aP0_RepAutTypeName;
		this.AV16RepAutTypeIsEna = aP1_RepAutTypeIsEna;
		// A fresh error object, replaced by the one gamgetrepositoryconnection returns through its
		// out parameter.
		this.AV10Error = new SdtErrorSDT(context);
		initialize();
		executePrivate();
		aP2_Error = this.AV10Error;
	}
	public SdtErrorSDT executeUdp(string aP0_RepAutTypeName, bool aP1_RepAutTypeIsEna)
	{
		this.AV15RepAutTypeName = aP0_RepAutTypeName;
		this.AV16RepAutTypeIsEna = aP1_RepAutTypeIsEna;
		this.AV10Error = new SdtErrorSDT(context);
		initialize();
		executePrivate();
		aP2_Error = this.AV10Error;
		return AV10Error;
	}
	/// <summary>
	/// Returns as soon as the work item is queued, before the update has run.
	/// </summary>
	public void executeSubmit(string aP0_RepAutTypeName, bool aP1_RepAutTypeIsEna, out SdtErrorSDT aP2_Error)
	{
		repositoryauthenticationtypechangeenable objrepositoryauthenticationtypechangeenable;
		objrepositoryauthenticationtypechangeenable = new repositoryauthenticationtypechangeenable();
		objrepositoryauthenticationtypechangeenable.AV15RepAutTypeName = aP0_RepAutTypeName;
		objrepositoryauthenticationtypechangeenable.AV16RepAutTypeIsEna = aP1_RepAutTypeIsEna;
		objrepositoryauthenticationtypechangeenable.AV10Error = new SdtErrorSDT(context);
		objrepositoryauthenticationtypechangeenable.context.SetSubmitInitialConfig(context);
		objrepositoryauthenticationtypechangeenable.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objrepositoryauthenticationtypechangeenable);
		aP2_Error=this.AV10Error;
	}

	/// <summary>
	/// Exceptions on the worker thread are written to the event log instead of reaching the caller.
	/// </summary>
	private void executePrivateCatch( object stateInfo )
	{
		try
		{
			((repositoryauthenticationtypechangeenable) stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
		}
	}

	private void executePrivate()
	{
		new gamgetrepositoryconnection(context ).execute( out  AV9CacheRepository, out  AV8CacheConnectionCli, out  AV10Error) ;
		// A nonzero code means no usable repository, so the table is left untouched.
		if ( ! (0==AV10Error.gxTpr_Code) )
		{
			cleanup();
			return  ;
		}
		AV19GXLvl6 = 0;
		/* Using cursor P00492 */
		pr_default.execute(0, new Object[] {AV9CacheRepository.gxTpr_Id, AV15RepAutTypeName});
		while ( (pr_default.getStatus(0) != 101) )
		{
			A344RepAutTypeName = P00492_A344RepAutTypeName[0];
			A1RepId = P00492_A1RepId[0];
			A357RepAutTypeIsEna = P00492_A357RepAutTypeIsEna[0];
			AV19GXLvl6 = 1;
			// The fetched flag is overwritten with the requested value, then written back by the
			// same RepId and name key.
			A357RepAutTypeIsEna = AV16RepAutTypeIsEna;
			/* Using cursor P00493 */
			pr_default.execute(1, new Object[] {A357RepAutTypeIsEna, A1RepId, A344RepAutTypeName});
			pr_default.close(1);
			dsDefault.SmartCacheProvider.SetUpdated("RepAutType") ;
			// Only the first fetched row is updated.
			if (true) break;
		}
		pr_default.close(0);
		// A missing row sets no error code, so the caller still sees the result of the connection
		// lookup.
		if ( AV19GXLvl6 == 0 )
		{
			AV14TxtDebug = "When none";
		}
		context.CommitDataStores("RepositoryAuthenticationTypeChangeEnable");
		cleanup();
	}

	public override void cleanup()
	{
		context.CommitDataStores("RepositoryAuthenticationTypeChangeEnable");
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
	/// Must run before executePrivate: the first inner array wires cursor 0's result buffers and
	/// the second, empty one belongs to the update cursor.
	/// </summary>
	public override void initialize( )
	{
		AV9CacheRepository = new SdtCacheRepository(context);
		AV8CacheConnectionCli = new SdtCacheConnectionCli(context);
		scmdbuf = "";
		P00492_A344RepAutTypeName = new string[] {""} ;
		P00492_A1RepId = new int[1] ;
		P00492_A357RepAutTypeIsEna = new bool[] {false} ;
		A344RepAutTypeName = "";
		AV14TxtDebug = "";
		pr_default = new DataStoreProvider(context, new repositoryauthenticationtypechangeenable__default(),
				new Object[][] {
				new Object[] {
				P00492_A344RepAutTypeName, P00492_A1RepId, P00492_A357RepAutTypeIsEna
				}
				, new Object[] {
				}
				}
			);
		/* Reset Error state */
		context.Gx_err = 0;
	}

}
}
