/*
 * Accepts a mode and a cache repository, then hands the repository back unchanged with a fresh
 * error object; the only work done is cleanup. Each of the three entry points copies its arguments
 * into fields, calls initialize to reset the context error code, runs executePrivate and copies
 * the fields back out. executeSubmit does the same on a new instance whose executePrivate runs on
 * the thread pool. cleanup closes connections only when the instance built its own context.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
 namespace GAM.API {  
   public partial class gamapirepositorycache : GXProcedure {    
      /// <summary>
      /// Builds and owns its own context, so IsMain is set and cleanup will close that context's
      /// connections.
      /// </summary>
      public gamapirepositorycache( )     {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores (context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Shares the caller's context, so cleanup leaves the caller's connections open.
      /// </summary>
      public gamapirepositorycache( IGxContext context )      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Does nothing beyond cleanup: aP1_CacheRepository comes back as passed in and aP2_GAMError
      /// is a new, empty error.
      /// </summary>
      public void execute( string aP0_GAMMode ,
                           ref SdtCacheRepository aP1_CacheRepository ,
                           out SdtErrorSDT aP2_GAMError )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         // A new error object on each call means an error from an earlier call on this instance is
         // never handed back.
         this.AV9GAMError = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV14CacheRepository;
         aP2_GAMError=this.AV9GAMError;
      }

      public SdtErrorSDT executeUdp( string aP0_GAMMode ,
                                     ref SdtCacheRepository aP1_CacheRepository )
      {
         this.AV8GAMMode = aP0_GAMMode;
         this.AV14CacheRepository = aP1_CacheRepository;
         this.AV9GAMError = new SdtErrorSDT(context) ;
         initialize();
         executePrivate();
         aP1_CacheRepository=this.AV14CacheRepository;
         // Copies the error into the unused field too; only the return value reaches the caller.
         aP2_GAMError=this.AV9GAMError;
         return AV9GAMError ;
      }

      public void executeSubmit( string aP0_GAMMode ,
                                 ref SdtCacheRepository aP1_CacheRepository ,
                                 out SdtErrorSDT aP2_GAMError )
      {
         gamapirepositorycache objgamapirepositorycache;
         objgamapirepositorycache = new gamapirepositorycache();
         objgamapirepositorycache.AV8GAMMode = aP0_GAMMode;
         objgamapirepositorycache.AV14CacheRepository = aP1_CacheRepository;
         objgamapirepositorycache.AV9GAMError = new SdtErrorSDT(context) ;
         objgamapirepositorycache.context.SetSubmitInitialConfig(context);
         objgamapirepositorycache.initialize();
         // The work item has no effect beyond cleanup, so the values handed back here match a
         // synchronous call.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture( new System.Threading.WaitCallback(objgamapirepositorycache.executePrivateCatch)), this);
         aP1_CacheRepository=objgamapirepositorycache.AV14CacheRepository;
         aP2_GAMError=objgamapirepositorycache.AV9GAMError;
      }

      /// <summary>
      /// Runs on a pool thread with no caller waiting, so exceptions are written to the event log
      /// instead of being rethrown.
      /// </summary>
      void executePrivateCatch( object stateInfo )
      {
         try
         {
            this.executePrivate();
         }
         catch ( Exception e )
         {
            GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// No mode is read and no repository is loaded; only connection cleanup happens.
      /// </summary>
      void executePrivate( )
      {
         cleanup();
      }

      public override void cleanup( )
      {
         // CloseOpenCursors has an empty body here; exitApplication runs whether or not
         // connections were closed.
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections() ;
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Only resets the context error code to 0 before a run.
      /// </summary>
      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// These fields carry the arguments from the entry point to executePrivate and back out.
      /// </summary>
      private string AV8GAMMode ;
      private SdtCacheRepository aP1_CacheRepository ;
      private SdtErrorSDT aP2_GAMError ;
      private SdtCacheRepository AV14CacheRepository ;
      private SdtErrorSDT AV9GAMError ;
   }

}
