/*
 * Resets the wwpermissions web component to a known starting state before it handles a request.
 * Strings become empty, and the form, grid, row, column and message-list objects are created anew.
 * Three typed collections of GAM roles, application types and permissions are also created, along
 * with the GAM objects they hold. After the reset, every listed edit control in both grids is
 * disabled.
 */
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.XML;
using GeneXus.Http.Client;
namespace GeneXus.Programs
{
	public partial class wwpermissions : GXWebComponent, System.Web.SessionState.IRequiresSessionState
	{
		public override void initialize( )
		{
			gxfirstwebparm = "";
			sPrefix = "";
			AV9AppName = "";
			GXKey = "";
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			GX_FocusControl = "";
			Form = new GXWebForm();
			sXEvt = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			edtavPermission1_Internalname = "";
			AV22Permission1 = "";
			edtavRepid1_Internalname = "";
			edtavRoleid1_Internalname = "";
			edtavApptypeid1_Internalname = "";
			edtavApptypeprmid1_Internalname = "";
			chkavAllow1_Internalname = "";
			AV34PermissionName1 = "";
			edtavPermissionname1_Internalname = "";
			AV39Permission2 = "";
			edtavPermission2_Internalname = "";
			edtavRepid2_Internalname = "";
			edtavRoleid2_Internalname = "";
			edtavApptypeid2_Internalname = "";
			chkavAllow2_Internalname = "";
			edtavApptypeprmid2_Internalname = "";
			AV38PermissionName2 = "";
			edtavPermissionname2_Internalname = "";
			GXCCtl = "";
			// Grid1 and Grid2 each get a container, and further down a column and a row object, so
			// the two permission grids are built separately.
			Grid1Container = new GXWebGrid( context);
			Grid2Container = new GXWebGrid( context);
			// BackMsgLst and LclMsgLst start as two separate empty message lists.
			BackMsgLst = new msglist();
			LclMsgLst = new msglist();
			forbiddenHiddens = "";
			hsh = "";
			AV16errorMessage = "";
			GxContext = new SdtGxContext( context);
			GXt_SdtGxContext1 = new SdtGxContext( context);
			AV6gxresources = new SdtGXResources( context);
			AV28AppTypeName = "";
			// Each collection is created by its element class name inside the GeneXus.Programs
			// namespace; two of the collections hold SdtGAMPermissionAppTypeRole items.
			AV52GXV1 = new GxExternalCollection( context, "SdtGAMRole", "GeneXus.Programs");
			AV5GamRole = new SdtGAMRole(context);
			AV54GXV3 = new GxExternalCollection( context, "SdtGAMAppType", "GeneXus.Programs");
			AV30GamAppType = new SdtGAMAppType(context);
			AV56GXV5 = new GxExternalCollection( context, "SdtGAMPermissionAppTypeRole", "GeneXus.Programs");
			AV18GAMPermissionAppTypeRole = new SdtGAMPermissionAppTypeRole(context);
			AV44GAMPermissionAppTypeName = "";
			AV45aux = "";
			AV58GXV7 = new GxExternalCollection( context, "SdtGAMPermissionAppTypeRole", "GeneXus.Programs");
			AV29message = "";
			AV60GXV9 = new GxExternalCollection( context, "SdtGAMPermissionAppTypeRole", "GeneXus.Programs");
			sStyleString = "";
			TempTags = "";
			lblTextblock13_Jsonclick = "";
			lblTextblockapptype_Jsonclick = "";
			lblTextblockforkb_Jsonclick = "";
			lblTextblockserver_Jsonclick = "";
			Grid1Column = new GXWebColumn();
			subGrid1_Linesclass = "";
			Grid2Column = new GXWebColumn();
			subGrid2_Linesclass = "";
			ClassString = "";
			StyleString = "";
			bttButtonedit_Jsonclick = "";
			bttButtonsave_Jsonclick = "";
			bttButtoncancel_Jsonclick = "";
			Grid1Row = new GXWebRow();
			ROClassString = "";
			Grid2Row = new GXWebRow();
			// The error code is cleared so that later steps start with no error.
			context.Gx_err = 0;
			// Setting Enabled to 0 disables the error message field and the id, name and
			// permission fields of both grids.
			edtavErrormessage_Enabled = 0;
			edtavPermission1_Enabled = 0;
			edtavRepid1_Enabled = 0;
			edtavRoleid1_Enabled = 0;
			edtavApptypeid1_Enabled = 0;
			edtavApptypeprmid1_Enabled = 0;
			edtavPermissionname1_Enabled = 0;
			edtavPermission2_Enabled = 0;
			edtavRepid2_Enabled = 0;
			edtavRoleid2_Enabled = 0;
			edtavApptypeid2_Enabled = 0;
			edtavApptypeprmid2_Enabled = 0;
			edtavPermissionname2_Enabled = 0;
		}

	}
}
