/*
 * Returns the application-type permissions of one role for an application given by name.
 * executePrivate runs three procedures in order on the shared context. gamgetrepositoryconnection
 * supplies the repository, gamappgivennamegetid turns the name into an application type id within
 * that repository, and getallroleapptypeprmbyapptypeid fetches the permissions for the role and
 * that type. Each step writes into the same error object, and the chain stops at the first nonzero
 * code. Callers can run it synchronously through execute or executeUdp, or on the thread pool
 * through executeSubmit.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;
using System.Web;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using Jalnora.Security;
using GeneXus.Metadata;
using GAM.API.Common;
using System.Data.SqlTypes;
using System.Threading;
namespace GAM.API
{
   public class getallroleapptypeprmbyappname : GXProcedure
   {
      public getallroleapptypeprmbyappname( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public getallroleapptypeprmbyappname( IGxContext context )
      {
         // Child procedures receive this context. With IsMain false, only the outermost procedure
         // closes the shared connections.
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The output starts as an empty typed collection of RoleAppTypePrmSDT items. Callers receive
      /// that empty collection when an earlier step fails.
      /// </summary>
      public void execute( long aP0_RoleId ,
                           string aP1_AppName ,
                           out IGxCollection aP2_RoleAppTypePrms ,
                           out SdtErrorSDT aP3_Error )
      {
         this.AV9RoleId = aP0_RoleId;
         this.AV17AppName = aP1_AppName;
         this.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
         aP3_Error=this.AV12Error;
      }

      /// <summary>
      /// Does the same work as execute but returns the error object instead of passing it out.
      /// </summary>
      public SdtErrorSDT executeUdp( long aP0_RoleId ,
                                     string aP1_AppName ,
                                     out IGxCollection aP2_RoleAppTypePrms )
      {
         this.AV9RoleId = aP0_RoleId;
         this.AV17AppName = aP1_AppName;
         this.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
         this.AV12Error = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
         aP3_Error=this.AV12Error;
         return AV12Error ;
      }

      /// <summary>
      /// Queues the work in a new instance on the thread pool and returns without waiting for it.
      /// </summary>
      public void executeSubmit( long aP0_RoleId ,
                                 string aP1_AppName ,
                                 out IGxCollection aP2_RoleAppTypePrms ,
                                 out SdtErrorSDT aP3_Error )
      {
         getallroleapptypeprmbyappname objgetallroleapptypeprmbyappname;
         objgetallroleapptypeprmbyappname = new getallroleapptypeprmbyappname();
         objgetallroleapptypeprmbyappname.AV9RoleId = aP0_RoleId;
         objgetallroleapptypeprmbyappname.AV17AppName = aP1_AppName;
         objgetallroleapptypeprmbyappname.AV15RoleAppTypePrms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API") ;
         objgetallroleapptypeprmbyappname.AV12Error = new SdtErrorSDT(context) ;
         objgetallroleapptypeprmbyappname.context.SetSubmitInitialConfig(context);
         objgetallroleapptypeprmbyappname.initialize();
         ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(objgetallroleapptypeprmbyappname.executePrivateCatch));
         aP2_RoleAppTypePrms=this.AV15RoleAppTypePrms;
         aP3_Error=this.AV12Error;
      }

      /// <summary>
      /// An exception from the worker is written to the event log instead of escaping the thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // The repository returned here limits the application name lookup to that repository's
         // id.
         new gamgetrepositoryconnection(context ).execute(  out  AV11CacheRepository,  out  AV10CacheConnectionCli,  out  AV12Error) ;
         // On a nonzero code the caller receives this step's error. cleanup runs before the return
         // because it closes connections when IsMain is true and calls exitApplication.
         if ( ! ( AV12Error.gxTpr_Code == 0 ) )
         {
            cleanup();
            if (true) return;
         }
         // The application's type id comes from the name lookup. If no application matches,
         // the caller receives the lookup's error with the empty collection.
         new gamappgivennamegetid(context ).execute(  AV11CacheRepository,  AV17AppName, out  AV16AppId, out  AV8AppTypeId, out  AV12Error) ;
         if ( ! ( AV12Error.gxTpr_Code == 0 ) )
         {
            cleanup();
            if (true) return;
         }
         // This call replaces both the output collection and the error with its own results, so
         // after a successful chain both come from it.
         new getallroleapptypeprmbyapptypeid(context ).execute(  AV9RoleId,  AV8AppTypeId, out  AV15RoleAppTypePrms, out  AV12Error) ;
         cleanup();
         /* End function executePrivate */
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
         // These new objects are only targets for the out parameters of
         // gamgetrepositoryconnection, which replaces them.
         AV11CacheRepository = new SdtCacheRepository(context);
         AV10CacheConnectionCli = new SdtCacheConnectionCli(context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private long AV9RoleId ;
      private long AV16AppId ;
      private long AV8AppTypeId ;
      private string AV17AppName ;
      private IGxCollection aP2_RoleAppTypePrms ;
      private SdtErrorSDT aP3_Error ;
      [ObjectCollection(ItemType=typeof( SdtRoleAppTypePrmSDT ))]
      private IGxCollection AV15RoleAppTypePrms ;
      private SdtCacheConnectionCli AV10CacheConnectionCli ;
      private SdtCacheRepository AV11CacheRepository ;
      private SdtErrorSDT AV12Error ;
   }

}
