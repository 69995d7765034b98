/*
 * Copies a token-derived identity into the UI context. When the trimmed token is not blank and the
 * server is secure, it asks getgxtechuserdata, on the same context, for the user id and name. If
 * the id is not blank, it puts both into a UI context object and passes that object to
 * setuicontext. It returns nothing to the caller.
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
	public class gxtechgambridge : GXProcedure
	{
		public gxtechgambridge( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		public gxtechgambridge( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

      public void release( )
      {
      }

		public void execute( string aP0_token )
		{
			this.AV19token = aP0_token;
			initialize();
			executePrivate();
		}

		public void executeSubmit( string aP0_token )
		{
			gxtechgambridge objgxtechgambridge;
			objgxtechgambridge = new gxtechgambridge();
			objgxtechgambridge.AV19token = aP0_token;
			objgxtechgambridge.context.SetSubmitInitialConfig(context);
			objgxtechgambridge.initialize();
			// Any exception thrown by the queued copy is written to the event log and not
			// rethrown.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(executePrivateCatch), objgxtechgambridge);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxtechgambridge)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
         if ( StringUtil.Len( StringUtil.Trim( AV19token)) > 0 )
         {
            if ( AV24GAMInterop.gxTpr_Issecureserver )
            {
               // Because the shared context is passed in, the nested procedure has IsMain false
               // and does not close this context's connections.
               new getgxtechuserdata(context ).execute( AV19token, out  AV25userId, out  AV26userName) ;
               // Only the id is checked here, since getgxtechuserdata sets the id and the name to
               // the same value.
               if ( ! String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV25userId))) )
               {
                  AV20UIContext.gxTpr_Userid = AV25userId;
                  AV20UIContext.gxTpr_Username = AV26userName;
                  new setuicontext(context ).execute(  AV20UIContext) ;
               }
            }
         }
			// Cleanup closes connections only when this instance was built by the parameterless
			// constructor.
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
         AV25userId = "";
         AV26userName = "";
         AV20UIContext = new SdtUIContext(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

		private string AV19token ;
		private string AV26userName ;
		private string AV25userId ;
		private SdtUIContext AV20UIContext ;
		private SdtGAMInterop AV24GAMInterop ;
	}

}
