/*
 * Shows a knowledge base's team collaboration model and lets a permitted user switch it between
 * "LockModel" and "MergeModel". S122 reads the session context: on a secure server, a user holding
 * any of the three checked permissions gets the editable table, and everyone else gets a read-only
 * label. For editors it stores the current model in AV18CollaborationModel and the opposite model
 * in AV14AuxCollaborationModel, and builds the confirmation prompt. E141V2 applies
 * AV14AuxCollaborationModel as the new model, swaps the two variables, releases locks when moving
 * to merge mode and redirects to home.aspx.
 */
using System;
using GeneXus.Application;
using GeneXus.Expressions;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Search;
using GeneXus.Storage;
using GeneXus.Storage.GXAzureStorageProvider;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.WebSockets;
using GeneXus.XML;
using GeneXusWeb.Controls;
using System.Data.Common;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
namespace GeneXus.Programs {
   public partial class home : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Does nothing unless a knowledge base is selected, so every later use of
      /// GxContext.gxTpr_Knowledgebase here has a selected knowledge base behind it.
      /// </summary>
      protected void S122( )
      {
         /* 'ISSECURESERVERANDKBMANAGER' Routine */
         if ( GxContext.gxTpr_Kbselected )
         {
            AV22KB = GxContext.gxTpr_Knowledgebase;
            // Needs a secure server plus any one of three permissions: manage security on the
            // server application, manage security on this knowledge base, or manage locks on this
            // knowledge base. Any other case falls to the read-only branch.
            if ( GxContext.gxTpr_Issecureserver && ( AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) || ( GxContext.gxTpr_Kbselected && AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebasemanagesecurity) ) || AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebasemanagelocks) ) )
            {
               // Each field change is mirrored through ajax_rsp_assign_prop or
               // ajax_rsp_assign_attri so an AJAX response also updates the browser. Without that
               // call only the server-side value would change.
               tblTable20_Visible = 1;
               // The visibility flag is sent as a trimmed string, so 1 becomes "1".
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTable20_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTable20_Visible), 5, 0)));
               lblTeamcollaborationmodel2_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel2_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTeamcollaborationmodel2_Visible), 5, 0)));
               // Only an exact "LockModel" takes this branch. Any other value returned by
               // getcollaborationmodel, including an empty one, is treated as merge mode.
               if ( StringUtil.StrCmp(AV22KB.getcollaborationmodel(), "LockModel") == 0 )
               {
                  AV18CollaborationModel = "LockModel";
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18CollaborationModel", AV18CollaborationModel);
                  // The auxiliary variable always holds the model a confirmed change would switch
                  // to, and E141V2 reads it as that target.
                  AV14AuxCollaborationModel = "MergeModel";
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14AuxCollaborationModel", AV14AuxCollaborationModel);
                  lblTeamcollaborationmodel_Caption = gxdomaincollaborationmodel.getDescription(context,context.GetMessage( "LockModel", ""));
                  context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel_Internalname, "Caption", lblTeamcollaborationmodel_Caption);
                  AV39lng = context.GetLanguage( );
                  // For Japanese the prompt is built from different message keys.
                  if ( StringUtil.StrCmp(AV39lng, "Japanese") == 0 )
                  {
                     lblTextblock15_Caption = context.GetMessage( "Are you sure you want to changeJapanese", "")+StringUtil.NewLine( )+context.GetMessage( "the team collaboration mode to Merge Mode?Japanese", "")+StringUtil.NewLine( )+context.GetMessage( "Locks will be released", "");
                     context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock15_Internalname, "Caption", lblTextblock15_Caption);
                  }
                  else
                  {
                     // Going from lock to merge the prompt has a third line warning that locks
                     // will be released. The merge-to-lock prompt has only two lines.
                     lblTextblock15_Caption = context.GetMessage( "Are you sure you want to change", "")+StringUtil.NewLine( )+context.GetMessage( "the team collaboration mode to Merge Mode?", "")+StringUtil.NewLine( )+context.GetMessage( "Locks will be released", "");
                     context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock15_Internalname, "Caption", lblTextblock15_Caption);
                  }
               }
               else
               {
                  // Mirror of the lock branch: current is merge, so the target stored for E141V2
                  // is lock.
                  AV18CollaborationModel = "MergeModel";
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18CollaborationModel", AV18CollaborationModel);
                  AV14AuxCollaborationModel = "LockModel";
                  context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14AuxCollaborationModel", AV14AuxCollaborationModel);
                  AV39lng = context.GetLanguage( );
                  lblTeamcollaborationmodel_Caption = gxdomaincollaborationmodel.getDescription(context,context.GetMessage( "MergeModel", ""));
                  context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel_Internalname, "Caption", lblTeamcollaborationmodel_Caption);
                  if ( StringUtil.StrCmp(AV39lng, "Japanese") == 0 )
                  {
                     lblTextblock15_Caption = context.GetMessage( "Are you sure you want to changeJapanese2", "")+StringUtil.NewLine( )+context.GetMessage( "the team collaboration mode to Lock Mode?Japanese", "");
                     context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock15_Internalname, "Caption", lblTextblock15_Caption);
                  }
                  else
                  {
                     lblTextblock15_Caption = context.GetMessage( "Are you sure you want to change", "")+StringUtil.NewLine( )+context.GetMessage( "the team collaboration mode to Lock Mode?", "");
                     context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock15_Internalname, "Caption", lblTextblock15_Caption);
                  }
               }
            }
            else
            {
               // Reached on a non-secure server or when the user has none of the three
               // permissions. The table is hidden and only the model name is shown.
               lblTeamcollaborationmodel2_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel2_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTeamcollaborationmodel2_Visible), 5, 0)));
               tblTable20_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTable20_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTable20_Visible), 5, 0)));
               if ( GxContext.gxTpr_Kbselected )
               {
                  AV22KB = GxContext.gxTpr_Knowledgebase;
                  // Same exact-match rule as for editors: anything other than "LockModel" is
                  // described as merge mode.
                  if ( StringUtil.StrCmp(AV22KB.getcollaborationmodel(), "LockModel") == 0 )
                  {
                     lblTeamcollaborationmodel2_Caption = gxdomaincollaborationmodel.getDescription(context,context.GetMessage( "LockModel", ""));
                     context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel2_Internalname, "Caption", lblTeamcollaborationmodel2_Caption);
                  }
                  else
                  {
                     lblTeamcollaborationmodel2_Caption = gxdomaincollaborationmodel.getDescription(context,context.GetMessage( "MergeModel", ""));
                     context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel2_Internalname, "Caption", lblTeamcollaborationmodel2_Caption);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Sends the client to home.aspx once the user acknowledges.
      /// </summary>
      protected void E131V2( )
      {
         /* Ok_Click Routine */
         context.wjLoc = formatLink("home.aspx") ;
         context.wjLocDisableFrm = 1;
      }

      /// <summary>
      /// The permission test is repeated here on the server, so the change is refused whenever the
      /// user lacks all three permissions, whatever the client shows. Here the
      /// selected-knowledge-base check is part of the same condition.
      /// </summary>
      protected void E141V2( )
      {
         /* 'ChangeCollaborationModel' Routine */
         if ( GxContext.gxTpr_Kbselected && GxContext.gxTpr_Issecureserver && ( AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) || AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebasemanagesecurity) || AV40GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebasemanagelocks) ) )
         {
            AV22KB = GxContext.gxTpr_Knowledgebase;
            // Sets the model to the stored target, which S122 or an earlier run of this routine
            // placed in AV14AuxCollaborationModel.
            AV24ok = AV22KB.setcollaborationmodel(AV14AuxCollaborationModel);
            // After the change, the current and target variables are swapped so that a second
            // click toggles back.
            if ( StringUtil.StrCmp(AV14AuxCollaborationModel, "LockModel") == 0 )
            {
               AV18CollaborationModel = "LockModel";
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18CollaborationModel", AV18CollaborationModel);
               AV14AuxCollaborationModel = "MergeModel";
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14AuxCollaborationModel", AV14AuxCollaborationModel);
               lblTeamcollaborationmodel_Caption = gxdomaincollaborationmodel.getDescription(context,context.GetMessage( "LockModel", ""));
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel_Internalname, "Caption", lblTeamcollaborationmodel_Caption);
            }
            else
            {
               // Switching to merge mode: reads the lock status for the current model so that all
               // locks it lists can be released.
               AV31LocksCollection = GxContext.gxTpr_Knowledgebase.getlockstatusinformation(GxContext.gxTpr_Model);
               AV44GXV1 = 1;
               // The collection is walked with 1-based indexes up to Count, so three locks are
               // read at indexes 1, 2 and 3. An empty collection skips the loop.
               while ( AV44GXV1 <= AV31LocksCollection.Count )
               {
                  AV32LockItem = ((SdtGxLocksInfo)AV31LocksCollection.Item(AV44GXV1));
                  // Only each lock's key is collected. The keys are then released in a single
                  // unlock call.
                  AV33keys.Add(AV32LockItem.gxTpr_Key, 0);
                  AV44GXV1 = (int)(AV44GXV1+1);
               }
               // Releases the collected keys for the current model, passing the current user's id.
               GxContext.gxTpr_Knowledgebase.unlock(GxContext.gxTpr_Model, AV33keys, GxContext.gxTpr_Userid);
               AV18CollaborationModel = "MergeModel";
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18CollaborationModel", AV18CollaborationModel);
               AV14AuxCollaborationModel = "LockModel";
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14AuxCollaborationModel", AV14AuxCollaborationModel);
               lblTeamcollaborationmodel_Caption = gxdomaincollaborationmodel.getDescription(context,context.GetMessage( "MergeModel", ""));
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTeamcollaborationmodel_Internalname, "Caption", lblTeamcollaborationmodel_Caption);
            }
            // Redirects to home.aspx after any permitted change. When the permission test fails,
            // nothing changes and no redirect is set.
            context.wjLoc = formatLink("home.aspx") ;
            context.wjLocDisableFrm = 1;
         }
      }
   }

}
