/*
 * Handles the home page's start-up on each request and its first-load event, and links to the
 * revision log. STRUP1V0 sets today's date, runs the start event E151V2, and then branches on the
 * HTTP method. Any method other than POST takes dynload_actions. POST reads back the posted page
 * state: hidden SDTs, validated date fields, combo, check and text values, embedded web component
 * names, and user-control properties. E111V2 creates, prepares and binds the embedded web
 * components, comparing each against the name that STRUP1V0 read back from its posted W0xxx field.
 * It also fills the knowledge-base captions and either sets up a selector popup or hides a table,
 * depending on a config property.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Http;
using GeneXus.Reorg;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Encryption;
using System.Xml.Serialization;
namespace GeneXus.Programs {
   public partial class home : GXDataArea , System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Start-up step. Gx_date is set before E151V2 runs, so that event and later code see today's
      /// date.
      /// </summary>
      protected void STRUP1V0( )
      {
         Gx_date = DateTimeUtil.Today( context) ;
         context.Gx_err = 0;
         // wbGlbDoneStart stays 0 while E151V2 runs and becomes 1 right after, marking that the
         // start event has finished.
         context.wbGlbDoneStart = 0;
         /* Execute user event: E151V2 */
         E151V2 ();
         context.wbGlbDoneStart = 1;
         // Only an exact "POST" reads posted values. GET and every other method go to
         // dynload_actions instead.
         if ( ! ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
            dynload_actions( ) ;
         }
         else
         {
            // The two hidden fields hold serialized SDTs and are deserialized into the tab panel
            // and chart data objects, so their state survives the round trip.
            ajax_req_read_hidden_sdt(cgiGet( "vGXUITABPANEL"), AV9gxuiTabPanel);
            ajax_req_read_hidden_sdt(cgiGet( "vGXCHARTDATA"), GxChartData);
            /* Read saved values. */
            if ( context.localUtil.VCDateTime( cgiGet( edtavDatefrom_Internalname), DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")), ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)) == 0 )
            {
               // On a bad date, an error is queued against vDATEFROM, focus moves to the field,
               // and wbErr is raised. The variable is then reset to DateTime.MinValue.
               GX_msglist.addItem(context.GetMessage( "GXM_baddatetime", new   object[]  {context.GetMessage( "datefrom", "")}), 1, "vDATEFROM");
               GX_FocusControl = edtavDatefrom_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV35datefrom = DateTime.MinValue;
               // The reset value is sent back to the client, formatted the same way as a valid
               // value, so the field shows what the server now holds.
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35datefrom", context.localUtil.TToC( AV35datefrom, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
            }
            else
            {
               // A valid date is parsed with CToT and echoed back to the client in the language's
               // date-time format.
               AV35datefrom = context.localUtil.CToT( cgiGet( edtavDatefrom_Internalname));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV35datefrom", context.localUtil.TToC( AV35datefrom, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
            }
            // Same validation and reset sequence as datefrom, but for dateto with its own message
            // key and control name.
            if ( context.localUtil.VCDateTime( cgiGet( edtavDateto_Internalname), DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")), ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0)) == 0 )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_baddatetime", new   object[]  {context.GetMessage( "dateto", "")}), 1, "vDATETO");
               GX_FocusControl = edtavDateto_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV36dateto = DateTime.MinValue;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV36dateto", context.localUtil.TToC( AV36dateto, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
            }
            else
            {
               AV36dateto = context.localUtil.CToT( cgiGet( edtavDateto_Internalname));
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV36dateto", context.localUtil.TToC( AV36dateto, 8, 5, ((StringUtil.StrCmp(context.GetLanguageProperty( "time_fmt"), "12")==0) ? 1 : 0), DateTimeUtil.MapDateTimeFormat( context.GetLanguageProperty( "date_fmt")), "/", ":", " "));
            }
            // The combo control's CurrentValue and the variable are both taken from the same
            // posted field, so the rendered selection matches the variable.
            cmbavSearchbox.CurrentValue = cgiGet( cmbavSearchbox_Internalname);
            AV37searchbox = cgiGet( cmbavSearchbox_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV37searchbox", AV37searchbox);
            // The checkbox arrives as text and is turned into a bool with StrToBool before being
            // echoed back.
            AV30restrictedcommit = StringUtil.StrToBool( cgiGet( chkavRestrictedcommit_Internalname));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV30restrictedcommit", AV30restrictedcommit);
            cmbavAuxcollaborationmodel.CurrentValue = cgiGet( cmbavAuxcollaborationmodel_Internalname);
            AV14AuxCollaborationModel = cgiGet( cmbavAuxcollaborationmodel_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV14AuxCollaborationModel", AV14AuxCollaborationModel);
            cmbavCollaborationmodel.CurrentValue = cgiGet( cmbavCollaborationmodel_Internalname);
            AV18CollaborationModel = cgiGet( cmbavCollaborationmodel_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV18CollaborationModel", AV18CollaborationModel);
            AV38searchbox2 = cgiGet( edtavSearchbox2_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV38searchbox2", AV38searchbox2);
            /* Read saved values. */
            OldChangekbcomponent = cgiGet( "W0034");
            // A component is restored only when none has been loaded yet in this request and a
            // non-blank name was posted under W0034. Trailing spaces are trimmed before the length
            // test.
            if ( ! ( StringUtil.Len( StringUtil.RTrim( WebComp_Changekbcomponent_Component)) > 0 ) && StringUtil.Len( StringUtil.RTrim( OldChangekbcomponent)) > 0 )
            {
               // The posted name picks the class to instantiate. It is then initialized, named,
               // recorded as the current component and given its saved state from prefix W0034.
               WebComp_Changekbcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldChangekbcomponent, new Object[] {context} );
               WebComp_Changekbcomponent.ComponentInit();
               WebComp_Changekbcomponent.Name = "OldChangekbcomponent";
               WebComp_Changekbcomponent_Component = OldChangekbcomponent;
               WebComp_Changekbcomponent.componentrestorestate("W0034", "");
            }
            // Same restore pattern for the revisions component under prefix W0100. The following
            // blocks repeat it for W0141, W0143 and W0145.
            OldRevisionscomponent = cgiGet( "W0100");
            if ( ! ( StringUtil.Len( StringUtil.RTrim( WebComp_Revisionscomponent_Component)) > 0 ) && StringUtil.Len( StringUtil.RTrim( OldRevisionscomponent)) > 0 )
            {
               WebComp_Revisionscomponent = getWebComponent(GetType(), "GeneXus.Programs", OldRevisionscomponent, new Object[] {context} );
               WebComp_Revisionscomponent.ComponentInit();
               WebComp_Revisionscomponent.Name = "OldRevisionscomponent";
               WebComp_Revisionscomponent_Component = OldRevisionscomponent;
               WebComp_Revisionscomponent.componentrestorestate("W0100", "");
            }
            OldSizeinformationcomponent = cgiGet( "W0141");
            if ( ! ( StringUtil.Len( StringUtil.RTrim( WebComp_Sizeinformationcomponent_Component)) > 0 ) && StringUtil.Len( StringUtil.RTrim( OldSizeinformationcomponent)) > 0 )
            {
               WebComp_Sizeinformationcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldSizeinformationcomponent, new Object[] {context} );
               WebComp_Sizeinformationcomponent.ComponentInit();
               WebComp_Sizeinformationcomponent.Name = "OldSizeinformationcomponent";
               WebComp_Sizeinformationcomponent_Component = OldSizeinformationcomponent;
               WebComp_Sizeinformationcomponent.componentrestorestate("W0141", "");
            }
            OldDbschemmacomponent = cgiGet( "W0143");
            if ( ! ( StringUtil.Len( StringUtil.RTrim( WebComp_Dbschemmacomponent_Component)) > 0 ) && StringUtil.Len( StringUtil.RTrim( OldDbschemmacomponent)) > 0 )
            {
               WebComp_Dbschemmacomponent = getWebComponent(GetType(), "GeneXus.Programs", OldDbschemmacomponent, new Object[] {context} );
               WebComp_Dbschemmacomponent.ComponentInit();
               WebComp_Dbschemmacomponent.Name = "OldDbschemmacomponent";
               WebComp_Dbschemmacomponent_Component = OldDbschemmacomponent;
               WebComp_Dbschemmacomponent.componentrestorestate("W0143", "");
            }
            OldNotreferencedcomponent = cgiGet( "W0145");
            if ( ! ( StringUtil.Len( StringUtil.RTrim( WebComp_Notreferencedcomponent_Component)) > 0 ) && StringUtil.Len( StringUtil.RTrim( OldNotreferencedcomponent)) > 0 )
            {
               WebComp_Notreferencedcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldNotreferencedcomponent, new Object[] {context} );
               WebComp_Notreferencedcomponent.ComponentInit();
               WebComp_Notreferencedcomponent.Name = "OldNotreferencedcomponent";
               WebComp_Notreferencedcomponent_Component = OldNotreferencedcomponent;
               WebComp_Notreferencedcomponent.componentrestorestate("W0145", "");
            }
            // User-control properties are read back from their hidden fields so the server keeps
            // the client's last settings across the post.
            Fbhoverpanel1_Alignment = cgiGet( "FBHOVERPANEL1_Alignment");
            Fbhoverpanel3_Alignment = cgiGet( "FBHOVERPANEL3_Alignment");
            // Numeric properties are parsed with the language's decimal point and thousands
            // separator, then cast to int. The cast drops any fraction, so "1.5" becomes 1 when
            // the decimal point is ".".
            Fbhoverpanel3_Fadeinspeed = (int)(context.localUtil.CToN( cgiGet( "FBHOVERPANEL3_Fadeinspeed"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Gxui_tabpanel1_Width = (int)(context.localUtil.CToN( cgiGet( "GXUI_TABPANEL1_Width"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Gxui_tabpanel1_Height = (int)(context.localUtil.CToN( cgiGet( "GXUI_TABPANEL1_Height"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            Gxui_tabpanel1_Layout = cgiGet( "GXUI_TABPANEL1_Layout");
            Gxui_tabpanel1_Cls = cgiGet( "GXUI_TABPANEL1_Cls");
            Gxui_tabpanel1_Addtoparentgxuicontrol = StringUtil.StrToBool( cgiGet( "GXUI_TABPANEL1_Addtoparentgxuicontrol"));
            Gxui_tabpanel1_Autowidth = cgiGet( "GXUI_TABPANEL1_Autowidth");
            Gxui_tabpanel1_Autoheight = cgiGet( "GXUI_TABPANEL1_Autoheight");
            Gxui_tabpanel1_Enabletabscroll = cgiGet( "GXUI_TABPANEL1_Enabletabscroll");
            Gxui_tabpanel1_Designtimetabs = cgiGet( "GXUI_TABPANEL1_Designtimetabs");
            Chart3_Title = cgiGet( "CHART3_Title");
            Chart3_Width = cgiGet( "CHART3_Width");
            Chart3_Height = cgiGet( "CHART3_Height");
            Chart3_Scale = cgiGet( "CHART3_Scale");
            Chart3_Charttype = cgiGet( "CHART3_Charttype");
            Chart3_X_axistitle = cgiGet( "CHART3_X_axistitle");
            Chart3_Y_axistitle = cgiGet( "CHART3_Y_axistitle");
            Chart3_Customparameters = cgiGet( "CHART3_Customparameters");
            Chart3_Legendposition = cgiGet( "CHART3_Legendposition");
            Chart3_Serviceurl = cgiGet( "CHART3_Serviceurl");
            Chart3_Servicename = cgiGet( "CHART3_Servicename");
            // GXKey is recovered by decrypting the GX_SESSION_ID cookie with the server key.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         }
      }

      /// <summary>
      /// Empty load hook. Nothing happens between loads.
      /// </summary>
      protected void nextLoad( )
      {
      }

      /// <summary>
      /// First-load event. It installs the fixed set of embedded components, fills the
      /// knowledge-base captions and calls the S112 and S122 subroutines around that work.
      /// </summary>
      protected void E111V2( )
      {
         // If S112 sets returnInSub, the rest of the event is skipped.
         S112 ();
         if (returnInSub) return;
         // The context object goes through the temporary GXt_SdtGxContext1 as the out argument of
         // getcontext, and the result is copied back into GxContext.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         // The checkbox is hidden on the server, and the new Visible value is pushed to the client
         // as the string "0".
         chkavRestrictedcommit.Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavRestrictedcommit_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkavRestrictedcommit.Visible), 5, 0));
         // The name comparison ignores case. If the component field already holds
         // "knowledgebaseinformation" in any casing, no new instance is created.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Sizeinformationcomponent_Component), StringUtil.Lower( "KnowledgebaseInformation")) != 0 )
         {
            WebComp_Sizeinformationcomponent = getWebComponent(GetType(), "GeneXus.Programs", "knowledgebaseinformation", new Object[] {context} );
            WebComp_Sizeinformationcomponent.ComponentInit();
            WebComp_Sizeinformationcomponent.Name = "KnowledgebaseInformation";
            WebComp_Sizeinformationcomponent_Component = "KnowledgebaseInformation";
         }
         // When the current name differs from the one posted back in W0141, the component is new
         // in this request and is marked just created.
         if ( StringUtil.StrCmp(StringUtil.Lower( OldSizeinformationcomponent), StringUtil.Lower( WebComp_Sizeinformationcomponent_Component)) != 0 )
         {
            WebComp_Sizeinformationcomponent.setjustcreated();
         }
         // Prepare attaches the component to prefix W0141, and bind links it to the page with no
         // extra arguments.
         if ( StringUtil.Len( WebComp_Sizeinformationcomponent_Component) != 0 )
         {
            WebComp_Sizeinformationcomponent.componentprepare(new Object[] {(String)"W0141",(String)""});
            WebComp_Sizeinformationcomponent.componentbind(new Object[] {});
         }
         // Same create, mark, prepare and bind sequence for the schema component under prefix
         // W0143.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Dbschemmacomponent_Component), StringUtil.Lower( "DBSchemmaComponent")) != 0 )
         {
            WebComp_Dbschemmacomponent = getWebComponent(GetType(), "GeneXus.Programs", "dbschemmacomponent", new Object[] {context} );
            WebComp_Dbschemmacomponent.ComponentInit();
            WebComp_Dbschemmacomponent.Name = "DBSchemmaComponent";
            WebComp_Dbschemmacomponent_Component = "DBSchemmaComponent";
         }
         if ( StringUtil.StrCmp(StringUtil.Lower( OldDbschemmacomponent), StringUtil.Lower( WebComp_Dbschemmacomponent_Component)) != 0 )
         {
            WebComp_Dbschemmacomponent.setjustcreated();
         }
         if ( StringUtil.Len( WebComp_Dbschemmacomponent_Component) != 0 )
         {
            WebComp_Dbschemmacomponent.componentprepare(new Object[] {(String)"W0143",(String)""});
            WebComp_Dbschemmacomponent.componentbind(new Object[] {});
         }
         // Same sequence for the not-referenced objects component under prefix W0145.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Notreferencedcomponent_Component), StringUtil.Lower( "NotReferencedObjectsComponent")) != 0 )
         {
            WebComp_Notreferencedcomponent = getWebComponent(GetType(), "GeneXus.Programs", "notreferencedobjectscomponent", new Object[] {context} );
            WebComp_Notreferencedcomponent.ComponentInit();
            WebComp_Notreferencedcomponent.Name = "NotReferencedObjectsComponent";
            WebComp_Notreferencedcomponent_Component = "NotReferencedObjectsComponent";
         }
         if ( StringUtil.StrCmp(StringUtil.Lower( OldNotreferencedcomponent), StringUtil.Lower( WebComp_Notreferencedcomponent_Component)) != 0 )
         {
            WebComp_Notreferencedcomponent.setjustcreated();
         }
         if ( StringUtil.Len( WebComp_Notreferencedcomponent_Component) != 0 )
         {
            WebComp_Notreferencedcomponent.componentprepare(new Object[] {(String)"W0145",(String)""});
            WebComp_Notreferencedcomponent.componentbind(new Object[] {});
         }
         // Same sequence for the revision log component under prefix W0100.
         if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Revisionscomponent_Component), StringUtil.Lower( "RevisionLogComponent")) != 0 )
         {
            WebComp_Revisionscomponent = getWebComponent(GetType(), "GeneXus.Programs", "revisionlogcomponent", new Object[] {context} );
            WebComp_Revisionscomponent.ComponentInit();
            WebComp_Revisionscomponent.Name = "RevisionLogComponent";
            WebComp_Revisionscomponent_Component = "RevisionLogComponent";
         }
         if ( StringUtil.StrCmp(StringUtil.Lower( OldRevisionscomponent), StringUtil.Lower( WebComp_Revisionscomponent_Component)) != 0 )
         {
            WebComp_Revisionscomponent.setjustcreated();
         }
         if ( StringUtil.Len( WebComp_Revisionscomponent_Component) != 0 )
         {
            WebComp_Revisionscomponent.componentprepare(new Object[] {(String)"W0100",(String)""});
            WebComp_Revisionscomponent.componentbind(new Object[] {});
         }
         // The captions are taken from the loaded context's knowledge base name and current
         // version name, so they depend on getcontext having run first. Each caption is then
         // pushed to the client.
         lblKbnametb_Caption = GxContext.gxTpr_Knowledgebase.gxTpr_Name;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblKbnametb_Internalname, "Caption", lblKbnametb_Caption);
         lblCurrentversiontb_Caption = GxContext.gxTpr_Currentversion.gxTpr_Name;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblCurrentversiontb_Internalname, "Caption", lblCurrentversiontb_Caption);
         // The knowledge-base selector is only embedded when the ChangeKBfromHome config property
         // is set. Otherwise its container table is hidden.
         if ( Gxwebconfig.checkproperty("ChangeKBfromHome") )
         {
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Changekbcomponent_Component), StringUtil.Lower( "KnowledgeBaseSelectorPopup")) != 0 )
            {
               WebComp_Changekbcomponent = getWebComponent(GetType(), "GeneXus.Programs", "knowledgebaseselectorpopup", new Object[] {context} );
               WebComp_Changekbcomponent.ComponentInit();
               WebComp_Changekbcomponent.Name = "KnowledgeBaseSelectorPopup";
               WebComp_Changekbcomponent_Component = "KnowledgeBaseSelectorPopup";
            }
            if ( StringUtil.StrCmp(StringUtil.Lower( OldChangekbcomponent), StringUtil.Lower( WebComp_Changekbcomponent_Component)) != 0 )
            {
               WebComp_Changekbcomponent.setjustcreated();
            }
            if ( StringUtil.Len( WebComp_Changekbcomponent_Component) != 0 )
            {
               // The selector popup receives a formatted link to home.aspx as an extra third
               // argument, besides the prefix and empty string the other components get.
               WebComp_Changekbcomponent.componentprepare(new Object[] {(String)"W0034",(String)"",(String)formatLink("home.aspx")});
               WebComp_Changekbcomponent.componentbind(new Object[] {(String)""});
            }
         }
         else
         {
            // With the property unset, tblTable16 is hidden, and the new Visible value is sent to
            // the client.
            tblTable16_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblTable16_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(tblTable16_Visible), 5, 0));
         }
         // S122 runs last, after the components and captions are set. Its returnInSub result ends
         // the event.
         S122 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Redirects to revisionlog.aspx with the URL-encoded query value "0", giving
      /// "revisionlog.aspx?0" before formatLink's processing of the page name. Setting
      /// wjLocDisableFrm to 1 goes along with the redirect.
      /// </summary>
      protected void E121V2( )
      {
         context.wjLoc = formatLink("revisionlog.aspx") + "?" + UrlEncode("" +0);
         context.wjLocDisableFrm = 1;
      }
   }

}
