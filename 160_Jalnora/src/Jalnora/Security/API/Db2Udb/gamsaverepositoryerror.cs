/*
 * Stores a collection of errors in the web session by passing it to gamwebsessionerrorapi in mode
 * "set". execute does the work in place; executeSubmit runs a separate instance on a pool thread,
 * and any exception from that run is written to the event log. cleanup closes connections only
 * when this instance created its own context.
 */
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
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
	public class gamsaverepositoryerror : GXProcedure
	{
		public gamsaverepositoryerror( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
         context.SetDefaultTheme("Modern");
		}

		public gamsaverepositoryerror( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

      public void execute( IGxCollection aP0_Errors )
      {
         this.AV11Errors = aP0_Errors;
         initialize();
         executePrivate();
      }

      public void executeSubmit( IGxCollection aP0_Errors )
      {
         gamsaverepositoryerror objgamsaverepositoryerror;
         objgamsaverepositoryerror = new gamsaverepositoryerror();
         objgamsaverepositoryerror.AV11Errors = aP0_Errors;
         objgamsaverepositoryerror.context.SetSubmitInitialConfig(context);
         objgamsaverepositoryerror.initialize();
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objgamsaverepositoryerror);
      }

      private void executePrivateCatch(Object stateInfo)
      {
         try
         {
            ((gamsaverepositoryerror)stateInfo).executePrivate();
         }
         catch ( Exception ex )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", ex);
         }
      }

		void executePrivate( )
		{
         // The collection is passed by ref, so the called procedure may replace it, but the result
         // stays in AV11Errors and is not returned by execute.
         new gamwebsessionerrorapi(context ).execute( "set", ref  AV11Errors) ;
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
         /* GeneXus formulas. */
         context.Gx_err = 0;
		}

		/// <summary>
		/// Declares the collection's items as SdtErrorSDT for serialization.
		/// </summary>
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV11Errors ;
	}

}
