/*
 * Removes cached role-permission entries for an application by passing a cache repository to
 * gamremovecache under the fixed cache name "com.genexus.gam.prmbyrole". A caller either runs it
 * inline through execute, which stores the arguments, resets state in initialize and then runs, or
 * through executeSubmit, which builds a separate instance and runs it on a thread-pool thread. In
 * both paths initialize must come before executePrivate, and executePrivate ends with cleanup.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Management;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Programs.genexussecuritycommon;
using GeneXus.Security.API;
using GeneXus.Utils;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.Xml;
namespace GeneXus.Security.API {
public class gamdeleteapppermissioncache : GXProcedure
{
   public gamdeleteapppermissioncache( )
   {
      // This constructor builds its own context and loads the data stores, so IsMain is true and
      // cleanup later closes this context's connections.
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      IsMain = true ;
      context.SetDefaultTheme("Modern");
   }

   public gamdeleteapppermissioncache( IGxContext context )
   {
      this.context = context;
	  IsMain = false;
   }

   public void release( )
   {
   }

   public void execute( SdtCacheRepository aP0_CacheRepository ,
                        long aP1_AppId ,
                        String aP2_AppPrmGUID ,
                        bool aP3_DeleteUserAppPermission )
   {
      this.CacheRepository = aP0_CacheRepository;
      this.AppId = aP1_AppId;
      this.AppPrmGUID = aP2_AppPrmGUID;
      this.DeleteUserAppPermission = aP3_DeleteUserAppPermission;
      initialize();
      executePrivate();
   }

   public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                              long aP1_AppId ,
                              String aP2_AppPrmGUID ,
                              bool aP3_DeleteUserAppPermission )
   {
      gamdeleteapppermissioncache objgamdeleteapppermissioncache;
      // A separate instance is built so the queued work does not share this instance's fields or
      // context.
      objgamdeleteapppermissioncache = new gamdeleteapppermissioncache();
      objgamdeleteapppermissioncache.CacheRepository = aP0_CacheRepository;
      objgamdeleteapppermissioncache.AppId = aP1_AppId;
      objgamdeleteapppermissioncache.AppPrmGUID = aP2_AppPrmGUID;
      objgamdeleteapppermissioncache.DeleteUserAppPermission = aP3_DeleteUserAppPermission;
      // SetSubmitInitialConfig copies setup from the caller's context into the new instance's own
      // context before the work is queued.
      objgamdeleteapppermissioncache.context.SetSubmitInitialConfig(context);
      objgamdeleteapppermissioncache.initialize();
      System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture( new System.Threading.WaitCallback(executePrivateCatch)), objgamdeleteapppermissioncache);
   }

   private void executePrivateCatch( object stateInfo )
   {
      try
      {
         ((gamdeleteapppermissioncache)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
      }
   }

   void executePrivate( )
   {
      // The additional name and key passed here are the empty strings set in initialize, so the
      // call is driven by the repository and the fixed cache name.
      new gamremovecache(context ).execute(  CacheRepository,  "com.genexus.gam.prmbyrole",  GAMChacheAdditionalName,  GAMCacheKey) ;
      cleanup();
   }

   public override void cleanup( )
   {
      CloseOpenCursors();
      // Only an instance that created its own context closes its connections; an instance given a
      // context by a caller leaves that caller's connections open.
      if ( IsMain )
      {
         context.CloseConnections();
      }
      ExitApp();
   }

   protected void CloseOpenCursors( )
   {
   }

   public override void initialize( )
   {
      GAMChacheAdditionalName = "";
      GAMCacheKey = "";
      context.Gx_err = 0;
   }

   private long AppId ;
   private String AppPrmGUID ;
   private String GAMCacheKey ;
   private bool DeleteUserAppPermission ;
   private String GAMChacheAdditionalName ;
   private SdtCacheRepository CacheRepository ;
}

}
