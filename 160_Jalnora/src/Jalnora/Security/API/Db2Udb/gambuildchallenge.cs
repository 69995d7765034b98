/*
 * Builds a challenge string from a cache connection's repository and name, a caller-supplied
 * timestamp and two cryptographically random integers. execute and executeUdp copy the inputs into
 * fields, initialize resets the error code, executePrivate assembles the string into
 * AV14Challenge, and cleanup closes connections only when this instance created its own context.
 * executeSubmit builds a separate instance, queues it on the thread pool and returns at once, so
 * its out value is this instance's AV14Challenge rather than the result of the queued copy.
 */
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using System.Data;
using GeneXus.Data.ADO;
using GeneXus.Application;
using GeneXus.Data.NTier.WF;
using System.Threading;
using System.Web.Services.Protocols;
using System.Web.Script.Serialization;
using GeneXus.Procedure;
using System.Xml.Serialization;
namespace Jalnora.Security.API.Db2Udb
{
	public class gambuildchallenge : GXProcedure
	{
		public gambuildchallenge( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
         context.SetDefaultTheme("Modern");
		}

		public gambuildchallenge( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheConnectionCli aP0_GAMConnectionCli ,
                           DateTime aP1_Now ,
                           out string aP2_Challenge )
		{
         this.AV13GAMConnectionCli = aP0_GAMConnectionCli;
         this.AV12Now = aP1_Now;
         this.AV14Challenge = "" ;
         initialize();
         executePrivate();
         aP2_Challenge=this.AV14Challenge;
		}

      public string executeUdp( SdtCacheConnectionCli aP0_GAMConnectionCli ,
                                DateTime aP1_Now )
      {
         this.AV13GAMConnectionCli = aP0_GAMConnectionCli;
         this.AV12Now = aP1_Now;
         this.AV14Challenge = "" ;
         initialize();
         executePrivate();
         aP2_Challenge=this.AV14Challenge;
         return AV14Challenge ;
      }

      public void executeSubmit( SdtCacheConnectionCli aP0_GAMConnectionCli ,
                                 DateTime aP1_Now ,
                                 out string aP2_Challenge )
      {
         gambuildchallenge objgambuildchallenge;
         objgambuildchallenge = new gambuildchallenge();
         objgambuildchallenge.AV13GAMConnectionCli = aP0_GAMConnectionCli;
         objgambuildchallenge.AV12Now = aP1_Now;
         objgambuildchallenge.AV14Challenge = "" ;
         objgambuildchallenge.context.SetSubmitInitialConfig(context);
         objgambuildchallenge.initialize();
         // The copy gets its own context configured from this one before it is queued, and it runs
         // executePrivate on a pool thread, so the challenge it builds is never handed back to the
         // caller.
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objgambuildchallenge);
         aP2_Challenge=this.AV14Challenge;
      }

      private void executePrivateCatch(Object stateInfo)
      {
         // Nothing waits on the queued work item, so any exception from the background run is
         // written to the event log and swallowed here.
         try
         {
            ((gambuildchallenge)stateInfo).executePrivate();
         }
         catch ( Exception ex )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", ex);
         }
      }

		void executePrivate( )
		{
         // Each draw lies in [0, 1); multiplying by 10^10 and truncating gives an integer from 0
         // to 9,999,999,999, e.g. 0.12345678901 becomes 1234567890.
         AV8NumRandom = SecureRandom();
         AV10Random1 = (long)(AV8NumRandom*10000000000);
         AV8NumRandom = SecureRandom();
         AV9Random2 = (long)(AV8NumRandom*10000000000);
         // Result is repository;name; then the timestamp as an unpadded year with month, day,
         // hour, minute and second each padded to two digits (month 3 becomes "03"), then both
         // random integers with no separator and no leading zeros, so the total length varies from
         // call to call.
         AV14Challenge = StringUtil.Trim( AV13GAMConnectionCli.gxTpr_Repository) + ";" + StringUtil.Trim( AV13GAMConnectionCli.gxTpr_Name) + ";" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV12Now)), 10, 0)) + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Month( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Day( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Hour( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Minute( AV12Now)), 10, 0)), 2, "0") + StringUtil.PadL( StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Second( AV12Now)), 10, 0)), 2, "0") + StringUtil.Trim( StringUtil.Str( AV10Random1, 12, 0)) + StringUtil.Trim( StringUtil.Str( AV9Random2, 12, 0)) ;
      cleanup();
		}

      private static decimal SecureRandom( )
      {
         byte[] bytes = new byte[8];
         using ( System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create() )
         {
            rng.GetBytes(bytes);
         }
         // Keeps the top 53 bits of a random 64-bit value and divides by 2^53, giving an evenly
         // spaced double in [0, 1) that a double holds exactly; the result is then converted to
         // decimal.
         return (decimal)((BitConverter.ToUInt64(bytes, 0) >> 11) / (double)(1UL << 53));
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         // exitApplication runs on every call, including runs that use a caller's context.
         exitApplication();
      }

      protected void CloseOpenCursors()
		{
		}

      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

		private long AV10Random1 ;
		private long AV9Random2 ;
		private decimal AV8NumRandom ;
		private string AV14Challenge ;
		private DateTime AV12Now ;
		private string aP2_Challenge ;
		private SdtCacheConnectionCli AV13GAMConnectionCli ;
	}

}
