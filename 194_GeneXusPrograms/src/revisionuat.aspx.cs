/*
 * Sets up a web page when it starts. GXStart runs the start routine E14422, which hides a set of
 * counters, filter fields, checkboxes, a label and an embedded web component, sending each new
 * visibility to the browser in the AJAX response. It then loads a context object through
 * getcontext and sets a redirect to serverhome.aspx when that object's gxTpr_Kbselected is false.
 * Last, it attaches the help hover panel to a label, sets the previous and next captions from
 * messages, and changes the help label's caption when the language is Japanese.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using GeneXus.Application;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.WebComponents;
using GeneXus.Data.NTier.ADO;
using GeneXus.Search;
using VeltaZa.Web;
using GeneXus.WebControls;
namespace GeneXus.Programs {
	public partial class revisionlog : GeneXus.Http.GXDataArea
,System.Web.SessionState.IRequiresSessionState
   {
      protected void GXStart( )
      {
         /* Execute user start event: Start */
         E14422 ();
         // Leaves GXStart early if the start routine set returnInSub; nothing follows the check
         // here, so it only matters once code is added after it.
         if (returnInSub) return;
      }

      protected void E14422( )
      {
         /* Start Routine */
         edtavGridcounter_Visible = 0;
         // Each visibility is stored in its field and also sent to the client as text: Str with
         // width 5 and 0 decimals gives "    0" for 0, and LTrim turns that into "0".
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavGridcounter_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavGridcounter_Visible), 5, 0)));
         // getcontext fills its result through an out parameter, so the temporary is passed in and
         // the result is copied back into GxContext afterwards.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         edtavRevisionname_Visible = 0;
         edtavRevisionnameaux_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavRevisionnameaux_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavRevisionnameaux_Visible), 5, 0)));
         chkavAdvancedsearch.Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavAdvancedsearch_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(chkavAdvancedsearch.Visible), 5, 0)));
         edtavAuxgridcounter_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavAuxgridcounter_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavAuxgridcounter_Visible), 5, 0)));
         edtavAuxiliarcounter_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavAuxiliarcounter_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavAuxiliarcounter_Visible), 5, 0)));
         lblTextblock5_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock5_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblock5_Visible), 5, 0)));
         WebComp_Revlogobj_Visible = 0;
         // The web component's wrapper is addressed by a literal HTML id rather than an
         // Internalname field.
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, "gxHTMLWrpW0113"+"", "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(WebComp_Revlogobj_Visible), 5, 0)));
         edtavFirstop_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavFirstop_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavFirstop_Visible), 5, 0)));
         chkavIsselected.Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavIsselected_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(chkavIsselected.Visible), 5, 0)));
         edtavToshow_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavToshow_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavToshow_Visible), 5, 0)));
         edtavCounter_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavCounter_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavCounter_Visible), 5, 0)));
         edtavFilter2_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavFilter2_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavFilter2_Visible), 5, 0)));
         edtavDatefrom2_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavDatefrom2_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavDatefrom2_Visible), 5, 0)));
         edtavDateto2_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavDateto2_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavDateto2_Visible), 5, 0)));
         edtavFirstid_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavFirstid_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavFirstid_Visible), 5, 0)));
         edtavSearchbox2_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavSearchbox2_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavSearchbox2_Visible), 5, 0)));
         // The same control is hidden again here; the repeat sends the same value and changes
         // nothing.
         edtavAuxgridcounter_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavAuxgridcounter_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavAuxgridcounter_Visible), 5, 0)));
         // The true branch is empty, so only the false case acts.
         if ( GxContext.gxTpr_Kbselected )
         {
         }
         else
         {
            // Sets where the response sends the browser. The routine does not return here, so the
            // hover panel and caption steps below still run before the redirect.
            context.wjLoc = formatLink("serverhome.aspx") ;
            context.wjLocDisableFrm = 1;
         }
         // The hover panel is tied to the help label, and its content link points at
         // helpmenu.aspx; user control properties go through ajax_rsp_assign_uc_prop instead of
         // ajax_rsp_assign_prop.
         Hoverpanel1_Attachedcontrol = lblTextblock2_Internalname;
         context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Hoverpanel1_Internalname, "AttachedControl", Hoverpanel1_Attachedcontrol);
         Hoverpanel1_Panellink = formatLink("helpmenu.aspx") ;
         context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Hoverpanel1_Internalname, "panelLink", Hoverpanel1_Panellink);
         // Captions come from the message table by key, so the button text follows the current
         // language.
         bttPrev_img_Caption = context.GetMessage( "PREVIOUS", "");
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttPrev_img_Internalname, "Caption", bttPrev_img_Caption);
         bttNext_img_Caption = context.GetMessage( "NEXT", "");
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttNext_img_Internalname, "Caption", bttNext_img_Caption);
         AV69lng = context.GetLanguage( );
         // StrCmp returning 0 means an exact match with "Japanese"; for any other language the
         // help label keeps its existing caption.
         if ( StringUtil.StrCmp(AV69lng, "Japanese") == 0 )
         {
            lblTextblock2_Caption = context.GetMessage( "HelpJapanese", "");
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock2_Internalname, "Caption", lblTextblock2_Caption);
         }
      }

   }

}
