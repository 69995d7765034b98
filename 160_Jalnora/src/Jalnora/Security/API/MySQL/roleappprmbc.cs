/*
 * Wraps a role permission record for API callers. execute copies its arguments into fields, and
 * executePrivate runs the record's Save, Load or Delete by the mode name. execute then copies the
 * record, mode, messages and success flag back. executeUdp does the same and returns the flag. A
 * standalone instance closes its connections in cleanup.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// Applies one API action to a role's permission on an application (this variant's SdtRoleAppPrm, keyed by the permission's
   /// GUID and a token): Insert, Update, Delete or Display. It returns the success flag and the messages of the record object.
   /// </summary>
   public class roleappprmbc : GXProcedure
   {
      public roleappprmbc( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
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
                           ref string aP1_APIMode ,
                           ref GXBaseCollection<SdtMessages_Message> aP2_Messages ,
                           out bool aP3_Return )
      {
         // The record is a reference, so the caller's object itself is saved, loaded or deleted;
         // the ref parameters also receive the fields back.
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
                              ref string aP1_APIMode ,
                              ref GXBaseCollection<SdtMessages_Message> aP2_Messages )
      {
         // The flag passes through a field only to fill the out parameter; the returned value is
         // AV8Return.
         execute(ref aP0_RoleAppPrmBC, ref aP1_APIMode, ref aP2_Messages, out aP3_Return);
         return AV8Return ;
      }

      void executePrivate( )
      {
         // Insert and Update both call Save, so the record's own state, not the mode name, decides
         // whether a row is inserted or updated.
         if ( StringUtil.StrCmp(AV9APIMode, "Insert") == 0 || StringUtil.StrCmp(AV9APIMode, "Update") == 0 )
         {
            AV12RoleAppPrmBC.Save();
            AV8Return = AV12RoleAppPrmBC.Success();
            // The caller's messages are replaced by a new collection made from the record's
            // messages.
            AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12RoleAppPrmBC.GetMessages());
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Delete") == 0 )
         {
            // Delete reloads by the record's key first, so a missing row fails the load and
            // nothing is deleted.
            AV12RoleAppPrmBC.Load(AV12RoleAppPrmBC.gxTpr_Repid, AV12RoleAppPrmBC.gxTpr_Roleid, AV12RoleAppPrmBC.gxTpr_Appid, AV12RoleAppPrmBC.gxTpr_Appprmguid, AV12RoleAppPrmBC.gxTpr_Roleappprmtoken);
            if ( AV12RoleAppPrmBC.Success() )
            {
               AV12RoleAppPrmBC.Delete();
            }
            // For a delete, Return and the messages describe the last operation: the load when it
            // failed, otherwise the delete.
            AV8Return = AV12RoleAppPrmBC.Success();
            AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12RoleAppPrmBC.GetMessages());
         }
         else if ( StringUtil.StrCmp(AV9APIMode, "Display") == 0 )
         {
            AV12RoleAppPrmBC.Load(AV12RoleAppPrmBC.gxTpr_Repid, AV12RoleAppPrmBC.gxTpr_Roleid, AV12RoleAppPrmBC.gxTpr_Appid, AV12RoleAppPrmBC.gxTpr_Appprmguid, AV12RoleAppPrmBC.gxTpr_Roleappprmtoken);
            AV8Return = AV12RoleAppPrmBC.Success();
            AV11Messages = GXBaseCollection<SdtMessages_Message>.From(AV12RoleAppPrmBC.GetMessages());
         }
         else
         {
            // Unknown modes touch no data. The message is appended to the collection passed in,
            // which therefore must not be null.
            AV8Return = false;
            AV10Message = new SdtMessages_Message(context);
            AV10Message.gxTpr_Type = 1;
            AV10Message.gxTpr_Description = context.GetMessage( "Action not supported.", "");
            AV11Messages.Add(AV10Message, 0);
         }
         cleanup();
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         context.Gx_err = 0;
      }

      private bool AV8Return ;
      private string AV9APIMode ;
      private GXBaseCollection<SdtMessages_Message> AV11Messages ;
      private SdtMessages_Message AV10Message ;
      private SdtRoleAppPrm AV12RoleAppPrmBC ;
      private bool aP3_Return ;
   }

}
