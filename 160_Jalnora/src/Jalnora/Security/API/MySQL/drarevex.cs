/*
 * Calls a fixed chain of GAM procedures in one run: metadata and repository setup, web application
 * and security-policy registration, fetching the repository connection file, folder permission
 * registration and repository cache deletion. drarevexQC offers the same run as a COM+ serviced
 * component. The steps share fields for inputs and outputs, including the ok flag and error
 * collection that later steps overwrite. initialize must create those fields before executePrivate
 * runs, and cleanup closes connections only when this instance built its own context.
 */
using System;
using System.EnterpriseServices;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Mime;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Web.Security;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.Encryption;
using GeneXus.Http.Server;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Hosted as a COM+ serviced component that takes no part in transactions; execute runs a new
   /// drarevex with its own context, writes any exception to the event log and then rethrows it to
   /// the caller.
   /// </summary>
   [Transaction(TransactionOption.NotSupported)]
   public class drarevexQC : ServicedComponent, IdrarevexQC
   {
      public void execute()
      {
         try
         {
            new drarevex().execute();
         }
         catch( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus 15 U2 - Trunk", e);
            throw e;
         }
      }

   }

   public class drarevex : GXProcedure
   {
      string AV41TextXML ;
      string AV51FilesPath ;
      string AV39RepositoryGUID ;
      bool AV24isOK ;
      string AV25ErrorMessage ;
      GXBaseCollection<SdtApplicationCreateSDT> AV57Applications ;
      GXBaseCollection<SdtErrorSDT> AV23Errors ;
      SdtApplicationCreateSDT AV49Application ;
      SdtGAMGX_IDE_Connection AV56GAMGX_IDE_Connection ;
      SdtRepositoryCreateSDT AV27RepositoryCreate ;
      SdtRepositoryCreateNewSDT AV28RepositoryCreateNew ;
      /// <summary>
      /// Standalone entry: it builds its own context and loads the data stores, and IsMain = true
      /// makes cleanup close the connections it opened.
      /// </summary>
      public drarevex( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Nested use: it runs on the caller's context, and IsMain = false leaves the caller's
      /// connections open at cleanup.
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
      /// initialize must run first because it creates every object the steps pass to the procedures
      /// they call.
      /// </summary>
      public void execute( )
      {
         initialize();
         executePrivate();
      }

      void executePrivate( )
      {
         // Steps run in this order and none checks AV24isOK or AV23Errors, so each step runs
         // whatever the previous one reported; cleanup ends the run and calls exitApplication.
         DataMigration ();
         RepositoryCreate ();
         ApplicationWebCreate ();
         SecurityPoliciesCreate ();
         GenerateConnectionString ();
         UpdateApplicationFolderPermissions ();
         EmptyCache ();
         cleanup();
      }

      protected void CloseOpenCursors( )
      {
      }

      protected void DataMigration( )
      {
         /* 'DATA MIGRATION' Routine */
         new gaminitmetadata(context ).execute(  AV27RepositoryCreate, out  AV24isOK, out  AV25ErrorMessage) ;
      }

      /// <summary>
      /// Passes the same AV27RepositoryCreate object that DataMigration received and takes the new
      /// repository's result in AV28RepositoryCreateNew.
      /// </summary>
      protected void RepositoryCreate( )
      {
         /* 'REPOSITORY CREATE' Routine */
         new gamrepositorynew(context ).execute(  AV27RepositoryCreate, out  AV28RepositoryCreateNew, out  AV24isOK, out  AV23Errors) ;
      }

      /// <summary>
      /// AV49Application goes in and comes back by ref, so whatever the called procedure writes
      /// into it stays in this field.
      /// </summary>
      protected void ApplicationWebCreate( )
      {
         /* 'APPLICATION WEB CREATE' Routine */
         new gam_gxdevenv_applicationwebregister(context ).execute(  AV56GAMGX_IDE_Connection, ref  AV49Application, out  AV24isOK, out  AV23Errors) ;
      }

      protected void SecurityPoliciesCreate( )
      {
         /* 'SECURITY POLICIES CREATE' Routine */
         new gam_gxdevenv_applicationsdregister(context ).execute(  AV56GAMGX_IDE_Connection, ref  AV57Applications, out  AV24isOK, out  AV23Errors) ;
      }

      protected void GenerateConnectionString( )
      {
         /* 'GENERATE CONNECTION STRING' Routine */
         new gam_gxdevenv_getrepositoryconnectionfile(context ).execute(  AV56GAMGX_IDE_Connection, out  AV41TextXML, out  AV24isOK, out  AV23Errors) ;
      }

      protected void UpdateApplicationFolderPermissions( )
      {
         /* 'UPDATE APPLICATION FOLDER PERMISSIONS' Routine */
         new gam_gxdevenv_applicationpermissionsregister(context ).execute(  AV56GAMGX_IDE_Connection,  AV51FilesPath) ;
         new gam_gxdevenv_applicationpermissionsregister(context ).execute(  AV56GAMGX_IDE_Connection,  AV51FilesPath) ;
      }

      protected void EmptyCache( )
      {
         /* 'EMPTY CACHE' Routine */
         new gam_gxdevenv_deleterepositorycache(context ).execute(  AV39RepositoryGUID, out  AV24isOK) ;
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

      /// <summary>
      /// Gives every field an empty value, so each output slot and the connection object exist
      /// before the first step; Gx_err starts at 0 for this run.
      /// </summary>
      public override void initialize( )
      {
         AV27RepositoryCreate = new SdtRepositoryCreateSDT(context);
         AV25ErrorMessage = "";
         AV28RepositoryCreateNew = new SdtRepositoryCreateNewSDT(context);
         AV23Errors = new GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "jalnora.security");
         AV56GAMGX_IDE_Connection = new SdtGAMGX_IDE_Connection(context);
         AV49Application = new SdtApplicationCreateSDT(context);
         AV57Applications = new GXBaseCollection<SdtApplicationCreateSDT>( context, "ApplicationCreateSDT", "jalnora.security");
         AV41TextXML = "";
         AV51FilesPath = "";
         AV39RepositoryGUID = "";
         context.Gx_err = 0;
      }

   }

}
