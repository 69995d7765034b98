/*
 * Takes a user id and an attribute id and returns an SdtUserAtt. Each entry point stores the two
 * keys in fields, creates a new SdtUserAtt, and runs initialize and then executePrivate before
 * handing that object back. executePrivate only calls cleanup, so the object returned is the
 * freshly constructed one.
 */
namespace GAM.API {
	public class userattloader : GeneXus.Procedure.GXProcedure {
		/// <summary>
		/// Standalone construction sets IsMain, so cleanup closes connections. The context-taking
		/// constructor leaves them open.
		/// </summary>
		public userattloader() {
			context = new GeneXus.Application.GxContext( ) ;
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public userattloader(GeneXus.Application.IGxContext context) {
			this.context = context;
			IsMain = false;
		}

		public void release() {
		}

		public void execute(long aP0_UserId ,
		                    string aP1_UserAttId ,
		                    out SdtUserAtt aP2_Gxm1useratt )
		{
			this.A38UserId = aP0_UserId;
			this.A68UserAttId = aP1_UserAttId;
			this.Gxm1useratt = new SdtUserAtt(context) ;
			initialize();
			executePrivate();
			aP2_Gxm1useratt=this.Gxm1useratt;
		}

		public SdtUserAtt executeUdp( long aP0_UserId ,
		                              string aP1_UserAttId )
		{
			this.A38UserId = aP0_UserId;
			this.A68UserAttId = aP1_UserAttId;
			this.Gxm1useratt = new SdtUserAtt(context) ;
			initialize();
			executePrivate();
			aP2_Gxm1useratt=this.Gxm1useratt;
			return Gxm1useratt ;
		}

		/// <summary>
		/// The out value is this instance's Gxm1useratt, not the one given to the queued instance.
		/// </summary>
		public void executeSubmit(long aP0_UserId ,
		                          string aP1_UserAttId ,
		                          out SdtUserAtt aP2_Gxm1useratt )
		{
			userattloader objuserattloader;
			objuserattloader = new userattloader();
			objuserattloader.A38UserId = aP0_UserId;
			objuserattloader.A68UserAttId = aP1_UserAttId;
			objuserattloader.Gxm1useratt = new SdtUserAtt(context) ;
			objuserattloader.context.SetSubmitInitialConfig(context);
			objuserattloader.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objuserattloader);
			aP2_Gxm1useratt=this.Gxm1useratt;
		}

		/// <summary>
		/// Exceptions on the pool thread are logged, not rethrown.
		/// </summary>
		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((userattloader)stateInfo).executePrivate();
			}
			catch (System.Exception e)
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			cleanup();
		}

		/// <summary>
		/// Closes connections only when the instance was built standalone.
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
			context.Gx_err = 0;
		}

		private long A38UserId ;
		private string A68UserAttId ;
		private SdtUserAtt aP2_Gxm1useratt ;
		private SdtUserAtt Gxm1useratt ;
	}

}
