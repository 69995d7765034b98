/*
 * Passes eight arguments unchanged to gamendsessionsbytoken, either inline or on a thread-pool
 * thread. execute copies the arguments into fields, initialize clears the context's error code,
 * and executePrivate calls gamendsessionsbytoken with those fields on this instance's context and
 * then runs cleanup. executeSubmit does the same on a fresh instance. Whether cleanup closes
 * database connections depends on IsMain, which is true only when the instance built its own
 * context.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Http;
using System.Web;
using GeneXus.Procedure;
using GeneXus.XML;
using System.Xml.Serialization;
using GeneXus.Http.Server;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Http.Client;
using System.Threading;
#pragma warning disable GX0100
namespace GeneXus.Security.API
{
   public class gamendsessionsbytokennewluw : GXProcedure
   {
      /// <summary>
      /// Used when the procedure runs on its own. It creates a new context and loads the data
      /// stores into it, and setting IsMain makes cleanup close that context's connections
      /// afterwards.
      /// </summary>
      public gamendsessionsbytokennewluw( )
      {
         DisconnectAtCleanup = true;
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// The parameter named context shadows the field. The next line therefore clones the caller's
      /// context into the parameter, and only then is the clone stored in the field. With IsMain
      /// false, cleanup leaves the connections open for the caller.
      /// </summary>
      public gamendsessionsbytokennewluw( IGxContext context )
      {
         this.DisconnectAtCleanup = true;
         context = context.UtlClone();
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs synchronously on the caller's thread. The fields must be set before executePrivate,
      /// because it reads them as the arguments it forwards.
      /// </summary>
      public void execute( SdtCacheRepository aP0_CacheRepository ,
                           int aP1_SessionRepId ,
                           string aP2_Token ,
                           string aP3_ParentTokenPar ,
                           string aP4_UserGUID ,
                           string aP5_SesSts ,
                           DateTime aP6_Now ,
                           bool aP7_EndSessionRelated )
      {
         this.AV8CacheRepository = aP0_CacheRepository;
         this.AV11SessionRepId = aP1_SessionRepId;
         this.AV13Token = aP2_Token;
         this.AV10ParentTokenPar = aP3_ParentTokenPar;
         this.AV14UserGUID = aP4_UserGUID;
         this.AV12SesSts = aP5_SesSts;
         this.AV9Now = aP6_Now;
         this.AV15EndSessionRelated = aP7_EndSessionRelated;
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Runs on a pool thread with a new instance and returns at once; failures are written to the
      /// event log, not rethrown on that thread nor reported back to the caller.
      /// </summary>
      public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 int aP1_SessionRepId ,
                                 string aP2_Token ,
                                 string aP3_ParentTokenPar ,
                                 string aP4_UserGUID ,
                                 string aP5_SesSts ,
                                 DateTime aP6_Now ,
                                 bool aP7_EndSessionRelated )
      {
         gamendsessionsbytokennewluw objgamendsessionsbytokennewluw;
         objgamendsessionsbytokennewluw = new gamendsessionsbytokennewluw();
         objgamendsessionsbytokennewluw.AV8CacheRepository = aP0_CacheRepository;
         objgamendsessionsbytokennewluw.AV11SessionRepId = aP1_SessionRepId;
         objgamendsessionsbytokennewluw.AV13Token = aP2_Token;
         objgamendsessionsbytokennewluw.AV10ParentTokenPar = aP3_ParentTokenPar;
         objgamendsessionsbytokennewluw.AV14UserGUID = aP4_UserGUID;
         objgamendsessionsbytokennewluw.AV12SesSts = aP5_SesSts;
         objgamendsessionsbytokennewluw.AV9Now = aP6_Now;
         objgamendsessionsbytokennewluw.AV15EndSessionRelated = aP7_EndSessionRelated;
         // The new instance got its own context from the parameterless constructor, so it is
         // configured from this instance's context through SetSubmitInitialConfig before it is
         // queued.
         objgamendsessionsbytokennewluw.context.SetSubmitInitialConfig(context);
         objgamendsessionsbytokennewluw.initialize();
         // The instance itself is the pool state object, and executePrivateCatch casts it back.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamendsessionsbytokennewluw);
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((gamendsessionsbytokennewluw)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
         }
      }

      void executePrivate( )
      {
         // The called procedure shares this instance's context. cleanup runs only if the call
         // returns normally; an exception skips it and goes either to execute's caller or to
         // executePrivateCatch.
         new gamendsessionsbytoken(context ).execute( AV8CacheRepository, AV11SessionRepId, AV13Token, AV10ParentTokenPar, AV14UserGUID, AV12SesSts, AV9Now, AV15EndSessionRelated) ;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Only an instance that created its own context closes its connections; a nested call
         // leaves them to the context's owner.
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
         // Clears the error code before each run, so a value left from an earlier run is not
         // mistaken for a new failure.
         context.Gx_err = 0;
      }

      private int AV11SessionRepId ;
      private string AV13Token ;
      private string AV10ParentTokenPar ;
      private string AV14UserGUID ;
      private string AV12SesSts ;
      private DateTime AV9Now ;
      private bool AV15EndSessionRelated ;
      private SdtCacheRepository AV8CacheRepository ;
   }

}
