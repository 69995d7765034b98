/*
 * Builds the starting state of the home web page: the style sheets and scripts it sends, the
 * internal names and default look of its labels, tables, images, chart, tab panel and hover
 * panels, and the blank or newly created values of its variables. initialize sets every field and
 * puts a null web component with an empty component name in each of the five component slots, so
 * define_styles asks a slot for its themes only after a name has been given. initialize_properties
 * fills the internal names through init_default_properties before it sets captions and sizes.
 * cleanup flushes output and closes connections only for a page that owns its context.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Data.SqlTypes;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Metadata;
using GeneXus.Jalnora.Logging;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using GeneXus.Security;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;

namespace GeneXus.Programs
{
   public partial class home : GXDataArea, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Registers the page's style sheets in order: the shared and UI library sheets, then the
      /// theme sheet named from context.GetTheme() plus ".css", then the themes of any named web
      /// components, and last the script files listed on the form.
      /// </summary>
      protected void define_styles( )
      {
         AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
         AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
         AddStyleSheetFile("gxui/gxui-all.css", "");
         AddStyleSheetFile("calendar-system.css", "?1045230");
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?5515633");
         // Each component slot must pass two checks, not null and a non-empty component name.
         // Right after initialize every name is empty, so no component is asked for its themes
         // until a name has been assigned.
         if ( ! (WebComp_Changekbcomponent==null) && ( StringUtil.Len( WebComp_Changekbcomponent_Component) != 0 ) )
         {
            WebComp_Changekbcomponent.componentthemes();
         }
         if ( ! (WebComp_Revisionscomponent==null) && ( StringUtil.Len( WebComp_Revisionscomponent_Component) != 0 ) )
         {
            WebComp_Revisionscomponent.componentthemes();
         }
         if ( ! (WebComp_Sizeinformationcomponent==null) && ( StringUtil.Len( WebComp_Sizeinformationcomponent_Component) != 0 ) )
         {
            WebComp_Sizeinformationcomponent.componentthemes();
         }
         if ( ! (WebComp_Dbschemmacomponent==null) && ( StringUtil.Len( WebComp_Dbschemmacomponent_Component) != 0 ) )
         {
            WebComp_Dbschemmacomponent.componentthemes();
         }
         if ( ! (WebComp_Notreferencedcomponent==null) && ( StringUtil.Len( WebComp_Notreferencedcomponent_Component) != 0 ) )
         {
            WebComp_Notreferencedcomponent.componentthemes();
         }
         // Form.Jscriptsrc is walked from index 1 up to and including Count, so its items are
         // one-based. Each entry is cast to string and right-trimmed before it is added; for
         // example "x.js  " becomes "x.js".
         idxLst = 1;
         while ( idxLst <= Form.Jscriptsrc.Count )
         {
            context.AddJavascriptSource(StringUtil.RTrim( ((string)Form.Jscriptsrc.Item(idxLst))), "?20177255543111");
            idxLst = (int)(idxLst+1);
         }
      }

      /// <summary>
      /// Adds the client script files: first a messages file for the current language and the
      /// page's own script, then the UI library, hover panel and chart scripts.
      /// </summary>
      protected void include_jscripts( )
      {
         // The file name is built from the language code property, so a code of "eng" gives
         // "messages.eng.js". The query string is "?" followed by the value that
         // context.GetBuildNumber returns for this argument.
         context.AddJavascriptSource("messages."+context.GetLanguageProperty( "code")+".js", "?"+context.GetBuildNumber( 115824));
         context.AddJavascriptSource("home.js", "?20177255543113");
         context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
         context.AddJavascriptSource("Shared/ext/ext-all.js", "");
         context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
         context.AddJavascriptSource("Shared/ext/ext-all.js", "");
         context.AddJavascriptSource("gxui/gxui-all.js", "");
         context.AddJavascriptSource("FBHoverPanel/FBHoverPanelRender.js", "");
         context.AddJavascriptSource("FBHoverPanel/FBHoverPanelRender.js", "");
         context.AddJavascriptSource("gxui/gxui-all.js", "");
         context.AddJavascriptSource("GxChart/gxChart.js", "");
      }

      /// <summary>
      /// Gives each control the fixed uppercase identifier by which it is addressed. Controls bound
      /// to variables (edits, combos and the check box) get names that start with v, as in
      /// vDATEFROM.
      /// </summary>
      protected void init_default_properties( )
      {
         imgImage2_Internalname = "IMAGE2";
         lblTextblock1_Internalname = "TEXTBLOCK1";
         imgImage3_Internalname = "IMAGE3";
         lblTextblock2_Internalname = "TEXTBLOCK2";
         lblKbnametb_Internalname = "KBNAMETB";
         imgImage1_Internalname = "IMAGE1";
         lblTextblock5_Internalname = "TEXTBLOCK5";
         tblTable16_Internalname = "TABLE16";
         Fbhoverpanel1_Internalname = "FBHOVERPANEL1";
         lblTextblock10_Internalname = "TEXTBLOCK10";
         lblCurrentversiontb_Internalname = "CURRENTVERSIONTB";
         lblTextblock11_Internalname = "TEXTBLOCK11";
         lblTeamcollaborationmodel_Internalname = "TEAMCOLLABORATIONMODEL";
         tblTable17_Internalname = "TABLE17";
         imgImage10_Internalname = "IMAGE10";
         lblTextblock12_Internalname = "TEXTBLOCK12";
         tblTable2_Internalname = "TABLE2";
         imgImage11_Internalname = "IMAGE11";
         lblTextblock15_Internalname = "TEXTBLOCK15";
         lblChangemodel_Internalname = "CHANGEMODEL";
         lblCancelchangemodel_Internalname = "CANCELCHANGEMODEL";
         tblTable14_Internalname = "TABLE14";
         tblConfirmtable_Internalname = "CONFIRMTABLE";
         tblTable15_Internalname = "TABLE15";
         Fbhoverpanel3_Internalname = "FBHOVERPANEL3";
         tblTable20_Internalname = "TABLE20";
         lblTeamcollaborationmodel2_Internalname = "TEAMCOLLABORATIONMODEL2";
         tblTable7_Internalname = "TABLE7";
         tblTable8_Internalname = "TABLE8";
         imgImage4_Internalname = "IMAGE4";
         lblTextblock3_Internalname = "TEXTBLOCK3";
         imgImage5_Internalname = "IMAGE5";
         lblMorerevisionstb_Internalname = "MOREREVISIONSTB";
         tblTable1_Internalname = "TABLE1";
         tblTablei6_Internalname = "TABLEI6";
         tblTable9_Internalname = "TABLE9";
         imgImage8_Internalname = "IMAGE8";
         lblTextblock7_Internalname = "TEXTBLOCK7";
         imgImage9_Internalname = "IMAGE9";
         lblTextblock4_Internalname = "TEXTBLOCK4";
         tblTable5_Internalname = "TABLE5";
         lblTextblock8_Internalname = "TEXTBLOCK8";
         tblTable12_Internalname = "TABLE12";
         lblTextblock9_Internalname = "TEXTBLOCK9";
         tblTable13_Internalname = "TABLE13";
         Gxui_tabpanel1_Internalname = "GXUI_TABPANEL1";
         tblTable6_Internalname = "TABLE6";
         tblTable11_Internalname = "TABLE11";
         tblTable4_Internalname = "TABLE4";
         tblTable3_Internalname = "TABLE3";
         imgImage6_Internalname = "IMAGE6";
         lblTextblock6_Internalname = "TEXTBLOCK6";
         lblTextblock13_Internalname = "TEXTBLOCK13";
         edtavDatefrom_Internalname = "vDATEFROM";
         lblTextblock14_Internalname = "TEXTBLOCK14";
         edtavDateto_Internalname = "vDATETO";
         cmbavSearchbox_Internalname = "vSEARCHBOX";
         imgImage12_Internalname = "IMAGE12";
         tblTable19_Internalname = "TABLE19";
         tblTable18_Internalname = "TABLE18";
         imgImage7_Internalname = "IMAGE7";
         Chart3_Internalname = "CHART3";
         tblTable10_Internalname = "TABLE10";
         Gxui_panel1_Internalname = "GXUI_PANEL1";
         chkavRestrictedcommit_Internalname = "vRESTRICTEDCOMMIT";
         cmbavAuxcollaborationmodel_Internalname = "vAUXCOLLABORATIONMODEL";
         cmbavCollaborationmodel_Internalname = "vCOLLABORATIONMODEL";
         edtavSearchbox2_Internalname = "vSEARCHBOX2";
         Form.Internalname = "FORM";
      }

      /// <summary>
      /// Sets the controls' starting properties. It runs init_default_properties first so that
      /// every internal name exists, then makes labels, tables, edits and combos visible (value 1),
      /// clears their click handlers, loads captions through context.GetMessage, and configures the
      /// chart, tab panel, hover panels and form.
      /// </summary>
      public override void initialize_properties( )
      {
         init_default_properties();
         lblTeamcollaborationmodel2_Visible = 1;
         cmbavSearchbox_Jsonclick = "";
         edtavDateto_Jsonclick = "";
         edtavDatefrom_Jsonclick = "";
         // Both team collaboration labels use the same message key, so they start with the same
         // text.
         lblTeamcollaborationmodel2_Caption = context.GetMessage( "TCollMode", "");
         lblTextblock15_Caption = context.GetMessage( "Text Block", "");
         lblTeamcollaborationmodel_Caption = context.GetMessage( "TCollMode", "");
         tblTable20_Visible = 1;
         tblTable16_Visible = 1;
         lblCurrentversiontb_Caption = context.GetMessage( "Text Block", "");
         lblKbnametb_Caption = context.GetMessage( "Text Block", "");
         chkavRestrictedcommit.Caption = "";
         edtavSearchbox2_Visible = 1;
         cmbavCollaborationmodel_Jsonclick = "";
         cmbavCollaborationmodel.Visible = 1;
         cmbavAuxcollaborationmodel_Jsonclick = "";
         cmbavAuxcollaborationmodel.Visible = 1;
         chkavRestrictedcommit.Visible = 1;
         // The chart starts as a 1000 by 230 line chart with its legend on the left, drawn through
         // the drawchart.ashx service. The service URL, the title and both axis titles start
         // empty.
         Chart3_Servicename = "drawchart.ashx";
         Chart3_Serviceurl = "";
         Chart3_Legendposition = "left";
         Chart3_Y_axistitle = "";
         Chart3_X_axistitle = "";
         Chart3_Charttype = "line";
         Chart3_Scale = "0";
         Chart3_Height = "230";
         Chart3_Width = "1000";
         Chart3_Title = "";
         // The design-time tab list is a JSON array of three tabs, and only tabPanel1 is marked
         // selected.
         Gxui_tabpanel1_Designtimetabs = "[{\"id\":\"tabPanel1\",\"selected\":\"true\"},{\"id\":\"tabPanel2\",\"selected\":\"false\"},{\"id\":\"tabPanel3\",\"selected\":\"false\"}]";
         Gxui_tabpanel1_Enabletabscroll = "false";
         Gxui_tabpanel1_Autoheight = "false";
         Gxui_tabpanel1_Autowidth = "false";
         // The tab panel is not added to a parent UI control and is fixed at 500 by 315. Automatic
         // width, automatic height and tab scrolling are all off, and it uses the transparent tab
         // panel class.
         Gxui_tabpanel1_Addtoparentgxuicontrol = false;
         Gxui_tabpanel1_Cls = "gx-tab-panel-transparent";
         Gxui_tabpanel1_Layout = "";
         Gxui_tabpanel1_Height = 315;
         Gxui_tabpanel1_Width = 500;
         Fbhoverpanel3_Fadeinspeed = 10;
         Fbhoverpanel3_Alignment = "left";
         Fbhoverpanel1_Alignment = "left";
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Textcolor = 0;
         Form.Backcolor = (int)(0xFFFFFF);
         Form.Caption = context.GetMessage( "NormeTra", "");
      }

      protected override bool IsSpaSupported( )
      {
         return false ;
      }

      public override void InitializeDynEvents( )
      {
      }

      /// <summary>
      /// Flushes buffered output before it releases cursors. Connections are closed only when
      /// IsMain is set, so a page running inside a caller's context leaves that caller's
      /// connections open.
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

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Puts every field into a known starting state: strings empty, dates DateTime.MinValue,
      /// structured values and collections newly created against context, message lists new, and
      /// each web component slot a GXNullWebComponent.
      /// </summary>
      public override void initialize( )
      {
         wcpOAV23kbName = "";
         gxfirstwebparm = "";
         sDynURL = "";
         FormProcess = "";
         bodyStyle = "";
         AV9gxuiTabPanel = new SdtgxuiTabPanel(context);
         GxChartData = new SdtGxChart(context);
         Chart3_Customparameters = "";
         GXKey = "";
         GX_FocusControl = "";
         Form = new GXWebForm();
         sPrefix = "";
         TempTags = "";
         ClassString = "";
         StyleString = "";
         AV14AuxCollaborationModel = "";
         AV18CollaborationModel = "";
         AV38searchbox2 = "";
         OldChangekbcomponent = "";
         WebComp_Changekbcomponent_Component = "";
         OldRevisionscomponent = "";
         WebComp_Revisionscomponent_Component = "";
         OldSizeinformationcomponent = "";
         WebComp_Sizeinformationcomponent_Component = "";
         OldDbschemmacomponent = "";
         WebComp_Dbschemmacomponent_Component = "";
         OldNotreferencedcomponent = "";
         WebComp_Notreferencedcomponent_Component = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         AV37searchbox = "";
         Gx_date = DateTime.MinValue;
         AV35datefrom = DateTime.MinValue;
         AV36dateto = DateTime.MinValue;
         GxContext = new SdtGxContext(context);
         Gxwebconfig = new SdtGxWebconfig( context);
         AV22KB = new SdtKB(context);
         AV40GAMUserInterop = new SdtGAMUserInterop(context);
         AV39lng = "";
         // The lock, key and serie-item collections are typed by naming the element type and its
         // namespace, for example SdtGxLocksInfo in GeneXus.Programs.
         AV31LocksCollection = new GxExternalCollection( context, "SdtGxLocksInfo", "GeneXus.Programs");
         AV32LockItem = new SdtGxLocksInfo(context);
         AV33keys = new GxExternalCollection( context, "SdtGxEntityKey", "GeneXus.Programs");
         // The three chart series for commits, checkouts and updates are created next to their
         // item collections AV12Commits, AV17checkouts and AV25updates.
         AV8commitSerie = new SdtGxChart_Serie(context);
         AV15checkoutSerie = new SdtGxChart_Serie(context);
         AV26updateSerie = new SdtGxChart_Serie(context);
         AV12Commits = new GxExternalCollection( context, "SdtSerieItem", "GeneXus.Programs");
         AV13ArchitectureServices = new SdtArchitectureServices(context);
         AV17checkouts = new GxExternalCollection( context, "SdtSerieItem", "GeneXus.Programs");
         AV25updates = new GxExternalCollection( context, "SdtSerieItem", "GeneXus.Programs");
         AV11SerieItem = new SdtSerieItem(context);
         AV16categ = "";
         AV19date = DateTime.MinValue;
         GXt_SdtGxContext1 = new SdtGxContext(context);
         sStyleString = "";
         lblTextblock6_Jsonclick = "";
         lblTextblock13_Jsonclick = "";
         lblTextblock14_Jsonclick = "";
         imgImage12_Jsonclick = "";
         lblTextblock7_Jsonclick = "";
         lblTextblock9_Jsonclick = "";
         lblTextblock8_Jsonclick = "";
         lblTextblock4_Jsonclick = "";
         lblTextblock3_Jsonclick = "";
         lblMorerevisionstb_Jsonclick = "";
         lblTextblock1_Jsonclick = "";
         lblTextblock2_Jsonclick = "";
         lblKbnametb_Jsonclick = "";
         lblTextblock10_Jsonclick = "";
         lblCurrentversiontb_Jsonclick = "";
         lblTextblock11_Jsonclick = "";
         lblTeamcollaborationmodel2_Jsonclick = "";
         lblTextblock15_Jsonclick = "";
         lblChangemodel_Jsonclick = "";
         lblCancelchangemodel_Jsonclick = "";
         lblTextblock12_Jsonclick = "";
         lblTeamcollaborationmodel_Jsonclick = "";
         lblTextblock5_Jsonclick = "";
         BackMsgLst = new msglist( );
         LclMsgLst = new msglist( );
         // The slots hold null web component objects rather than null. The null checks in
         // define_styles therefore pass, and only the empty component names stop the theme calls.
         WebComp_Changekbcomponent = new GeneXus.Http.GXNullWebComponent();
         WebComp_Revisionscomponent = new GeneXus.Http.GXNullWebComponent();
         WebComp_Sizeinformationcomponent = new GeneXus.Http.GXNullWebComponent();
         WebComp_Dbschemmacomponent = new GeneXus.Http.GXNullWebComponent();
         WebComp_Notreferencedcomponent = new GeneXus.Http.GXNullWebComponent();
         // Gx_date is set to today's date from the context, which replaces the MinValue it was
         // given earlier.
         Gx_date = DateTimeUtil.Today( context);
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }
   }
}
