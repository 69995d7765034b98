/*
 * Prepares the state of a web component that shows two grids, a detail panel and edit buttons,
 * before any request is handled. init_default_properties builds each control's client name from
 * sPrefix. initialize_properties calls it and then sets default visibility, enabled flags, CSS
 * classes and grid layout. initialize resets the component's fields to empty values and creates
 * its grid, message-list and SDT objects. cleanup flushes output and, only for the main object,
 * closes connections.
 */
using System;
using GeneXus.DataAccess;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Application;
using GeneXus.Http;
using System.Web.SessionState;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Jalnora.Procedure;
using GeneXus.Security;
using GeneXus.Reorg;
using GeneXus.WebControls;
using System.Web;

namespace GeneXus.Programs {
	public partial class users : GeneXus.Http.GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Each client name is sPrefix followed by a fixed upper-case id. With the empty prefix that
      /// initialize assigns, the names are the bare ids, such as "FIRSTBTN". The names are computed
      /// when this runs, so a prefix changed later has no effect until this runs again.
      /// </summary>
      protected void init_default_properties( )
      {
         imgFirstbtn_Internalname = sPrefix+"FIRSTBTN";
         imgPrevbtn_Internalname = sPrefix+"PREVBTN";
         imgNextbtn_Internalname = sPrefix+"NEXTBTN";
         imgLastbtn_Internalname = sPrefix+"LASTBTN";
         edtavFilter_Internalname = sPrefix+"vFILTER";
         imgImage2_Internalname = sPrefix+"IMAGE2";
         imgNewbtn_Internalname = sPrefix+"NEWBTN";
         imgDeletebtn_Internalname = sPrefix+"DELETEBTN";
         tblTable4_Internalname = sPrefix+"TABLE4";
         edtavGamauthorizationtypenamelocal_Internalname = sPrefix+"vGAMAUTHORIZATIONTYPENAMELOCAL";
         chkavKbselected_Internalname = sPrefix+"vKBSELECTED";
         lblErrorstb_Internalname = sPrefix+"ERRORSTB";
         imgImage4_Internalname = sPrefix+"IMAGE4";
         lblTextblock3_Internalname = sPrefix+"TEXTBLOCK3";
         bttBtnedit_Internalname = sPrefix+"BTNEDIT";
         bttBtnsave_Internalname = sPrefix+"BTNSAVE";
         bttBtncancel_Internalname = sPrefix+"BTNCANCEL";
         tblTable2_Internalname = sPrefix+"TABLE2";
         imgImage5_Internalname = sPrefix+"IMAGE5";
         lblTextblock1_Internalname = sPrefix+"TEXTBLOCK1";
         edtavUserid1_Internalname = sPrefix+"vUSERID1";
         edtavRepid1_Internalname = sPrefix+"vREPID1";
         edtavAuthorizationtypename1_Internalname = sPrefix+"vAUTHORIZATIONTYPENAME1";
         lblTextblock2_Internalname = sPrefix+"TEXTBLOCK2";
         edtavUsername1_Internalname = sPrefix+"vUSERNAME1";
         lblTextblockemail_Internalname = sPrefix+"TEXTBLOCKEMAIL";
         edtavUseremail1_Internalname = sPrefix+"vUSEREMAIL1";
         lblTextblock5_Internalname = sPrefix+"TEXTBLOCK5";
         edtavUserfirstname1_Internalname = sPrefix+"vUSERFIRSTNAME1";
         lblTextblock6_Internalname = sPrefix+"TEXTBLOCK6";
         edtavUserlastname1_Internalname = sPrefix+"vUSERLASTNAME1";
         lblTextblockpassword_Internalname = sPrefix+"TEXTBLOCKPASSWORD";
         edtavNewpassword1_Internalname = sPrefix+"vNEWPASSWORD1";
         lblTextblockroles_Internalname = sPrefix+"TEXTBLOCKROLES";
         edtavUserrolesstr1_Internalname = sPrefix+"vUSERROLESSTR1";
         tblRolestablegrid_Internalname = sPrefix+"ROLESTABLEGRID";
         tblTable1_Internalname = sPrefix+"TABLE1";
         tblUserinfotable_Internalname = sPrefix+"USERINFOTABLE";
         tblTable3_Internalname = sPrefix+"TABLE3";
         // The form and both grids get the same prefix, so two instances of the component on one
         // page produce distinct element names.
         Form.Internalname = sPrefix+"FORM";
         subGrid1_Internalname = sPrefix+"GRID1";
         subGrid2_Internalname = sPrefix+"GRID2";
      }

