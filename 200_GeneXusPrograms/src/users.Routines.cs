/*
 * Drives the state of a user-maintenance panel by setting visibility, enabled and CSS-class fields
 * for the user info table, the roles grid, the password and email inputs and the Edit, Save and
 * Cancel buttons. After each field changes, the new value is pushed into the Ajax response so the
 * browser control matches the server field. Each user value has two copies: a stored one
 * (AV15UserId, AV19UserName and so on) and a form copy ending in 1. S152 fills the form copies
 * from the stored ones, E19352 clears them for a new user, and E17352 reads AV16UserId1 to choose
 * the user to delete. Callers first apply a full layout and then call S122, S142 or S172, and each
 * of these overrides part of it, so the order of calls decides the final state. E23353 turns the
 * GAM role list into grid rows with a per-row assigned flag, and wb_table1_2_352 opens the outer
 * HTML table.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Webctx;
using GeneXus.Webpanels;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Encryption;
using GeneXus.Http;
namespace GeneXus.Programs {
/// <summary>
/// users
/// </summary>
public partial class users : GXWebComponent, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Runs S162, then copies the stored user values into the form copies and puts the panel in
    /// read-only display mode. In that mode roles show as a text field instead of the grid, only
    /// Edit is visible, and the identity fields are disabled and styled ReadonlyAttributeBlack.
    /// </summary>
    protected void S152( )
    {
      /* 'SHOW NEW USER' Routine */
      S162 ();
      // If S162 set returnInSub, nothing below runs, and the form copies and control states keep
      // their previous values.
      if (returnInSub) return;
      tblRolestablegrid_Visible = 0;
      // Each property is set on the server field and then sent with ajax_rsp_assign_prop. The
      // number is formatted with Str(value, 5, 0) and left-trimmed, so 0 goes out as "0" without
      // padding.
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblRolestablegrid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblRolestablegrid_Visible), 5, 0)));
      edtavUserrolesstr1_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserrolesstr1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserrolesstr1_Visible), 5, 0)));
      // The form copies, with suffix 1, are what the rest of the panel reads. For example, E17352
      // deletes by AV16UserId1, so this copy decides which user a later Delete acts on.
      AV16UserId1 = AV15UserId;
      // User ids are formatted with width 10 rather than 5, so ids up to ten digits are sent
      // without being cut.
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV16UserId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16UserId1), 10, 0)));
      AV20UserName1 = AV19UserName;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV20UserName1", AV20UserName1);
      AV12UserEmail1 = AV11UserEmail;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV12UserEmail1", AV12UserEmail1);
      AV14UserFirstName1 = AV13UserFirstName;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV14UserFirstName1", AV14UserFirstName1);
      AV18UserLastName1 = AV17UserLastName;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV18UserLastName1", AV18UserLastName1);
      AV37AuthorizationTypeName1 = AV32AuthorizationTypeName;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV37AuthorizationTypeName1", AV37AuthorizationTypeName1);
      AV22UserRolesStr1 = AV21UserRolesStr;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV22UserRolesStr1", AV22UserRolesStr1);
      // RepId is copied even though its field is hidden a few lines below, because E19352 and
      // other routines read AV8RepId1.
      AV8RepId1 = AV7RepId;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV8RepId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV8RepId1), 10, 0)));
      tblUserinfotable_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblUserinfotable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblUserinfotable_Visible), 5, 0)));
      bttBtncancel_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtncancel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtncancel_Visible), 5, 0)));
      bttBtnsave_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnsave_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnsave_Visible), 5, 0)));
      bttBtnedit_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnedit_Visible), 5, 0)));
      edtavUserid1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserid1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserid1_Enabled), 5, 0)));
      edtavUsername1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUsername1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUsername1_Enabled), 5, 0)));
      edtavUseremail1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Enabled), 5, 0)));
      edtavUserfirstname1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserfirstname1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserfirstname1_Enabled), 5, 0)));
      edtavUserlastname1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserlastname1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserlastname1_Enabled), 5, 0)));
      edtavRepid1_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavRepid1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavRepid1_Visible), 5, 0)));
      edtavUserid1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserid1_Internalname, "Class", edtavUserid1_Class);
      edtavUsername1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUsername1_Internalname, "Class", edtavUsername1_Class);
      edtavUseremail1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Class", edtavUseremail1_Class);
      edtavUserfirstname1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserfirstname1_Internalname, "Class", edtavUserfirstname1_Class);
      edtavUserlastname1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserlastname1_Internalname, "Class", edtavUserlastname1_Class);
      edtavRepid1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavRepid1_Internalname, "Class", edtavRepid1_Class);
      // Email is forced visible only when the authorization type exactly equals the local
      // authentication name. For any other type, this routine leaves the email label and field
      // visibility as an earlier routine set them.
      if ( StringUtil.StrCmp(AV37AuthorizationTypeName1, AV5GamInterop.gxTpr_Localauthname) == 0 )
      {
         lblTextblockemail_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockemail_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockemail_Visible), 5, 0)));
         edtavUseremail1_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Visible), 5, 0)));
      }
   }

   /// <summary>
   /// Switches to edit mode: Save and Cancel appear, Edit is hidden, and the roles grid replaces
   /// the roles text field. User id and RepId stay locked. This routine does not enable the name
   /// and email fields itself; S172 does that when called from S142 or S132.
   /// </summary>
   protected void S122( )
   {
      /* 'SHOW DATA' Routine */
      tblUserinfotable_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblUserinfotable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblUserinfotable_Visible), 5, 0)));
      bttBtncancel_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtncancel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtncancel_Visible), 5, 0)));
      bttBtnsave_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnsave_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnsave_Visible), 5, 0)));
      bttBtnedit_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnedit_Visible), 5, 0)));
      edtavUserid1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserid1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserid1_Enabled), 5, 0)));
      edtavRepid1_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavRepid1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavRepid1_Visible), 5, 0)));
      edtavUserid1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserid1_Internalname, "Class", edtavUserid1_Class);
      edtavRepid1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavRepid1_Internalname, "Class", edtavRepid1_Class);
      // Focus is stored in GX_FocusControl, sent as an attribute, and then requested through
      // DoAjaxSetFocus, so the cursor lands on the user name field when edit mode opens.
      GX_FocusControl = edtavUsername1_Internalname;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
      context.DoAjaxSetFocus(GX_FocusControl);
      tblRolestablegrid_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblRolestablegrid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblRolestablegrid_Visible), 5, 0)));
      edtavUserrolesstr1_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserrolesstr1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserrolesstr1_Visible), 5, 0)));
   }

   /// <summary>
   /// Shows the password label and input, and hides the roles grid and its label, then enables the
   /// editable fields through S172. Because E19352 calls this after S122, the roles grid that S122
   /// just showed ends up hidden for a new user.
   /// </summary>
   protected void S142( )
   {
      /* 'ALLOW USER CHANGE PASSWORD' Routine */
      lblTextblockpassword_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockpassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockpassword_Visible), 5, 0)));
      edtavNewpassword1_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavNewpassword1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavNewpassword1_Visible), 5, 0)));
      tblRolestablegrid_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblRolestablegrid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblRolestablegrid_Visible), 5, 0)));
      lblTextblockroles_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockroles_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockroles_Visible), 5, 0)));
      /* Execute user subroutine: 'SHOW ALL USER FIELDS' */
      S172 ();
      if (returnInSub) return;
   }

   /// <summary>
   /// Shows the password and email inputs and enables editing only if the caller may change this
   /// user. Otherwise no control changes and the panel keeps its current mode.
   /// </summary>
   protected void S132( )
   {
      /* 'VALIDATES PASSWORD CHANGE' Routine */
      GXt_SdtGxContext1 = GxContext;
      // getcontext returns the current session context through an out parameter. The temporary is
      // then copied back into GxContext, whose Userid is compared below.
      new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
      GxContext = GXt_SdtGxContext1;
      // The user being edited is identified as "<auth type>\<user name>", so it can be compared
      // with the context user id. The stored fields, trimmed, are used here, not the form copies.
      AV63ContextUserId = StringUtil.Trim( AV32AuthorizationTypeName)+"\\"+StringUtil.Trim( AV19UserName);
      // Access is granted if either condition holds: the context user has the server
      // manage-security permission for the server application, or the context user id equals the
      // edited user's id. A user without that permission can therefore still change their own
      // password.
      if ( AV30GamuserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) || ( StringUtil.StrCmp(AV63ContextUserId, GxContext.gxTpr_Userid) == 0 ) )
      {
         lblTextblockpassword_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockpassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockpassword_Visible), 5, 0)));
         edtavNewpassword1_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavNewpassword1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavNewpassword1_Visible), 5, 0)));
         // The new-password input is cleared before it is shown, so no earlier value is presented
         // or resubmitted by default.
         AV35NewPassword1 = "";
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV35NewPassword1", AV35NewPassword1);
         lblTextblockemail_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockemail_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockemail_Visible), 5, 0)));
         edtavUseremail1_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Visible), 5, 0)));
         /* Execute user subroutine: 'SHOW ALL USER FIELDS' */
         S172 ();
         if (returnInSub) return;
      }
   }

   /// <summary>
   /// Enables the name, email, first-name and last-name inputs and switches their class from
   /// ReadonlyAttributeBlack to Attribute. User id, RepId and the roles text field are not touched
   /// and stay read-only.
   /// </summary>
   protected void S172( )
   {
      /* 'SHOW ALL USER FIELDS' Routine */
      edtavUsername1_Enabled = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUsername1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUsername1_Enabled), 5, 0)));
      edtavUseremail1_Enabled = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Enabled), 5, 0)));
      edtavUserfirstname1_Enabled = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserfirstname1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserfirstname1_Enabled), 5, 0)));
      edtavUserlastname1_Enabled = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserlastname1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserlastname1_Enabled), 5, 0)));
      edtavUsername1_Class = "Attribute";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUsername1_Internalname, "Class", edtavUsername1_Class);
      edtavUseremail1_Class = "Attribute";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Class", edtavUseremail1_Class);
      edtavUserfirstname1_Class = "Attribute";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserfirstname1_Internalname, "Class", edtavUserfirstname1_Class);
      edtavUserlastname1_Class = "Attribute";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserlastname1_Internalname, "Class", edtavUserlastname1_Class);
   }

   /// <summary>
   /// This and the next three handlers pass grid paging requests (first, previous, next, last)
   /// straight to the matching subgrid1 paging method, with no other state change.
   /// </summary>
   protected void E13352( )
   {
      /* Subfile_Firstpage_Routine */
      subgrid1_firstpage( ) ;
   }

   protected void E14352( )
   {
      /* Subfile_Previouspage_Routine */
      subgrid1_previouspage( ) ;
   }

   protected void E15352( )
   {
      /* Subfile_Nextpage_Routine */
      subgrid1_nextpage( ) ;
   }

   protected void E16352( )
   {
      /* Subfile_Lastpage_Routine */
      subgrid1_lastpage( ) ;
   }

   /// <summary>
   /// Prepares the panel for a new user by clearing the error caption and the form copies and
   /// applying the read-only layout, then calls S122 and S142, which override parts of it. The
   /// result: Save and Cancel are shown, Edit is hidden, password, name, email, first name and last
   /// name are editable, and user id stays locked. The roles grid, its label and the roles text
   /// field all end up hidden.
   /// </summary>
   protected void E19352( )
   {
      /* 'ADD' Routine */
      lblErrorstb_Caption = "";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
      tblRolestablegrid_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblRolestablegrid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblRolestablegrid_Visible), 5, 0)));
      edtavUserrolesstr1_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserrolesstr1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserrolesstr1_Visible), 5, 0)));
      // Zero marks the form as holding no existing user, so a Delete pressed before saving skips
      // the delete in E17352.
      AV16UserId1 = 0;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV16UserId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16UserId1), 10, 0)));
      AV20UserName1 = "";
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV20UserName1", AV20UserName1);
      AV12UserEmail1 = "";
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV12UserEmail1", AV12UserEmail1);
      AV14UserFirstName1 = "";
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV14UserFirstName1", AV14UserFirstName1);
      AV18UserLastName1 = "";
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV18UserLastName1", AV18UserLastName1);
      // RepId is not cleared like the other fields; it keeps the stored repository id so a new
      // user goes to the same repository.
      AV8RepId1 = AV7RepId;
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV8RepId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV8RepId1), 10, 0)));
      AV22UserRolesStr1 = "";
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV22UserRolesStr1", AV22UserRolesStr1);
      AV35NewPassword1 = "";
      context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV35NewPassword1", AV35NewPassword1);
      tblUserinfotable_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblUserinfotable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblUserinfotable_Visible), 5, 0)));
      bttBtncancel_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtncancel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtncancel_Visible), 5, 0)));
      bttBtnsave_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnsave_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnsave_Visible), 5, 0)));
      bttBtnedit_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnedit_Visible), 5, 0)));
      edtavUserid1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserid1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserid1_Enabled), 5, 0)));
      edtavUsername1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUsername1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUsername1_Enabled), 5, 0)));
      edtavUseremail1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Enabled), 5, 0)));
      edtavUserfirstname1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserfirstname1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserfirstname1_Enabled), 5, 0)));
      edtavUserlastname1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserlastname1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserlastname1_Enabled), 5, 0)));
      edtavUserrolesstr1_Enabled = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserrolesstr1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserrolesstr1_Enabled), 5, 0)));
      edtavRepid1_Visible = 0;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavRepid1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavRepid1_Visible), 5, 0)));
      edtavUserid1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserid1_Internalname, "Class", edtavUserid1_Class);
      edtavUsername1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUsername1_Internalname, "Class", edtavUsername1_Class);
      edtavUseremail1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Class", edtavUseremail1_Class);
      edtavUserfirstname1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserfirstname1_Internalname, "Class", edtavUserfirstname1_Class);
      edtavUserlastname1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserlastname1_Internalname, "Class", edtavUserlastname1_Class);
      edtavRepid1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavRepid1_Internalname, "Class", edtavRepid1_Class);
      edtavUserrolesstr1_Class = "ReadonlyAttributeBlack";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserrolesstr1_Internalname, "Class", edtavUserrolesstr1_Class);
      lblTextblockemail_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockemail_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockemail_Visible), 5, 0)));
      edtavUseremail1_Visible = 1;
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Visible), 5, 0)));
      /* Execute user subroutine: 'SHOW DATA' */
      S122 ();
      if (returnInSub) return;
      /* Execute user subroutine: 'ALLOW USER CHANGE PASSWORD' */
      S142 ();
      if (returnInSub) return;
   }

   /// <summary>
   /// Deletes the user in AV16UserId1. When that id is 0, only the error caption is cleared.
   /// Otherwise the user is loaded and its transaction messages are shown. On a successful load,
   /// the user is deleted unless its "&lt;auth type&gt;\&lt;name&gt;" id matches the current
   /// context user, in which case "Cannot delete this user" is shown instead.
   /// </summary>
   protected void E17352( )
   {
      /* 'DELETE' Routine */
      lblErrorstb_Caption = "";
      context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
      if ( AV16UserId1 != 0 )
      {
         AV9User = new SdtGAMUserInterop(context).loaduser(AV16UserId1) ;
         // The caption first takes the load messages, so if the load fails those messages stay
         // visible and no deletion is attempted.
         lblErrorstb_Caption = AV9User.gxTpr_Trnmessages;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
         if ( AV9User.gxTpr_Trnissuccess )
         {
            GXt_SdtGxContext1 = GxContext;
            new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
            GxContext = GXt_SdtGxContext1;
            AV53UserIdDelete = StringUtil.Trim( AV9User.gxTpr_Userauttypename)+"\\"+StringUtil.Trim( AV9User.gxTpr_Username);
            // Both sides are trimmed before the comparison, so padding on either the built id or
            // the context id does not let a user delete the account they are logged in with.
            if ( StringUtil.StrCmp(StringUtil.Trim( AV53UserIdDelete), StringUtil.Trim( GxContext.gxTpr_Userid)) != 0 )
            {
               // deleteuser returns a success flag. On false, the messages are read back from
               // AV9User.gxTpr_Trnmessages.
               if ( new SdtGAMUserInterop(context).deleteuser(AV9User) )
               {
                  lblErrorstb_Caption = context.GetMessage( "User deleted successfully", "");
                  context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
                  if ( StringUtil.StrCmp(StringUtil.Trim( AV53UserIdDelete), StringUtil.Trim( GxContext.gxTpr_Userid)) == 0 )
                  {
                     context.wjLoc = formatLink("main.aspx") ;
                     context.wjLocDisableFrm = 1;
                  }
               }
               else
               {
                  lblErrorstb_Caption = AV9User.gxTpr_Trnmessages;
                  context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
               }
            }
            else
            {
               lblErrorstb_Caption = context.GetMessage( "Cannot delete this user", "");
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
            }
         }
      }
   }

   /// <summary>
   /// Builds one grid row per role returned by getallroles, with 1-based indexes. For each role it
   /// sets AV26roleAssigned to whether AV44UserIdCurrent holds that role in application
   /// AV31AppName. For example, roles A, B and C with the user holding only B give rows false,
   /// true, false.
   /// </summary>
   private void E23353( )
   {
      AV71GXV6 = 1;
      AV70GXV5 = new SdtGAMRoleInterop(context).getallroles() ;
      while ( AV71GXV6 <= AV70GXV5.Count )
      {
         AV43GAMRole = ((SdtGAMRole)AV70GXV5.Item(AV71GXV6));
         AV24roleId = AV43GAMRole.gxTpr_Roleid;
         AV25roleName = AV43GAMRole.gxTpr_Rolename;
         AV26roleAssigned = false;
         AV73GXV8 = 1;
         // The user's role list is fetched again on each pass of the outer loop, and its own
         // counter AV73GXV8 restarts at 1 each time.
         AV72GXV7 = new SdtGAMUserInterop(context).usergetapproles(AV44UserIdCurrent, AV31AppName) ;
         while ( AV73GXV8 <= AV72GXV7.Count )
         {
            AV27GAMUserRole = ((SdtGAMRole)AV72GXV7.Item(AV73GXV8));
            // Roles are matched by id, not by name. The inner loop does not stop on a match, but
            // the flag only goes from false to true, so the result is the same.
            if ( AV24roleId == AV27GAMUserRole.gxTpr_Roleid )
            {
               AV26roleAssigned = true;
            }
            AV73GXV8 = (int)(AV73GXV8+1);
         }
         // The check uses the form copies, trimmed and lowercased, compared with the message text
         // for local\admin. For example, "Local\Admin " becomes "local\admin", and the assigned
         // checkbox on that row is disabled.
         AV61UserContext = AV37AuthorizationTypeName1+"\\"+AV20UserName1;
         if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV61UserContext)), context.GetMessage( "local\\admin", "")) != 0 )
         {
            chkavRoleassigned.Enabled = 1;
         }
         else
         {
            chkavRoleassigned.Enabled = 0;
         }
         // When wbStart holds -1, it is left unchanged. Any other value is set to 105 before each
         // row is sent.
         if ( wbStart != -1 )
         {
            wbStart = 105;
         }
         // Each role sends both rows in this order before the outer counter advances, so grid rows
         // follow the order of getallroles.
         sendrow_1053( ) ;
         sendsecurityrow_1053( ) ;
         AV71GXV6 = (int)(AV71GXV6+1);
      }
   }

   /// <summary>
   /// When wbgen is true, writes the opening of table tblTable3 with tbody, tr and td, then renders
   /// table2 inside that cell. When false, table2 is called with false and this method writes no
   /// markup.
   /// </summary>
   protected void wb_table1_2_352( bool wbgen )
   {
      if ( wbgen )
      {
         // sStyleString is reset so tblTable3 starts without an inline style left from an earlier
         // table.
         sStyleString = "";
         GxWebStd.gx_table_start( context, tblTable3_Internalname, tblTable3_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
         context.WriteHtmlText( "<tbody>") ;
         context.WriteHtmlText( "<tr>") ;
         context.WriteHtmlText( "<td>") ;
         wb_table2_5_352( true) ;
      }
      else
      {
         wb_table2_5_352( false) ;
      }
   }
}
}
