/*
 * Trims a URL string and removes one trailing slash, returning the result through the out
 * parameter or from executeUdp. execute clears the output and calls initialize before
 * executePrivate does the work; executeSubmit runs the same steps on a thread-pool thread with its
 * own instance.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamgeturlwithoutlastbar : GXProcedure
	{
		public gamgeturlwithoutlastbar( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true ;
			context.SetDefaultTheme("Modern");
		}

		public gamgeturlwithoutlastbar( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_URLin ,
							 out string aP1_URLout )
		{
			this.AV8URLin = aP0_URLin;
			this.AV9URLout = "" ;
			initialize();
			executePrivate();
			aP1_URLout=this.AV9URLout;
		}

		public string executeUdp( string aP0_URLin )
		{
			execute(aP0_URLin, out aP1_URLout);
			return AV9URLout ;
		}

		public void executeSubmit( string aP0_URLin ,
								   out string aP1_URLout )
		{
			gamgeturlwithoutlastbar objgamgeturlwithoutlastbar;
			objgamgeturlwithoutlastbar = new gamgeturlwithoutlastbar();
			objgamgeturlwithoutlastbar.AV8URLin = aP0_URLin;
			objgamgeturlwithoutlastbar.AV9URLout = "" ;
			objgamgeturlwithoutlastbar.context.SetSubmitInitialConfig(context);
			objgamgeturlwithoutlastbar.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamgeturlwithoutlastbar);
			// The out value is read from this instance, not from the queued one that does the
			// work.
			aP1_URLout=this.AV9URLout;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamgeturlwithoutlastbar)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Logs and does not rethrow, so a failure on the pool thread is recorded without
				// ending the process.
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			/* Clean up trailing "/" of endpoint. */
			AV9URLout = StringUtil.Trim( AV8URLin);
			// Substring is 1-based, so position Len picks the last character. Example: "abc/"
			// trims to length 4, the fourth character is "/", and Substring(1, 3) gives "abc".
			// "abc//" loses only one slash and becomes "abc/".
			AV10Len = (short)(StringUtil.Len( AV9URLout));
			if ( StringUtil.StrCmp(StringUtil.Substring( AV9URLout, AV10Len, 1), "/") == 0 )
			{
				AV9URLout = StringUtil.Substring( AV9URLout, 1, AV10Len-1);
			}
			cleanup();
		}

		public override void cleanup()
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// No cursors or data stores are used, so only the output and the error code need
		/// resetting.
		/// </summary>
		public override void initialize( )
		{
			AV9URLout = "" ;
			context.Gx_err = 0;
		}

		private short AV10Len ;
		private string AV8URLin ;
		private string AV9URLout ;
		private string aP1_URLout ;
	}

}