      /// <summary>
      /// Names are built first because the defaults below belong to controls identified by those
      /// names. The rest sets visibility, enabled state, CSS classes, click handlers and grid
      /// styling.
      /// </summary>
      public override void initialize_properties( )
      {
         init_default_properties();
         edtavRoleid_Jsonclick = "";
         // The role id column gets visibility 0, while the role name column and the assigned
         // checkbox get -1. Other controls in this method use 1.
         edtavRoleid_Visible = 0;
         edtavRolename_Jsonclick = "";
         edtavRolename_Visible = -1;
         chkavRoleassigned.Visible = -1;
         edtavAuthorizationtypename_Jsonclick = "";
         edtavUsername_Jsonclick = "";
         edtavUserid_Jsonclick = "";
         edtavRepid_Jsonclick = "";
         edtavUsercredate_Jsonclick = "";
         edtavUserlastname_Jsonclick = "";
         edtavUserfirstname_Jsonclick = "";
         edtavUseremail_Jsonclick = "";
         edtavUserrolesstr_Jsonclick = "";
         imgDeletebtn_Visible = 1;
         imgNewbtn_Visible = 1;
         edtavFilter_Jsonclick = "";
         bttBtncancel_Visible = 1;
         bttBtnsave_Visible = 1;
         bttBtnedit_Visible = 1;
         // Grid2 allows neither collapsing nor selection. Grid1, set further down, allows
         // selection and hovering, each with its own color.
         subGrid2_Allowcollapsing = 0;
         subGrid2_Allowselection = 0;
         edtavRoleid_Enabled = 1;
         edtavRolename_Enabled = 1;
         chkavRoleassigned.Enabled = 1;
         subGrid2_Class = "noHeaderGrid";
         edtavUserrolesstr1_Jsonclick = "";
         lblTextblockroles_Visible = 1;
         edtavNewpassword1_Jsonclick = "";
         lblTextblockpassword_Visible = 1;
         edtavUserlastname1_Jsonclick = "";
         edtavUserfirstname1_Jsonclick = "";
         edtavUseremail1_Jsonclick = "";
         lblTextblockemail_Visible = 1;
         edtavUsername1_Jsonclick = "";
         edtavAuthorizationtypename1_Jsonclick = "";
         edtavRepid1_Jsonclick = "";
         edtavUserid1_Jsonclick = "";
         subGrid1_Allowcollapsing = 0;
         subGrid1_Hoveringcolor = 15724527;
         subGrid1_Allowhovering = -1;
         subGrid1_Selectioncolor = 14674166;
         subGrid1_Allowselection = 1;
         // The Grid1 columns for repository, creation date, names, email and roles are disabled
         // for editing. initialize repeats these flags.
         edtavRepid_Enabled = 0;
         edtavUsercredate_Enabled = 0;
         edtavUserlastname_Enabled = 0;
         edtavUserfirstname_Enabled = 0;
         edtavUseremail_Enabled = 0;
         edtavUserrolesstr_Enabled = 0;
         subGrid1_Class = "Grid";
         edtavGamauthorizationtypenamelocal_Jsonclick = "";
         // The detail-panel fields that follow are enabled and visible by default, with the
         // "Attribute" CSS class.
         edtavAuthorizationtypename1_Visible = 1;
         edtavUserrolesstr1_Class = "Attribute";
         edtavRepid1_Class = "Attribute";
         edtavUserlastname1_Class = "Attribute";
         edtavUserfirstname1_Class = "Attribute";
         edtavUseremail1_Class = "Attribute";
         edtavUsername1_Class = "Attribute";
         edtavUserid1_Class = "Attribute";
         edtavRepid1_Visible = 1;
         edtavUserrolesstr1_Enabled = 1;
         edtavUserlastname1_Enabled = 1;
         edtavUserfirstname1_Enabled = 1;
         edtavUseremail1_Enabled = 1;
         edtavUsername1_Enabled = 1;
         edtavUserid1_Enabled = 1;
         edtavUseremail1_Visible = 1;
         tblUserinfotable_Visible = 1;
         edtavUserrolesstr1_Visible = 1;
         tblRolestablegrid_Visible = 1;
         edtavGamauthorizationtypenamelocal_Visible = 1;
         chkavKbselected.Visible = 1;
         edtavNewpassword1_Visible = 1;
         // Grid2 gets a fixed height of 148 and width of 414. Its title font is set to 1pt bold.
         subGrid2_Height = 148;
         subGrid2_Width = 414;
         subGrid2_Titlefont = "font-family:Microsoft Sans Serif;font-size:1pt;font-weight:bold;";
         subGrid2_Backcolorstyle = 2;
         subGrid1_Width = 30;
         subGrid1_Backcolorstyle = 3;
         chkavKbselected.Caption = "";
         // The error caption is resolved through context.GetMessage with the key "errorsTB"
         // instead of being hard-coded.
         lblErrorstb_Caption = context.GetMessage( "errorsTB", "");
         // Grid1 shows 20 rows at a time.
         subGrid1_Rows = 20;
      }

