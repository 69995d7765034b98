/*
 * Drives the user detail form of a web component. It shows a user's data read-only, saves new or
 * edited users, assigns roles from a grid and changes passwords. E22352 and E18352 fill working
 * copies with the suffix 1 (AV16UserId1, AV20UserName1 and so on) from the loaded values, and the
 * form edits those copies. E12352 copies them into a GAM user and saves it. Every change to a
 * control property or variable is also sent to the browser through ajax_rsp_assign_prop or
 * ajax_rsp_assign_attri, so each assignment is paired with such a call. Subroutines signal an
 * early stop through returnInSub, which is checked after each call.
 */
namespace GeneXus.Programs {
   using System;
   using System.Web;
   using System.Web.SessionState;
   using System.Web.Security;
   using Jalnora.Security;
   using System.Data.SqlTypes;
   using GeneXus.Data.NTier;
   using GeneXus.Data.NTier.ADO;
   using Jalnora.Data;
   using GeneXus.Data;
   using GeneXus.Procedure;
   using GeneXus.Sql;
   using GeneXus.Utils;
   using GeneXus.Web;
   using GeneXus.XML;
   using GeneXus.Search;
   using GeneXus.Http;
   using GeneXus.Http.Client;
   using GeneXus.Mail;
   using GeneXus.IO;
   using GeneXus.Properties;
   using System.Xml.Serialization;
   public partial class users : GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Resets the form to view mode for the loaded user. It clears the message, copies the loaded
      /// values into the editable copies, and hides the roles grid in favour of the roles text. It
      /// then decides whether delete and email are visible and locks every field.
      /// </summary>
      protected void E22352( )
      {
         lblErrorstb_Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
         tblRolestablegrid_Visible = 0;
         // Numeric properties go to the client as text: Str(1, 5, 0) gives a five-character field
         // with leading spaces, and LTrim turns it into 1.
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblRolestablegrid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblRolestablegrid_Visible), 5, 0)));
         edtavUserrolesstr1_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserrolesstr1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserrolesstr1_Visible), 5, 0)));
         // The copies are what the inputs show and what E12352 saves; the loaded values without
         // the 1 suffix are only read here.
         AV16UserId1 = AV15UserId;
         // Ids are formatted with Str(value, 10, 0), a ten-character field, and then left-trimmed.
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV16UserId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16UserId1), 10, 0)));
         AV20UserName1 = AV19UserName;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV20UserName1", AV20UserName1);
         AV12UserEmail1 = AV11UserEmail;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV12UserEmail1", AV12UserEmail1);
         AV14UserFirstName1 = AV13UserFirstName;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV14UserFirstName1", AV14UserFirstName1);
         AV18UserLastName1 = AV17UserLastName;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV18UserLastName1", AV18UserLastName1);
         AV8RepId1 = AV7RepId;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV8RepId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV8RepId1), 10, 0)));
         AV22UserRolesStr1 = AV21UserRolesStr;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV22UserRolesStr1", AV22UserRolesStr1);
         AV37AuthorizationTypeName1 = AV32AuthorizationTypeName;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV37AuthorizationTypeName1", AV37AuthorizationTypeName1);
         // Refreshes GxContext, whose Userid identifies the signed-in user for the permission
         // checks below. The temporary is needed because execute takes an out argument.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         // The view-mode button state is the info table shown, Edit visible, and Save and Cancel
         // hidden.
         tblUserinfotable_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblUserinfotable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblUserinfotable_Visible), 5, 0)));
         bttBtncancel_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtncancel_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtncancel_Visible), 5, 0)));
         bttBtnsave_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnsave_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnsave_Visible), 5, 0)));
         bttBtnedit_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttBtnedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnedit_Visible), 5, 0)));
         // Joins the authorization type and the user name with a backslash; for example, Local and
         // Admin give Local\Admin.
         AV61UserContext = AV37AuthorizationTypeName1+"\\"+AV20UserName1;
         // Delete is hidden for the account that matches local\admin and for anyone without the
         // server manage-security permission. The left side is trimmed and lowercased, so
         // Local\Admin matches the text GetMessage returns for local\admin. When the name already
         // matches, || stops early and the permission call is skipped.
         if ( ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV61UserContext)), context.GetMessage( "local\\admin", "")) == 0 ) || ! AV30GamuserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) )
         {
            imgDeletebtn_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, imgDeletebtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(imgDeletebtn_Visible), 5, 0)));
         }
         else
         {
            imgDeletebtn_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, imgDeletebtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(imgDeletebtn_Visible), 5, 0)));
         }
         // The email row is shown only for users whose authorization type equals
         // AV42GAMAuthorizationTypeNameLocal.
         if ( StringUtil.StrCmp(AV37AuthorizationTypeName1, AV42GAMAuthorizationTypeNameLocal) != 0 )
         {
            lblTextblockemail_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockemail_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockemail_Visible), 5, 0)));
            edtavUseremail1_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Visible), 5, 0)));
         }
         else
         {
            lblTextblockemail_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockemail_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockemail_Visible), 5, 0)));
            edtavUseremail1_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Visible), 5, 0)));
         }
         // Every field is disabled and styled ReadonlyAttributeBlack below, so the form is
         // read-only after this event.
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
         // RepId is hidden as well as locked.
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
         // The password row stays hidden in view mode; E12352 treats an empty new password on an
         // existing user as no change.
         lblTextblockpassword_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockpassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockpassword_Visible), 5, 0)));
         edtavNewpassword1_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavNewpassword1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavNewpassword1_Visible), 5, 0)));
      }

      /// <summary>
      /// Hides the roles grid, the user info table, the authorization type and the email row, and
      /// clears the message, so none of the user panels stays visible.
      /// </summary>
      protected void S112( )
      {
         tblRolestablegrid_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblRolestablegrid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblRolestablegrid_Visible), 5, 0)));
         tblUserinfotable_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblUserinfotable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblUserinfotable_Visible), 5, 0)));
         lblErrorstb_Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
         edtavAuthorizationtypename1_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavAuthorizationtypename1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavAuthorizationtypename1_Visible), 5, 0)));
         lblTextblockemail_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockemail_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockemail_Visible), 5, 0)));
         edtavUseremail1_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Visible), 5, 0)));
      }

      /// <summary>
      /// Performs the same view-mode reset as E22352 with fewer steps. It leaves out the roles text
      /// copy, the roles field lock and style, the context refresh, and the delete and email
      /// decisions, so those controls keep whatever state they had.
      /// </summary>
      protected void E18352( )
      {
         lblErrorstb_Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
         tblRolestablegrid_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblRolestablegrid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblRolestablegrid_Visible), 5, 0)));
         edtavUserrolesstr1_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserrolesstr1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserrolesstr1_Visible), 5, 0)));
         AV16UserId1 = AV15UserId;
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
         lblTextblockpassword_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockpassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockpassword_Visible), 5, 0)));
         edtavNewpassword1_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavNewpassword1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavNewpassword1_Visible), 5, 0)));
      }

      /// <summary>
      /// Saves the user from the form. Id 0 means a new user, which needs a password and is
      /// inserted. Any other id is loaded and saved, and then the roles grid and an optional
      /// password change are applied. Messages build up in lblErrorstb_Caption. New-user failures
      /// run S122 and S142, existing-user failures run S122 and, for local users, S132, and success
      /// runs S152.
      /// </summary>
      protected void E12352( )
      {
         // The same id test is repeated below to choose between insert and save, so the user
         // object and the branch always agree.
         if ( AV16UserId1 == 0 )
         {
            AV9User = new SdtGAMUser(context);
         }
         else
         {
            AV9User = new SdtGAMUserInterop(context ).loaduser(AV16UserId1);
         }
         // Each field set is followed by sending the whole AV9User to the client; name, email and
         // names come from the editable copies.
         AV9User.gxTpr_Useremail = AV12UserEmail1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV9User", AV9User);
         AV9User.gxTpr_Username = AV20UserName1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV9User", AV9User);
         AV9User.gxTpr_Userfirstname = AV14UserFirstName1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV9User", AV9User);
         AV9User.gxTpr_Userlastname = AV18UserLastName1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV9User", AV9User);
         if ( AV16UserId1 == 0 )
         {
            // An empty password stops a new user before any service call.
            if ( StringUtil.Len( AV35NewPassword1) == 0 )
            {
               // The text goes through GetMessage, so a translation can replace it.
               lblErrorstb_Caption = context.GetMessage( "Password cannot be empty", "");
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
               S122 ();
               // returnInSub, set by the subroutine, ends the event at once.
               if (returnInSub) return;
               S142 ();
               if (returnInSub) return;
            }
            else
            {
               // Built from the loaded AV32AuthorizationTypeName and AV19UserName rather than the
               // edited copies, unlike the check for existing users further down.
               AV63ContextUserId = AV32AuthorizationTypeName+"\\"+AV19UserName;
               // The change is blocked only when both conditions hold: the signed-in user lacks
               // manage-security permission and is not the user being created. For example,
               // Local\bob setting his own password passes without the permission.
               if ( ! AV30GamuserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) && ( StringUtil.StrCmp(AV63ContextUserId, GxContext.gxTpr_Userid) != 0 ) )
               {
                  lblErrorstb_Caption = context.GetMessage( "You cannot modifiy this user's password", "");
                  context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
                  S122 ();
                  if (returnInSub) return;
                  S142 ();
                  if (returnInSub) return;
               }
               else
               {
                  AV9User.gxTpr_Userpwd = AV35NewPassword1;
                  context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV9User", AV9User);
                  // On failure the caption is replaced with the user's transaction messages; on
                  // success those messages are appended to the current caption.
                  if ( ! AV62BLServices.insertuser(AV9User) )
                  {
                     lblErrorstb_Caption = AV9User.gxTpr_Trnmessages;
                     context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
                     S122 ();
                     if (returnInSub) return;
                     S142 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     lblErrorstb_Caption += AV9User.gxTpr_Trnmessages;
                     context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
                     S152 ();
                     if (returnInSub) return;
                  }
               }
            }
         }
         else
         {
            // saveuser runs before the roles and the password, so a later role or password failure
            // leaves the saved fields in place.
            if ( new SdtGAMUserInterop(context ).saveuser(AV9User) )
            {
               // The grid posts back its row count, parsed with the session's decimal point and
               // thousands separator; the loop walks that many rows.
               nRC_GXsfl_105 = (short)(context.localUtil.CToN( cgiGet( sPrefix+"nRC_GXsfl_105"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               nGXsfl_105_fel_idx = 0;
               while ( nGXsfl_105_fel_idx < nRC_GXsfl_105 )
               {
                  // Normally the index steps 1, 2, 3. On the last page (subGrid2_Islastpage 1), an
                  // index past subGrid2_Recordsperpage() starts again at 1.
                  nGXsfl_105_fel_idx = (short)(((subGrid2_Islastpage==1)&&(nGXsfl_105_fel_idx+1>subGrid2_Recordsperpage( )) ? 1 : nGXsfl_105_fel_idx+1));
                  // Pads the index to four digits (7 becomes 0007), which is the suffix of the
                  // row's control names.
                  sGXsfl_105_fel_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_105_fel_idx), 4, 0), 4, "0");
                  // Sets the row's control internal names to this index before the cgiGet reads
                  // below, so those reads take this row's posted values.
                  SubsflControlProps_fel_1053( ) ;
                  AV26roleAssigned = StringUtil.StrToBool( cgiGet( chkavRoleassigned_Internalname));
                  AV25roleName = cgiGet( edtavRolename_Internalname);
                  // A role id outside 0 to 9999999999 adds a GXM_badnum message, focuses the
                  // field, sets wbErr, and the loop continues with id 0.
                  if ( ( context.localUtil.CToN( cgiGet( edtavRoleid_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) < Convert.ToDecimal( 0 )) || ( context.localUtil.CToN( cgiGet( edtavRoleid_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) > Convert.ToDecimal( 9999999999L )) )
                  {
                     GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vROLEID");
                     GX_FocusControl = edtavRoleid_Internalname;
                     wbErr = true;
                     AV24roleId = 0;
                  }
                  else
                  {
                     AV24roleId = (long)(context.localUtil.CToN( cgiGet( edtavRoleid_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                  }
                  // A row that fails the security check ends the event at once with GxWebError
                  // set, skipping the remaining rows, the messages and every S1xx call.
                  CheckSecurityRow35105( sGXsfl_105_fel_idx) ;
                  if ( GxWebError != 0 )
                  {
                     return  ;
                  }
                  // Sets or clears this role for the user in application AV31AppName according to
                  // the checkbox, and appends the returned text to the caption.
                  lblErrorstb_Caption += new SdtGAMUserInterop(context ).usersetapprole(AV9User.gxTpr_Userid, AV31AppName, AV24roleId, AV26roleAssigned);
                  context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
               }
               // Zero means the grid posted no rows; the grid index is then set to row 1,
               // formatted as 0001.
               if ( nGXsfl_105_fel_idx == 0 )
               {
                  nGXsfl_105_idx = 1;
                  sGXsfl_105_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_105_idx), 4, 0), 4, "0");
                  SubsflControlProps_1053( ) ;
               }
               nGXsfl_105_fel_idx = 1;
               // The save's transaction messages follow the per-role texts.
               lblErrorstb_Caption += AV9User.gxTpr_Trnmessages;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
               // With a new password, the change is refused when the signed-in user lacks the
               // permission and is not the edited user. Here the name is built from the trimmed
               // edited copies; for example, Local and bob give Local\bob.
               if ( ( StringUtil.Len( AV35NewPassword1) > 0 ) && ! AV30GamuserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) && ( StringUtil.StrCmp(StringUtil.Trim( AV37AuthorizationTypeName1)+"\\"+StringUtil.Trim( AV20UserName1), GxContext.gxTpr_Userid) != 0 ) )
               {
                  lblErrorstb_Caption = lblErrorstb_Caption+context.GetMessage( "You cannot modifiy this user's password", "");
                  context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
                  S122 ();
                  if (returnInSub) return;
                  // S132 runs only for users of the local authorization type named by
                  // AV5GamInterop.
                  if ( StringUtil.StrCmp(AV37AuthorizationTypeName1, AV5GamInterop.gxTpr_Localauthname) == 0 )
                  {
                     S132 ();
                     if (returnInSub) return;
                  }
               }
               else if ( StringUtil.Len( AV35NewPassword1) > 0 )
               {
                  // Changes the password as administrator for the type-and-name identifier, for
                  // example Local\bob.
                  AV6GAMResult = new SdtGAMUserInterop(context ).userchangepasswordadmin(AV37AuthorizationTypeName1+"\\"+AV20UserName1, AV35NewPassword1);
                  if ( AV6GAMResult.gxTpr_Issuccess )
                  {
                     lblErrorstb_Caption += context.GetMessage( "Change Password Successfully.", "");
                     context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
                     S152 ();
                     if (returnInSub) return;
                  }
                  else
                  {
                     // The failure text is appended after the save and role messages already in
                     // the caption.
                     lblErrorstb_Caption = lblErrorstb_Caption+context.GetMessage( "Cannot change Password: ", "")+AV6GAMResult.gxTpr_Messages;
                     context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
                     S122 ();
                     if (returnInSub) return;
                     if ( StringUtil.StrCmp(AV37AuthorizationTypeName1, AV5GamInterop.gxTpr_Localauthname) == 0 )
                     {
                        S132 ();
                        if (returnInSub) return;
                     }
                  }
               }
               else
               {
                  // With no new password to change, the success subroutine runs whatever texts the
                  // role calls returned.
                  S152 ();
                  if (returnInSub) return;
               }
            }
            else
            {
               // A failed save replaces the caption with the user's transaction messages, and no
               // roles are applied.
               lblErrorstb_Caption = AV9User.gxTpr_Trnmessages;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblErrorstb_Internalname, "Caption", lblErrorstb_Caption);
               S122 ();
               if (returnInSub) return;
               if ( StringUtil.StrCmp(AV37AuthorizationTypeName1, AV5GamInterop.gxTpr_Localauthname) == 0 )
               {
                  S132 ();
                  if (returnInSub) return;
               }
            }
         }
      }

   }

}
