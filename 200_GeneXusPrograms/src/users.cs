/*
 * Builds and drives the server side of a web component that lists users and their roles for either
 * the server application or a selected knowledge base. A POST first goes through STRUP350, which
 * runs the start event E20352 and then reads the posted form values and the grid's paging state
 * back into fields. E20352 decides the application name and redirects away users who lack
 * security-management permission. The load event E21352 fetches users by filter, formats each one
 * through S162 and sends only the rows inside the current 20-record page. The subgrid1_*
 * navigation methods move GRID1_nFirstRecordOnPage, and E21352 reads it, so paging lives in that
 * shared field and GRID1_nEOF.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.Http;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Programs;
using System.Web;
using GeneXus.Procedure;
using System.Data.SqlTypes;

namespace GeneXus.Programs
{
   public partial class users : GeneXus.Http.GXWebComponent, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Refreshes the second grid: resets its row counter, pushes its display properties to the
      /// container and writes the grid only when no redirect is pending and nUserReturn is not 1.
      /// </summary>
      protected void RF353( )
      {
         // The local is the negation of isAjaxCallMode, so existing rows are cleared only during
         // an ajax call.
         bool isFullAjaxMode = !this.isAjaxCallMode( );
         if ( ! isFullAjaxMode )
         {
            /* Subfile cleanup */
            Grid2Container.ClearRows();
         }
         wbStart = 105;
         nGXsfl_105_idx = 1;
         // Row index 1 becomes the four-character suffix "0001" used to build per-row control
         // names.
         sGXsfl_105_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_105_idx), 4, 0), 4, "0");
         SubsflControlProps_1053( ) ;
         // The refreshing flag stays 1 for the whole refresh and is set back to 0 at the end,
         // whichever branch runs.
         nGXsfl_105_Refreshing = 1;
         Grid2Container.AddObjectProperty("GridName", "Grid2");
         Grid2Container.AddObjectProperty("CmpContext", sPrefix);
         Grid2Container.AddObjectProperty("InMasterPage", "false");
         Grid2Container.AddObjectProperty("Class", "noHeaderGrid");
         Grid2Container.AddObjectProperty("Cellpadding", StringUtil.LTrim( StringUtil.NToC( (decimal)(1), 4, 0, ".", "")));
         Grid2Container.AddObjectProperty("Cellspacing", StringUtil.LTrim( StringUtil.NToC( (decimal)(2), 4, 0, ".", "")));
         Grid2Container.AddObjectProperty("Backcolorstyle", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid2_Backcolorstyle), 1, 0, ".", "")));
         Grid2Container.AddObjectProperty("Titlefont", StringUtil.RTrim( subGrid2_Titlefont));
         Grid2Container.AddObjectProperty("Width", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid2_Width), 9, 0, ".", "")));
         Grid2Container.AddObjectProperty("Height", StringUtil.LTrim( StringUtil.NToC( (decimal)(subGrid2_Height), 9, 0, ".", "")));
         // The grid2 paging accessors return -1, and that value is what gets assigned as the page
         // size here.
         Grid2Container.PageSize = subGrid2_Recordsperpage( ) ;
         fix_multi_value_controls( ) ;
         // An empty wjLoc means E20352 did not set a redirect; the grid is only rendered when the
         // page is not navigating away.
         if ( ( StringUtil.StrCmp(StringUtil.RTrim( context.wjLoc), "") == 0 ) && ! ( context.nUserReturn == 1 ) )
         {
            SubsflControlProps_1053( ) ;
            /* Execute user event: E23353 */
            E23353 ();
            wbEnd = 105;
            WB350( ) ;
         }
         nGXsfl_105_Refreshing = 0;
      }

      /// <summary>
      /// Checks that the posted hash for one grid-105 row matches a hash rebuilt from the prefix,
      /// row index, the literal "Users" and AV24roleId, keyed by the value decrypted from the
      /// GX_SESSION_ID cookie. On a mismatch it logs the roleId, sets GxWebError to 1 and writes a
      /// 403 page. It does not stop processing itself, so callers must test GxWebError afterwards.
      /// </summary>
      protected void CheckSecurityRow35105( string sGXChecksfl_idx )
      {
         GXKey = Crypto.Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         forbiddenHiddens = sPrefix + "hsh_105_" + sGXChecksfl_idx + "Users";
         // The role id is formatted with the ten-digit picture so the string matches, character
         // for character, the one the hash was computed from.
         forbiddenHiddens = forbiddenHiddens + context.localUtil.Format( (decimal)(AV24roleId), "ZZZZZZZZZ9");
         hsh = cgiGet( sPrefix+"hsh_105_"+sGXChecksfl_idx);
         if ( ! GXUtil.CheckEncryptedHash( forbiddenHiddens, hsh, GXKey) )
         {
            GXUtil.WriteLog("users:[SecurityCheckFailed value for]"+"roleId:"+context.localUtil.Format( (decimal)(AV24roleId), "ZZZZZZZZZ9"));
            GxWebError = 1 ;
            context.HttpContext.Response.StatusDescription = 403.ToString() ;
            context.HttpContext.Response.StatusCode = 403 ;
            context.WriteHtmlText( "<title>403 Forbidden</title>") ;
            context.WriteHtmlText( "<h1>403 Forbidden</h1>") ;
            context.WriteHtmlText( "<p /><hr />") ;
            GXUtil.WriteLog("send_http_error_code " + 403.ToString());
         }
      }

      /// <summary>
      /// Page count comes from record count over 20, truncated and bumped by one when there is a
      /// remainder. For example, 45 records give 45 % 20 = 5, 2.25 truncates to 2, so the result is
      /// 3. For 40 records the remainder is 0, so the result is 2.
      /// </summary>
      protected int subGrid1_Pagecount( )
      {
         GRID1_nRecordCount = subGrid1_Recordcount( );
         if ( ((int)((GRID1_nRecordCount) % (subGrid1_Recordsperpage( )))) == 0 )
         {
            return (int)(NumberUtil.Int( (long)(Math.Round(decimal.Divide((decimal)(GRID1_nRecordCount), subGrid1_Recordsperpage( )), 18, MidpointRounding.ToEven))));
         }
         return (int)(NumberUtil.Int( (long)(Math.Round(decimal.Divide((decimal)(GRID1_nRecordCount), subGrid1_Recordsperpage( )), 18, MidpointRounding.ToEven))+1));
      }

      protected int subGrid1_Recordcount( )
      {
         // The count is derived from the first record on the page plus one, not from the number of
         // users loaded.
         return (int)(GRID1_nFirstRecordOnPage+1);
      }

      protected int subGrid1_Recordsperpage( )
      {
         return 20;
      }

      protected int subGrid1_Currentpage( )
      {
         // For example, a first record of 40 gives 40 / 20 = 2, so the current page is 3.
         return (int)(NumberUtil.Int( (long)(Math.Round(decimal.Divide((decimal)(GRID1_nFirstRecordOnPage), subGrid1_Recordsperpage( )), 18, MidpointRounding.ToEven))+1));
      }

      protected short subgrid1_firstpage( )
      {
         GRID1_nFirstRecordOnPage = 0;
         return 0;
      }

      /// <summary>
      /// Advances by one page only while GRID1_nEOF is 0, which E21352 sets when a record past the
      /// current page exists. It returns 0 after moving and 2 when there is nothing further.
      /// </summary>
      protected short subgrid1_nextpage( )
      {
         if ( GRID1_nEOF == 0 )
         {
            GRID1_nFirstRecordOnPage = (long)(GRID1_nFirstRecordOnPage+subGrid1_Recordsperpage( ));
         }
         return (short)(((GRID1_nEOF==0) ? 0 : 2));
      }

      protected short subgrid1_previouspage( )
      {
         // Moving back is only allowed when at least one full page precedes; on the first page it
         // returns 2 and leaves the offset unchanged.
         if ( GRID1_nFirstRecordOnPage >= subGrid1_Recordsperpage( ) )
         {
            GRID1_nFirstRecordOnPage = (long)(GRID1_nFirstRecordOnPage-subGrid1_Recordsperpage( ));
         }
         else
         {
            return 2 ;
         }
         return 0 ;
      }

      protected short subgrid1_lastpage( )
      {
         // The flag makes E21352 send every row and move GRID1_nFirstRecordOnPage to each multiple
         // of 20 it passes, so the offset ends at the last page's start.
         subGrid1_Islastpage = 1;
         return 0;
      }

      /// <summary>
      /// For example, page 3 sets the first record to 20 * 2 = 40, and any page number of zero or
      /// less falls back to 0.
      /// </summary>
      protected int subgrid1_gotopage( int nPageNo )
      {
         if ( nPageNo > 0 )
         {
            GRID1_nFirstRecordOnPage = (long)(subGrid1_Recordsperpage( )*(nPageNo-1));
         }
         else
         {
            GRID1_nFirstRecordOnPage = 0 ;
         }
         return 0 ;
      }

      protected int subGrid2_Pagecount( )
      {
         return -1;
      }

      protected int subGrid2_Recordcount( )
      {
         return -1;
      }

      protected int subGrid2_Recordsperpage( )
      {
         return -1;
      }

      protected int subGrid2_Currentpage( )
      {
         return -1;
      }

      /// <summary>
      /// Startup for a request: disables the read-only grid cells, runs the start event, and on a
      /// non-initial POST reloads filters, paging state and the selected grid-30 row from the form.
      /// Any other request goes to dynload_actions.
      /// </summary>
      protected void STRUP350( )
      {
         /* Start processing */
         context.Gx_err = 0;
         edtavUserrolesstr_Enabled = 0;
         edtavUseremail_Enabled = 0;
         edtavUserfirstname_Enabled = 0;
         edtavUserlastname_Enabled = 0;
         edtavUsercredate_Enabled = 0;
         edtavRepid_Enabled = 0;
         edtavRolename_Enabled = 0;
         edtavRoleid_Enabled = 0;
         // wbGlbDoneStart brackets the start event, so it is 0 while E20352 runs and 1 afterwards.
         context.wbGlbDoneStart = 0;
         /* Execute user event: E20352 */
         E20352 ();
         context.wbGlbDoneStart = 1;
         nDoneStart = 1;
         /* Read variables values. */
         sXEvt = cgiGet( "_EventName");
         // Form values are only read back on a POST that is not the component's first creation;
         // otherwise the fields keep what E20352 set.
         if ( ! GetJustCreated( ) && ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
            /* Read saved values. */
            /* Read subfile selected row values. */
            AV40filter = cgiGet( edtavFilter_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV40filter", AV40filter);
            AV42GAMAuthorizationTypeNameLocal = cgiGet( edtavGamauthorizationtypenamelocal_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV42GAMAuthorizationTypeNameLocal", AV42GAMAuthorizationTypeNameLocal);
            AV45KBSelected = StringUtil.StrToBool( cgiGet( chkavKbselected_Internalname));
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV45KBSelected", AV45KBSelected);
            // The user id filter must lie in 0..9999999999. For example, "-5" or an 11-digit value
            // adds the bad-number message, moves focus to the field, sets wbErr and resets the
            // filter to 0 instead of keeping the input.
            if ( ( ( context.localUtil.CToN( cgiGet( edtavUserid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavUserid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) > Convert.ToDecimal( 9999999999L )) ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vUSERID1");
               GX_FocusControl = edtavUserid1_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV16UserId1 = 0;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV16UserId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16UserId1), 10, 0)));
            }
            else
            {
               AV16UserId1 = (long)(context.localUtil.CToN( cgiGet( edtavUserid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV16UserId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV16UserId1), 10, 0)));
            }
            // The same range check and zero fallback are applied to the rep id filter.
            if ( ( ( context.localUtil.CToN( cgiGet( edtavRepid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) < Convert.ToDecimal( 0 )) ) || ( ( context.localUtil.CToN( cgiGet( edtavRepid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")) > Convert.ToDecimal( 9999999999L )) ) )
            {
               GX_msglist.addItem(context.GetMessage( "GXM_badnum", ""), 1, "vREPID1");
               GX_FocusControl = edtavRepid1_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "GX_FocusControl", GX_FocusControl);
               wbErr = true;
               AV8RepId1 = 0;
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV8RepId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV8RepId1), 10, 0)));
            }
            else
            {
               AV8RepId1 = (long)(context.localUtil.CToN( cgiGet( edtavRepid1_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV8RepId1", StringUtil.LTrim( StringUtil.Str( (decimal)(AV8RepId1), 10, 0)));
            }
            AV37AuthorizationTypeName1 = cgiGet( edtavAuthorizationtypename1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV37AuthorizationTypeName1", AV37AuthorizationTypeName1);
            AV20UserName1 = cgiGet( edtavUsername1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV20UserName1", AV20UserName1);
            AV12UserEmail1 = cgiGet( edtavUseremail1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV12UserEmail1", AV12UserEmail1);
            AV14UserFirstName1 = cgiGet( edtavUserfirstname1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV14UserFirstName1", AV14UserFirstName1);
            AV18UserLastName1 = cgiGet( edtavUserlastname1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV18UserLastName1", AV18UserLastName1);
            AV35NewPassword1 = cgiGet( edtavNewpassword1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV35NewPassword1", AV35NewPassword1);
            AV22UserRolesStr1 = cgiGet( edtavUserrolesstr1_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV22UserRolesStr1", AV22UserRolesStr1);
            nRC_GXsfl_30 = (short)(context.localUtil.CToN( cgiGet( sPrefix+"nRC_GXsfl_30"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            nRC_GXsfl_105 = (short)(context.localUtil.CToN( cgiGet( sPrefix+"nRC_GXsfl_105"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            // The paging offset and EOF flag round-trip through hidden fields, which lets
            // subgrid1_nextpage and previouspage continue from the page the browser was showing.
            GRID1_nFirstRecordOnPage = (long)(context.localUtil.CToN( cgiGet( sPrefix+"GRID1_nFirstRecordOnPage"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            GRID1_nEOF = (short)(context.localUtil.CToN( cgiGet( sPrefix+"GRID1_nEOF"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            lblErrorstb_Caption = cgiGet( sPrefix+"ERRORSTB_Caption");
            /* Read variables values. */
            nGXsfl_30_idx = (short)(context.localUtil.CToN( cgiGet( subGrid1_Internalname+"_ROW"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
            sGXsfl_30_idx = StringUtil.PadL( StringUtil.LTrimStr( (decimal)(nGXsfl_30_idx), 4, 0), 4, "0");
            SubsflControlProps_302( ) ;
            // A row index of 0 means no grid-30 row was posted, so row values and the row hash
            // check are skipped.
            if ( nGXsfl_30_idx > 0 )
            {
               AV21UserRolesStr = cgiGet( edtavUserrolesstr_Internalname);
               AV11UserEmail = cgiGet( edtavUseremail_Internalname);
               AV13UserFirstName = cgiGet( edtavUserfirstname_Internalname);
               AV17UserLastName = cgiGet( edtavUserlastname_Internalname);
               AV10UserCreDate = context.localUtil.CToD( cgiGet( edtavUsercredate_Internalname), DateTimeUtil.MapDateFormat(context.GetLanguageProperty( "date_fmt")));
               AV7RepId = (long)(context.localUtil.CToN( cgiGet( edtavRepid_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               AV15UserId = (long)(context.localUtil.CToN( cgiGet( edtavUserid_Internalname), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
               AV19UserName = cgiGet( edtavUsername_Internalname);
               AV32AuthorizationTypeName = cgiGet( edtavAuthorizationtypename_Internalname);
               CheckSecurityRow3530( sGXsfl_30_idx) ;
               // When the row hash check wrote a 403, startup stops here and the session key below
               // is not refreshed.
               if ( GxWebError != 0 )
               {
                  return  ;
               }
            }
            GXKey = Crypto.Decrypt64( context.GetCookie("GX_SESSION_ID"), Crypto.GetServerKey( )) ;
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs the start event on its own, outside the request-reading path in STRUP350.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: E20352 */
         E20352 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start event: resolves the context and the application name, redirects to home.aspx unless
      /// the server is secure and the user may manage security on the server or on the selected
      /// knowledge base, then sets initial visibility. Every visibility or value change is echoed
      /// through ajax_rsp_assign_* so ajax responses carry it.
      /// </summary>
      protected void E20352( )
      {
         /* Start Routine */
         S112 ();
         if (returnInSub) return;
         GXt_SdtGxContext1 = GxContext;
         new GeneXus.Programs.getcontext(context ).execute( out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         // AV31AppName is the knowledge base name when one is selected and the server application
         // name otherwise; S162 later asks for each user's roles in this application.
         AV31AppName = (GxContext.gxTpr_Kbselected ? GxContext.gxTpr_Knowledgebase.gxTpr_Name : AV34gxresources.gxTpr_Serverappname);
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV31AppName", AV31AppName);
         AV39Permission = (GxContext.gxTpr_Kbselected ? AV33GXPermissions.gxTpr_Knowledgebasemanagesecurity : AV33GXPermissions.gxTpr_Servermanagesecurity);
         // Server-level permission is enough on its own; knowledge-base permission only counts
         // when a knowledge base is selected, and neither counts unless the server is secure.
         if ( ! ( GxContext.gxTpr_Issecureserver && ( AV30GamuserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) || ( GxContext.gxTpr_Kbselected && AV30GamuserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebasemanagesecurity)) ) ) )
         {
            // Setting wjLoc here also makes RF353 skip rendering its grid for this request.
            context.wjLoc = formatLink("home.aspx") + "?" + UrlEncode(StringUtil.RTrim("")) + "," + UrlEncode("0");
            context.wjLocDisableFrm = 1;
         }
         lblTextblockpassword_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, lblTextblockpassword_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(lblTextblockpassword_Visible), 5, 0));
         edtavNewpassword1_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavNewpassword1_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavNewpassword1_Visible), 5, 0));
         AV45KBSelected = GxContext.gxTpr_Kbselected;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV45KBSelected", AV45KBSelected);
         chkavKbselected.Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, chkavKbselected_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(chkavKbselected.Visible), 5, 0));
         imgDeletebtn_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, imgDeletebtn_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(imgDeletebtn_Visible), 5, 0));
         // The New button depends only on server-level permission, not on the knowledge-base
         // permission accepted above.
         if ( AV30GamuserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) )
         {
            imgNewbtn_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, imgNewbtn_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(imgNewbtn_Visible), 5, 0));
         }
         else
         {
            imgNewbtn_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, imgNewbtn_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(imgNewbtn_Visible), 5, 0));
         }
         AV42GAMAuthorizationTypeNameLocal = AV5GamInterop.gxTpr_Localauthname;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV42GAMAuthorizationTypeNameLocal", AV42GAMAuthorizationTypeNameLocal);
         edtavGamauthorizationtypenamelocal_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, edtavGamauthorizationtypenamelocal_Internalname, "Visible", StringUtil.LTrimStr( (decimal)(edtavGamauthorizationtypenamelocal_Visible), 5, 0));
         AV38confirmDeleteMsg = context.GetMessage( "Are you sure you want to delete this user?", "");
         // The confirm message is placed inside single quotes in the client-side click handler.
         imgDeletebtn_Jsonclick = "confirm('"+AV38confirmDeleteMsg+"' )";
         context.httpAjaxContext.ajax_rsp_assign_prop(sPrefix, false, imgDeletebtn_Internalname, "Jsonclick", imgDeletebtn_Jsonclick);
      }

      /// <summary>
      /// Load event for the users grid: fetches every user whose name matches AV40filter and walks
      /// the collection from index 1. Only records whose running number falls inside [first, first
      /// + 20) are sent, unless the last-page flag is set. GRID1_nCurrentRecord is not reset here,
      /// so numbering continues from its value on entry.
      /// </summary>
      private void E21352( )
      {
         AV67GXV2 = 1;
         AV66GXV1 = new SdtGAMUserInterop(context).getalluserbyname(AV40filter) ;
         while ( AV67GXV2 <= AV66GXV1.Count )
         {
            AV9User = ((SdtGAMUser)AV66GXV1.Item(AV67GXV2));
            /* Load Method */
            S162 ();
            if (returnInSub) return;
            if ( wbStart != -1 )
            {
               wbStart = 30;
            }
            // With the first record at 20, records 20 to 39 are sent and each sent row sets
            // GRID1_nEOF to 1.
            if ( ( subGrid1_Islastpage == 1 ) || ( ( GRID1_nCurrentRecord >= GRID1_nFirstRecordOnPage ) && ( GRID1_nCurrentRecord < GRID1_nFirstRecordOnPage + subGrid1_Recordsperpage( ) ) ) )
            {
               sendrow_302( ) ;
               sendsecurityrow_302( ) ;
               GRID1_nEOF = 1;
               // In last-page mode the offset follows every multiple of 20 reached, so with 45
               // users it stops at 40.
               if ( ( subGrid1_Islastpage == 1 ) && ( ((int)((GRID1_nCurrentRecord) % (subGrid1_Recordsperpage( )))) == 0 ) )
               {
                  GRID1_nFirstRecordOnPage = GRID1_nCurrentRecord;
               }
            }
            // Reaching record 40 while on the page starting at 20 resets GRID1_nEOF to 0, so a
            // next page is offered. With exactly 40 users it stays 1 and subgrid1_nextpage returns
            // 2.
            if ( GRID1_nCurrentRecord >= GRID1_nFirstRecordOnPage + subGrid1_Recordsperpage( ) )
            {
               GRID1_nEOF = 0;
            }
            GRID1_nCurrentRecord = (long)(GRID1_nCurrentRecord+1);
            AV67GXV2 = (int)(AV67GXV2+1);
         }
      }

      /// <summary>
      /// Copies one user's fields into the row variables, trimming trailing blanks and dropping the
      /// time part of the creation date, and joins the user's role names for AV31AppName with "; ".
      /// For example, roles Admin and Viewer give "Admin; Viewer", and a user with no roles gives
      /// an empty string. AV31AppName must already be set by E20352.
      /// </summary>
      protected void S162( )
      {
         AV19UserName = StringUtil.RTrim( AV9User.gxTpr_Username);
         AV15UserId = AV9User.gxTpr_Userid;
         AV11UserEmail = StringUtil.RTrim( AV9User.gxTpr_Useremail);
         AV13UserFirstName = StringUtil.RTrim( AV9User.gxTpr_Userfirstname);
         AV17UserLastName = StringUtil.RTrim( AV9User.gxTpr_Userlastname);
         AV10UserCreDate = DateTimeUtil.ResetTime(AV9User.gxTpr_Usercredate) ;
         AV7RepId = AV9User.gxTpr_Repid;
         AV32AuthorizationTypeName = AV9User.gxTpr_Userauttypename;
         AV21UserRolesStr = "";
         AV23boolean = true;
         AV69GXV4 = 1;
         AV68GXV3 = new SdtGAMUserInterop(context).usergetapproles(  AV15UserId,  AV31AppName) ;
         while ( AV69GXV4 <= AV68GXV3.Count )
         {
            AV43GAMRole = ((SdtGAMRole)AV68GXV3.Item(AV69GXV4));
            // The flag skips the separator before the first role, so the string never starts with
            // "; ".
            if ( AV23boolean )
            {
               AV23boolean = false;
            }
            else
            {
               AV21UserRolesStr = AV21UserRolesStr + "; ";
            }
            AV21UserRolesStr += StringUtil.Trim( AV43GAMRole.gxTpr_Rolename);
            AV69GXV4 = (int)(AV69GXV4+1);
         }
      }

      /// <summary>
      /// Copies the user id filter into AV44UserIdCurrent and runs S122 then S132, stopping early
      /// if either sets returnInSub.
      /// </summary>
      protected void E11352( )
      {
         AV44UserIdCurrent = AV16UserId1;
         context.httpAjaxContext.ajax_rsp_assign_attri(sPrefix, false, "AV44UserIdCurrent", StringUtil.LTrim( StringUtil.Str( (decimal)(AV44UserIdCurrent), 10, 0)));
         S122 ();
         if (returnInSub) return;
         S132 ();
         if (returnInSub) return;
      }

   }
}
