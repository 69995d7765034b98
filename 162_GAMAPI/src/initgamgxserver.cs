/*
 * Sets up a new access-control repository in one pass and reports the outcome as a single error
 * string that is empty on success. The run first creates the repository through repositorynew,
 * then writes a connection file for the repository's access user, then saves a fixed set of
 * records with ids taken from that repository. Those records are an external web-service
 * authentication type, two application types with their resources, actions and permissions, one
 * application, three roles, role permissions, and the admin user's membership. Every step checks
 * its own result, and the first failure stores a message in AV27ErrorMessage, calls cleanup and
 * stops the remaining steps. The run state lives in instance fields, and initialize must run
 * before executePrivate, because the subroutines S111 and S122 read and replace those fields in a
 * fixed order.
 */
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using System;
using System.IO;
using GeneXus.Data.NTier;
using System.Threading;
namespace GAM.API {
   /// <summary>
   /// Each entry point sets AV40configPath, clears AV27ErrorMessage, calls initialize to build
   /// fresh working objects and then calls executePrivate, so the input path and the error message
   /// are the only values passed in and out.
   /// </summary>
   public class initgamgxserver : GXProcedure {

      /// <summary>
      /// Used when a caller already owns a context: IsMain stays false, so cleanup commits the data
      /// stores but leaves the caller's connections open.
      /// </summary>
      public initgamgxserver( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// Standalone constructor: it builds its own context, loads the data store definitions into
      /// it before looking up the Default store, and sets IsMain so that cleanup also closes the
      /// connections this instance opened.
      /// </summary>
      public initgamgxserver( ) : base()
      {
         context = new GxContext( );
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Runs synchronously on this instance. On return aP1_ErrorMessage is empty if every step
      /// succeeded; otherwise it holds the message of the first failing step, prefixed with that
      /// step's label.
      /// </summary>
      public void execute( string aP0_configPath ,
                           out string aP1_ErrorMessage )
      {
         this.AV40configPath = aP0_configPath;
         // The message is cleared before each run, so an empty value can only mean that no step in
         // this run failed.
         this.AV27ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP1_ErrorMessage=this.AV27ErrorMessage;
      }

      /// <summary>
      /// Same run as execute, but the message is returned instead of passed out; it is also copied
      /// into the aP1_ErrorMessage field.
      /// </summary>
      public string executeUdp( string aP0_configPath )
      {
         this.AV40configPath = aP0_configPath;
         this.AV27ErrorMessage = "" ;
         initialize();
         executePrivate();
         aP1_ErrorMessage=this.AV27ErrorMessage;
         return AV27ErrorMessage ;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread using a separate instance with its own context, so
      /// this call returns before the repository is created.
      /// </summary>
      public void executeSubmit( string aP0_configPath ,
                                 out string aP1_ErrorMessage )
      {
         initgamgxserver objinitgamgxserver;
         objinitgamgxserver = new initgamgxserver();
         objinitgamgxserver.AV40configPath = aP0_configPath;
         objinitgamgxserver.AV27ErrorMessage = "" ;
         // The new instance's context is seeded from the caller's context before initialize, so
         // the background run uses the caller's configuration rather than a fresh default.
         objinitgamgxserver.context.SetSubmitInitialConfig(context);
         objinitgamgxserver.initialize();
         // The queued instance is passed as the callback state, and executePrivateCatch casts it
         // back. PropagateCulture wraps the callback before it is queued.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objinitgamgxserver);
         // This reads the message field of the calling instance, not of the queued one, so it
         // holds whatever that field held when the call was made and not the result of the
         // background run.
         aP1_ErrorMessage=this.AV27ErrorMessage;
      }

      /// <summary>
      /// Thread pool callback. Any exception is written to the event log.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         // Errors that the steps report through AV27ErrorMessage stay on the queued instance. Only
         // exceptions reach the catch below.
         try
         {
            ((initgamgxserver)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      /// <summary>
      /// Control flow: create the repository, then S111 writes the connection file, then S122 saves
      /// the metadata. Each stage ends the run through cleanup on failure, and S122 also calls
      /// cleanup when it succeeds.
      /// </summary>
      void executePrivate( )
      {
         // Settings for the new repository: users may register themselves, no anonymous session is
         // given, and the administrator and access user names are fixed.
         AV8RepositoryNewIn.gxTpr_Namespace = "Jalnora";
         AV8RepositoryNewIn.gxTpr_Canregisterusers = true;
         AV8RepositoryNewIn.gxTpr_Giveanonymoussession = false;
         AV8RepositoryNewIn.gxTpr_Description = "NormeTra";
         AV8RepositoryNewIn.gxTpr_Administratorusername = "admin";
         // The access user name set here is read again by S111, which passes it in two argument
         // positions of the connection-file call.
         AV8RepositoryNewIn.gxTpr_Accessusername = "gxserver";
         // repositorynew fills AV9RepositoryNewOut, and every later step reads its Id, Adminroleid
         // or Adminuserid. A nonzero code in AV51Error means the repository was not created.
         new repositorynew(context ).execute(  AV8RepositoryNewIn, out  AV9RepositoryNewOut, out  AV51Error) ;
         if ( ! ( 0==AV51Error.gxTpr_Code ) )
         {
            // Message format is the code, formatted by StringUtil.Str with length 12 and 0
            // decimals, then ": " and the error text. A failure here has no step label, unlike the
            // later steps.
            AV27ErrorMessage = StringUtil.Str( (decimal)(AV51Error.gxTpr_Code), 12, 0) + ": " + AV51Error.gxTpr_Message;
            // cleanup commits the data stores and calls exitApplication; the return below keeps
            // the subroutines from running.
            cleanup();
            return  ;
         }
         /* Execute user subroutine: 'CREATECONNECTIONFILE' */
         S111 ();
         // S111 sets returnInSub when it fails. By then it has already called cleanup and set the
         // message, so nothing more runs.
         if (returnInSub) return;
         // AV51Error now holds the result of the connection-file call. A run only reaches this
         // point with code 0, so S122 runs whenever S111 succeeded.
         if ( (0==AV51Error.gxTpr_Code) )
         {
            /* Execute user subroutine: 'IMPORTMETADATA' */
            S122 ();
            if ( returnInSub )
            {
               if (true) return;
            }
         }
      }

      /// <summary>
      /// Writes the repository connection file to AV40configPath for the access user and the new
      /// repository id. AV51Error is overwritten with this call's result.
      /// </summary>
      protected void S111( )
      {
         /* 'CREATECONNECTIONFILE' Routine */
         GXt_char1 = "LAN";
         new generaterepositoryconnectionfile(context ).execute(  AV40configPath,  AV8RepositoryNewIn.gxTpr_Accessusername,  AV9RepositoryNewOut.gxTpr_Id,  AV8RepositoryNewIn.gxTpr_Accessusername, ref  GXt_char1,  "en", out  AV51Error) ;
         if ( ! ( 0==AV51Error.gxTpr_Code ) )
         {
            // Uses the prefix "Connection File: " and, unlike the repository step, no space after
            // the colon, so a failing code appears as "Connection File: <code>:<text>".
            AV27ErrorMessage = "Connection File: " + StringUtil.Str( (decimal)(AV51Error.gxTpr_Code), 12, 0) + ":" + AV51Error.gxTpr_Message;
            cleanup();
            // Tells executePrivate to stop. cleanup has already committed and exited on this path.
            returnInSub = true;
            if (true) return;
         }
      }

      /// <summary>
      /// Saves the repository metadata in dependency order: authentication type, then two
      /// application types, each with one resource, its actions and its permissions, then the
      /// application, roles, role permissions and memberships. Later records take ids read back
      /// from earlier saves, so the order of these blocks is fixed.
      /// </summary>
      protected void S122( )
      {
         /* 'IMPORTMETADATA' Routine */
         AV12RepAutTypeBC = new SdtRepAutType(context);
         AV12RepAutTypeBC.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV12RepAutTypeBC.gxTpr_Repauttypeid = "ExternalWebService";
         AV12RepAutTypeBC.gxTpr_Repauttypename = "GXTechnical";
         AV12RepAutTypeBC.gxTpr_Repauttypeisena = true;
         AV12RepAutTypeBC.gxTpr_Repauttypedsc = "GXTechnical";
         AV12RepAutTypeBC.gxTpr_Repauttypefun = "OnlyAuthentication";
         // Each of the thirteen properties is a fresh SdtRepAutType_Properties holding an id/value
         // pair. A new object is created before each Add instead of refilling the one just added.
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Extension";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = ".aspx";
         // All properties are added with the same second argument, 0. Their order in the
         // collection follows the order of these calls.
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Method";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "Execute";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Name";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "agamwslogin";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "NameSpace";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "http://tempuri.org/action/";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Package";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "PrivateEncryptKey";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "<PRIVATE_ENCRYPT_KEY>";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Server.BaseURL";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "gxpgamlogin";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Server.Name";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "auth-server.example";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Server.Port";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "443";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Server.SecureProtocol";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "1";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         // This value is the NameSpace value followed by the Name and Method values joined with a
         // dot, so a change to any of those three properties needs the same change here.
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "SOAPAction";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "http://tempuri.org/action/agamwslogin.Execute";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Timeout";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "0";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV13RepAutTypeProp.gxTpr_Repauttypepropid = "Version";
         AV13RepAutTypeProp.gxTpr_Repauttypepropvalue = "GAM10";
         AV12RepAutTypeBC.gxTpr_Property.Add(AV13RepAutTypeProp, 0);
         // Properties are persisted only through this one Save of the authentication type. Fail()
         // is checked right after it, so a rejected property fails the whole record.
         AV12RepAutTypeBC.Save();
         if ( AV12RepAutTypeBC.Fail() )
         {
            // GetMessages is read from index 1, so only the first message of the failed save goes
            // into AV27ErrorMessage, after the record label.
            AV27ErrorMessage = "RepAutTypeBC: " + ((SdtMessages_Message)AV12RepAutTypeBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // First application type, with a fixed GUID and no Apptypeid set. The resource, actions,
         // permissions and application below read Apptypeid from this object after its Save, so
         // they must stay between this block and the point where AV64AppTypeBC is replaced.
         AV64AppTypeBC = new SdtAppType(context);
         AV64AppTypeBC.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV64AppTypeBC.gxTpr_Apptypeguid = "6253cf96-6590-4e84-8b59-0c047b3471f5";
         AV64AppTypeBC.gxTpr_Apptypename = "GxServer";
         AV64AppTypeBC.gxTpr_Apptypedsc = "NormeTra";
         AV64AppTypeBC.Save();
         if ( AV64AppTypeBC.Fail() )
         {
            AV27ErrorMessage = "AppTypeBC: " + ((SdtMessages_Message)AV64AppTypeBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // The only resource of this application type, with resource id 1. Every permission of
         // this type below refers to it.
         AV57AppTypeResource = new SdtAppTypeResource(context);
         AV57AppTypeResource.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV57AppTypeResource.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV57AppTypeResource.gxTpr_Apptyperesid = 1;
         AV57AppTypeResource.gxTpr_Apptyperesname = "Server";
         AV57AppTypeResource.gxTpr_Apptyperesdsc = "Server";
         AV57AppTypeResource.gxTpr_Apptyperesguid = "68C514B5-F4A9-4cf2-8126-F1C624C2BBD9";
         AV57AppTypeResource.Save();
         if ( AV57AppTypeResource.Fail() )
         {
            AV27ErrorMessage = "AppTypeResource: " + ((SdtMessages_Message)AV57AppTypeResource.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Actions 1 to 5 of the first application type follow, each with its own fixed GUID. The
         // AV58AppTypeAction object is replaced before each save, so no record is reused.
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 1;
         AV58AppTypeAction.gxTpr_Apptypeactname = "Publish";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "Publish";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "91CAB5DC-8583-498f-871D-2BED3C13B7ED";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 2;
         AV58AppTypeAction.gxTpr_Apptypeactname = "ManageSecurity";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "ManageSecurity";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "A7B02199-979F-4f18-BF55-4BA831BA810F";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 3;
         AV58AppTypeAction.gxTpr_Apptypeactname = "ManageUserControls";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "ManageUserControls";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "3103A1BC-DC29-4ca4-A3F6-8AB734C67D0E";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 4;
         AV58AppTypeAction.gxTpr_Apptypeactname = "ManagePatterns";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "ManagePatterns";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "86CD3B3A-63BB-4447-BE6F-02E314F286FE";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 5;
         AV58AppTypeAction.gxTpr_Apptypeactname = "ManageExtensibility";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "ManageExtensibility";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "83CF773F-E679-4905-8C1F-7FBAE0AE0005";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Permissions pair resource 1 with one action each: permission n uses action n, for n
         // from 1 to 5. Each action must therefore already be saved with the matching id.
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 1;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 1;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "618191AB-17FF-4931-9982-C19A2D2606AD";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 2;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 2;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "424DD5E8-8012-49af-80AC-FA39245172DA";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 3;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 3;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "E4337D66-F896-4e89-9328-2097CA90CC99";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 4;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 4;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "648B7326-79C5-4b07-95B8-8F74CC6427FF";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 5;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 5;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "D3E488ED-44F8-4ad5-A74F-2B2AD5702F08";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // The application record links to the first application type through the Apptypeid read
         // back after its save. Its Appid, read after this Save, is used later for the application
         // role and the user membership.
         AV39ApplicationBC = new SdtApplication(context);
         AV39ApplicationBC.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV39ApplicationBC.gxTpr_Appname = "GX:Server";
         AV39ApplicationBC.gxTpr_Appguid = "8df3609b-23af-46fb-b4bc-f04ebeae6775";
         AV39ApplicationBC.gxTpr_Appver = "1.0";
         AV39ApplicationBC.gxTpr_Appcmpname = "Jalnora";
         AV39ApplicationBC.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV39ApplicationBC.gxTpr_Appdsc = "NormeTra";
         AV39ApplicationBC.Save();
         if ( AV39ApplicationBC.Fail() )
         {
            AV27ErrorMessage = "ApplicationBC: " + ((SdtMessages_Message)AV39ApplicationBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // AV64AppTypeBC is now replaced by a second application type with the explicit Apptypeid
         // 2. From here on, reading AV64AppTypeBC.gxTpr_Apptypeid gives this type's id, not the
         // first type's.
         AV64AppTypeBC = new SdtAppType(context);
         AV64AppTypeBC.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV64AppTypeBC.gxTpr_Apptypeid = 2;
         // The buffer is cleared before it is used as the out argument of the GUID generator. This
         // type's GUID is therefore new on every run, unlike the fixed GUIDs elsewhere.
         GXt_char1 = "";
         new gamgenerateguid(context ).execute( out  GXt_char1) ;
         AV64AppTypeBC.gxTpr_Apptypeguid = GXt_char1;
         AV64AppTypeBC.gxTpr_Apptypename = "KB";
         AV64AppTypeBC.gxTpr_Apptypedsc = "Knowledge Base";
         AV64AppTypeBC.Save();
         if ( AV64AppTypeBC.Fail() )
         {
            AV27ErrorMessage = "AppTypeBC KB: " + ((SdtMessages_Message)AV64AppTypeBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Resource id 1 again. It is told apart from the first type's resource only by Apptypeid.
         AV57AppTypeResource = new SdtAppTypeResource(context);
         AV57AppTypeResource.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV57AppTypeResource.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV57AppTypeResource.gxTpr_Apptyperesid = 1;
         AV57AppTypeResource.gxTpr_Apptyperesname = "KnowledgeBase";
         AV57AppTypeResource.gxTpr_Apptyperesdsc = "KnowledgeBase";
         AV57AppTypeResource.gxTpr_Apptyperesguid = "92025E7D-8AD9-4216-8F7D-6581D2D6902F";
         AV57AppTypeResource.Save();
         if ( AV57AppTypeResource.Fail() )
         {
            AV27ErrorMessage = "AppTypeResource: " + ((SdtMessages_Message)AV57AppTypeResource.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Actions 1 to 8 of the second type follow the same pattern as before. Names may repeat
         // across types, as ManageSecurity does with a different id and GUID.
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 1;
         AV58AppTypeAction.gxTpr_Apptypeactname = "View";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "View";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "B6015E96-0B2C-43a1-B6C6-55193AE4B910";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 2;
         AV58AppTypeAction.gxTpr_Apptypeactname = "Update";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "Update";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "DC651A5E-3442-4973-8581-2BA18241BF8F";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 3;
         AV58AppTypeAction.gxTpr_Apptypeactname = "Commmit";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "Commmit";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "24DF2ED0-2693-4d9f-91E4-4A7614727124";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 4;
         AV58AppTypeAction.gxTpr_Apptypeactname = "ViewDocumentation";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "ViewDocumentation";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "D77EDC2B-9E25-43ea-B50A-97CAC511FDD0";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 5;
         AV58AppTypeAction.gxTpr_Apptypeactname = "EditDocumentation";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "EditDocumentation";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "28AE596F-5DA2-4890-A886-9D2B8B91C5BA";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 6;
         AV58AppTypeAction.gxTpr_Apptypeactname = "ManageSecurity";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "ManageSecurity";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "BE4557AF-5E27-41f7-98C9-8962FD0FA876";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 7;
         AV58AppTypeAction.gxTpr_Apptypeactname = "ManageVersions";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "ManageVersions";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "D284782D-546F-46fa-93C8-42DB08CF035A";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV58AppTypeAction.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV58AppTypeAction.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV58AppTypeAction.gxTpr_Apptypeactid = 8;
         AV58AppTypeAction.gxTpr_Apptypeactname = "Delete";
         AV58AppTypeAction.gxTpr_Apptypeactdsc = "Delete";
         AV58AppTypeAction.gxTpr_Apptypeactguid = "0E2B2568-2FCB-485f-9CBC-1ECD8AF542B2";
         AV58AppTypeAction.Save();
         if ( AV58AppTypeAction.Fail() )
         {
            AV27ErrorMessage = "AppTypeAction: " + ((SdtMessages_Message)AV58AppTypeAction.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Permissions 1 to 8 of the second type again map permission n to action n on resource 1,
         // so adding an action means adding a matching permission with the same number.
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 1;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 1;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "E8C10D58-F78D-4d23-BE47-D67FCA0C3932";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 2;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 2;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "D7EB5C1F-21E4-4d3d-AD61-979B04C0171B";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 3;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 3;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "589C2C9E-8522-43d5-9E46-3B0017336BD9";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 4;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 4;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "FA5A0D3B-C5A7-46a1-8DFB-230135024870";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 5;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 5;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "BC64F1BD-D948-414e-AE5D-AB9B073D6DBF";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 6;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 6;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "E39E5414-F401-4cb9-B484-07BC7D2C76FE";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 7;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 7;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "4234CA3A-A1CE-430e-90D0-145CA5F093DB";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV59AppTypePermission.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV59AppTypePermission.gxTpr_Apptypeid = AV64AppTypeBC.gxTpr_Apptypeid;
         AV59AppTypePermission.gxTpr_Apptyperesid = 1;
         AV59AppTypePermission.gxTpr_Apptypeactid = 8;
         AV59AppTypePermission.gxTpr_Apptypeprmid = 8;
         AV59AppTypePermission.gxTpr_Apptypeprmguid = "0EF0E8DF-4847-469c-BC94-B79DEC2EEA68";
         AV59AppTypePermission.Save();
         if ( AV59AppTypePermission.Fail() )
         {
            AV27ErrorMessage = "AppTypePermission: " + ((SdtMessages_Message)AV59AppTypePermission.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Three roles are created with their security policy id set to null. The first two role
         // ids are captured right after their saves, because AV17RoleBC is replaced by each new
         // role.
         AV17RoleBC = new SdtRole(context);
         AV17RoleBC.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV17RoleBC.gxTpr_Roledsc = "KBAdmin";
         AV17RoleBC.gxTpr_Roleguid = "bf1bf53b-d966-49b8-99af-39f4df71fd89";
         AV17RoleBC.gxTv_SdtRole_Rolesecpolid_SetNull();
         AV17RoleBC.Save();
         if ( AV17RoleBC.Fail() )
         {
            AV27ErrorMessage = "RoleBC: " + ((SdtMessages_Message)AV17RoleBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // The id is copied before AV17RoleBC is reused, since after the next assignment it would
         // read the KBUser role instead.
         AV67kbAdminRoleId = AV17RoleBC.gxTpr_Roleid;
         AV17RoleBC = new SdtRole(context);
         AV17RoleBC.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV17RoleBC.gxTpr_Roledsc = "KBUser";
         AV17RoleBC.gxTpr_Roleguid = "01D31F6A-C512-4920-9D31-707D70A69FCF";
         AV17RoleBC.gxTv_SdtRole_Rolesecpolid_SetNull();
         AV17RoleBC.Save();
         if ( AV17RoleBC.Fail() )
         {
            AV27ErrorMessage = "RoleBC: " + ((SdtMessages_Message)AV17RoleBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Stored as int, while the KBAdmin id is kept as long. Both go to
         // loadgxserverpermissions, and this one is also sent to the cursor at the end.
         AV68kbUserRoleId = (int)(AV17RoleBC.gxTpr_Roleid);
         // The output collection comes from loadgxserverpermissions, built from the repository id,
         // the repository's admin role id and the two role ids just saved. It replaces
         // AV10RoleAppTypePrmCollection entirely.
         GXt_objcol_SdtRoleAppTypePrm2 = AV10RoleAppTypePrmCollection;
         new loadgxserverpermissions(context ).execute(  AV9RepositoryNewOut.gxTpr_Id,  AV9RepositoryNewOut.gxTpr_Adminroleid,  AV67kbAdminRoleId,  AV68kbUserRoleId, out  GXt_objcol_SdtRoleAppTypePrm2) ;
         AV10RoleAppTypePrmCollection = GXt_objcol_SdtRoleAppTypePrm2;
         // The loop walks the collection with a 1-based index up to Count. An empty collection
         // skips it, and the first failed save ends the run, leaving the later items unsaved.
         AV71GXV1 = 1;
         while ( AV71GXV1 <= AV10RoleAppTypePrmCollection.Count )
         {
            AV61RoleAppTypePrm = ((SdtRoleAppTypePrm)AV10RoleAppTypePrmCollection.Item(AV71GXV1));
            AV61RoleAppTypePrm.Save();
            if ( AV61RoleAppTypePrm.Fail() )
            {
               AV27ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV61RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
               cleanup();
               returnInSub = true;
               if (true) return;
            }
            AV71GXV1 = (int)(AV71GXV1+1);
         }
         // Third role. Its id is read straight from AV17RoleBC in the next block, so no separate
         // variable is needed.
         AV17RoleBC = new SdtRole(context);
         AV17RoleBC.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV17RoleBC.gxTpr_Roledsc = "ServerGuest";
         AV17RoleBC.gxTpr_Roleguid = "74B611EE-E1B0-439f-B560-4452715C67FC";
         AV17RoleBC.gxTv_SdtRole_Rolesecpolid_SetNull();
         AV17RoleBC.Save();
         if ( AV17RoleBC.Fail() )
         {
            AV27ErrorMessage = "RoleBC: " + ((SdtMessages_Message)AV17RoleBC.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // The guest role gets permission 1 of application type 1 with type "A". The literal 1 is
         // used here, not AV64AppTypeBC's id, which at this point holds 2.
         AV61RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         AV61RoleAppTypePrm.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV61RoleAppTypePrm.gxTpr_Apptypeid = 1;
         AV61RoleAppTypePrm.gxTpr_Apptypeprmid = 1;
         AV61RoleAppTypePrm.gxTpr_Roleid = AV17RoleBC.gxTpr_Roleid;
         AV61RoleAppTypePrm.gxTpr_Roleapptypeprmtype = "A";
         AV61RoleAppTypePrm.Save();
         if ( AV61RoleAppTypePrm.Fail() )
         {
            AV27ErrorMessage = "RoleAppTypePrm: " + ((SdtMessages_Message)AV61RoleAppTypePrm.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Links the application saved earlier to the repository's admin role returned by
         // repositorynew.
         AV63ApplicationRole = new SdtApplicationRole(context);
         AV63ApplicationRole.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV63ApplicationRole.gxTpr_Approleappid = AV39ApplicationBC.gxTpr_Appid;
         AV63ApplicationRole.gxTpr_Approleroleid = AV9RepositoryNewOut.gxTpr_Adminroleid;
         AV63ApplicationRole.Save();
         if ( AV63ApplicationRole.Fail() )
         {
            AV27ErrorMessage = "ApplicationRole: " + ((SdtMessages_Message)AV63ApplicationRole.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         // Makes the repository's admin user a member of that application with the admin role. It
         // needs the application role above, so it comes after it.
         AV62USerMemAppRole = new SdtUserMemAppRole(context);
         AV62USerMemAppRole.gxTpr_Repid = (int)(AV9RepositoryNewOut.gxTpr_Id);
         AV62USerMemAppRole.gxTpr_Userid = AV9RepositoryNewOut.gxTpr_Adminuserid;
         AV62USerMemAppRole.gxTpr_Usermemapproleappid = AV39ApplicationBC.gxTpr_Appid;
         AV62USerMemAppRole.gxTpr_Usermemapproleroleid = AV9RepositoryNewOut.gxTpr_Adminroleid;
         AV62USerMemAppRole.Save();
         if ( AV62USerMemAppRole.Fail() )
         {
            AV27ErrorMessage = "UserMemAppRole: " + ((SdtMessages_Message)AV62USerMemAppRole.GetMessages().Item(1)).gxTpr_Description;
            cleanup();
            returnInSub = true;
            if (true) return;
         }
         /* Using cursor P00012 */
         pr_default.execute(0, new Object[] {n367RepDefRoleId, (long)(AV68kbUserRoleId), AV9RepositoryNewOut.gxTpr_Id});
         pr_default.close(0);
         // Flags the Repository table as updated for the Default store's smart cache provider
         // after the cursor call.
         dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
         dsDefault.SmartCacheProvider.SetUpdated("Repository") ;
         // Commits the run under the name "InitGAMGXServer". cleanup then commits once more and
         // ends the run.
         context.CommitDataStores("InitGAMGXServer");
         cleanup();
      }

      /// <summary>
      /// Shared end of every path: a commit, a call to the empty cursor-closing hook, a connection
      /// close only for an instance built with its own context, then exitApplication. Because the
      /// commit comes first, records saved before a failing step are committed as well.
      /// </summary>
      public override void cleanup( )
      {
         context.CommitDataStores("InitGAMGXServer");
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         // Called on every path, so no code placed after a call to cleanup in the subroutines
         // should be relied on.
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Gives every working field a new object on this instance's context before executePrivate
      /// runs. It does not touch AV40configPath, so the entry points can set the path before or
      /// after calling it.
      /// </summary>
      public override void initialize( )
      {
         AV8RepositoryNewIn = new SdtRepositoryNewIn(context);
         AV9RepositoryNewOut = new SdtRepositoryNewOut(context);
         AV51Error = new SdtErrorSDT(context);
         AV12RepAutTypeBC = new SdtRepAutType(context);
         AV13RepAutTypeProp = new SdtRepAutType_Properties(context);
         AV64AppTypeBC = new SdtAppType(context);
         AV57AppTypeResource = new SdtAppTypeResource(context);
         AV58AppTypeAction = new SdtAppTypeAction(context);
         AV59AppTypePermission = new SdtAppTypePermission(context);
         AV39ApplicationBC = new SdtApplication(context);
         GXt_char1 = "" ;
         AV17RoleBC = new SdtRole(context);
         // Both collections are typed to hold SdtRoleAppTypePrm. The temporary one is passed as
         // the out argument, and its result is then assigned back to the main one.
         AV10RoleAppTypePrmCollection = new GxObjectCollection( context, "RoleAppTypePrm", "GAM", "SdtRoleAppTypePrm", "GAM.API");
         GXt_objcol_SdtRoleAppTypePrm2 = new GxObjectCollection( context, "RoleAppTypePrm", "GAM", "SdtRoleAppTypePrm", "GAM.API");
         AV61RoleAppTypePrm = new SdtRoleAppTypePrm(context);
         AV63ApplicationRole = new SdtApplicationRole(context);
         AV62USerMemAppRole = new SdtUserMemAppRole(context);
         // The data store provider gets the cursor definitions from initgamgxserver__default, with
         // one empty buffer array. It is used only for the single cursor call at the end of S122.
         // Gx_err is reset to 0 after it.
         pr_default = new DataStoreProvider(context, new initgamgxserver__default(),
            new Object[][] {
                new Object[] {
               }
            }
         );
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      /// <summary>
      /// KBUser role id, captured after that role's save, cast to int, and used both by
      /// loadgxserverpermissions and by the final cursor.
      /// </summary>
      private int AV68kbUserRoleId ;
      /// <summary>
      /// 1-based position in AV10RoleAppTypePrmCollection during the save loop.
      /// </summary>
      private int AV71GXV1 ;
      private long AV67kbAdminRoleId ;
      private long A367RepDefRoleId ;
      /// <summary>
      /// Scratch string reused for two calls: the ref argument "LAN" of the connection-file call
      /// and the out GUID of the KB application type.
      /// </summary>
      private string GXt_char1 ;
      /// <summary>
      /// Null flag sent as the first cursor parameter. It is never assigned here, so it keeps the
      /// default false.
      /// </summary>
      private bool n367RepDefRoleId ;
      /// <summary>
      /// Set to true by S111 or S122 when a step fails, so that the caller returns at once.
      /// initialize does not reset it.
      /// </summary>
      private bool returnInSub ;
      private string AV40configPath ;
      /// <summary>
      /// Result of the run: empty on success, otherwise the label and first message of the step
      /// that failed.
      /// </summary>
      private string AV27ErrorMessage ;
      /// <summary>
      /// Copy of the result kept by executeUdp and read by executeSubmit for its out parameter.
      /// </summary>
      private string aP1_ErrorMessage ;
      /// <summary>
      /// Default data store, taken from the context in both constructors and used only to flag the
      /// Repository table for the cache.
      /// </summary>
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      [ObjectCollection(ItemType=typeof( SdtRoleAppTypePrm ))]
      private IGxCollection AV10RoleAppTypePrmCollection ;
      [ObjectCollection(ItemType=typeof( SdtRoleAppTypePrm ))]
      private IGxCollection GXt_objcol_SdtRoleAppTypePrm2 ;
      /// <summary>
      /// Error output shared by repositorynew and the connection-file call. Each call overwrites
      /// it, and executePrivate checks its Code after each one.
      /// </summary>
      private SdtErrorSDT AV51Error ;
      private SdtApplication AV39ApplicationBC ;
      private SdtApplicationRole AV63ApplicationRole ;
      /// <summary>
      /// Holds the first application type until its dependants are saved, then the KB type with id
      /// 2.
      /// </summary>
      private SdtAppType AV64AppTypeBC ;
      private SdtAppTypeAction AV58AppTypeAction ;
      private SdtAppTypePermission AV59AppTypePermission ;
      private SdtAppTypeResource AV57AppTypeResource ;
      private SdtRepAutType AV12RepAutTypeBC ;
      private SdtRepAutType_Properties AV13RepAutTypeProp ;
      private SdtRepositoryNewIn AV8RepositoryNewIn ;
      /// <summary>
      /// Output of repositorynew. Its Id is stamped onto every record in S122, and its admin role
      /// and user ids drive the permissions and memberships.
      /// </summary>
      private SdtRepositoryNewOut AV9RepositoryNewOut ;
      /// <summary>
      /// Reused for all three roles. Only the latest saved role is reachable through it.
      /// </summary>
      private SdtRole AV17RoleBC ;
      private SdtRoleAppTypePrm AV61RoleAppTypePrm ;
      private SdtUserMemAppRole AV62USerMemAppRole ;
   }

}
