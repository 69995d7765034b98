/*
 * Runs one persistence action on a role-application-parameter business component, chosen by an API
 * mode string, and reports success plus the component's messages. execute and executeUdp copy the
 * ref arguments into fields, run initialize and executePrivate, then copy the fields back, so a
 * replaced component (as after Clone) reaches the caller. executeSubmit instead copies the
 * arguments into a new instance and runs it on a thread-pool thread. executePrivate always ends
 * with cleanup, which closes connections only for an instance that owns its context.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
namespace GAM.API
{
   public class roleappprmbc : GXProcedure
   {
      public roleappprmbc( )
      {
         context = new GxContext( ) ;
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("Modern");
      }

      public roleappprmbc( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( ref SdtRoleAppPrm aP0_RoleAppPrmBC ,
                           ref String aP1_APIMode ,
                           ref IGxCollection aP2_Messages ,
                           out bool aP3_Return )
      {
         this.AV12RoleAppPrmBC = aP0_RoleAppPrmBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_RoleAppPrmBC=this.AV12RoleAppPrmBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      public bool executeUdp( ref SdtRoleAppPrm aP0_RoleAppPrmBC ,
                              ref String aP1_APIMode ,
                              ref IGxCollection aP2_Messages )
      {
         this.AV12RoleAppPrmBC = aP0_RoleAppPrmBC;
         this.AV9APIMode = aP1_APIMode;
         this.AV11Messages = aP2_Messages;
         this.AV8Return = false ;
         initialize();
         executePrivate();
         aP0_RoleAppPrmBC=this.AV12RoleAppPrmBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
         return AV8Return ;
      }

      public void executeSubmit( ref SdtRoleAppPrm aP0_RoleAppPrmBC ,
                                 ref String aP1_APIMode ,
                                 ref IGxCollection aP2_Messages ,
                                 out bool aP3_Return )
      {
         roleappprmbc objroleappprmbc;
         objroleappprmbc = new roleappprmbc();
         objroleappprmbc.AV12RoleAppPrmBC = aP0_RoleAppPrmBC;
         objroleappprmbc.AV9APIMode = aP1_APIMode;
         objroleappprmbc.AV11Messages = aP2_Messages;
         objroleappprmbc.AV8Return = false ;
         // The background instance takes its configuration from this instance's context before its
         // initialize runs.
         objroleappprmbc.context.SetSubmitInitialConfig(context);
         objroleappprmbc.initialize();
         // Returns without waiting; the worker thread calls executePrivateCatch with the new
         // instance as its state.
         System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), (Object)(objroleappprmbc));
         // These ref and out values come from this instance's fields, which the queued instance
         // never touches, so they do not carry the background result.
         aP0_RoleAppPrmBC=this.AV12RoleAppPrmBC;
         aP1_APIMode=this.AV9APIMode;
         aP2_Messages=this.AV11Messages;
         aP3_Return=this.AV8Return;
      }

      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((roleappprmbc)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Exceptions from the background run are written to the event log instead of reaching
            // the caller, who has already returned.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         // Mode names are compared through StringUtil.StrCmp against five values; Insert and
         // Update both just call Save and report its outcome.
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 )
         {
            AV12RoleAppPrmBC.Save();
            AV8Return = AV12RoleAppPrmBC.Success() ;
            AV11Messages = AV12RoleAppPrmBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
         {
            AV12RoleAppPrmBC.Save();
            AV8Return = AV12RoleAppPrmBC.Success() ;
            AV11Messages = AV12RoleAppPrmBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
         {
            // Delete first loads the record by its four key fields and deletes only if that load
            // succeeded, so a missing record returns false with the load's messages.
            AV12RoleAppPrmBC.Load(AV12RoleAppPrmBC.gxTpr_Repid, AV12RoleAppPrmBC.gxTpr_Roleid, AV12RoleAppPrmBC.gxTpr_Appid, AV12RoleAppPrmBC.gxTpr_Apptypeprmid);
            if ( AV12RoleAppPrmBC.Success() )
            {
               AV12RoleAppPrmBC.Delete();
            }
            AV8Return = AV12RoleAppPrmBC.Success() ;
            AV11Messages = AV12RoleAppPrmBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
         {
            AV12RoleAppPrmBC.Load(AV12RoleAppPrmBC.gxTpr_Repid, AV12RoleAppPrmBC.gxTpr_Roleid, AV12RoleAppPrmBC.gxTpr_Appid, AV12RoleAppPrmBC.gxTpr_Apptypeprmid);
            AV8Return = AV12RoleAppPrmBC.Success() ;
            AV11Messages = AV12RoleAppPrmBC.GetMessages();
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Clone") == 0 )
         {
            GXt_SdtRoleAppPrm1 = AV12RoleAppPrmBC;
            // Clone reads the stored record by the same four keys through roleappprmloader, whose
            // out value replaces the component held in AV12RoleAppPrmBC.
            new roleappprmloader(context ).execute( AV12RoleAppPrmBC.gxTpr_Repid, AV12RoleAppPrmBC.gxTpr_Roleid, AV12RoleAppPrmBC.gxTpr_Appid, AV12RoleAppPrmBC.gxTpr_Apptypeprmid, out  GXt_SdtRoleAppPrm1) ;
            AV12RoleAppPrmBC = GXt_SdtRoleAppPrm1;
            // Setting Apptypeprmid to 0 before Save means the copy is saved with 0 in that key
            // field instead of the source's value, for example 0 rather than 7.
            AV12RoleAppPrmBC.gxTpr_Apptypeprmid = 0;
            AV12RoleAppPrmBC.Save();
            AV8Return = AV12RoleAppPrmBC.Success() ;
            AV11Messages = AV12RoleAppPrmBC.GetMessages();
         }
         else
         {
            // Any other mode, including an empty string, fails with a type 1 message; this branch
            // appends to the caller's collection instead of replacing it, so AV11Messages must not
            // be null here.
            AV8Return = false ;
            AV10Message = new SdtMessages_Message(context);
            AV10Message.gxTpr_Type = 1;
            AV10Message.gxTpr_Description = "Action not supported.";
            AV11Messages.Add(AV10Message, 0);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         // exitApplication runs on every cleanup, after connections close, whether or not this
         // instance owns its context.
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      public override void initialize( )
      {
         // Each run gets a fresh loader target and message object, and the context error code is
         // cleared.
         GXt_SdtRoleAppPrm1 = new SdtRoleAppPrm(context);
         AV10Message = new SdtMessages_Message(context);
         context.Gx_err = 0;
      }

      private String AV9APIMode ;
      private bool AV8Return ;
      private SdtRoleAppPrm aP0_RoleAppPrmBC ;
      private String aP1_APIMode ;
      private IGxCollection aP2_Messages ;
      private bool aP3_Return ;
      [ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
      private IGxCollection AV11Messages ;
      private SdtMessages_Message AV10Message ;
      private SdtRoleAppPrm AV12RoleAppPrmBC ;
      private SdtRoleAppPrm GXt_SdtRoleAppPrm1 ;
   }

}
