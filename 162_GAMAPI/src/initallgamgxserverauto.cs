/*
 * Runs the GAM repository setup only when the Repository table has no rows, and reports the first
 * error it meets through one error-message string. executePrivate first runs a one-row query that
 * checks whether any repository exists. If a row is found, it cleans up and returns at once with
 * an empty message. Otherwise it runs initgam, then initgamgxserver and the 34, 35 and 36 update
 * procedures in that order, all sharing this instance's context and config path. The companion
 * __default class supplies that single query, and initialize binds its result arrays to the
 * cursor.
 */
using GAM.API;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Runtime.CompilerServices;
namespace GAM.API {
	public class initallgamgxserver : GXProcedure
	{
		/// <summary>
		/// Creates and owns a fresh context, so IsMain is true and cleanup closes the connections.
		/// </summary>
		public initallgamgxserver( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves its connections open.
		/// </summary>
		public initallgamgxserver( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( string aP0_configPath ,
							 out string aP1_ErrorMessage )
		{
			this.AV8configPath = aP0_configPath;
			this.AV9ErrorMessage = "" ;
			initialize();
			executePrivate();
			aP1_ErrorMessage=this.AV9ErrorMessage;
		}

		public string executeUdp( string aP0_configPath )
		{
			execute(aP0_configPath, out aP1_ErrorMessage);
			return AV9ErrorMessage ;
		}

		public void executeSubmit( string aP0_configPath ,
								   out string aP1_ErrorMessage )
		{
			initallgamgxserver objinitallgamgxserver;
			objinitallgamgxserver = new initallgamgxserver();
			objinitallgamgxserver.AV8configPath = aP0_configPath;
			objinitallgamgxserver.AV9ErrorMessage = "" ;
			objinitallgamgxserver.context.SetSubmitInitialConfig(context);
			objinitallgamgxserver.initialize();
			// The queued copy runs on a pool thread without being awaited; the message copied out
			// below is this instance's own, not the queued run's result.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),(Object)(objinitallgamgxserver));
			aP1_ErrorMessage=this.AV9ErrorMessage;
		}

		/// <summary>
		/// Exceptions on the pool thread are written to the event log and not rethrown.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((initallgamgxserver)stateInfo).executePrivate();

			} catch ( Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV11gxconn = ((GeneXus.Data.ADO.GxDataStore)(context.GetDataStore("Default")));
			AV11gxconn.Connection.ShowPrompt = 2;
			AV10IsOk = false;
			pr_default.execute(0);
			// A status other than 101 means the query read a row; the body returns in every case,
			// so it acts as an existence check and runs at most once.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A202RepDefAutTypeName = P002Y2_A202RepDefAutTypeName[0];
				n202RepDefAutTypeName = P002Y2_n202RepDefAutTypeName[0];
				A1RepId = P002Y2_A1RepId[0];
				AV10IsOk = true;
				// Closing the cursor and calling cleanup here is needed because this early return
				// skips the cleanup at the end.
				pr_default.close(0);
				cleanup();
				return  ;
			}
			pr_default.close(0);
			// initgam always runs first when no repository exists; only an empty message from it
			// lets the later steps run.
			new initgam(context ).execute( out  AV9ErrorMessage) ;
			if ( StringUtil.Len(AV9ErrorMessage) == 0 )
			{
				// Each later step runs only if the steps before it reported no error, so the first
				// error is the one returned.
				new initgamgxserver(context ).execute(  AV8configPath, out  AV9ErrorMessage) ;
				if ( StringUtil.Len(AV9ErrorMessage) == 0 )
				{
					new initgamgxserver34update(context ).execute(  AV8configPath, out  AV9ErrorMessage) ;
				}
				if ( StringUtil.Len(AV9ErrorMessage) == 0 )
				{
					new initgamgxserver35update(context ).execute(  AV8configPath, out  AV9ErrorMessage) ;
				}
				if ( StringUtil.Len(AV9ErrorMessage) == 0 )
				{
					new initgamgxserver36update(context ).execute(  AV8configPath, out  AV9ErrorMessage) ;
				}
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance that created its own context closes the connections.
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
			AV11gxconn = new GeneXus.Data.ADO.GxDataStore();
			scmdbuf = "";
			P002Y2_A202RepDefAutTypeName = new string[] {""} ;
			P002Y2_n202RepDefAutTypeName = new bool[] {false} ;
			P002Y2_A1RepId = new int[1] ;
			A202RepDefAutTypeName = "";
			// The arrays are passed in the order getResults fills buf[0], buf[1] and buf[2] for
			// cursor 0.
			pr_default = new DataStoreProvider(context, new initallgamgxserver__default(),
				new Object[][]{
					new Object[]{
					P002Y2_A202RepDefAutTypeName, P002Y2_n202RepDefAutTypeName, P002Y2_A1RepId
					}
				}
			);
			context.Gx_err = 0;
		}

		private int A1RepId ;
		private string scmdbuf ;
		private string A202RepDefAutTypeName ;
		private bool AV10IsOk ;
		private bool n202RepDefAutTypeName ;
		private string AV8configPath ;
		private string AV9ErrorMessage ;
		private IGxDataStore dsDefault;
		private GeneXus.Data.ADO.GxDataStore AV11gxconn ;
		private IDataStoreProvider pr_default ;
		private string[] P002Y2_A202RepDefAutTypeName ;
		private bool[] P002Y2_n202RepDefAutTypeName ;
		private int[] P002Y2_A1RepId ;
		private string aP1_ErrorMessage ;
	}

	public class initallgamgxserver__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Static, so the definition is built once and shared by all instances.
		/// </summary>
		private static CursorDef[] def;

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // TOP 1 with ORDER BY RepId reads only the lowest RepId row, and NOLOCK reads it
				 // without taking shared locks.
				 def = new CursorDef[] {
					 new CursorDef("P002Y2", "SELECT TOP 1 [RepDefAutTypeName], [RepId] FROM [Repository] WITH (NOLOCK) ORDER BY [RepId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,new Object[] {} , 1, 2,false,true )
				 };
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is read up to 60 characters with its null flag taken from wasNull(1),
				// and column 2 gives RepId.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 60);
					((bool[]) buf[1])[0] = rslt.wasNull(1);
					((int[]) buf[2])[0] = rslt.getInt(2);
					return;
			}
		}

		/// <summary>
		/// Nothing is set because the query takes no parameters.
		/// </summary>
		public void setParameters( int cursor ,
									 IFieldSetter stmt ,
									 Object[] parms )
		{
		}

	}

}
