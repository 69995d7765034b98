/*
 * Adds, inside the repository loaded with key 2, one application-type action, a permission for
 * that action, and grants of that permission to two roles. The records are created in that order
 * because each one refers to ids set on the one before: action id 10 for the permission,
 * permission id 10 for the grants. Each Save is checked, and the first failure stores its first
 * message, prefixed with the object name, and ends the run before the commit. One commit runs
 * after all four saves.
 */
using GeneXus;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GAM.API
{
   /// <summary>
   /// Holds the input, the error message and the business objects as fields shared by initialize
   /// and executePrivate.
   /// </summary>
   public class initgamgxserver35update : GXProcedure
   {
      private string AV15configPath ;
      private string AV17ErrorMessage ;
      private IGxDataStore dsDefault ;
      private string aP1_ErrorMessage ;
      private IDataStoreProvider pr_default ;
      private SdtAppTypeAction AV10AppTypeAction ;
      private SdtAppTypePermission AV12AppTypePermission ;
      private SdtRepository AV30RepositoryBC ;
      private SdtRoleAppTypePrm AV31RoleAppTypePrm ;
      private SdtRole AV32RoleBC ;

      /// <summary>
      /// Owns its context, so cleanup closes the connections.
      /// </summary>
      public initgamgxserver35update( ) : base()
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         dsDefault = this.context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      /// <summary>
      /// Uses the caller's context and leaves its connections open.
      /// </summary>
      public initgamgxserver35update( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = this.context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs synchronously; the out parameter is empty on success, otherwise it holds the first
      /// failure message.
      /// </summary>
      public void execute( string aP0_configPath ,
                           out string aP1_ErrorMessage )
      {
         this.AV15configPath = aP0_configPath;
         this.AV17ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP1_ErrorMessage=this.AV17ErrorMessage;
      }

      /// <summary>
      /// Returns the message instead of passing it out.
      /// </summary>
      public string executeUdp( string aP0_configPath )
      {
         this.AV15configPath = aP0_configPath;
         this.AV17ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP1_ErrorMessage=this.AV17ErrorMessage;
         return AV17ErrorMessage ;
      }

      /// <summary>
      /// Queues a fresh instance on the thread pool; the out parameter gets this instance's message
      /// at queuing time.
      /// </summary>
      public void executeSubmit( string aP0_configPath ,
                                 out string aP1_ErrorMessage )
      {
         initgamgxserver35update objinitgamgxserver35update;
         objinitgamgxserver35update = new initgamgxserver35update();
         objinitgamgxserver35update.AV15configPath = aP0_configPath;
         objinitgamgxserver35update.AV17ErrorMessage = "" ;
         objinitgamgxserver35update.context.SetSubmitInitialConfig(context);
         objinitgamgxserver35update.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objinitgamgxserver35update);
         aP1_ErrorMessage=this.AV17ErrorMessage;
      }

      /// <summary>
      /// Background exceptions are logged to the event log and swallowed.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((initgamgxserver35update)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// The loaded repository's Repid is copied into every record saved below.
      /// </summary>
      private void executePrivate( )
      {
         AV30RepositoryBC.Load(2);
         // A new object is created just before its fields are set, so Save works on a new record.
         AV10AppTypeAction = new SdtAppTypeAction(context);
         AV10AppTypeAction.gxTpr_Repid = AV30RepositoryBC.gxTpr_Repid;
         AV10AppTypeAction.gxTpr_Apptypeid = 2;
         AV10AppTypeAction.gxTpr_Apptypeactid = 10;
         AV10AppTypeAction.gxTpr_Apptypeactname = "RestrictedCommit";
         AV10AppTypeAction.gxTpr_Apptypeactdsc = "RestrictedCommit";
         AV10AppTypeAction.gxTpr_Apptypeactguid = "2B615A36-1902-4308-8142-EEC7EB32352E";
         AV10AppTypeAction.Save();
         if ( AV10AppTypeAction.Fail() )
         {
            AV17ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV10AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         AV12AppTypePermission = new SdtAppTypePermission(context);
         AV12AppTypePermission.gxTpr_Repid = AV30RepositoryBC.gxTpr_Repid;
         AV12AppTypePermission.gxTpr_Apptypeid = 2;
         AV12AppTypePermission.gxTpr_Apptyperesid = (short)(1);
         // Must match the action id set above, so the permission refers to the action just saved.
         AV12AppTypePermission.gxTpr_Apptypeactid = 10;
         AV12AppTypePermission.gxTpr_Apptypeprmid = 10;
         AV12AppTypePermission.gxTpr_Apptypeprmguid = "0B2DB6FD-9E96-4c17-B014-5E785BB83EFB";
         AV12AppTypePermission.Save();
         if ( AV12AppTypePermission.Fail() )
         {
            AV17ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV12AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // Loads the role with key 2 in this repository; only its Roleid is used, in the grant
         // below.
         AV32RoleBC.Load(AV30RepositoryBC.gxTpr_Repid, 2);
         AV31RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         AV31RoleAppTypePrm.gxTpr_Repid = AV30RepositoryBC.gxTpr_Repid;
         AV31RoleAppTypePrm.gxTpr_Apptypeid = 2;
         AV31RoleAppTypePrm.gxTpr_Apptypeprmid = 10;
         AV31RoleAppTypePrm.gxTpr_Roleid = AV32RoleBC.gxTpr_Roleid;
         AV31RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
         AV31RoleAppTypePrm.Save();
         if ( AV31RoleAppTypePrm.Fail() )
         {
            AV17ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV31RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // Loads a second role and builds a new grant object for it, so this Save adds its own
         // record with the same permission id.
         AV32RoleBC.Load(AV30RepositoryBC.gxTpr_Repid, 3);
         AV31RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         AV31RoleAppTypePrm.gxTpr_Repid = AV30RepositoryBC.gxTpr_Repid;
         AV31RoleAppTypePrm.gxTpr_Apptypeid = 2;
         AV31RoleAppTypePrm.gxTpr_Apptypeprmid = 10;
         AV31RoleAppTypePrm.gxTpr_Roleid = AV32RoleBC.gxTpr_Roleid;
         AV31RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
         AV31RoleAppTypePrm.Save();
         if ( AV31RoleAppTypePrm.Fail() )
         {
            AV17ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV31RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            return  ;
         }
         // Reached only when all four saves succeeded; this is the only commit.
         context.CommitDataStores( "InitGAMGxServer35Update");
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

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Creates empty business objects; the provider gets no buffer groups because this procedure
      /// uses no cursors.
      /// </summary>
      public override void initialize( )
      {
         AV30RepositoryBC = new SdtRepository(context);
         AV10AppTypeAction = new SdtAppTypeAction(context);
         AV12AppTypePermission = new SdtAppTypePermission(context);
         AV32RoleBC = new SdtRole(context);
         AV31RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         pr_default = new DataStoreProvider(context, new initgamgxserver35update__default(),
            new Object[][] {
            }
         );
         context.Gx_err = 0;
      }

   }

   /// <summary>
   /// Empty helper: the procedure needs a data store provider but defines no SQL cursors.
   /// </summary>
   public class initgamgxserver35update__default : DataStoreHelperBase, IDataStoreHelper
   {
      private static CursorDef[] def;

      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
       };
   }

   private void cursorDefinitions( )
   {
      if ( def == null )
      {
         def = new CursorDef[] {
         };
      }
   }

   /// <summary>
   /// No cursors, so there are no results or parameters to map.
   /// </summary>
   public void getResults( int cursor ,
                           IFieldGetter rslt ,
                           Object[] buf )
   {
   }

   public void setParameters( int cursor ,
                              IFieldSetter stmt ,
                              Object[] parms )
   {
   }

}
}
