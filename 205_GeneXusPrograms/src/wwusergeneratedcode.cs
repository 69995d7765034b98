/*
 * Drives a user-administration web component. STRUP2U0 runs first on a request: it fires the Start
 * event (E172U2), which hides the edit, password, insert and roles panels. On a POST it then reads
 * and range-checks the posted filter, edit, password and role fields and the selected grid row
 * into AV variables, echoing each back through the AJAX response. E182U2 fills the grid with one
 * row per user from SdtGAMUserInterop.getalluser, and the other handlers act on the values
 * STRUP2U0 read: saving edits, changing a password, inserting a user, and moving roles between two
 * list boxes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.WebControls;
namespace GeneXus.Programs
{
   public partial class wwuser : GXWebComponent, IRequiresSessionState
   {
      /// <summary>
      /// Handles per-request startup. It makes the grid columns and filter fields read-only, runs
      /// Start, and then reads posted values (on a POST to a component that was not just created)
      /// or calls dynload_actions otherwise. The event handlers below work only with the AV values
      /// assigned here, so they see stale or default values if this has not run.
      /// </summary>
      protected void STRUP2U0( )
      {
         context.Gx_err = 0 ;
         // The grid column editors are disabled only on the server, while the three filter fields
         // below also push Enabled=0 to the client.
         edtavRepid_Enabled = 0;
         edtavUseremail_Enabled = 0;
         edtavUserfirstname_Enabled = 0;
         edtavUserlastname_Enabled = 0;
         edtavUsercredate_Enabled = 0;
         edtavRoles_Enabled = 0;
         edtavUserid1_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUserid1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUserid1_Enabled), 5, 0)));
         edtavUsername1_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUsername1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUsername1_Enabled), 5, 0)));
         edtavUseremail1_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavUseremail1_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUseremail1_Enabled), 5, 0)));
         // wbGlbDoneStart is 0 while Start runs and 1 afterwards; nDoneStart records that Start
         // has completed for this request.
         context.wbGlbDoneStart = 0;
         /* Execute Start event if defined. */
         /* Execute user event: Start */
         E172U2 ();
         context.wbGlbDoneStart = 1;
         nDoneStart = 1;
         sXEvt = cgiGet( "_EventName");
         if ( ! GetJustCreated( ) && StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // The vROLEDRAGINFO hidden field is deserialized into AV36RoleDragInfo before any
            // visible field is read.
            ajax_req_read_hidden_sdt(cgiGet( sPrefix+"vROLEDRAGINFO"), AV36RoleDragInfo);
            /* Read variables values. */
            if ( ( context.localUtil.CToN( cgiGet( edtavUserid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) < Convert.ToDecimal( 0 ) ) || ( context.localUtil.CToN( cgiGet( edtavUserid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) > Convert.ToDecimal( 9999999999L ) ) )
            {
               // An id outside 0..9999999999 (ten digits, the width used when it is echoed back)
               // adds GXM_badnum against vUSERID1, moves focus there, sets wbErr and resets the
               // value to 0. For example, "-5" and "12345678901" both take this branch.
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vUSERID1");
               GX_FocusControl = edtavUserid1_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV29UserId1 = 0;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV29UserId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV29UserId1), 10, 0)));
            }
            else
            {
               // An in-range value is truncated to long and echoed as a 10-wide number with
               // leading spaces trimmed, e.g. 42 becomes "42".
               AV29UserId1 = (long)(context.localUtil.CToN( cgiGet( edtavUserid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV29UserId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV29UserId1), 10, 0)));
            }
            // Applies the same 0..9999999999 check to the rep id filter, although Start hides that
            // field.
            if ( ( context.localUtil.CToN( cgiGet( edtavRepid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) < Convert.ToDecimal( 0 ) ) || ( context.localUtil.CToN( cgiGet( edtavRepid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) > Convert.ToDecimal( 9999999999L ) ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vREPID1");
               GX_FocusControl = edtavRepid1_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV15RepId1 = 0;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV15RepId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV15RepId1), 10, 0)));
            }
            else
            {
               AV15RepId1 = (long)(context.localUtil.CToN( cgiGet( edtavRepid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV15RepId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV15RepId1), 10, 0)));
            }
            // Text fields are taken as posted, with no checks; each echo keeps the client and
            // server copies of the variable equal.
            AV34UserName1 = cgiGet( edtavUsername1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV34UserName1", AV34UserName1);
            AV23UserEmail1 = cgiGet( edtavUseremail1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV23UserEmail1", AV23UserEmail1);
            AV26UserFirstName1 = cgiGet( edtavUserfirstname1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV26UserFirstName1", AV26UserFirstName1);
            AV31UserLastName1 = cgiGet( edtavUserlastname1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV31UserLastName1", AV31UserLastName1);
            // The old, new and confirm password fields feed E122U2; the fields suffixed 2 below
            // feed E132U2.
            AV13OldPassword = cgiGet( edtavOldpassword_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV13OldPassword", AV13OldPassword);
            AV11NewPassword = cgiGet( edtavNewpassword_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV11NewPassword", AV11NewPassword);
            AV40ConfirmNewPassword = cgiGet( edtavConfirmnewpassword_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV40ConfirmNewPassword", AV40ConfirmNewPassword);
            // The list box gets its name and posted current value, and the selection is then
            // parsed as a role id with "." as the decimal point; E152U2 and E162U2 treat 0 as no
            // selection.
            lstavRoles1.Name = lstavRoles1_Internalname;
            lstavRoles1.CurrentValue = cgiGet( lstavRoles1_Internalname);
            AV17Roles1 = (long)(NumberUtil.Val( cgiGet( lstavRoles1_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV17Roles1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV17Roles1), 10, 0)));
            lstavAllroles.Name = lstavAllroles_Internalname;
            lstavAllroles.CurrentValue = cgiGet( lstavAllroles_Internalname);
            AV6AllRoles = (long)(NumberUtil.Val( cgiGet( lstavAllroles_Internalname), "."));
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV6AllRoles", StringUtil.LTrim( StringUtil.Str( (decimal)(AV6AllRoles), 10, 0)));
            AV35UserName2 = cgiGet( edtavUsername2_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV35UserName2", AV35UserName2);
            AV24UserEmail2 = cgiGet( edtavUseremail2_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV24UserEmail2", AV24UserEmail2);
            AV27UserFirstName2 = cgiGet( edtavUserfirstname2_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV27UserFirstName2", AV27UserFirstName2);
            AV32UserLastName2 = cgiGet( edtavUserlastname2_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV32UserLastName2", AV32UserLastName2);
            AV12NewPassword2 = cgiGet( edtavNewpassword2_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV12NewPassword2", AV12NewPassword2);
            AV7ConfirmNewPassword2 = cgiGet( edtavConfirmnewpassword2_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV7ConfirmNewPassword2", AV7ConfirmNewPassword2);
            // nRC_GXsfl_10 is the posted grid row count, parsed with the language's decimal and
            // thousands separators.
            nRC_GXsfl_10 = (short)(context.localUtil.CToN( cgiGet( sPrefix+"nRC_GXsfl_10"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            // AutTypeName1 and UserCreDate1 come from prefixed hidden fields, not editable
            // controls; E122U2 later joins AutTypeName1 with UserName1 to build the login.
            AV39AutTypeName1 = cgiGet( sPrefix+"vAUTTYPENAME1");
            AV21UserCreDate1 = context.localUtil.CToD( cgiGet( sPrefix+"vUSERCREDATE1"), 0);
            /* Read subfile selected row values. */
            nGXsfl_10_idx = (short)(context.localUtil.CToN( cgiGet( subGrid1_Internalname+"_ROW"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            // The selected row index is zero-padded to four digits (7 becomes "0007"). It is set
            // before SubsflControlProps_102 runs and is passed to CheckSecurityRow2U10.
            sGXsfl_10_idx = StringUtil.PadL( StringUtil.LTrim( StringUtil.Str( (decimal)(nGXsfl_10_idx), 4, 0)), 4, "0");
            SubsflControlProps_102( ) ;
            // Index 0 means no grid row was posted, so the row columns are not read.
            if ( nGXsfl_10_idx > 0 )
            {
               /* Read variables values. */
               AV18Update = cgiGet( edtavUpdate_Internalname);
               AV28UserId = (long)(context.localUtil.CToN( cgiGet( edtavUserid_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               AV33UserName = cgiGet( edtavUsername_Internalname);
               AV38AutTypeName = cgiGet( edtavAuttypename_Internalname);
               AV14RepId = (long)(context.localUtil.CToN( cgiGet( edtavRepid_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               AV22UserEmail = cgiGet( edtavUseremail_Internalname);
               AV25UserFirstName = cgiGet( edtavUserfirstname_Internalname);
               AV30UserLastName = cgiGet( edtavUserlastname_Internalname);
               // The grid date is parsed with the language date format, unlike the hidden
               // UserCreDate1, which uses format 0.
               AV20UserCreDate = context.localUtil.CToD( cgiGet( edtavUsercredate_Internalname), DateTimeUtil.MapDateFormat(context.GetLanguageProperty( "date_fmt")));
               AV16Roles = cgiGet( edtavRoles_Internalname);
               // If the row check sets GxWebError, the method returns at once and GXKey is not
               // read.
               CheckSecurityRow2U10( sGXsfl_10_idx) ;
               if ( GxWebError != 0 )
               {
                  return  ;
               }
            }
            // GXKey is decrypted from the GX_SESSION_ID cookie with the server key.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs only the Start event, without the field disabling or post reading that STRUP2U0 does;
      /// returnInSub allows an early stop.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: Start */
         E172U2 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// The Start event hides the edit, password, insert and roles panels, the save and cancel
      /// buttons, and the rep id filter. Each request therefore begins with these hidden, and the
      /// handlers below show again only what they need. Each flag is also sent to the client as a
      /// Visible property.
      /// </summary>
      protected void E172U2( )
      {
         /* 'DoStart' Routine */
         tblTableedit_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableedit_Visible), 5, 0)));
         tblTablepassword_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTablepassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTablepassword_Visible), 5, 0)));
         bttButtonsave_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttButtonsave_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtonsave_Visible), 5, 0)));
         bttButtoncanceledit_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, bttButtoncanceledit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttButtoncanceledit_Visible), 5, 0)));
         tblTableinsert_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableinsert_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableinsert_Visible), 5, 0)));
         tblTableroles_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableroles_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableroles_Visible), 5, 0)));
         edtavRepid1_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavRepid1_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavRepid1_Visible), 5, 0)));
      }

      /// <summary>
      /// The Load event emits one grid row per user. It fetches all users, copies each user's
      /// fields into the row variables (strings right-trimmed, creation date with its time reset)
      /// and sends the row with sendrow_102 and sendsecurityrow_102. The collection is indexed from
      /// 1 to Count, so an empty collection sends no rows. AV19User is left holding the last user
      /// in the list.
      /// </summary>
      private void E182U2( )
      {
         /* Load Routine */
         AV49GXV2 = 1;
         AV48GXV1 = new SdtGAMUserInterop(context).getalluser();
         while ( AV49GXV2 <= AV48GXV1.Count )
         {
            AV19User = ((SdtGAMUser)AV48GXV1.Item(AV49GXV2));
            AV33UserName = StringUtil.RTrim( AV19User.gxTpr_Username);
            AV28UserId = AV19User.gxTpr_Userid;
            AV22UserEmail = StringUtil.RTrim( AV19User.gxTpr_Useremail);
            AV25UserFirstName = StringUtil.RTrim( AV19User.gxTpr_Userfirstname);
            AV30UserLastName = StringUtil.RTrim( AV19User.gxTpr_Userlastname);
            AV20UserCreDate = DateTimeUtil.ResetTime(AV19User.gxTpr_Usercredate);
            AV14RepId = AV19User.gxTpr_Repid;
            AV38AutTypeName = AV19User.gxTpr_Userauttypename;
            // wbStart is set to 10 for each row unless it holds -1.
            if ( wbStart != -1 )
            {
               wbStart = 10;
            }
            sendrow_102( ) ;
            sendsecurityrow_102( ) ;
            AV49GXV2 = (int)(AV49GXV2+1);
         }
      }

      /// <summary>
      /// DoUpdate copies the four edit fields into AV19User, pushing the object to the client after
      /// each change, and then calls saveuser. AV19User is not reassigned here, so the save applies
      /// to whatever user object it already holds. Success calls S112 and failure calls S122; if
      /// returnInSub is not set, either path shows the object's transaction messages in the error
      /// caption.
      /// </summary>
      protected void E112U2( )
      {
         /* 'DoUpdate' Routine */
         AV19User.gxTpr_Useremail = AV23UserEmail1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
         AV19User.gxTpr_Username = AV34UserName1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
         AV19User.gxTpr_Userfirstname = AV26UserFirstName1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
         AV19User.gxTpr_Userlastname = AV31UserLastName1;
         context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
         if ( new SdtGAMUserInterop(context).saveuser(AV19User) )
         {
            S112 ();
            if (returnInSub) return;
            lblTextblockerror_Caption = AV19User.gxTpr_Trnmessages;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockerror_Internalname, "Caption", lblTextblockerror_Caption);
         }
         else
         {
            S122 ();
            if (returnInSub) return;
            lblTextblockerror_Caption = AV19User.gxTpr_Trnmessages;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockerror_Internalname, "Caption", lblTextblockerror_Caption);
         }
      }

      /// <summary>
      /// DoChangePassword first compares the confirmation with the new password. A mismatch shows
      /// an error, hides the success label and keeps the password panel open without calling the
      /// user service.
      /// </summary>
      protected void E122U2( )
      {
         /* 'DoChangePassword' Routine */
         if ( StringUtil.StrCmp(AV40ConfirmNewPassword, AV11NewPassword) != 0 )
         {
            lblTextblockerror_Caption = context.GetMessage( "Password doesn't match", "");
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockerror_Internalname, "Caption", lblTextblockerror_Caption);
            lblTextblockchgpwd_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockchgpwd_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockchgpwd_Visible), 5, 0)));
            tblTablepassword_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTablepassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTablepassword_Visible), 5, 0)));
         }
         else
         {
            // The login is the authentication type and the user name joined by a backslash; for
            // example, "Local" and "admin" give "Local\admin".
            AV41GAMResult = new SdtGAMUserInterop(context).userchangepasswordverbose(AV39AutTypeName1+"\\"+AV34UserName1, AV13OldPassword, AV11NewPassword);
            // Success shows the confirmation label, hides the password panel and sets a success
            // caption. Failure appends the service messages to the caption and keeps the panel
            // open for another try.
            if ( AV41GAMResult.gxTpr_Issuccess )
            {
               lblTextblockchgpwd_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockchgpwd_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockchgpwd_Visible), 5, 0)));
               tblTablepassword_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTablepassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTablepassword_Visible), 5, 0)));
               lblTextblockerror_Caption = context.GetMessage( "Change Password Sucessfully.", "");
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockerror_Internalname, "Caption", lblTextblockerror_Caption);
            }
            else
            {
               lblTextblockerror_Caption = context.GetMessage( "Cannot change Password: ", "")+AV41GAMResult.gxTpr_Messages;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockerror_Internalname, "Caption", lblTextblockerror_Caption);
               lblTextblockchgpwd_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockchgpwd_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblockchgpwd_Visible), 5, 0)));
               tblTablepassword_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTablepassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTablepassword_Visible), 5, 0)));
            }
         }
         // The edit panel is shown at the end of every path, because Start hid it for this
         // request.
         tblTableedit_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableedit_Visible), 5, 0)));
      }

      /// <summary>
      /// DoInsert creates a user from the insert fields. Mismatched passwords keep the insert panel
      /// open with an error and create nothing.
      /// </summary>
      protected void E132U2( )
      {
         /* 'DoInsert' Routine */
         if ( StringUtil.StrCmp(AV7ConfirmNewPassword2, AV12NewPassword2) != 0 )
         {
            lblTextblockerror_Caption = context.GetMessage( "Password doesn't match", "");
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockerror_Internalname, "Caption", lblTextblockerror_Caption);
            tblTableinsert_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableinsert_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableinsert_Visible), 5, 0)));
         }
         else
         {
            // A new SdtGAMUser replaces AV19User, so a later DoUpdate in the same request acts on
            // the newly built user and not on a grid user.
            AV19User = new SdtGAMUser(context);
            AV19User.gxTpr_Username = AV35UserName2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
            AV19User.gxTpr_Userpwd = AV12NewPassword2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
            AV19User.gxTpr_Useremail = AV24UserEmail2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
            AV19User.gxTpr_Userfirstname = AV27UserFirstName2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
            AV19User.gxTpr_Userlastname = AV32UserLastName2;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
            // The authentication type is set to the localized "Local" message text, not taken from
            // any field.
            AV19User.gxTpr_Userauttypename = context.GetMessage( "Local", "");
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri(sPrefix, false, "AV19User", AV19User);
            // On success the insert panel is hidden and the edit panel shown; on failure the
            // insert panel stays open. Both paths then show AV19User's transaction messages.
            if ( new SdtGAMUserInterop(context).insertuser(AV19User) )
            {
               tblTableinsert_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableinsert_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableinsert_Visible), 5, 0)));
               tblTableedit_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableedit_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableedit_Visible), 5, 0)));
            }
            else
            {
               tblTableinsert_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableinsert_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableinsert_Visible), 5, 0)));
            }
            lblTextblockerror_Caption = AV19User.gxTpr_Trnmessages;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockerror_Internalname, "Caption", lblTextblockerror_Caption);
         }
      }

      /// <summary>
      /// DoExecuteRoles rebuilds both list boxes for the user in AV29UserId1. lstavRoles1 gets the
      /// roles assigned to that user, and lstavAllroles gets every role not already in lstavRoles1.
      /// Both lists are cleared first, so repeated clicks do not duplicate items.
      /// </summary>
      protected void E142U2( )
      {
         /* 'DoExecuteRoles' Routine */
         lstavRoles1.removeAllItems();
         AV51GXV4 = 1;
         // AV50GXV3 holds the user's roles and AV51GXV4 is its cursor, starting at 1.
         AV50GXV3 = new SdtGAMUserInterop(context).usergetallroles(AV29UserId1);
         while ( AV51GXV4 <= AV50GXV3.Count )
         {
            AV9GAMRole = ((SdtGAMRole)AV50GXV3.Item(AV51GXV4));
            lstavRoles1.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(AV9GAMRole.gxTpr_Roleid), 10, 0)), AV9GAMRole.gxTpr_Rolename, 0);
            AV51GXV4 = (int)(AV51GXV4+1);
         }
         lstavAllroles.removeAllItems();
         AV53GXV6 = 1;
         AV52GXV5 = new SdtGAMRoleInterop(context).getallroles();
         while ( AV53GXV6 <= AV52GXV5.Count )
         {
            AV9GAMRole = ((SdtGAMRole)AV52GXV5.Item(AV53GXV6));
            // Membership is tested by scanning the item values of lstavRoles1. For example, if the
            // user has roles 2 and 5 and all roles are 1, 2, 5 and 7, lstavAllroles receives only
            // 1 and 7.
            AV45found = false;
            AV5i = 1;
            while ( AV5i <= lstavRoles1.ItemCount )
            {
               if ( NumberUtil.Val( lstavRoles1.getItemValue(AV5i), ".") == Convert.ToDecimal( AV9GAMRole.gxTpr_Roleid) )
               {
                  AV45found = true;
                  // The scan stops at the first match, because one hit is enough to exclude the
                  // role.
                  if (true) break;
               }
               AV5i = (int)(AV5i+1);
            }
            if ( ! AV45found )
            {
               lstavAllroles.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(AV9GAMRole.gxTpr_Roleid), 10, 0)), AV9GAMRole.gxTpr_Rolename, 0);
            }
            AV53GXV6 = (int)(AV53GXV6+1);
         }
         // S112 runs after both lists are filled; if it sets returnInSub, the handler stops before
         // showing the roles panel.
         S112 ();
         if (returnInSub) return;
         tblTableroles_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableroles_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableroles_Visible), 5, 0)));
      }

      /// <summary>
      /// AddRole moves the selected role from the available list to the assigned list. When
      /// AV6AllRoles is 0 (no selection), nothing happens and the roles panel stays hidden from
      /// Start.
      /// </summary>
      protected void E152U2( )
      {
         /* Addrole_Click Routine */
         if ( 0 != AV6AllRoles )
         {
            // The id and name of the added item come from AV42SDTCurrentRole as it stands after
            // S132 returns.
            S132 ();
            if (returnInSub) return;
            lstavRoles1.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(AV42SDTCurrentRole.gxTpr_Roleid), 10, 0)), AV42SDTCurrentRole.gxTpr_Rolename, 0);
            // The selected role is removed from the available list by its id, trimmed the same way
            // as the values added at line-building time, e.g. 7 becomes "7".
            lstavAllroles.removeItem(StringUtil.LTrim( StringUtil.Str( (decimal)(AV6AllRoles), 10, 0)));
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV6AllRoles", StringUtil.LTrim( StringUtil.Str( (decimal)(AV6AllRoles), 10, 0)));
            // S112 is called after the lists change, and returnInSub can stop the handler before
            // the panel is shown.
            S112 ();
            if (returnInSub) return;
            tblTableroles_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableroles_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableroles_Visible), 5, 0)));
         }
      }

      /// <summary>
      /// RemoveRole mirrors AddRole: the selected assigned role, taken from AV17Roles1, goes back
      /// to the available list, and a value of 0 does nothing.
      /// </summary>
      protected void E162U2( )
      {
         /* Removerole_Click Routine */
         if ( 0 != AV17Roles1 )
         {
            // The item returned to the available list takes its id and name from
            // AV42SDTCurrentRole as it stands after S142 returns.
            S142 ();
            if (returnInSub) return;
            lstavAllroles.addItem(StringUtil.Trim( StringUtil.Str( (decimal)(AV42SDTCurrentRole.gxTpr_Roleid), 10, 0)), AV42SDTCurrentRole.gxTpr_Rolename, 0);
            // The role is removed from the assigned list by the trimmed string form of AV17Roles1,
            // matching the trimmed ids used when items were added.
            lstavRoles1.removeItem(StringUtil.LTrim( StringUtil.Str( (decimal)(AV17Roles1), 10, 0)));
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV17Roles1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV17Roles1), 10, 0)));
            S112 ();
            if (returnInSub) return;
            tblTableroles_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, tblTableroles_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblTableroles_Visible), 5, 0)));
         }
      }
   }
}
