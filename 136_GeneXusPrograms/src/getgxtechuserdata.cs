/*
 * Turns a token into a user identity: when the trimmed token is not blank and the GAM interop
 * object reports a secure server, it sends the trimmed token to the gxpws001 service, reads the
 * XML reply for a USERLOGIN node and returns "GXTechnical\" plus that login as both user id and
 * user name. In every other case both outputs stay empty strings. execute and executeUdp run in
 * the calling instance, while executeSubmit prepares a separate instance and runs it on the thread
 * pool. initialize has to run before executePrivate, because it creates the interop, location,
 * service and reader objects that executePrivate uses.
 */
using System;
using System.Web;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
using System.Security.Cryptography.X509Certificates;
namespace GeneXus.Programs
{
	public class getgxtechuserdata : GXProcedure
	{
		/// <summary>
		/// Standalone use: it builds and owns its own context, so IsMain is true and cleanup closes
		/// that context's connections.
		/// </summary>
		public getgxtechuserdata( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Nested use: it shares the caller's context, and IsMain is false so that cleanup leaves
		/// the caller's connections open.
		/// </summary>
		public getgxtechuserdata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

      public void release( )
      {
      }

		/// <summary>
		/// Both outputs are reset to empty before the run, so a blank token, a non-secure server or
		/// a reply with no login comes back as "".
		/// </summary>
		public void execute( string aP0_token ,
                           out string aP1_userId ,
                           out string aP2_userName )
		{
			this.AV19token = aP0_token;
			this.AV25userId = "" ;
			this.AV26userName = "" ;
			initialize();
			executePrivate();
			aP1_userId=this.AV25userId;
			aP2_userName=this.AV26userName;
		}

		/// <summary>
		/// Same flow as execute, but the user name is returned as the result instead of through an
		/// out parameter.
		/// </summary>
		public string executeUdp( string aP0_token ,
                                out string aP1_userId )
		{
			this.AV19token = aP0_token;
			this.AV25userId = "" ;
			this.AV26userName = "" ;
			initialize();
			executePrivate();
			aP1_userId=this.AV25userId;
			aP2_userName=this.AV26userName;
			return AV26userName ;
		}

		public void executeSubmit( string aP0_token ,
                                 out string aP1_userId ,
                                 out string aP2_userName )
		{
			getgxtechuserdata objgetgxtechuserdata;
			objgetgxtechuserdata = new getgxtechuserdata();
			objgetgxtechuserdata.AV19token = aP0_token;
			objgetgxtechuserdata.AV25userId = "" ;
			objgetgxtechuserdata.AV26userName = "" ;
			// The copy takes its submit settings from this instance's context before it is
			// initialized.
			objgetgxtechuserdata.context.SetSubmitInitialConfig(context);
			objgetgxtechuserdata.initialize();
			// The copy runs on a thread pool thread; a failure there is written to the event log
			// and not rethrown.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(executePrivateCatch), objgetgxtechuserdata);
			aP1_userId=this.AV25userId;
			aP2_userName=this.AV26userName;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getgxtechuserdata)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
         // A token made only of spaces counts as blank.
         if ( StringUtil.Len( StringUtil.Trim( AV19token)) > 0 )
         {
            if ( AV24GAMInterop.gxTpr_Issecureserver )
            {
               AV8location = SoapParm.getlocation(context, "gxpws001");
               AV8location.Secure = 1;
               AV8location.CancelOnError = 2;
               AV17response = AV13gxpws001.execute(  StringUtil.Trim( AV19token));
               // If several nodes are named USERLOGIN, the value of the last one read is kept; if
               // there are none, the login stays "" as set by initialize.
               AV9xmlreader.OpenFromString(AV17response);
               while ( ! AV9xmlreader.EOF )
               {
                  AV9xmlreader.Read();
                  if ( StringUtil.StrCmp(AV9xmlreader.Name, "USERLOGIN") == 0 )
                  {
                     AV21UsrGXTWebUsr = AV9xmlreader.Value;
                  }
               }
               AV9xmlreader.Close();
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV21UsrGXTWebUsr))) )
               {
                  // A login of "abc" becomes "GXTechnical\abc", and both outputs get that same
                  // value.
                  AV21UsrGXTWebUsr = "GXTechnical" + "\\" + AV21UsrGXTWebUsr;
                  AV25userId = AV21UsrGXTWebUsr;
                  AV26userName = AV21UsrGXTWebUsr;
               }
            }
         }
			// Cleanup runs on every path through this method, including when the token is blank.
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

      protected void CloseOpenCursors()
      {
      }

      public override void initialize( )
      {
         AV24GAMInterop = new SdtGAMInterop(context);
         AV8location = new GeneXus.Utils.GxLocation();
         AV17response = "";
         AV13gxpws001 = new Sdtgxpws001(context);
         AV9xmlreader = new GeneXus.XML.GXXMLReader(context.GetPhysicalPath());
         AV21UsrGXTWebUsr = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

		private string AV19token ;
		private string AV26userName ;
		private string AV17response ;
		private string AV21UsrGXTWebUsr ;
		private string AV25userId ;
		private Sdtgxpws001 AV13gxpws001 ;
		private string aP1_userId ;
		private string aP2_userName ;
		private GeneXus.XML.GXXMLReader AV9xmlreader ;
		private GeneXus.Utils.GxLocation AV8location ;
		private SdtGAMInterop AV24GAMInterop ;
	}

}
