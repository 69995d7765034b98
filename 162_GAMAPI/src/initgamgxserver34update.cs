/*
 * Adds a lock-management action to application type 2 of repository 2, ties it to a permission on
 * resource 1, grants that permission to roles 2 and 3, and commits. Each record is a business
 * component that is filled, saved and checked with Fail. The first failure writes the entity name
 * and its first message into the error message, runs cleanup and returns without committing. The
 * entry points share one pattern: copy the arguments to fields, initialize the component objects,
 * run executePrivate, then copy the message out. The paired data store helper declares no cursors,
 * so every write goes through the components.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
 namespace GAM.API {  
   public partial class initgamgxserver34update : GXProcedure {    
      /// <summary>
      /// Standalone entry point with its own context; IsMain lets cleanup close the connections.
      /// </summary>
      public initgamgxserver34update( )     {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores (context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Joins the caller's context and takes its Default data store; cleanup will not close the
      /// caller's connections.
      /// </summary>
      public initgamgxserver34update( IGxContext context )      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// aP0_configPath is stored but never read; aP1_ErrorMessage stays empty on success and names
      /// the failing entity otherwise.
      /// </summary>
      public void execute( string aP0_configPath ,
                           out string aP1_ErrorMessage )
      {
         this.AV16configPath = aP0_configPath;
         // Cleared before the run, so a non-empty value can only come from one of the Fail
         // branches.
         this.AV18ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP1_ErrorMessage=this.AV18ErrorMessage;
      }

      public string executeUdp( string aP0_configPath )
      {
         this.AV16configPath = aP0_configPath;
         this.AV18ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP1_ErrorMessage=this.AV18ErrorMessage;
         return AV18ErrorMessage ;
      }

      public void executeSubmit( string aP0_configPath ,
                                 out string aP1_ErrorMessage )
      {
         initgamgxserver34update objinitgamgxserver34update;
         objinitgamgxserver34update = new initgamgxserver34update();
         objinitgamgxserver34update.AV16configPath = aP0_configPath;
         objinitgamgxserver34update.AV18ErrorMessage = "" ;
         objinitgamgxserver34update.context.SetSubmitInitialConfig(context);
         objinitgamgxserver34update.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture( new System.Threading.WaitCallback(objinitgamgxserver34update.executePrivateCatch)), this);
         // This copies the message held by the calling instance, not the queued one, so it does
         // not report how the background run ended.
         aP1_ErrorMessage=this.AV18ErrorMessage;
      }

      /// <summary>
      /// Exceptions from the background run go to the event log; nothing is returned to the
      /// submitter.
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

      void executePrivate( )
      {
         // Repository 2 supplies the RepId for every record below; whether the Load succeeded is
         // not checked.
         AV31RepositoryBC.Load(2);
         // A fresh object replaces the one from initialize, so no field set by an earlier run
         // carries into this save.
         AV11AppTypeAction = new SdtAppTypeAction(context);
         AV11AppTypeAction.gxTpr_Repid = AV31RepositoryBC.gxTpr_Repid;
         // Application type 2, action 9 and permission 9 must match across the three inserts,
         // since the permission and the role grants refer to them by these ids.
         AV11AppTypeAction.gxTpr_Apptypeid = 2;
         AV11AppTypeAction.gxTpr_Apptypeactid = 9;
         AV11AppTypeAction.gxTpr_Apptypeactname = "ManageLocks";
         AV11AppTypeAction.gxTpr_Apptypeactdsc = "ManageLocks";
         AV11AppTypeAction.gxTpr_Apptypeactguid = "D882D54D-FEF3-4976-82E0-ABA4A30130D8";
         // Running this a second time usually fails here on the existing key and returns before
         // any role grant.
         AV11AppTypeAction.Save();
         if ( AV11AppTypeAction.Fail() )
         {
            // Only the description of the message at index 1 is reported. It is prefixed with the
            // entity name so the caller can tell which step failed.
            AV18ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV11AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         AV13AppTypePermission = new SdtAppTypePermission(context);
         AV13AppTypePermission.gxTpr_Repid = AV31RepositoryBC.gxTpr_Repid;
         AV13AppTypePermission.gxTpr_Apptypeid = 2;
         // Ties permission 9 to resource 1 and action 9 of application type 2.
         AV13AppTypePermission.gxTpr_Apptyperesid = 1;
         AV13AppTypePermission.gxTpr_Apptypeactid = 9;
         AV13AppTypePermission.gxTpr_Apptypeprmid = 9;
         AV13AppTypePermission.gxTpr_Apptypeprmguid = "82ECFA8B-57C4-4005-813C-85CBC2AC1669";
         AV13AppTypePermission.Save();
         if ( AV13AppTypePermission.Fail() )
         {
            AV18ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV13AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // Roles 2 and 3 of the repository each get permission 9 with type "A"; the two blocks
         // differ only in the role id.
         AV33RoleBC.Load(AV31RepositoryBC.gxTpr_Repid, 2);
         // Each grant starts from a new object, so a value saved for one role is not reused for
         // the other.
         AV32RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         AV32RoleAppTypePrm.gxTpr_Repid = AV31RepositoryBC.gxTpr_Repid;
         AV32RoleAppTypePrm.gxTpr_Apptypeid = 2;
         AV32RoleAppTypePrm.gxTpr_Apptypeprmid = 9;
         // The role id is read from the loaded role object rather than from the literal passed to
         // Load.
         AV32RoleAppTypePrm.gxTpr_Roleid = AV33RoleBC.gxTpr_Roleid;
         AV32RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
         AV32RoleAppTypePrm.Save();
         // A failure on either role returns without a commit, so records saved earlier in this run
         // are not committed.
         if ( AV32RoleAppTypePrm.Fail() )
         {
            AV18ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV32RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // Loading role 3 into the same object replaces the role 2 values, which are no longer
         // needed once that grant is saved.
         AV33RoleBC.Load(AV31RepositoryBC.gxTpr_Repid, 3);
         AV32RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         AV32RoleAppTypePrm.gxTpr_Repid = AV31RepositoryBC.gxTpr_Repid;
         AV32RoleAppTypePrm.gxTpr_Apptypeid = 2;
         AV32RoleAppTypePrm.gxTpr_Apptypeprmid = 9;
         AV32RoleAppTypePrm.gxTpr_Roleid = AV33RoleBC.gxTpr_Roleid;
         AV32RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
         AV32RoleAppTypePrm.Save();
         if ( AV32RoleAppTypePrm.Fail() )
         {
            AV18ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV32RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // The commit covers the action, the permission and both role grants together.
         context.CommitDataStores( "InitGAMGxServer34Update");
         cleanup();
      }

      public override void cleanup( )
      {
         // Connections are closed only for the standalone instance; exitApplication runs in every
         // case.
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

      public override void initialize( )
      {
         // Every component object is bound to this run's context, so their saves go through the
         // same data stores that CommitDataStores later commits.
         AV31RepositoryBC = new SdtRepository(context);
         AV11AppTypeAction = new SdtAppTypeAction(context);
         AV13AppTypePermission = new SdtAppTypePermission(context);
         AV33RoleBC = new SdtRole(context);
         AV32RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         // The provider is given the helper below and an empty parameter set, matching a helper
         // that declares no cursors.
         pr_default = new DataStoreProvider(context, new initgamgxserver34update__default(),
            new Object[][] {
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// These fields carry the arguments and the component objects from initialize to
      /// executePrivate.
      /// </summary>
      private string AV16configPath ;
      private string AV18ErrorMessage ;
      private IGxDataStore dsDefault ;
      private string aP1_ErrorMessage ;
      private IDataStoreProvider pr_default ;
      private SdtAppTypeAction AV11AppTypeAction ;
      private SdtAppTypePermission AV13AppTypePermission ;
      private SdtRepository AV31RepositoryBC ;
      private SdtRoleAppTypePrm AV32RoleAppTypePrm ;
      private SdtRole AV33RoleBC ;
   }

   /// <summary>
   /// Cursor helper for the provider; every list it returns or fills is empty.
   /// </summary>
   public class initgamgxserver34update__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
         };
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         // def is static, so this null check builds the empty definition array once and later
         // instances reuse it.
         if ( def == null )
         {
            def= new CursorDef[] {
             };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         // No case exists, so a call for any cursor number reads nothing.
         switch ( cursor )
         {
         }
      }

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         // Likewise, no parameters are bound for any cursor number.
         switch ( cursor )
         {
         }
      }
   }

}