      /// <summary>
      /// Returning false means the component does not declare single-page-application support to
      /// the base class.
      /// </summary>
      protected override bool IsSpaSupported( )
      {
         return false ;
      }

      /// <summary>
      /// Left empty, so no dynamic events are registered beyond what the base class provides.
      /// </summary>
      public override void InitializeDynEvents( )
      {
      }

		/// <summary>
		/// The order here is buffered output first, then cursors, then connections. Connections are
		/// closed only when IsMain is true, so a component embedded in another page leaves the
		/// host's connections open.
		/// </summary>
		public override void cleanup( )
		{
         base.flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
		}
      /// <summary>
      /// Has no body, so calling it from cleanup currently releases nothing.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Every string field is set to "" and the date to DateTime.MinValue. Every grid, row,
      /// column, message list and SDT object is created here, so later code reads defined values
      /// rather than leftovers from earlier use of the instance.
      /// </summary>
      public override void initialize( )
      {
         gxfirstwebparm = "";
         sPrefix = "";
         AV40filter = "";
         AV31AppName = "";
         GXKey = "";
         AV37AuthorizationTypeName1 = "";
         AV20UserName1 = "";
         sDynURL = "";
         FormProcess = "";
         bodyStyle = "";
         GX_FocusControl = "";
         // A fresh form object is created on each call. Internalname is assigned to it only in
         // init_default_properties, so that method must run after this one for the form to get its
         // prefixed name.
         Form = new GeneXus.Http.GXWebForm();
         sXEvt = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         AV21UserRolesStr = "";
         edtavUserrolesstr_Internalname = "";
         AV11UserEmail = "";
         edtavUseremail_Internalname = "";
         AV13UserFirstName = "";
         edtavUserfirstname_Internalname = "";
         AV17UserLastName = "";
         edtavUserlastname_Internalname = "";
         AV10UserCreDate = (DateTime)(DateTime.MinValue);
         edtavUsercredate_Internalname = "";
         edtavRepid_Internalname = "";
         edtavUserid_Internalname = "";
         AV19UserName = "";
         edtavUsername_Internalname = "";
         AV32AuthorizationTypeName = "";
         edtavAuthorizationtypename_Internalname = "";
         chkavRoleassigned_Internalname = "";
         AV25roleName = "";
         edtavRolename_Internalname = "";
         edtavRoleid_Internalname = "";
         GXCCtl = "";
         // Grid1 and Grid2 get their own containers, both bound to the current context.
         Grid1Container = new GeneXus.WebControls.GXWebGrid( context);
         Grid2Container = new GeneXus.WebControls.GXWebGrid( context);
         // BackMsgLst and LclMsgLst are two separate message lists.
         BackMsgLst = new GeneXus.Application.msglist();
         LclMsgLst = new GeneXus.Application.msglist();
         forbiddenHiddens = "";
         hsh = "";
         AV42GAMAuthorizationTypeNameLocal = "";
         AV12UserEmail1 = "";
         AV14UserFirstName1 = "";
         AV18UserLastName1 = "";
         AV35NewPassword1 = "";
         AV22UserRolesStr1 = "";
         // The context, resources, permissions and interop SDTs are all created against the same
         // context as the rest of the component.
         GxContext = new SdtGxContext( context);
         AV34gxresources = new SdtGXResources( context);
         AV39Permission = "";
         AV33GXPermissions = new SdtGXPermissions( context);
         AV30GamuserInterop = new SdtGAMUserInterop( context);
         AV5GamInterop = new SdtGAMInterop( context);
         AV38confirmDeleteMsg = "";
         imgDeletebtn_Jsonclick = "";
         // Each external collection is created with its element type name and the
         // "GeneXus.Programs" namespace. AV70GXV5 and AV72GXV7 are separate role collections from
         // AV68GXV3.
         AV66GXV1 = new GXExternalCollection<SdtGAMUser>( context, "SdtGAMUser", "GeneXus.Programs");
         AV9User = new SdtGAMUser( context);
         AV68GXV3 = new GXExternalCollection<SdtGAMRole>( context, "SdtGAMRole", "GeneXus.Programs");
         AV43GAMRole = new SdtGAMRole( context);
         AV61UserContext = "";
         AV63ContextUserId = "";
         AV62BLServices = new SdtBlServices( context);
         AV6GAMResult = new SdtGAMResult( context);
         // GXt_SdtGxContext1 is a separate instance from GxContext, though both are built from the
         // same context.
         GXt_SdtGxContext1 = new SdtGxContext( context);
         AV53UserIdDelete = "";
         AV70GXV5 = new GXExternalCollection<SdtGAMRole>( context, "SdtGAMRole", "GeneXus.Programs");
         AV72GXV7 = new GXExternalCollection<SdtGAMRole>( context, "SdtGAMRole", "GeneXus.Programs");
         AV27GAMUserRole = new SdtGAMRole( context);
         sStyleString = "";
         TempTags = "";
         ClassString = "";
         StyleString = "";
         lblErrorstb_Jsonclick = "";
         subGrid1_Linesclass = "";
         Grid1Column = new GeneXus.WebControls.GXWebColumn();
         lblTextblock1_Jsonclick = "";
         lblTextblock2_Jsonclick = "";
         lblTextblockemail_Jsonclick = "";
         lblTextblock5_Jsonclick = "";
         lblTextblock6_Jsonclick = "";
         lblTextblockpassword_Jsonclick = "";
         lblTextblockroles_Jsonclick = "";
         subGrid2_Linesclass = "";
         Grid2Column = new GeneXus.WebControls.GXWebColumn();
         lblTextblock3_Jsonclick = "";
         bttBtnedit_Jsonclick = "";
         bttBtnsave_Jsonclick = "";
         bttBtncancel_Jsonclick = "";
         imgFirstbtn_Jsonclick = "";
         imgPrevbtn_Jsonclick = "";
         imgNextbtn_Jsonclick = "";
         imgLastbtn_Jsonclick = "";
         imgNewbtn_Jsonclick = "";
         // The row objects for both grids are created here, alongside ROClassString.
         Grid1Row = new GeneXus.WebControls.GXWebRow();
         ROClassString = "";
         Grid2Row = new GeneXus.WebControls.GXWebRow();
         // Resets the context's error code to 0 so a value left from earlier processing is not
         // read as a failure.
         context.Gx_err = 0;
         // These read-only flags overlap with initialize_properties. That method sets
         // edtavRolename_Enabled and edtavRoleid_Enabled to 1, while here they become 0, so the
         // final value depends on which of the two methods runs last.
         edtavUserrolesstr_Enabled = 0;
         edtavUseremail_Enabled = 0;
         edtavUserfirstname_Enabled = 0;
         edtavUserlastname_Enabled = 0;
         edtavUsercredate_Enabled = 0;
         edtavRepid_Enabled = 0;
         edtavRolename_Enabled = 0;
         edtavRoleid_Enabled = 0;
      }
   }
}
