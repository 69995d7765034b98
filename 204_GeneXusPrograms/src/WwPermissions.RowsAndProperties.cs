/*
 * Renders each row of the second grid (Grid2) of a permissions web component as HTML, and sets the
 * component's default control names and properties. sendrow_403 works out the row's CSS line
 * class, writes the row's cells in a fixed order and adds the row to Grid2Container. It then calls
 * sendsecurityrow_403, which writes a hidden hash of the row's key ids, and finally advances the
 * shared row counter nGXsfl_40_idx and its padded text form sGXsfl_40_idx for the next call.
 * initialize_properties runs init_default_properties first and then sets default visibility,
 * enabled state and styling for both grids and the form controls. cleanup flushes output and
 * closes connections only for the main object.
 */
using System;
using GeneXus.Encryption;
using GeneXus.XML;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Metadata;
using GeneXus.Data.ADO;
using GeneXus.Data;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Procedure;
using System.Xml.Serialization;
using GeneXus.Http.Client;
using GeneXus.Programs.Common;
namespace GeneXus.Programs
{
	public partial class wwpermissions : GXWebComponent, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Emits one row of Grid2 from the current AV…2 values and the current row index, then
		/// leaves the index pointing at the next row. Callers must set those values before each
		/// call, because they are read here and again by sendsecurityrow_403.
		/// </summary>
		protected void sendrow_403( )
		{
			SubsflControlProps_403( ) ;
			WB300( ) ;
			Grid2Row = GXWebRow.GetNew(context,Grid2Container);
			// Picks the row's CSS class and background from subGrid2_Backcolorstyle. Styles 0 and
			// 2 always use the "Odd" suffix and style 1 uses "Uniform". Only style 3 alternates by
			// row index. If subGrid2_Class is empty, subGrid2_Linesclass is not assigned and keeps
			// whatever value the previous row left in it.
			if ( subGrid2_Backcolorstyle == 0 )
			{
				subGrid2_Backstyle = 0;
				if ( StringUtil.StrCmp(subGrid2_Class, "") != 0 )
				{
					subGrid2_Linesclass = subGrid2_Class+"Odd";
				}
			}
			else if ( subGrid2_Backcolorstyle == 1 )
			{
				subGrid2_Backstyle = 0;
				// Uniform style is the only branch that takes its colour from
				// subGrid2_Allbackcolor; the others force the colour to 0 or leave it as it was.
				subGrid2_Backcolor = subGrid2_Allbackcolor;
				if ( StringUtil.StrCmp(subGrid2_Class, "") != 0 )
				{
					subGrid2_Linesclass = subGrid2_Class+"Uniform";
				}
			}
			else if ( subGrid2_Backcolorstyle == 2 )
			{
				subGrid2_Backstyle = 1;
				if ( StringUtil.StrCmp(subGrid2_Class, "") != 0 )
				{
					subGrid2_Linesclass = subGrid2_Class+"Odd";
				}
				subGrid2_Backcolor = 0;
			}
			else if ( subGrid2_Backcolorstyle == 3 )
			{
				subGrid2_Backstyle = 1;
				// Alternates by parity of the current index: with class "Grid", row 4 gets
				// "GridEven" and row 5 gets "GridOdd". The colour is 0 in both branches, so only
				// the class changes.
				if ( ((int)((nGXsfl_40_idx) % (2))) == 0 )
				{
					subGrid2_Backcolor = 0;
					if ( StringUtil.StrCmp(subGrid2_Class, "") != 0 )
					{
						subGrid2_Linesclass = subGrid2_Class+"Even";
					}
				}
				else
				{
					subGrid2_Backcolor = 0;
					if ( StringUtil.StrCmp(subGrid2_Class, "") != 0 )
					{
						subGrid2_Linesclass = subGrid2_Class+"Odd";
					}
				}
			}
			// Raw <tr>/<td> markup is written only when the container is wrapped; otherwise the
			// columns are sent only through AddColumnProperties.
			if ( Grid2Container.GetWrapped() == 1 )
			{
				// The gxrow attribute carries the four-digit padded index, the same text used in
				// the event handlers and in the hidden hash field name for this row.
				context.WriteHtmlText( "<tr "+" class=\""+subGrid2_Linesclass+"\" style=\""+""+"\""+" gxrow=\""+sGXsfl_40_idx+"\">") ;
			}
			if ( Grid2Container.GetWrapped() == 1 )
			{
				/* Div Control */
				context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\""+""+"\">") ;
			}
			/* Single line edit */
			TempTags = " "+((edtavPermission2_Enabled!=0)&&(edtavPermission2_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 41,'"+sPrefix+"',false,'"+sGXsfl_40_idx+"',40)\"" : " ");
			// The onfocus handler is built only when the field is both enabled and visible;
			// otherwise TempTags is a blank. The same check gates the onchange and onblur handlers
			// appended below.
			ROClassString = "Attribute";
			// Permission text column, passed right-trimmed with no separate formatted value. The
			// column position here must match the order of the column definitions for Grid2.
			Grid2Row.AddColumnProperties("edit", 1, this.isAjaxCallMode( ), new Object[] {(String)edtavPermission2_Internalname,StringUtil.RTrim( AV39Permission2),"",TempTags+((edtavPermission2_Enabled!=0)&&(edtavPermission2_Visible!=0) ? " onchange=\"gx.evt.onchange(this)\" " : " ")+((edtavPermission2_Enabled!=0)&&(edtavPermission2_Visible!=0) ? " onblur=\";gx.evt.onblur(this,41);\"" : " "),"'"+sPrefix+"'"+",false"+",''","","","","","",edtavPermission2_Jsonclick,(short)0,"Attribute","",ROClassString,"",(short)-1,(int)edtavPermission2_Enabled,(short)0,"text","",(short)570,"px",(short)17,"px",100000,(short)0,(short)0,(short)40,(short)1,(short)-1,(short)-1,(bool)true,"String","left",(bool)true});
			// The id columns that follow are written inside cells styled display:none, and
			// initialize_properties sets their Visible flags to 0. As long as those flags stay 0,
			// the cells get no focus or change handlers.
			if ( Grid2Container.GetWrapped() == 1 )
			{
				/* Div Control */
				context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\"display:none;\">") ;
			}
			/* Single line edit */
			TempTags = " "+((edtavRepid2_Enabled!=0)&&(edtavRepid2_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 42,'"+sPrefix+"',false,'"+sGXsfl_40_idx+"',40)\"" : " ");
			ROClassString = "Attribute";
			// Numeric columns pass two forms of the value: a plain ten-digit, zero-decimal
			// conversion using the language's decimal point, and a display value formatted with
			// the ten-position picture. The display value is left-trimmed only when the field is
			// enabled. The onblur handler checks for an integer before the generic blur event
			// fires.
			Grid2Row.AddColumnProperties("edit", 1, this.isAjaxCallMode( ), new Object[] {(String)edtavRepid2_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(AV40RepId2), 10, 0, context.GetLanguageProperty( "decimal_point"), "")),((edtavRepid2_Enabled!=0) ? StringUtil.LTrim( context.localUtil.Format( (decimal)(AV40RepId2), "ZZZZZZZZZ9")) : context.localUtil.Format( (decimal)(AV40RepId2), "ZZZZZZZZZ9")),TempTags+((edtavRepid2_Enabled!=0)&&(edtavRepid2_Visible!=0) ? " onchange=\"gx.evt.onchange(this)\" " : " ")+((edtavRepid2_Enabled!=0)&&(edtavRepid2_Visible!=0) ? " onblur=\"gx.num.valid_integer( this,gx.thousandSeparator);;gx.evt.onblur(this,42);\"" : " "),"'"+sPrefix+"'"+",false"+",''","","","","","",edtavRepid2_Jsonclick,(short)0,"Attribute","",ROClassString,"",(short)0,(int)edtavRepid2_Enabled,(short)0,"text","",(short)80,"px",(short)17,"px",(short)10,(short)0,(short)0,(short)40,(short)1,(short)-1,(short)0,(bool)true,"Id","right",(bool)false});
			if ( Grid2Container.GetWrapped() == 1 )
			{
				/* Div Control */
				context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\"display:none;\">") ;
			}
			/* Single line edit */
			TempTags = " "+((edtavRoleid2_Enabled!=0)&&(edtavRoleid2_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 43,'"+sPrefix+"',false,'"+sGXsfl_40_idx+"',40)\"" : " ");
			ROClassString = "Attribute";
			Grid2Row.AddColumnProperties("edit", 1, this.isAjaxCallMode( ), new Object[] {(String)edtavRoleid2_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(AV41RoleId2), 10, 0, context.GetLanguageProperty( "decimal_point"), "")),((edtavRoleid2_Enabled!=0) ? StringUtil.LTrim( context.localUtil.Format( (decimal)(AV41RoleId2), "ZZZZZZZZZ9")) : context.localUtil.Format( (decimal)(AV41RoleId2), "ZZZZZZZZZ9")),TempTags+((edtavRoleid2_Enabled!=0)&&(edtavRoleid2_Visible!=0) ? " onchange=\"gx.evt.onchange(this)\" " : " ")+((edtavRoleid2_Enabled!=0)&&(edtavRoleid2_Visible!=0) ? " onblur=\"gx.num.valid_integer( this,gx.thousandSeparator);;gx.evt.onblur(this,43);\"" : " "),"'"+sPrefix+"'"+",false"+",''","","","","","",edtavRoleid2_Jsonclick,(short)0,"Attribute","",ROClassString,"",(short)0,(int)edtavRoleid2_Enabled,(short)0,"text","",(short)80,"px",(short)17,"px",(short)10,(short)0,(short)0,(short)40,(short)1,(short)-1,(short)0,(bool)true,"Id","right",(bool)false});
			if ( Grid2Container.GetWrapped() == 1 )
			{
				/* Div Control */
				context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\"display:none;\">") ;
			}
			/* Single line edit */
			TempTags = " "+((edtavApptypeid2_Enabled!=0)&&(edtavApptypeid2_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 44,'"+sPrefix+"',false,'"+sGXsfl_40_idx+"',40)\"" : " ");
			ROClassString = "Attribute";
			// Same pattern as RepId2 and RoleId2, applied to AppTypeId2. This is one of the three
			// ids that also go into the row's hash.
			Grid2Row.AddColumnProperties("edit", 1, this.isAjaxCallMode( ), new Object[] {(String)edtavApptypeid2_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(AV36AppTypeId2), 10, 0, context.GetLanguageProperty( "decimal_point"), "")),((edtavApptypeid2_Enabled!=0) ? StringUtil.LTrim( context.localUtil.Format( (decimal)(AV36AppTypeId2), "ZZZZZZZZZ9")) : context.localUtil.Format( (decimal)(AV36AppTypeId2), "ZZZZZZZZZ9")),TempTags+((edtavApptypeid2_Enabled!=0)&&(edtavApptypeid2_Visible!=0) ? " onchange=\"gx.evt.onchange(this)\" " : " ")+((edtavApptypeid2_Enabled!=0)&&(edtavApptypeid2_Visible!=0) ? " onblur=\"gx.num.valid_integer( this,gx.thousandSeparator);;gx.evt.onblur(this,44);\"" : " "),"'"+sPrefix+"'"+",false"+",''","","","","","",edtavApptypeid2_Jsonclick,(short)0,"Attribute","",ROClassString,"",(short)0,(int)edtavApptypeid2_Enabled,(short)0,"text","",(short)80,"px",(short)17,"px",(short)10,(short)0,(short)0,(short)40,(short)1,(short)-1,(short)0,(bool)true,"Id","right",(bool)false});
			if ( Grid2Container.GetWrapped() == 1 )
			{
				/* Div Control */
				context.WriteHtmlText( "<td valign=\"middle\" align=\"\" style=\""+""+"\">") ;
			}
			/* Check box */
			TempTags = " "+((chkavAllow2.Enabled!=0)&&(chkavAllow2.Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 45,'"+sPrefix+"',false,'"+sGXsfl_40_idx+"',40)\"" : " ");
			// The Allow checkbox is the only visible column besides Permission, because its
			// Visible flag defaults to -1.
			ClassString = "Attribute";
			StyleString = "";
			// The value is sent as a boolean string. Its click handler toggles between 'true' and
			// 'false' and then raises the change event. The handlers are added only when the
			// checkbox is enabled and visible.
			Grid2Row.AddColumnProperties("checkbox", 1, this.isAjaxCallMode( ), new Object[] {(String)chkavAllow2_Internalname,StringUtil.BoolToStr( AV35Allow2),"","",(short)-1,(int)chkavAllow2.Enabled,"true","",StyleString,ClassString,"",TempTags+((chkavAllow2.Enabled!=0)&&(chkavAllow2.Visible!=0) ? " onclick=\"gx.fn.checkboxClick(45, this, 'true', 'false');gx.evt.onchange(this);\" " : " ")+((chkavAllow2.Enabled!=0)&&(chkavAllow2.Visible!=0) ? " onblur=\";gx.evt.onblur(this,45);\"" : " ")});
			if ( Grid2Container.GetWrapped() == 1 )
			{
				/* Div Control */
				context.WriteHtmlText( "<td valign=\"middle\" align=\"right\" style=\"display:none;\">") ;
			}
			/* Single line edit */
			TempTags = " "+((edtavApptypeprmid2_Enabled!=0)&&(edtavApptypeprmid2_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 46,'"+sPrefix+"',false,'"+sGXsfl_40_idx+"',40)\"" : " ");
			ROClassString = "Attribute";
			Grid2Row.AddColumnProperties("edit", 1, this.isAjaxCallMode( ), new Object[] {(String)edtavApptypeprmid2_Internalname,StringUtil.LTrim( StringUtil.NToC( (decimal)(AV37AppTypePrmId2), 10, 0, context.GetLanguageProperty( "decimal_point"), "")),((edtavApptypeprmid2_Enabled!=0) ? StringUtil.LTrim( context.localUtil.Format( (decimal)(AV37AppTypePrmId2), "ZZZZZZZZZ9")) : context.localUtil.Format( (decimal)(AV37AppTypePrmId2), "ZZZZZZZZZ9")),TempTags+((edtavApptypeprmid2_Enabled!=0)&&(edtavApptypeprmid2_Visible!=0) ? " onchange=\"gx.evt.onchange(this)\" " : " ")+((edtavApptypeprmid2_Enabled!=0)&&(edtavApptypeprmid2_Visible!=0) ? " onblur=\"gx.num.valid_integer( this,gx.thousandSeparator);;gx.evt.onblur(this,46);\"" : " "),"'"+sPrefix+"'"+",false"+",''","","","","","",edtavApptypeprmid2_Jsonclick,(short)0,"Attribute","",ROClassString,"",(short)0,(int)edtavApptypeprmid2_Enabled,(short)0,"text","",(short)84,"px",(short)17,"px",(short)10,(short)0,(short)0,(short)40,(short)1,(short)-1,(short)0,(bool)true,"Id","right",(bool)false});
			if ( Grid2Container.GetWrapped() == 1 )
			{
				/* Div Control */
				context.WriteHtmlText( "<td valign=\"middle\" align=\"left\" style=\"display:none;\">") ;
			}
			/* Single line edit */
			TempTags = " "+((edtavPermissionname2_Enabled!=0)&&(edtavPermissionname2_Visible!=0) ? " onfocus=\"gx.evt.onfocus(this, 47,'"+sPrefix+"',false,'"+sGXsfl_40_idx+"',40)\"" : " ");
			ROClassString = "Attribute";
			// Permission name column, handled like the Permission column but in a hidden cell and
			// with Visible 0 by default.
			Grid2Row.AddColumnProperties("edit", 1, this.isAjaxCallMode( ), new Object[] {(String)edtavPermissionname2_Internalname,StringUtil.RTrim( AV38PermissionName2),"",TempTags+((edtavPermissionname2_Enabled!=0)&&(edtavPermissionname2_Visible!=0) ? " onchange=\"gx.evt.onchange(this)\" " : " ")+((edtavPermissionname2_Enabled!=0)&&(edtavPermissionname2_Visible!=0) ? " onblur=\";gx.evt.onblur(this,47);\"" : " "),"'"+sPrefix+"'"+",false"+",''","","","","","",edtavPermissionname2_Jsonclick,(short)0,"Attribute","",ROClassString,"",(short)0,(int)edtavPermissionname2_Enabled,(short)0,"text","",(short)570,"px",(short)17,"px",100000,(short)0,(short)0,(short)40,(short)1,(short)-1,(short)-1,(bool)true,"String","left",(bool)true});
			// The row is added to the container only after all of its columns are set.
			Grid2Container.AddRow(Grid2Row);
			// Runs before the index is advanced, so the hash field is named with this row's index
			// and matches the gxrow value written above.
			sendsecurityrow_403( ) ;
			// Advances the row index. On the last page, when index+1 would pass the
			// records-per-page count, the index wraps to 1. For example, with 10 per page, row 10
			// goes to 1 on the last page and to 11 on any other page.
			nGXsfl_40_idx = (short)(((subGrid2_Islastpage==1)&&(nGXsfl_40_idx+1>subGrid2_Recordsperpage( ))) ? 1 : nGXsfl_40_idx+1);
			// Keeps the text form in step with the numeric index, left-padded with zeros to four
			// characters; for example, 7 becomes "0007".
			sGXsfl_40_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_40_idx), 4, 0), 4, "0");
			// Called again after the index has moved, so it runs with the next row's index rather
			// than the one just rendered.
			SubsflControlProps_403( ) ;
		}

		/// <summary>
		/// Writes a per-row hidden field holding a keyed hash of this row's RoleId2, AppTypeId2 and
		/// AppTypePrmId2. It also logs each of those values.
		/// </summary>
		protected void sendsecurityrow_403( )
		{
			// The hash key is recovered by decrypting the GX_SESSION_ID cookie with the server
			// key, so each row's hash depends on the current session's cookie.
			GXKey = Crypto.Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( ));
			// The hashed text starts with the hidden field's own name, which includes the prefix,
			// grid number and padded row index. It then adds the component name and the three
			// formatted ids, so the same ids in a different row or prefix produce a different
			// hash.
			forbiddenHiddens = sPrefix + "hsh" + "_40_" + sGXsfl_40_idx;
			forbiddenHiddens = forbiddenHiddens + "WWPermissions";
			forbiddenHiddens = forbiddenHiddens + context.localUtil.Format( (decimal)(AV41RoleId2), "ZZZZZZZZZ9");
			forbiddenHiddens = forbiddenHiddens + context.localUtil.Format( (decimal)(AV36AppTypeId2), "ZZZZZZZZZ9");
			forbiddenHiddens = forbiddenHiddens + context.localUtil.Format( (decimal)(AV37AppTypePrmId2), "ZZZZZZZZZ9");
			// The field name is rebuilt from the same parts as the start of the hashed text, so
			// the name and the hash always agree for a given row.
			GxWebStd.gx_hidden_field( context, sPrefix + "hsh" + "_40_" + sGXsfl_40_idx, GXUtil.GetEncryptedHash( forbiddenHiddens, GXKey));
			// One log line per id, using the same ten-position format as the hashed values.
			GXUtil.WriteLog("wwpermissions:[SendSecurityCheck value for]"+"RoleId2:"+context.localUtil.Format( (decimal)(AV41RoleId2), "ZZZZZZZZZ9"));
			GXUtil.WriteLog("wwpermissions:[SendSecurityCheck value for]"+"AppTypeId2:"+context.localUtil.Format( (decimal)(AV36AppTypeId2), "ZZZZZZZZZ9"));
			GXUtil.WriteLog("wwpermissions:[SendSecurityCheck value for]"+"AppTypePrmId2:"+context.localUtil.Format( (decimal)(AV37AppTypePrmId2), "ZZZZZZZZZ9"));
		}

		/// <summary>
		/// Builds each control's internal name by prefixing sPrefix to a fixed suffix. Instances
		/// with different prefixes therefore get different names.
		/// </summary>
		protected void init_default_properties( )
		{
			edtavRepid_Internalname = sPrefix+"vREPID";
			edtavErrormessage_Internalname = sPrefix+"vERRORMESSAGE";
			lblTextblock13_Internalname = sPrefix+"TEXTBLOCK13";
			cmbavRoleid_Internalname = sPrefix+"vROLEID";
			lblTextblockapptype_Internalname = sPrefix+"TEXTBLOCKAPPTYPE";
			cmbavApptypeid_Internalname = sPrefix+"vAPPTYPEID";
			lblTextblockforkb_Internalname = sPrefix+"TEXTBLOCKFORKB";
			lblTextblockserver_Internalname = sPrefix+"TEXTBLOCKSERVER";
			bttButtonedit_Internalname = sPrefix+"BUTTONEDIT";
			bttButtonsave_Internalname = sPrefix+"BUTTONSAVE";
			bttButtoncancel_Internalname = sPrefix+"BUTTONCANCEL";
			tblTable1_Internalname = sPrefix+"TABLE1";
			chkavRemovingsecurity_Internalname = sPrefix+"vREMOVINGSECURITY";
			tblTableedit_Internalname = sPrefix+"TABLEEDIT";
			Form.Internalname = sPrefix+"FORM";
			subGrid1_Internalname = sPrefix+"GRID1";
			subGrid2_Internalname = sPrefix+"GRID2";
		}

		public override void initialize_properties( )
		{
			// Names are assigned first, before the visibility and enabled defaults that follow.
			init_default_properties( ) ;
			edtavPermissionname2_Jsonclick = "";
			// Id and name columns in both grids default to Visible 0. Permission and Allow default
			// to -1, which is the state the row code relies on when deciding whether to attach
			// event handlers.
			edtavPermissionname2_Visible = 0;
			edtavApptypeprmid2_Jsonclick = "";
			edtavApptypeprmid2_Visible = 0;
			chkavAllow2.Visible = -1;
			edtavApptypeid2_Jsonclick = "";
			edtavApptypeid2_Visible = 0;
			edtavRoleid2_Jsonclick = "";
			edtavRoleid2_Visible = 0;
			edtavRepid2_Jsonclick = "";
			edtavRepid2_Visible = 0;
			edtavPermission2_Jsonclick = "";
			edtavPermission2_Visible = -1;
			edtavPermissionname1_Jsonclick = "";
			edtavPermissionname1_Visible = 0;
			chkavAllow1.Visible = -1;
			edtavApptypeprmid1_Jsonclick = "";
			edtavApptypeprmid1_Visible = 0;
			edtavApptypeid1_Jsonclick = "";
			edtavApptypeid1_Visible = 0;
			edtavRoleid1_Jsonclick = "";
			edtavRoleid1_Visible = 0;
			edtavRepid1_Jsonclick = "";
			edtavRepid1_Visible = 0;
			edtavPermission1_Jsonclick = "";
			edtavPermission1_Visible = -1;
			bttButtoncancel_Visible = 1;
			bttButtonsave_Visible = 1;
			bttButtonedit_Visible = 1;
			// Grid2 and Grid1 receive the same hovering, selection, width and class defaults.
			subGrid2_Allowcollapsing = 0;
			subGrid2_Hoveringcolor = (int)(0xEFEFEF);
			subGrid2_Allowhovering = -1;
			subGrid2_Selectioncolor = (int)(0xDFE8F6);
			subGrid2_Allowselection = 1;
			edtavPermissionname2_Enabled = 1;
			edtavApptypeprmid2_Enabled = 1;
			chkavAllow2.Enabled = 1;
			edtavApptypeid2_Enabled = 1;
			edtavRoleid2_Enabled = 1;
			edtavRepid2_Enabled = 1;
			edtavPermission2_Enabled = 1;
			subGrid2_Class = "Grid";
			subGrid2_Visible = 1;
			subGrid1_Allowcollapsing = 0;
			subGrid1_Hoveringcolor = (int)(0xEFEFEF);
			subGrid1_Allowhovering = -1;
			subGrid1_Selectioncolor = (int)(0xDFE8F6);
			subGrid1_Allowselection = 1;
			edtavPermissionname1_Enabled = 1;
			edtavApptypeprmid1_Enabled = 1;
			edtavApptypeid1_Enabled = 1;
			edtavRoleid1_Enabled = 1;
			edtavRepid1_Enabled = 1;
			edtavPermission1_Enabled = 1;
			subGrid1_Class = "Grid";
			lblTextblockserver_Visible = 1;
			cmbavApptypeid_Jsonclick = "";
			lblTextblockapptype_Visible = 1;
			cmbavRoleid.Enabled = 1;
			edtavErrormessage_Jsonclick = "";
			edtavErrormessage_Enabled = 1;
			edtavRepid_Jsonclick = "";
			lblTextblockforkb_Caption = context.GetMessage( "Permissions for KB", "");
			cmbavRoleid_Jsonclick = "";
			cmbavApptypeid.Visible = 1;
			edtavRepid_Visible = 1;
			chkavRemovingsecurity.Visible = 1;
			subGrid2_Width = 100;
			// Both grids start in back colour style 0, so sendrow_403 takes its first branch and
			// labels every row with the "Odd" suffix unless the style is changed.
			subGrid2_Backcolorstyle = 0;
			subGrid1_Width = 100;
			subGrid1_Backcolorstyle = 0;
			chkavRemovingsecurity.Caption = "";
			chkavAllow1.Enabled = 1;
		}

		/// <summary>
		/// Reports that the component does not support single-page-application navigation.
		/// </summary>
		protected override bool IsSpaSupported( )
		{
			return false;
		}
		public override void InitializeDynEvents( )
		{
		}

		/// <summary>
		/// Flushes buffered output before closing cursors. Connections are closed only when this
		/// object is the main one, so an embedded instance leaves them to its host.
		/// </summary>
		public override void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections() ;
			}
		}

		protected void CloseOpenCursors( )
		{
		}

	}

}
