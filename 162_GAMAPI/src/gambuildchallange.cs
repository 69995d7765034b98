/*
 * Builds a challenge string for a GAM client connection: the connection's repository and name
 * joined by semicolons, then the current timestamp and two random numbers. execute and executeUdp
 * run it on the caller's thread. executeSubmit fills a new instance and queues it on the thread
 * pool. Each run needs the input fields set before initialize and executePrivate, and
 * executePrivate ends with cleanup.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Threading;
using System.Security;
using System.Security.Cryptography;
namespace GAM.API
{
	public class gambuildchallange : GXProcedure
	{
		/// <summary>
		/// Builds its own context and loads the data stores; IsMain makes cleanup close the
		/// connections this instance opened.
		/// </summary>
		public gambuildchallange( )
		{
			 context = new GxContext();
			 DataStoreUtil.LoadDataStores( context);
			 IsMain = true;
			 context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves the caller's connections open.
		/// </summary>
		public gambuildchallange( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheConnectionCli aP0_GAMConnectionCli ,
							out string aP1_Challange )
		{
			this.AV13GAMConnectionCli = aP0_GAMConnectionCli;
			this.AV11Challange = "" ;
			initialize();
			executePrivate();
			aP1_Challange=this.AV11Challange;
		}

		public string executeUdp( SdtCacheConnectionCli aP0_GAMConnectionCli )
		{
			execute(aP0_GAMConnectionCli, out aP1_Challange);
			return AV11Challange ;
		}

		public void executeSubmit( SdtCacheConnectionCli aP0_GAMConnectionCli ,
								   out string aP1_Challange )
		{
			gambuildchallange objgambuildchallange;
			objgambuildchallange = new gambuildchallange();
			objgambuildchallange.AV13GAMConnectionCli = aP0_GAMConnectionCli;
			objgambuildchallange.AV11Challange = "" ;
			objgambuildchallange.context.SetSubmitInitialConfig(context);
			objgambuildchallange.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgambuildchallange);
			aP1_Challange=this.AV11Challange;
		}

		/// <summary>
		/// Runs on a thread-pool thread, where an exception has no caller to reach, so it is
		/// written to the event log instead.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gambuildchallange)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		/// <summary>
		/// Takes 64 random bits, keeps the top 53 by shifting right 11, and divides by 2^53, giving
		/// a double in [0, 1) that a double holds exactly; all bits set gives (2^53-1)/2^53, just
		/// under 1.
		/// </summary>
		private static double SecureRandom( )
		{
			byte[] bytes = new byte[8];
			using ( RandomNumberGenerator rng = RandomNumberGenerator.Create() )
			{
				rng.GetBytes(bytes);
			}
			return (BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53);
		}

		private void executePrivate( )
		{
			AV12Now = DateTimeUtil.Now( context);
			AV8NumRandom = (decimal)(SecureRandom( )) ;
			// Scaling by 1e9 and truncating gives an integer from 0 to 999,999,999; for example
			// 0.1234567891 becomes 123456789.
			AV10Random1 = (long)(AV8NumRandom*1000000000) ;
			AV8NumRandom = (decimal)(SecureRandom( )) ;
			AV9Random2 = (long)(AV8NumRandom*1000000000) ;
			// Str pads each number to width 12 and Trim strips the padding, so the timestamp and
			// both numbers are joined with no separator, giving
			// repository;name;<timestamp><random1><random2>.
			AV11Challange = StringUtil.Trim( AV13GAMConnectionCli.gxTpr_Repository)+";"+StringUtil.Trim( AV13GAMConnectionCli.gxTpr_Name)+";"+StringUtil.Trim( context.localUtil.TToC( AV12Now, 10, 5, 1, 2, "/", ":", " "))+StringUtil.Trim( StringUtil.Str( (decimal)(AV10Random1), 12, 0))+StringUtil.Trim( StringUtil.Str( (decimal)(AV9Random2), 12, 0));
			cleanup();
		}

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
			AV12Now = DateTime.MinValue;
			context.Gx_err = 0;
		}

		private long AV10Random1 ;
		private long AV9Random2 ;
		private decimal AV8NumRandom ;
		private string aP1_Challange ;
		private SdtCacheConnectionCli AV13GAMConnectionCli ;
		private string AV11Challange ;
		private DateTime AV12Now ;
	}

}
