/*
 * Wraps gamsavesessiontodb so that a session save runs through this procedure's own context. Both
 * constructors set DisconnectAtCleanup, and the one taking a context stores a clone of it rather
 * than the caller's object. execute stores the arguments, initialize creates an empty
 * one-time-password object, and executePrivate passes everything to gamsavesessiontodb, whose ref
 * session result is copied back to the caller. executeSubmit sets up a new instance the same way
 * and runs it on a thread-pool thread.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
namespace GeneXus.Security.API
{
   public class gamsavesessiontodbnewluw : GXProcedure
   {
      public gamsavesessiontodbnewluw( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public gamsavesessiontodbnewluw( IGxContext context )
      {
         DisconnectAtCleanup = true;
         // The parameter is replaced by its clone before being stored, so this procedure never
         // holds the caller's context object itself.
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtSessionSDT aP1_Session ,
                           bool aP2_isGAMRemote ,
                           string aP3_SesSharedData )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11Session = aP1_Session;
         this.AV9isGAMRemote = aP2_isGAMRemote;
         this.AV10SesSharedData = aP3_SesSharedData;
         initialize();
         executePrivate();
         aP1_Session=this.AV11Session;
      }

      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtSessionSDT aP1_Session ,
                                 bool aP2_isGAMRemote ,
                                 string aP3_SesSharedData )
      {
         gamsavesessiontodbnewluw objgamsavesessiontodbnewluw;
         objgamsavesessiontodbnewluw = new gamsavesessiontodbnewluw();
         objgamsavesessiontodbnewluw.AV8CacheRepository = aP0_CacheRepository;
         objgamsavesessiontodbnewluw.AV11Session = aP1_Session;
         objgamsavesessiontodbnewluw.AV9isGAMRemote = aP2_isGAMRemote;
         objgamsavesessiontodbnewluw.AV10SesSharedData = aP3_SesSharedData;
         objgamsavesessiontodbnewluw.context.SetSubmitInitialConfig(context);
         objgamsavesessiontodbnewluw.initialize();
         // Copied before the run is queued, so the caller gets the session it passed in, not any
         // object the queued save puts in its place.
         aP1_Session=objgamsavesessiontodbnewluw.AV11Session;
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),(Object)(objgamsavesessiontodbnewluw));
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamsavesessiontodbnewluw)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logs and does not rethrow; on a pool thread an unhandled exception would end the process.
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // AV12OneTimePasswordSDT is always the fresh empty object from initialize, and nothing
         // here reads it back after the call.
         new gamsavesessiontodb(context ).execute( AV8CacheRepository, ref  AV11Session, AV9isGAMRemote, AV10SesSharedData, AV12OneTimePasswordSDT) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // IsMain is false for the context-taking constructor, so only a standalone instance
         // closes its connections here.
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
         // Created anew on every run, so no one-time-password data carries over between calls.
         AV12OneTimePasswordSDT = new SdtOneTimePasswordSDT(context);
         context.Gx_err = 0;
      }

      private bool AV9isGAMRemote ;
      private string AV10SesSharedData ;
      private SdtCacheRepository AV8CacheRepository ;
      private SdtSessionSDT AV11Session ;
      private SdtOneTimePasswordSDT AV12OneTimePasswordSDT ;
      private SdtSessionSDT aP1_Session ;
   }

}
