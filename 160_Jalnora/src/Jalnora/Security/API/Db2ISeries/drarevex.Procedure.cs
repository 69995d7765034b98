/*
 * Runs a fixed sequence of GAM repository and application setup procedures for the Jalnora
 * security API. The wrapper component creates a standalone procedure instance and runs it. The
 * procedure resets its argument fields through initialize, then passes them to each step using one
 * shared context. cleanup closes the context's connections only when this instance created that
 * context itself.
 */
using System;
using GeneXus.Data.NTier;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using System.EnterpriseServices;
namespace Jalnora.Security.API.Db2ISeries
{
   /// <summary>
   /// COM+ serviced component that opts out of transactions; any exception from the run is written
   /// to the event log and then thrown again to the caller.
   /// </summary>
   [ Transaction( TransactionOption.NotSupported )]
   public class drarevexQC : ServicedComponent, IdrarevexQC
   {
      public void execute( )
      {
         try
         {
            new drarevex(). execute() ;
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e) ;
            throw e ;
         }
      }

   }

   public class drarevex : GXProcedure
   {
      /// <summary>
      /// Standalone constructor: builds its own context and loads its data stores, and sets IsMain
      /// so that cleanup closes the connections it opened.
      /// </summary>
      public drarevex( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Constructor for use inside another procedure: it reuses the caller's context, and IsMain
      /// stays false so the caller's connections remain open.
      /// </summary>
      public drarevex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// initialize has to run first so that every argument passed by executePrivate is a fresh,
      /// non-null object or string.
      /// </summary>
      public void execute( )
      {
         initialize();
         executePrivate();
      }

      /// <summary>
      /// Every step writes to the same isOK and Errors fields, so after the run they hold only the
      /// values from the last step that sets them.
      /// </summary>
      private void executePrivate( )
      {
         new gaminitmetadata(context ).execute(  AV27RepositoryCreate, out  AV24isOK, out  AV25ErrorMessage) ;
         new gamrepositorynew(context ).execute(  AV27RepositoryCreate, out  AV28RepositoryCreateNew, out  AV24isOK, out  AV23Errors) ;
         new gam_gxdevenv_applicationwebregister(context ).execute(  AV56GAMGX_IDE_Connection, ref  AV49Application, out  AV24isOK, out  AV23Errors) ;
         new gam_gxdevenv_applicationsdregister(context ).execute(  AV56GAMGX_IDE_Connection, ref  AV57Applications, out  AV24isOK, out  AV23Errors) ;
         new gam_gxdevenv_getrepositoryconnectionfile(context ).execute(  AV56GAMGX_IDE_Connection, out  AV41TextXML, out  AV24isOK, out  AV23Errors) ;
         new gam_gxdevenv_applicationpermissionsregister(context ).execute(  AV56GAMGX_IDE_Connection,  AV51FilesPath) ;
         new gam_gxdevenv_applicationpermissionsregister(context ).execute(  AV56GAMGX_IDE_Connection,  AV51FilesPath) ;
         new gam_gxdevenv_deleterepositorycache(context ).execute(  AV39RepositoryGUID, out  AV24isOK) ;
         cleanup();
      }

      /// <summary>
      /// Runs at the end of executePrivate, so it also runs on the standalone path through the
      /// wrapper component.
      /// </summary>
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
         AV27RepositoryCreate = new SdtRepositoryCreateSDT(context);
         AV25ErrorMessage = "";
         AV28RepositoryCreateNew = new SdtRepositoryCreateNewSDT(context);
         AV23Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries");
         AV56GAMGX_IDE_Connection = new SdtGAMGX_IDE_Connection(context);
         AV49Application = new SdtApplicationCreateSDT(context);
         AV57Applications = new GxObjectCollection( context, "ApplicationCreateSDT", "jalnora.security", "SdtApplicationCreateSDT", "Jalnora.Security.API.Db2ISeries");
         AV41TextXML = "";
         AV51FilesPath = "";
         AV39RepositoryGUID = "";
         // Resets the shared context's error code to 0 before the sequence starts.
         context.Gx_err = 0;
      }

      private string AV41TextXML ;
      private string AV51FilesPath ;
      private string AV39RepositoryGUID ;
      private bool AV24isOK ;
      private string AV25ErrorMessage ;
      [ObjectCollection(ItemType=typeof( SdtApplicationCreateSDT ))]
      private IGxCollection AV57Applications ;
      [ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
      private IGxCollection AV23Errors ;
      private SdtApplicationCreateSDT AV49Application ;
      private SdtGAMGX_IDE_Connection AV56GAMGX_IDE_Connection ;
      private SdtRepositoryCreateSDT AV27RepositoryCreate ;
      private SdtRepositoryCreateNewSDT AV28RepositoryCreateNew ;
   }

}
