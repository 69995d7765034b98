/*
 * Brings the GAM metadata up to date, or creates it on first run. It reads the GAMVersion row from
 * SysPar. When that row exists, it runs the migration procedures in order, and each step advances
 * a local version string so the next step's test matches. When no row exists, it writes version
 * 4.0.5 and creates an administrator repository through gamrepositorynewinternal. Every entry
 * point runs initialize before executePrivate, because initialize builds the cursor providers and
 * row buffers that executePrivate reads; results come back as the IsOk flag, an error message and
 * the new repository data.
 */
using GeneXus.Utils;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GeneXus.Security.API {
	public class gaminitmetadata : GXProcedure
	{
		/// <summary>
		/// Stand-alone construction: builds its own context, loads its data stores and marks the
		/// instance as main, so cleanup also closes the connections.
		/// </summary>
		public gaminitmetadata( )
		{
			context = new GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Nested construction: uses the caller's context object as is and leaves IsMain false, so
		/// cleanup leaves the caller's connections open.
		/// </summary>
		public gaminitmetadata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsGAM = context.GetDataStore("GAM");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Seeds the fields, runs the work synchronously and copies the results out. The repository
		/// output is what gamrepositorynewinternal returned on a fresh install, or the empty object
		/// initialize built otherwise.
		/// </summary>
		public void execute( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
		                     out SdtRepositoryCreateNewSDT aP1_RepositoryNewOut ,
		                     out bool aP2_IsOk ,
		                     out string aP3_ErrorMessage )
		{
			this.AV65RepositoryCreate = aP0_RepositoryCreate;
			this.AV55RepositoryNewOut = new SdtRepositoryCreateNewSDT(context);
			this.AV53IsOk = false ;
			this.AV31ErrorMessage = "" ;
			initialize();
			executePrivate();
			aP1_RepositoryNewOut=this.AV55RepositoryNewOut;
			aP2_IsOk=this.AV53IsOk;
			aP3_ErrorMessage=this.AV31ErrorMessage;
		}

		/// <summary>
		/// Same as execute, but the error message comes back as the return value; it passes through
		/// a private field first.
		/// </summary>
		public string executeUdp( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
		                          out SdtRepositoryCreateNewSDT aP1_RepositoryNewOut ,
		                          out bool aP2_IsOk )
		{
			execute(aP0_RepositoryCreate, out aP1_RepositoryNewOut, out aP2_IsOk, out aP3_ErrorMessage);
			return AV31ErrorMessage ;
		}

		/// <summary>
		/// Runs the procedure on a thread-pool worker, using a second instance with its own context
		/// seeded from this one's initial configuration; the call returns without waiting for the
		/// worker.
		/// </summary>
		public void executeSubmit( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
		                           out SdtRepositoryCreateNewSDT aP1_RepositoryNewOut ,
		                           out bool aP2_IsOk ,
		                           out string aP3_ErrorMessage )
		{
			gaminitmetadata objgaminitmetadata;
			objgaminitmetadata = new gaminitmetadata();
			objgaminitmetadata.AV65RepositoryCreate = aP0_RepositoryCreate;
			objgaminitmetadata.AV55RepositoryNewOut = new SdtRepositoryCreateNewSDT(context);
			objgaminitmetadata.AV53IsOk = false ;
			objgaminitmetadata.AV31ErrorMessage = "" ;
			objgaminitmetadata.context.SetSubmitInitialConfig(context);
			objgaminitmetadata.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)), objgaminitmetadata);
			aP1_RepositoryNewOut=this.AV55RepositoryNewOut;
			aP2_IsOk=this.AV53IsOk;
			aP3_ErrorMessage=this.AV31ErrorMessage;
		}

		/// <summary>
		/// Worker entry point. Any exception from the queued run is written to the event log and
		/// goes no further.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gaminitmetadata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			context.StatusMessage( "Connecting to GAM database ..." );
			AV53IsOk = false;
			// Cursor 0 selects the GAMVersion row. Status 101 means no row came back, so the loop
			// body runs at most once and the break keeps only the first row.
			pr_default.execute(0);
			while ( (pr_default.getStatus(0) != 101) )
			{
				A36SysParId = P00272_A36SysParId[0];
				A37SysParVal = P00272_A37SysParVal[0];
				// Trimmed so that a padded stored value still matches the exact comparisons below.
				AV64SysParVal = StringUtil.Trim( A37SysParVal);
				AV53IsOk = true;
				break;
			}
			pr_default.close(0);
			// A version row means an existing install, which takes the upgrade path; no row means
			// a fresh install.
			if ( AV53IsOk )
			{
				// The chain cascades because each block sets the version it produced. Example: a
				// stored 3.0.5 runs 305to306, 306to400, 400to401internal, 401to402, 402to403,
				// 403to404 and 404to405, ending at 4.0.5. A value no test matches, such as 4.0.5
				// itself, runs nothing.
				if ( StringUtil.StrCmp(AV64SysParVal, "3.0.1") == 0 )
				{
					new gammigra301to302(context ).execute( );
				}
				// 3.0.1 also enters here because the step above leaves the version string
				// unchanged. The steps from 3.0.2 through 3.0.6 get the caller's repository data
				// by ref and may replace it.
				if ( ( StringUtil.StrCmp(AV64SysParVal, "3.0.1") == 0 ) || ( StringUtil.StrCmp(AV64SysParVal, "3.0.2") == 0 ) )
				{
					new gammigra302to303(context ).execute( ref  AV65RepositoryCreate);
					AV64SysParVal = "3.0.3";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "3.0.3") == 0 )
				{
					new gammigra303to304(context ).execute( ref  AV65RepositoryCreate);
					AV64SysParVal = "3.0.4";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "3.0.4") == 0 )
				{
					new gammigra304to305(context ).execute( ref  AV65RepositoryCreate);
					AV64SysParVal = "3.0.5";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "3.0.5") == 0 )
				{
					new gammigra305to306(context ).execute( ref  AV65RepositoryCreate);
					AV64SysParVal = "3.0.6";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "3.0.6") == 0 )
				{
					new gammigra306to400(context ).execute( ref  AV65RepositoryCreate);
					AV64SysParVal = "4.0.0";
				}
				// From 4.0.0 on, the steps take no repository data.
				if ( StringUtil.StrCmp(AV64SysParVal, "4.0.0") == 0 )
				{
					new gammigra400to401internal(context ).execute( );
					AV64SysParVal = "4.0.1";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "4.0.1") == 0 )
				{
					new gammigra401to402(context ).execute( );
					AV64SysParVal = "4.0.2";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "4.0.2") == 0 )
				{
					new gammigra402to403(context ).execute( );
					AV64SysParVal = "4.0.3";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "4.0.3") == 0 )
				{
					new gammigra403to404(context ).execute( );
					AV64SysParVal = "4.0.4";
				}
				if ( StringUtil.StrCmp(AV64SysParVal, "4.0.4") == 0 )
				{
					new gammigra404to405(context ).execute( );
					AV64SysParVal = "4.0.5";
				}
				// On this path AV53IsOk stays true and no error message is set, whatever the
				// migration procedures did.
				cleanup();
			}
			else
			{
				// Fresh install: no version row was found, so the newest version is written
				// directly instead of migrating.
				context.StatusMessage( "Importing GAM metadata ..." );
				AV16SysPar = new SdtSysPar(context);
				AV16SysPar.gxTpr_Sysparid = "GAMVersion";
				AV16SysPar.gxTpr_Sysparval = "4.0.5";
				// The status message below reports the version before the save result is checked.
				AV16SysPar.Save();
				AV64SysParVal = AV16SysPar.gxTpr_Sysparval;
				context.StatusMessage( "GAM Version: "+AV64SysParVal );
				if ( AV16SysPar.Fail() )
				{
					// The messages collection is 1-based. The first message's description becomes
					// the error, and no repository is created.
					AV31ErrorMessage = "SysPar: " + ((SdtMessages_Message)AV16SysPar.GetMessages().Item(1)).gxTpr_Description;
					cleanup();
				}
				else
				{
					// The version row is committed here, before repository creation, so it
					// persists even if creation below fails.
					context.CommitDataStores("gaminitmetadata",pr_default);
					AV54RepositoryNewIn.gxTpr_Guid = "92b783a2-2a50-4261-8ba7-684fb780967d";
					AV54RepositoryNewIn.gxTpr_Namespace = "GAM";
					AV54RepositoryNewIn.gxTpr_Allowoauthaccess = false;
					AV54RepositoryNewIn.gxTpr_Canregisterusers = false;
					AV54RepositoryNewIn.gxTpr_Giveanonymoussession = false;
					AV54RepositoryNewIn.gxTpr_Name = "GAM-Manager";
					AV54RepositoryNewIn.gxTpr_Description = "GeneXus Access Manager";
					AV54RepositoryNewIn.gxTpr_Administratorusername = "gamadmin";
					AV54RepositoryNewIn.gxTpr_Administratoruserpassword = "gamadmin123";
					AV54RepositoryNewIn.gxTpr_Connectionusername = "gam";
					AV54RepositoryNewIn.gxTpr_Connectionuserpassword = "gam123";
					AV54RepositoryNewIn.gxTpr_Creategamapplication = true;
					// Only the application comes from the caller's input; every other repository
					// setting is fixed above.
					AV54RepositoryNewIn.gxTpr_Application = AV65RepositoryCreate.gxTpr_Application;
					context.StatusMessage( "Creating GAM Administrator Repository ..." );
					// Fills AV55RepositoryNewOut, AV53IsOk and AV56Errors.
					new gamrepositorynewinternal(context ).execute(  AV54RepositoryNewIn,  0,  true,  true, out  AV55RepositoryNewOut, out  AV53IsOk, out  AV56Errors);
					if ( ! AV53IsOk )
					{
						// The first error's code is formatted as a 12-wide number with no
						// decimals, followed by ": " and its message.
						AV31ErrorMessage = StringUtil.Str( ((SdtErrorSDT)AV56Errors.Item(1)).gxTpr_Code, 12, 0) + ": " + ((SdtErrorSDT)AV56Errors.Item(1)).gxTpr_Message;
						cleanup();
					}
					else
					{
						AV53IsOk = true;
						// This second commit covers what repository creation wrote.
						context.CommitDataStores("gaminitmetadata",pr_default);
						cleanup();
					}
				}
			}
		}

		/// <summary>
		/// Connections are closed only for a main instance, before ExitApp.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Gives each run fresh state: empty strings, new SDT objects and both cursor providers.
		/// </summary>
		public override void initialize( )
		{
			AV55RepositoryNewOut = new SdtRepositoryCreateNewSDT(context);
			AV31ErrorMessage = "" ;
			// These one-element arrays are the row buffers for cursor 0. Their order in the
			// provider list below becomes buf[0] and buf[1] in the helper's getResults.
			P00272_A36SysParId = new string[] {""} ;
			P00272_A37SysParVal = new string[] {""} ;
			A36SysParId = "" ;
			A37SysParVal = "" ;
			AV64SysParVal = "" ;
			AV16SysPar = new SdtSysPar(context);
			AV54RepositoryNewIn = new SdtRepositoryCreateSDT(context);
			AV56Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security");
			pr_gam = new DataStoreProvider(context, new gaminitmetadata__gam(),
				new Object[][] {
				}
			);
			pr_default = new DataStoreProvider(context, new gaminitmetadata__default(),
				new Object[][] {
					new Object[] {
					P00272_A36SysParId, P00272_A37SysParVal
					}
				}
			);
			context.Gx_err = 0;
		}

		private string A36SysParId ;
		private string A37SysParVal ;
		/// <summary>
		/// Working version string, advanced by each migration step.
		/// </summary>
		private string AV64SysParVal ;
		private bool AV53IsOk ;
		private string AV31ErrorMessage ;
		private IGxDataStore dsGAM ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private string[] P00272_A36SysParId ;
		private string[] P00272_A37SysParVal ;
		private string aP3_ErrorMessage ;
		private IDataStoreProvider pr_gam ;
		private GXBaseCollection<SdtErrorSDT> AV56Errors ;
		private SdtRepositoryCreateSDT AV65RepositoryCreate ;
		private SdtRepositoryCreateSDT AV54RepositoryNewIn ;
		private SdtRepositoryCreateNewSDT AV55RepositoryNewOut ;
		private SdtSysPar AV16SysPar ;
	}

}
