/*
 * Provides a procedure that takes an IDE connection and an application-permission SDT and reports
 * a success flag and an error collection; as shown, its body only sets the flag to true and
 * releases resources. It can run synchronously through execute, through executeUdp, which returns
 * the errors instead of using an out parameter, or in the background through executeSubmit, which
 * queues a separate instance on the thread pool. Each entry point sets the fields, calls
 * initialize, then runs executePrivate, which ends in cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API
{
   public class gamapplicationpermissioncreate : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context and loads the data stores, and IsMain true lets
      /// cleanup close the connections this instance owns.
      /// </summary>
      public gamapplicationpermissioncreate( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: shares the caller's context, and IsMain false keeps cleanup from closing
      /// connections the caller still uses.
      /// </summary>
      public gamapplicationpermissioncreate( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                           ref SdtApplicationPermissionCreateSDT aP1_ApplicationPermissionCreate ,
                           out bool aP2_isOK ,
                           out IGxCollection aP3_Errors )
      {
         // Every call starts with isOK false and a new empty error collection, so nothing from an
         // earlier call carries over.
         this.AV20GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         this.AV9ApplicationPermissionCreate = aP1_ApplicationPermissionCreate;
         this.AV13isOK = false ;
         this.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         initialize();
         executePrivate();
         aP1_ApplicationPermissionCreate=this.AV9ApplicationPermissionCreate;
         aP2_isOK=this.AV13isOK;
         aP3_Errors=this.AV12Errors;
      }

      public IGxCollection executeUdp( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                       ref SdtApplicationPermissionCreateSDT aP1_ApplicationPermissionCreate ,
                                       out bool aP2_isOK )
      {
         // executeUdp has no errors parameter, so the out target here is the private field
         // aP3_Errors; the same collection is returned from AV12Errors.
         execute(aP0_GAMGX_IDE_Connection, ref aP1_ApplicationPermissionCreate, out aP2_isOK, out aP3_Errors);
         return AV12Errors ;
      }

      public void executeSubmit( SdtGAMGX_IDE_Connection aP0_GAMGX_IDE_Connection ,
                                 ref SdtApplicationPermissionCreateSDT aP1_ApplicationPermissionCreate ,
                                 out bool aP2_isOK ,
                                 out IGxCollection aP3_Errors )
      {
         gamapplicationpermissioncreate objgamapplicationpermissioncreate;
         // The background run uses a fresh instance with its own context, and
         // SetSubmitInitialConfig copies the setup from this instance's context.
         objgamapplicationpermissioncreate = new gamapplicationpermissioncreate();
         objgamapplicationpermissioncreate.AV20GAMGX_IDE_Connection = aP0_GAMGX_IDE_Connection;
         objgamapplicationpermissioncreate.AV9ApplicationPermissionCreate = aP1_ApplicationPermissionCreate;
         objgamapplicationpermissioncreate.AV13isOK = false ;
         objgamapplicationpermissioncreate.AV12Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
         objgamapplicationpermissioncreate.context.SetSubmitInitialConfig(context);
         objgamapplicationpermissioncreate.initialize();
         ThreadPool.QueueUserWorkItem(executePrivateCatch,objgamapplicationpermissioncreate);
         // These outputs are read from this instance's fields right after queueing, not from the
         // queued instance, so they don't carry the background run's result.
         aP1_ApplicationPermissionCreate=this.AV9ApplicationPermissionCreate;
         aP2_isOK=this.AV13isOK;
         aP3_Errors=this.AV12Errors;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         // stateInfo is the instance queued by executeSubmit; both the cast and the run sit inside
         // the try, so any exception reaches the event log.
         try
         {
            ((gamapplicationpermissioncreate)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
            // The exception is logged and not rethrown, which would end the process from the pool thread.
         }
      }

      protected void executePrivate( )
      {
         // The flag is set to true without reading either the connection or the permission SDT.
         AV13isOK = true;
         cleanup();
      }

      public void cleanup( )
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
         context.Gx_err = 0;
      }

      private bool AV13isOK ;
      private SdtApplicationPermissionCreateSDT aP1_ApplicationPermissionCreate ;
      private bool aP2_isOK ;
      private IGxCollection aP3_Errors ;
      [ObjectCollection(ItemType=typeof(SdtErrorSDT))]
      private IGxCollection AV12Errors ;
      private SdtApplicationPermissionCreateSDT AV9ApplicationPermissionCreate ;
      private SdtGAMGX_IDE_Connection AV20GAMGX_IDE_Connection ;
   }

}
