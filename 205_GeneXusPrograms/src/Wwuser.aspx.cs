/*
 * Puts the wwuser web component into a known starting state. String fields become empty and dates
 * become DateTime.MinValue. The grid, form, message lists and GAM user and role objects are built
 * fresh against the shared context. Last, it clears the context's error code and disables a set of
 * edit controls.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Controls;
using GeneXus.Cryptography;
using GeneXus.Data.ADO;
using GeneXus.Http;
using GeneXus.Metadata;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XMLSerialize;
namespace GeneXus.Programs {
   public partial class wwuser : GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Overrides the GXWebComponent hook. Each string field gets an empty value instead of null,
      /// so a check such as x == "" is true for all of them right after this runs.
      /// </summary>
      public override void initialize( )
      {
         gxfirstwebparm = "";
         sPrefix = "";
         GXKey = "";
         sDynURL = "";
         FormProcess = "";
         bodyStyle = "";
         // Drag-info objects are built with the current context, as are the other Sdt and grid
         // objects below, so they share its connection and request state.
         AV36RoleDragInfo = new SdtRoleDragInfo(context);
         AV39AutTypeName1 = "";
         // DateTime.MinValue is the empty date used here, and AV20UserCreDate gets the same value
         // further down.
         AV21UserCreDate1 = DateTime.MinValue;
         GX_FocusControl = "";
         lblTextblockerror_Jsonclick = "";
         Form = new GXWebForm();
         sXEvt = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         AV18Update = "";
         edtavUpdate_Internalname = "";
         edtavUserid_Internalname = "";
         AV33UserName = "";
         edtavUsername_Internalname = "";
         AV38AutTypeName = "";
         edtavAuttypename_Internalname = "";
         edtavRepid_Internalname = "";
         AV22UserEmail = "";
         edtavUseremail_Internalname = "";
         AV25UserFirstName = "";
         edtavUserfirstname_Internalname = "";
         AV30UserLastName = "";
         edtavUserlastname_Internalname = "";
         AV20UserCreDate = DateTime.MinValue;
         edtavUsercredate_Internalname = "";
         AV16Roles = "";
         edtavRoles_Internalname = "";
         // A new grid container is created here, so grid content from an earlier use of this
         // instance is discarded rather than appended to.
         Grid1Container = new GXWebGrid(context);
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         forbiddenHiddens = "";
         hsh = "";
         AV34UserName1 = "";
         AV23UserEmail1 = "";
         AV26UserFirstName1 = "";
         AV31UserLastName1 = "";
         AV13OldPassword = "";
         AV11NewPassword = "";
         AV40ConfirmNewPassword = "";
         AV35UserName2 = "";
         AV24UserEmail2 = "";
         AV27UserFirstName2 = "";
         AV32UserLastName2 = "";
         AV12NewPassword2 = "";
         AV7ConfirmNewPassword2 = "";
         // The collection's item type is named by strings: class SdtGAMUser in namespace
         // GeneXus.Programs. AV19User on the next line is a single object of that same type.
         AV48GXV1 = new GxExternalCollection(context, "SdtGAMUser", "GeneXus.Programs");
         AV19User = new SdtGAMUser(context);
         AV41GAMResult = new SdtGAMResult(context);
         // Two separate collections are created for SdtGAMRole items, this one and AV52GXV5 below,
         // each paired with its own role object.
         AV50GXV3 = new GxExternalCollection(context, "SdtGAMRole", "GeneXus.Programs");
         AV9GAMRole = new SdtGAMRole(context);
         AV52GXV5 = new GxExternalCollection(context, "SdtGAMRole", "GeneXus.Programs");
         AV42SDTCurrentRole = new SdtRoleDragInfo(context);
         AV44text = "";
         sStyleString = "";
         lblTextblock7_Jsonclick = "";
         TempTags = "";
         ClassString = "";
         StyleString = "";
         lblTextblock8_Jsonclick = "";
         lblTextblock14_Jsonclick = "";
         lblTextblock15_Jsonclick = "";
         lblTextblock9_Jsonclick = "";
         lblTextblock10_Jsonclick = "";
         bttButton1_Jsonclick = "";
         bttButtoncancelcreate_Jsonclick = "";
         lblTextblock13_Jsonclick = "";
         lblTextblock2_Jsonclick = "";
         lblTextblock3_Jsonclick = "";
         lblTextblock11_Jsonclick = "";
         lblTextblock12_Jsonclick = "";
         bttButtonsave_Jsonclick = "";
         bttButtonedit_Jsonclick = "";
         bttButtoncanceledit_Jsonclick = "";
         lblTextblockchgpwd_Jsonclick = "";
         lblTextblockroles_Jsonclick = "";
         imgImageadditem_Jsonclick = "";
         imgImageremoveitem_Jsonclick = "";
         bttButton2_Jsonclick = "";
         bttButtoncancelrol_Jsonclick = "";
         lblTextblock4_Jsonclick = "";
         lblTextblock5_Jsonclick = "";
         lblTextblock6_Jsonclick = "";
         bttButtonchangepassword_Jsonclick = "";
         bttButtoncancelpwd_Jsonclick = "";
         bttButtonnewuser_Jsonclick = "";
         subGrid1_Linesclass = "";
         Grid1Column = new GXWebColumn();
         Grid1Row = new GXWebRow();
         AV54Update_GXI = "";
         ROClassString = "";
         // Resets the error code on the shared context to 0, so a value left by earlier work on
         // that context does not carry into this component.
         context.Gx_err = 0;
         // Setting Enabled to 0 starts each of these edit controls disabled.
         edtavRepid_Enabled = 0;
         edtavUseremail_Enabled = 0;
         edtavUserfirstname_Enabled = 0;
         edtavUserlastname_Enabled = 0;
         edtavUsercredate_Enabled = 0;
         edtavRoles_Enabled = 0;
         edtavUserid1_Enabled = 0;
         edtavUsername1_Enabled = 0;
         edtavUseremail1_Enabled = 0;
      }

   }
}
