/*
 * Serves the web page for viewing and changing the server's license status: it shows whether the
 * product is authorized and offers ways to request a key, enter a key, authorize from an uploaded
 * file, upgrade or uninstall. A request runs through fixed phases. INITWEB resets control
 * properties and reads URL parameters. The master page then calls ExecuteStartEvent (PA342, then
 * START342, which reads posted values and runs the Start handler E15342), DispatchEvents (EVT342
 * routes the posted event name to a handler) and RenderHtmlContent (WE342, then RF342, which runs
 * the Refresh handler E16342 before WB340 writes the HTML). Handlers share state through
 * AV7ProtectionHelper and through fields that hold control properties, and each property change is
 * also written into the AJAX response so the browser shows the same values. getresponse is a
 * second, wrapped entry point that runs PA342, WS342 and WE342 in that order without the master
 * page.
 */
using System;
using System.Web;
using System.Web.SessionState;
using GeneXus;
using GeneXus.Application;
using GeneXus.Http;
using GeneXus.XML;
using GeneXus.Utils;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Metadata;
namespace GeneXus.Programs {
   /// <summary>
   /// Implementing IRequiresSessionState makes ASP.NET give this handler read/write access to
   /// session state for the request.
   /// </summary>
   public class licensemanager : GXDataArea, IRequiresSessionState
   {
      /// <summary>
      /// Used when the page is the top-level request. It builds its own context, loads the data
      /// stores and sets IsMain, so cleanup closes the connections that this instance opened.
      /// </summary>
      public licensemanager( )
      {
         context = new GxContext(  );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("IDE_WEB");
      }

      /// <summary>
      /// Used when another program supplies the context. IsMain is false, so cleanup leaves the
      /// shared connections open for their owner. Unlike the parameterless constructor, it neither
      /// loads data stores nor sets the theme; the caller's context is expected to have them.
      /// </summary>
      public licensemanager( IGxContext context )
      {
         this.context = context;
         IsMain = false ;
         dsDefault = context.GetDataStore("Default");
      }

      public void release( )
      {
      }

      /// <summary>
      /// Entry point for callers that hold an instance; executePrivate clears isStatic and runs the
      /// full webExecute request cycle.
      /// </summary>
      public void execute( )
      {
         executePrivate();
      }

      void executePrivate( )
      {
         isStatic = false;
         webExecute();
      }

      public override bool UseBigStack( )
      {
         return true ;
      }

      /// <summary>
      /// Creates the three checkbox objects. They must exist before initialize_properties and PA342
      /// set their Visible, Caption and Name, so both webExecute and setparameters call this before
      /// initialize.
      /// </summary>
      protected override void createObjects( )
      {
         chkavUninstall = new GXCheckbox();
         chkavUpgrade = new GXCheckbox();
         chkavByemail = new GXCheckbox();
      }

      /// <summary>
      /// Runs at the start of every webExecute. initialize_properties restores every control
      /// property to its design default before any event runs, so values left on a reused instance
      /// do not leak into this request. URL parsing happens only when nGotPars is 0; getresponse
      /// sets it to 1 because wrapped calls take no URL parameters.
      /// </summary>
      protected void INITWEB( )
      {
         context.SetDefaultTheme("IDE_WEB");
         // Without browser local storage, the current URL is pushed onto the context so the
         // runtime can return to this page later.
         if ( ! context.IsLocalStorageSupported( ) )
         {
            context.PushCurrentUrl();
         }
         initialize_properties( ) ;
         if ( nGotPars == 0 )
         {
            entryPointCalled = false;
            // The first URL parameter selects the mode. "dyncall" switches to AJAX call mode and
            // dispatches the next parameter through dyncall. "gxajaxEvt" switches to AJAX event
            // mode and consumes the next parameter. Any other value is kept in gxfirstwebparm and
            // the request is treated as a normal page load.
            gxfirstwebparm = GetNextPar( );
            if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
            {
               setAjaxCallMode();
               dyncall( GetNextPar( )) ;
            }
            else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
            {
               setAjaxEventMode();
               gxfirstwebparm = GetNextPar( );
            }
         }
      }

      /// <summary>
      /// Top-level request driver. The first time through, initialized is 0 and createObjects and
      /// initialize allocate the controls and business objects. The master page does the rendering
      /// and calls back into this page's phase methods. cleanup runs on every path, including AJAX
      /// call mode where the master page is skipped.
      /// </summary>
      public override void webExecute( )
      {
         if ( initialized == 0 )
         {
            createObjects();
            initialize();
         }
         INITWEB( ) ;
         if ( ! isAjaxCallMode( ) )
         {
            // The master page is loaded by name through ClassLoader and gets a new GxContext that
            // shares this request's handle, data stores and HttpContext. setDataArea registers
            // this page as its content, so the master page's webExecute drives ExecuteStartEvent,
            // DispatchEvents and RenderHtmlContent here.
            MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("mainframemasterpage", "GeneXus.Programs.mainframemasterpage", new Object[] {new GxContext( context.handle, context.DataStores, context.HttpContext)});
            MasterPageObj.setDataArea(this,false);
            MasterPageObj.webExecute();
            // After rendering, an AJAX request with no web error gets one of two answers. If no
            // handler set context.wjLoc, it gets the JSON response built from the
            // ajax_rsp_assign_* calls. Otherwise it gets a redirect, for example the one to
            // home.aspx that E15342 sets when the user lacks permission.
            if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
            {
               enableOutput();
               if ( ! context.isAjaxRequest( ) )
               {
                  context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
               }
               if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
               {
                  context.GX_webresponse.AddString(context.getJSONResponse( ));
               }
               else
               {
                  if ( context.isAjaxRequest( ) )
                  {
                     // Output is turned off before the redirect so no page HTML mixes into the
                     // AJAX reply; the redirect and any queued AJAX commands are then sent.
                     disableOutput();
                  }
                  RenderHtmlHeaders( ) ;
                  context.Redirect( context.wjLoc );
                  context.DispatchAjaxCommands();
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// Returns 1 in AJAX call mode and 0 otherwise. PA342 always runs. START342, which reads the
      /// posted values and runs the Start event, runs only for a normal request with no web error.
      /// </summary>
      public override short ExecuteStartEvent( )
      {
         PA342( ) ;
         gxajaxcallmode = (short)((isAjaxCallMode( ) ? 1 : 0));
         if ( (0==gxajaxcallmode)&&(GxWebError==0) )
         {
            START342( ) ;
         }
         return gxajaxcallmode ;
      }

      public override void RenderHtmlHeaders( )
      {
         // Writes the HTML head with the form's meta items, including the generator and
         // description entries that START342 adds.
         GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv);
      }

      /// <summary>
      /// Writes the page title, styles and scripts, then opens the body and the post-back form.
      /// sDynURL is non-empty only when getresponse set it, and then a BASE element makes relative
      /// links resolve against the caller's URL. In wrapped mode (nGXWrapped 1) the master page's
      /// styles are not added, because no master page is involved.
      /// </summary>
      public override void RenderHtmlOpenForm( )
      {
         context.WriteHtmlText( "<title>") ;
         context.SendWebValue( Form.Caption) ;
         context.WriteHtmlTextNl( "</title>") ;
         if ( StringUtil.Len( sDynURL) > 0 )
         {
            context.WriteHtmlText( "<BASE href=\""+sDynURL+"\" />") ;
         }
         define_styles ();
         if ( nGXWrapped != 1 )
         {
            MasterPageObj.master_styles();
         }
         // Desktop and smart-device clients get different script bundles. Each script URL carries
         // a build number in its query string, so a new build yields a new URL and browsers do not
         // reuse stale cached copies.
         if ( ! context.isSmartDevice( ) )
         {
            context.AddJavascriptSource("gxtimezone.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxcfg.js", "?20154221382241");
         }
         else
         {
            context.AddJavascriptSource("gxtimezone.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxapiSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxfxSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxhtmlSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxtypesSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxpopupSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxfrmutlSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxgridSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("JavaScripTableSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("rijndaelSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxgralSD.js", "?"+context.GetBuildNumber( 90633));
            context.AddJavascriptSource("gxcfg.js", "?"+context.GetBuildNumber( 90633));
         }
         // Scripts for the uploader control and the JS commands control used on this page.
         context.AddJavascriptSource("GXUploadify/script/jquery-1.3.2.min.js", "");
         context.AddJavascriptSource("GXUploadify/script/jquery.uploadify.js", "");
         context.AddJavascriptSource("GXUploadify/GXUploadifyRender.js", "");
         context.AddJavascriptSource("JSCommands/JSCommandsRender.js", "");
         context.WriteHtmlText( Form.Headerrawhtml) ;
         context.CloseHtmlHeader( ) ;
         // Keyboard handlers placed on the body so that the client event layer sees key presses
         // from anywhere on the page.
         FormProcess = " onkeyup=\"gx.evt.onkeyup(event)\" onkeypress=\"gx.evt.onkeypress(event,false,false)\" onkeydown=\"gx.evt.onkeypress(null,false,false)\"";
         context.WriteHtmlText( "<body") ;
         context.WriteHtmlText( " class=\"Form\" ") ;
         // The body starts fully transparent, with the background color taken from Form.Backcolor.
         // A background image is added only when Form.Background is non-blank.
         context.WriteHtmlText( " style=\"-moz-opacity:0;opacity:0;background-color:"+context.BuildHTMLColor( Form.Backcolor)+";") ;
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
         {
            context.WriteHtmlText( " background-image:url("+context.convertURL( Form.Background)+")") ;
         }
         context.WriteHtmlText( "\""+FormProcess+">") ;
         context.skipLines(1);
         // The form posts back to this same page. Its onsubmit asks gx.csv.validForm whether to
         // submit and submits anyway if that call throws. The three hidden fields written next are
         // the ones EVT342 reads on post-back to find which event fired.
         context.WriteHtmlTextNl( "<form id=\"MAINFORM\" onsubmit=\"try{return gx.csv.validForm()}catch(e){return true;}\" name=\"MAINFORM\" method=\"post\" class=\"Form\" action=\""+formatLink("licensemanager.aspx")+"\">") ;
         GxWebStd.gx_hidden_field( context, "_EventName", "");
         GxWebStd.gx_hidden_field( context, "_EventGridId", "");
         GxWebStd.gx_hidden_field( context, "_EventRowId", "");
      }

      /// <summary>
      /// Closes the form opened by RenderHtmlOpenForm. The uploader's properties are written as
      /// hidden fields so they come back on the next post; STRUP340 reads them back with cgiGet
      /// under the same names. A script block then passes the language's date, time and number
      /// formats to the client, followed by the focus control, encryption key, component and
      /// command state and the serialized page state.
      /// </summary>
      public override void RenderHtmlCloseForm( )
      {
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Width", StringUtil.RTrim( Gxuploadifyusercontrols_Width));
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Height", StringUtil.RTrim( Gxuploadifyusercontrols_Height));
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Folder", StringUtil.RTrim( Gxuploadifyusercontrols_Folder));
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Uploadtext", StringUtil.RTrim( Gxuploadifyusercontrols_Uploadtext));
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Canceltext", StringUtil.RTrim( Gxuploadifyusercontrols_Canceltext));
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Uploadhandler", StringUtil.RTrim( Gxuploadifyusercontrols_Uploadhandler));
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Buttonimage", context.convertURL( Gxuploadifyusercontrols_Buttonimage));
         GxWebStd.gx_hidden_field( context, "GXUPLOADIFYUSERCONTROLS_Buttonimage", context.convertURL( Gxuploadifyusercontrols_Buttonimage));
         context.WriteHtmlText( "<script type=\"text/javascript\">") ;
         context.WriteHtmlText( "gx.setLanguageCode(\""+context.GetLanguageProperty( "code")+"\");") ;
         context.WriteHtmlText( "gx.setDateFormat(\""+context.GetLanguageProperty( "date_fmt")+"\");") ;
         context.WriteHtmlText( "gx.setTimeFormat("+context.GetLanguageProperty( "time_fmt")+");") ;
         context.WriteHtmlText( "gx.setCenturyFirstYear("+40+");") ;
         context.WriteHtmlText( "gx.setDecimalPoint(\""+context.GetLanguageProperty( "decimal_point")+"\");") ;
         context.WriteHtmlText( "gx.setThousandSeparator(\""+context.GetLanguageProperty( "thousand_sep")+"\");") ;
         context.WriteHtmlText( "gx.StorageTimeZone = "+1+";") ;
         context.WriteHtmlText( "</script>") ;
         GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
         SendAjaxEncryptionKey();
         SendComponentObjects();
         SendServerCommands();
         SendState();
         context.WriteHtmlTextNl( "</form>") ;
         include_jscripts( ) ;
      }

      public override void RenderHtmlContent( )
      {
         // Page content is rendered only in a normal request with no web error. In AJAX call mode
         // the JSON response is built instead.
         gxajaxcallmode = (short)((isAjaxCallMode( ) ? 1 : 0));
         if ( (0==gxajaxcallmode)&&(GxWebError==0) )
         {
            WE342( ) ;
         }
      }

      public override void DispatchEvents( )
      {
         // Event dispatch is delegated to EVT342, which acts only on POST requests.
         EVT342( ) ;
      }

      public override bool HasEnterEvent( )
      {
         // False: the page has no Enter handler of its own. The ENTER branch in EVT342 only clears
         // Rfr0gs and runs the empty dynload_actions.
         return false ;
      }

      public override string GetPgmname( )
      {
         return "LicenseManager" ;
      }

      public override string GetPgmdesc( )
      {
         // The description is passed through GetMessage, so it follows the current language's
         // translation table. START342 also puts it into the description meta item.
         return context.GetMessage( "License Manager", "") ;
      }

      public override GXWebForm GetForm( )
      {
         return Form ;
      }

      public override String GetSelfLink( )
      {
         // The same link the form posts to in RenderHtmlOpenForm.
         return formatLink("licensemanager.aspx") ;
      }

      /// <summary>
      /// Writes the page body. In AJAX requests output is off so no HTML mixes into the JSON.
      /// wbLoad is false after START342, so the first call in a request writes the message list and
      /// the whole table chain. In wrapped mode it also writes the headers and opening form, which
      /// the master page otherwise provides. Once wbLoad is true, the chain is walked with false
      /// and writes nothing.
      /// </summary>
      protected void WB340( )
      {
         if ( context.isAjaxRequest( ) )
         {
            disableOutput();
         }
         if ( ! wbLoad )
         {
            if ( nGXWrapped == 1 )
            {
               RenderHtmlHeaders( ) ;
               RenderHtmlOpenForm( ) ;
            }
            GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, "", "", "", "false");
            wb_table1_2_342( true) ;
         }
         else
         {
            wb_table1_2_342( false) ;
         }
      }

      /// <summary>
      /// Last step of the table chain, called from wb_table2_16_342e after both tables are closed.
      /// It writes the container for the JS commands control and the password and user textareas
      /// outside the tables. Their visibility comes from edtavPassword_Visible and
      /// edtavUser_Visible, which E15342 sets to 0. It then sets wbLoad, so later passes in this
      /// request produce no HTML.
      /// </summary>
      protected void wb_table1_2_342e( bool wbgen )
      {
         if ( wbgen )
         {
            /* User Defined Control */
            context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"JSCOMMANDS1Container\"></div>") ;
            /* Multiple line edit */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 61,'',false,'',0)\"";
            ClassString = "Attribute";
            StyleString = "";
            ClassString = "Attribute";
            StyleString = "";
            // The textarea's posted value comes back into AV24password in STRUP340. E12342 and
            // S112 read it together with AV30user.
            GxWebStd.gx_html_textarea( context, edtavPassword_Internalname, StringUtil.RTrim( AV24password), "", TempTags+" onchange=\"gx.evt.onchange(this)\"  onblur=\";gx.evt.onblur(61);\"", 0, edtavPassword_Visible, 1, 0, 80, "chr", 10, "row", StyleString, ClassString, "100000", -1, "", "", -1, true, "String", "HLP_LicenseManager.htm");
            /* Multiple line edit */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 62,'',false,'',0)\"";
            ClassString = "Attribute";
            StyleString = "";
            ClassString = "Attribute";
            StyleString = "";
            GxWebStd.gx_html_textarea( context, edtavUser_Internalname, StringUtil.RTrim( AV30user), "", TempTags+" onchange=\"gx.evt.onchange(this)\"  onblur=\";gx.evt.onblur(62);\"", 0, edtavUser_Visible, 1, 0, 80, "chr", 10, "row", StyleString, ClassString, "100000", -1, "", "", -1, true, "String", "HLP_LicenseManager.htm");
         }
         wbLoad = true;
      }

      /// <summary>
      /// Prepares a request for events. wjLoc, nUserReturn and wbHandled are cleared first because
      /// EVT342 and RF342 skip their work when a redirect is pending or the user has returned.
      /// STRUP340 then runs the Start event and reads the posted values.
      /// </summary>
      protected void START342( )
      {
         wbLoad = false;
         wbEnd = 0;
         wbStart = 0;
         Form.Meta.addItem("generator", "GeneXus C# 10_2_7-90633", 0) ;
         Form.Meta.addItem("description", context.GetMessage( "License Manager", ""), 0) ;
         context.wjLoc = "";
         context.nUserReturn = 0;
         context.wbHandled = 0;
         if ( ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 ) )
         {
         }
         wbErr = false;
         STRUP340( ) ;
      }

      /// <summary>
      /// Start phase followed by event dispatch, as getresponse needs. The master-page path calls
      /// these two through ExecuteStartEvent and DispatchEvents.
      /// </summary>
      protected void WS342( )
      {
         START342( ) ;
         EVT342( ) ;
      }

      /// <summary>
      /// On a POST with no pending redirect, no user return and no error, decodes the hidden
      /// _EventName field. The first character is the event type. "M" events are passed over, and
      /// "E" events must end with "." which is removed. Example: the Request License Key label
      /// sends "EREQLICTB.CLICK.". The type is "E", the rest is "REQLICTB.CLICK.", the trailing dot
      /// goes, and "REQLICTB.CLICK" selects E17342. Each matched branch marks the event handled and
      /// runs dynload_actions before its handler.
      /// </summary>
      protected void EVT342( )
      {
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) && ! wbErr )
            {
               sEvt = cgiGet( "_EventName");
               EvtGridId = cgiGet( "_EventGridId");
               EvtRowId = cgiGet( "_EventRowId");
               if ( StringUtil.Len( sEvt) > 0 )
               {
                  sEvtType = StringUtil.Left( sEvt, 1);
                  // Removes the type character. For "EREQLICTB.CLICK." the length is 16, so the
                  // right 15 characters "REQLICTB.CLICK." remain.
                  sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                  if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
                  {
                     if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                     {
                        // sEvtType is reused here to hold the last character, which must be the
                        // "." terminator before any name is compared.
                        sEvtType = StringUtil.Right( sEvt, 1);
                        if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                        {
                           sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                           if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                           }
                           else if ( StringUtil.StrCmp(sEvt, "GXUPLOADIFYUSERCONTROLS.ONCOMPLETE") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E11342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "JSCOMMANDS1.ONPOPUPCLOSE") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E12342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "JSCOMMANDS1.UPGRADE") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E13342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "JSCOMMANDS1.UNINSTALL") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E14342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "START") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E15342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E16342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "REQLICTB.CLICK") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E17342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "'ENTERLIC'") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E18342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "LOAD") == 0 )
                           {
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              E19342 ();
                           }
                           else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
                           {
                              context.wbHandled = 1;
                              if ( ! wbErr )
                              {
                                 Rfr0gs = false;
                                 dynload_actions( ) ;
                              }
                           }
                           else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                           {
                              // The LSCR event runs only the empty dynload_actions hook, twice,
                              // and calls no user handler.
                              context.wbHandled = 1;
                              dynload_actions( ) ;
                              dynload_actions( ) ;
                           }
                        }
                     }
                     // Any event whose type is not "M" ends up marked handled here, even when no
                     // name above matched it.
                     context.wbHandled = 1;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Ends the request. Unless a redirect is already pending, it sets Rfr0gs and runs Refresh,
      /// which computes the license display and writes the page. The redirect check is repeated
      /// afterwards because Refresh runs handler code that can request a redirect. Only in wrapped
      /// mode does this method close the form itself; otherwise the master page does it.
      /// </summary>
      protected void WE342( )
      {
         if ( ! GxWebStd.gx_redirect( context) )
         {
            Rfr0gs = true;
            Refresh( ) ;
            if ( ! GxWebStd.gx_redirect( context) )
            {
               if ( nGXWrapped == 1 )
               {
                  RenderHtmlCloseForm( ) ;
               }
            }
         }
      }

      /// <summary>
      /// Runs at most once per instance, guarded by nDonePA. It makes sure a GX_SESSION_ID cookie
      /// exists: if the cookie is blank, it stores the encryption key encrypted with the server
      /// key. It then decrypts the cookie into GXKey. Each checkbox's Name is set to the same
      /// string as its internal name, which is what cgiGet in STRUP340 reads on post-back.
      /// </summary>
      protected void PA342( )
      {
         if ( nDonePA == 0 )
         {
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
            {
               gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
            }
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
            chkavUninstall.Name = "vUNINSTALL";
            chkavUninstall.WebTags = "";
            chkavUninstall.Caption = "";
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavUninstall_Internalname, "Caption", chkavUninstall.Caption);
            chkavUninstall.CheckedValue = "false";
            chkavUpgrade.Name = "vUPGRADE";
            chkavUpgrade.WebTags = "";
            chkavUpgrade.Caption = "";
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavUpgrade_Internalname, "Caption", chkavUpgrade.Caption);
            chkavUpgrade.CheckedValue = "false";
            chkavByemail.Name = "vBYEMAIL";
            chkavByemail.WebTags = "";
            chkavByemail.Caption = "";
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavByemail_Internalname, "Caption", chkavByemail.Caption);
            chkavByemail.CheckedValue = "false";
            // Initial focus on the uninstall checkbox is set only for full page loads; an AJAX
            // request does not move the user's focus.
            if ( ! context.isAjaxRequest( ) )
            {
               GX_FocusControl = chkavUninstall_Internalname;
               context.httpAjaxContext.ajax_rsp_assign_attri("", false, "GX_FocusControl", GX_FocusControl);
            }
            nDonePA = 1;
         }
      }

      protected void dynload_actions( )
      {
      }

      /// <summary>
      /// Refresh work is delegated to RF342, which WE342 reaches through this method.
      /// </summary>
      protected void Refresh( )
      {
         RF342( ) ;
      }

      /// <summary>
      /// Order matters. E16342 first sets the status caption, its color and class, and the
      /// visibility of the buttons and auth table. WB340 then renders those fields. If E16342 or an
      /// earlier handler set a redirect or a user return, the Load event and rendering are skipped.
      /// </summary>
      protected void RF342( )
      {
         /* Execute user event: REFRESH */
         E16342 ();
         if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
         {
            /* Execute user event: LOAD */
            E19342 ();
            WB340( ) ;
         }
      }

      /// <summary>
      /// Clears Gx_err and runs the Start event E15342 between setting wbGlbDoneStart to 0 and to
      /// 1. On POST it then reads every control and uploader value back from the request and echoes
      /// each into the AJAX response. Because this read comes after E15342, posted uploader values
      /// replace the ones E15342 just set for the rest of the request. A GET runs only the empty
      /// dynload_actions hook.
      /// </summary>
      protected void STRUP340( )
      {
         context.Gx_err = 0;
         context.wbGlbDoneStart = 0;
         /* Execute user event: START */
         E15342 ();
         context.wbGlbDoneStart = 1;
         if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
         {
            // The checkboxes post "true" when checked, matching the value given to
            // gx_checkbox_ctrl. StrToBool turns that into AV20uninstall, and the other two
            // checkboxes work the same way.
            AV20uninstall = StringUtil.StrToBool( cgiGet( chkavUninstall_Internalname));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV20uninstall", StringUtil.BoolToStr( AV20uninstall));
            AV5sitecode = cgiGet( edtavSitecode_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV5sitecode", AV5sitecode);
            AV26upgrade = StringUtil.StrToBool( cgiGet( chkavUpgrade_Internalname));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV26upgrade", StringUtil.BoolToStr( AV26upgrade));
            AV32byemail = StringUtil.StrToBool( cgiGet( chkavByemail_Internalname));
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV32byemail", StringUtil.BoolToStr( AV32byemail));
            AV6sitekey = cgiGet( edtavSitekey_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV6sitekey", AV6sitekey);
            AV24password = cgiGet( edtavPassword_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV24password", AV24password);
            AV30user = cgiGet( edtavUser_Internalname);
            context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV30user", AV30user);
            Gxuploadifyusercontrols_Width = cgiGet( "GXUPLOADIFYUSERCONTROLS_Width");
            Gxuploadifyusercontrols_Height = cgiGet( "GXUPLOADIFYUSERCONTROLS_Height");
            Gxuploadifyusercontrols_Folder = cgiGet( "GXUPLOADIFYUSERCONTROLS_Folder");
            Gxuploadifyusercontrols_Uploadtext = cgiGet( "GXUPLOADIFYUSERCONTROLS_Uploadtext");
            Gxuploadifyusercontrols_Canceltext = cgiGet( "GXUPLOADIFYUSERCONTROLS_Canceltext");
            Gxuploadifyusercontrols_Uploadhandler = cgiGet( "GXUPLOADIFYUSERCONTROLS_Uploadhandler");
            Gxuploadifyusercontrols_Buttonimage = cgiGet( "GXUPLOADIFYUSERCONTROLS_Buttonimage");
            Gxuploadifyusercontrols_Buttonimage = cgiGet( "GXUPLOADIFYUSERCONTROLS_Buttonimage");
            // GXKey is decrypted again from the session cookie on every post, as PA342 does on its
            // single run.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
         }
         else
         {
            dynload_actions( ) ;
         }
      }

      /// <summary>
      /// Runs only the Start event. It stops early when returnInSub is set, the same check used
      /// after subroutine calls in the other handlers.
      /// </summary>
      protected void GXStart( )
      {
         /* Execute user event: START */
         E15342 ();
         if (returnInSub) return;
      }

      /// <summary>
      /// Start handler, run once per request from STRUP340 before any posted value is read. It
      /// picks the uploader's button image and width by language. Japanese uses width 92 and
      /// Spanish 134. Portuguese changes only the image, so its width stays at the "100" default
      /// from initialize_properties. Any other language gets width 85. It also clears both message
      /// labels, hides the auth table, makes the site code read-only and sets localized button
      /// captions. It may redirect to home.aspx. The uploader's target folder is built from the
      /// session id, and the helper checkboxes and the user/password fields are hidden.
      /// </summary>
      protected void E15342( )
      {
         /* Start Routine */
         AV38lng = context.GetLanguage( );
         Gxuploadifyusercontrols_Height = "19";
         context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "Height", Gxuploadifyusercontrols_Height);
         if ( StringUtil.StrCmp(AV38lng, "Japanese") == 0 )
         {
            Gxuploadifyusercontrols_Buttonimage = "selectgxafilejpn";
            context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "ButtonImage", Gxuploadifyusercontrols_Buttonimage);
            Gxuploadifyusercontrols_Width = "92";
            context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "Width", Gxuploadifyusercontrols_Width);
         }
         else if ( StringUtil.StrCmp(AV38lng, "Spanish") == 0 )
         {
            Gxuploadifyusercontrols_Buttonimage = "selectgxafileesp";
            context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "ButtonImage", Gxuploadifyusercontrols_Buttonimage);
            Gxuploadifyusercontrols_Width = "134";
            context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "Width", Gxuploadifyusercontrols_Width);
         }
         else if ( StringUtil.StrCmp(AV38lng, "Portuguese") == 0 )
         {
            Gxuploadifyusercontrols_Buttonimage = "authorizefromfile";
            context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "ButtonImage", Gxuploadifyusercontrols_Buttonimage);
         }
         else
         {
            Gxuploadifyusercontrols_Buttonimage = "authorizefromfile";
            context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "ButtonImage", Gxuploadifyusercontrols_Buttonimage);
            Gxuploadifyusercontrols_Width = "85";
            context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "Width", Gxuploadifyusercontrols_Width);
         }
         lblAutherrortb_Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
         lblBlmessagetb_Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblBlmessagetb_Internalname, "Caption", lblBlmessagetb_Caption);
         tblAuthtable_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblAuthtable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblAuthtable_Visible), 5, 0)));
         edtavSitecode_Enabled = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavSitecode_Internalname, "Enabled", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavSitecode_Enabled), 5, 0)));
         bttBtnuninstall_Caption = context.GetMessage( "Uninstall", "");
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnuninstall_Internalname, "Caption", bttBtnuninstall_Caption);
         bttUpgradebtn_Caption = context.GetMessage( "Upgrade License", "");
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttUpgradebtn_Internalname, "Caption", bttUpgradebtn_Caption);
         // getcontext fills the temporary through an out parameter, and the result is then copied
         // to GxContext. The user id and session id are read from it below.
         GXt_SdtGxContext1 = GxContext;
         new getcontext(context ).execute(  out  GXt_SdtGxContext1) ;
         GxContext = GXt_SdtGxContext1;
         // The redirect happens only when the protection helper reports Canstartbl and the current
         // user lacks the server's manage-security permission on the server application. wjLoc
         // then makes EVT342 and RF342 skip their work, and webExecute sends the redirect.
         if ( ( AV7ProtectionHelper.gxTpr_Canstartbl ) && ! AV16GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) )
         {
            context.wjLoc = formatLink("home.aspx") ;
            context.wjLocDisableFrm = 1;
         }
         // The folder is a comma-separated list built from the session id. For a session id "abc"
         // it becomes "License,abc,AuthorizeFromFile,License".
         Gxuploadifyusercontrols_Folder = "License," + GxContext.gxTpr_Sessionid + ",AuthorizeFromFile,License";
         context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "Folder", Gxuploadifyusercontrols_Folder);
         // The upload handler's page name goes through GetMessage, so a translation table entry
         // can replace it.
         Gxuploadifyusercontrols_Uploadhandler = context.GetMessage( "auploadrequest.aspx", "");
         context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "UploadHandler", Gxuploadifyusercontrols_Uploadhandler);
         Gxuploadifyusercontrols_Uploadtext = context.GetMessage( "Upload", "");
         context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "UploadText", Gxuploadifyusercontrols_Uploadtext);
         Gxuploadifyusercontrols_Canceltext = context.GetMessage( "Cancel", "");
         context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxuploadifyusercontrols_Internalname, "CancelText", Gxuploadifyusercontrols_Canceltext);
         lblTextblock4_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblTextblock4_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblTextblock4_Visible), 5, 0)));
         chkavUninstall.Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavUninstall_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(chkavUninstall.Visible), 5, 0)));
         chkavUpgrade.Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavUpgrade_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(chkavUpgrade.Visible), 5, 0)));
         chkavByemail.Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, chkavByemail_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(chkavByemail.Visible), 5, 0)));
         edtavUser_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavUser_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavUser_Visible), 5, 0)));
         edtavPassword_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, edtavPassword_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(edtavPassword_Visible), 5, 0)));
      }

      protected void nextLoad( )
      {
      }

      /// <summary>
      /// Refresh handler, run before every render. It copies the site code from the protection
      /// helper and chooses one of three displays. A current authorized license gets a green
      /// status, the Uninstall button and no Upgrade button. An unauthorized current license with
      /// an authorized legacy license gets an incompatibility message, the auth table and only the
      /// Upgrade button. Neither gets a not-authorized message, the auth table and neither button.
      /// The message then becomes the trimmed status caption, and the secondary message label is
      /// cleared.
      /// </summary>
      protected void E16342( )
      {
         /* Refresh Routine */
         AV5sitecode = AV7ProtectionHelper.gxTpr_Sitecode;
         context.httpAjaxContext.ajax_rsp_assign_attri("", false, "AV5sitecode", AV5sitecode);
         AV8ProtectionInfo = AV7ProtectionHelper.gxTpr_Getlicenceinformation;
         if ( AV8ProtectionInfo.gxTpr_Isauthorized )
         {
            bttBtnuninstall_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnuninstall_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnuninstall_Visible), 5, 0)));
            bttUpgradebtn_Visible = 0;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttUpgradebtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttUpgradebtn_Visible), 5, 0)));
            lblLicinfotb_Forecolor = GXUtil.RGB( 0, 128, 0);
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblLicinfotb_Internalname, "Forecolor", StringUtil.LTrim( StringUtil.Str( (decimal)(lblLicinfotb_Forecolor), 9, 0)));
            // A Days value of 65535 is shown as unlimited. Any other value is printed with Str at
            // width 9 after "Days left: ", so the number can carry leading spaces inside the
            // message.
            if ( AV8ProtectionInfo.gxTpr_Days == 65535 )
            {
               Gx_msg = AV8ProtectionInfo.gxTpr_Prodname + context.GetMessage( ": Authorized. (unlimited) ", "");
            }
            else
            {
               Gx_msg = AV8ProtectionInfo.gxTpr_Prodname + context.GetMessage( ": Authorized. Days left: ", "") + StringUtil.Str( (decimal)(AV8ProtectionInfo.gxTpr_Days), 9, 0);
            }
            // "errorTBOK" is the class for the authorized state. The legacy branch below keeps
            // whatever class is already set, which is the "errorTB" default from
            // initialize_properties.
            lblLicinfotb_Class = "errorTBOK";
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblLicinfotb_Internalname, "Class", lblLicinfotb_Class);
         }
         else
         {
            AV25ProtectionInfoLegacy = AV7ProtectionHelper.gxTpr_Getlegacylicenseinformation;
            if ( AV25ProtectionInfoLegacy.gxTpr_Isauthorized )
            {
               Gx_msg = context.GetMessage( "Your X Evolution 2 license is not compatible with this Upgrade", "");
               lblLicinfotb_Forecolor = GXUtil.RGB( 196, 9, 36);
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblLicinfotb_Internalname, "Forecolor", StringUtil.LTrim( StringUtil.Str( (decimal)(lblLicinfotb_Forecolor), 9, 0)));
               tblAuthtable_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblAuthtable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblAuthtable_Visible), 5, 0)));
               // In the legacy case the Request License Key link is hidden, along with the
               // Authorize and Uninstall buttons, so Upgrade License is the only action offered.
               lblReqlictb_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblReqlictb_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(lblReqlictb_Visible), 5, 0)));
               bttUpgradebtn_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttUpgradebtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttUpgradebtn_Visible), 5, 0)));
               bttAuthbtn_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttAuthbtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttAuthbtn_Visible), 5, 0)));
               bttBtnuninstall_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnuninstall_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnuninstall_Visible), 5, 0)));
            }
            else
            {
               bttBtnuninstall_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttBtnuninstall_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttBtnuninstall_Visible), 5, 0)));
               bttUpgradebtn_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttUpgradebtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttUpgradebtn_Visible), 5, 0)));
               lblLicinfotb_Class = "errorTB";
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblLicinfotb_Internalname, "Class", lblLicinfotb_Class);
               tblAuthtable_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblAuthtable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblAuthtable_Visible), 5, 0)));
               bttAuthbtn_Visible = 0;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttAuthbtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttAuthbtn_Visible), 5, 0)));
               lblLicinfotb_Forecolor = GXUtil.RGB( 196, 9, 36);
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblLicinfotb_Internalname, "Forecolor", StringUtil.LTrim( StringUtil.Str( (decimal)(lblLicinfotb_Forecolor), 9, 0)));
               // The product name is taken from the current-license info even though it is not
               // authorized. When the helper's error message is non-empty, its translation is
               // appended after " Reason: ".
               Gx_msg = AV8ProtectionInfo.gxTpr_Prodname + context.GetMessage( ": Is Not Authorized at this site.", "");
               if ( StringUtil.Len( AV7ProtectionHelper.gxTpr_Errormessage) > 0 )
               {
                  Gx_msg = Gx_msg + context.GetMessage( " Reason: ", "") + context.GetMessage( AV7ProtectionHelper.gxTpr_Errormessage, "");
               }
            }
         }
         lblLicinfotb_Caption = StringUtil.Trim( Gx_msg);
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblLicinfotb_Internalname, "Caption", lblLicinfotb_Caption);
         lblBlmessagetb_Caption = "";
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblBlmessagetb_Internalname, "Caption", lblBlmessagetb_Caption);
      }

      /// <summary>
      /// Handles a click on the Request License Key label. It shows the auth table, hides the
      /// Authorize button and builds an XML request describing the license. An authorized license
      /// sends start date, copies, days and keys; otherwise only product, version, site code and
      /// IsAuthorized No are sent. The request goes to the site-key web service, which returns a
      /// numeric request id. On success a new browser window opens at the request URL with that id
      /// as the query string. A SOAP error is shown in the auth error label together with
      /// instructions.
      /// </summary>
      protected void E17342( )
      {
         /* Reqlictb_Click Routine */
         tblAuthtable_Visible = 1;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblAuthtable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblAuthtable_Visible), 5, 0)));
         bttAuthbtn_Visible = 0;
         context.httpAjaxContext.ajax_rsp_assign_prop("", false, bttAuthbtn_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(bttAuthbtn_Visible), 5, 0)));
         // The SOAP location for the site-key service is looked up by its localized name, and its
         // CancelOnError mode is set before the service is called.
         AV14location = SoapParm.getlocation( context, context.GetMessage( "GetSiteKeyService", ""));
         AV14location.CancelOnError = 2;
         AV8ProtectionInfo = AV7ProtectionHelper.gxTpr_Getlicenceinformation;
         AV21license = AV8ProtectionInfo.gxTpr_Keys;
         if ( AV8ProtectionInfo.gxTpr_Isauthorized )
         {
            // Product id and version are each formatted by Str at width 2. The start date has its
            // time part removed and is formatted in the current language's date format with "/" as
            // separator. Copies and days are trimmed numbers.
            AV10string = "<GXAuthorize version='3.2'><Products><Product><ProductID>" + StringUtil.Str( (decimal)(AV7ProtectionHelper.gxTpr_Poductid), 2, 0) + "</ProductID><VersionID>" + StringUtil.Str( (decimal)(AV7ProtectionHelper.gxTpr_Productversion), 2, 0) + "</VersionID><SiteCode>" + AV7ProtectionHelper.gxTpr_Sitecode + "</SiteCode><IsAuthorized>Yes</IsAuthorized><StartDate>" + context.localUtil.DToC( DateTimeUtil.ResetTime( AV8ProtectionInfo.gxTpr_Startdate), DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")), "/") + "</StartDate><Copies>" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8ProtectionInfo.gxTpr_Copies), 8, 0)) + "</Copies><Type/><Days>" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8ProtectionInfo.gxTpr_Days), 9, 0)) + "</Days><Runs/><Licenses><License>" + StringUtil.Trim( AV21license) + "</License></Licenses></Product></Products></GXAuthorize>";
         }
         else
         {
            AV10string = "<GXAuthorize version='3.2'><Products><Product><ProductID>" + StringUtil.Str( (decimal)(AV7ProtectionHelper.gxTpr_Poductid), 2, 0) + "</ProductID><VersionID>" + StringUtil.Str( (decimal)(AV7ProtectionHelper.gxTpr_Productversion), 2, 0) + "</VersionID><SiteCode>" + AV7ProtectionHelper.gxTpr_Sitecode + "</SiteCode><IsAuthorized>No</IsAuthorized></Product></Products></GXAuthorize>";
         }
         AV12licServiceId = AV9GetSiteKeyService.execute( AV10string) ;
         if ( context.GetSoapErr() == 0 )
         {
            // The request URL comes from the web config property licenseRequestUrl, with a
            // built-in URL used when it is blank. The id is appended after "?", so an id of 4521
            // yields the base URL followed by "?4521".
            AV40requestUrl = GxWebConfig.getproperty( "licenseRequestUrl");
            if ( String.IsNullOrEmpty(StringUtil.RTrim( AV40requestUrl)) )
            {
               AV40requestUrl = "https://keys.example/gxkeyweb/key000.aspx";
            }
            AV13window.Url = AV40requestUrl + "?" + StringUtil.Trim( StringUtil.Str( (decimal)(AV12licServiceId), 9, 0));
            context.NewWindow(AV13window);
         }
         else
         {
            lblAutherrortb_Caption = StringUtil.Format( context.GetMessage( "Error: %1.", ""), context.GetSoapErrMsg( ), "", "", "", "", "", "", "", "") + StringUtil.NewLine( ) + context.GetMessage( "Please send an e-mail with the Site Code to keys@genexus.com", "");
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
         }
      }

      /// <summary>
      /// Handles the Authorize button in the auth table. A blank site key is ignored, leaving the
      /// page as it was. Otherwise authorize returns 0 on success, and startbl is then called on
      /// the helper. Any other code is turned into text by geterrortext, shown in the auth error
      /// label, and the auth table is made visible again.
      /// </summary>
      protected void E18342( )
      {
         /* 'EnterLic' Routine */
         if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV6sitekey)) )
         {
            AV17ok = AV7ProtectionHelper.authorize(AV6sitekey) ;
            if ( AV17ok == 0 )
            {
               AV7ProtectionHelper.startbl();
            }
            else
            {
               lblAutherrortb_Caption = AV7ProtectionHelper.geterrortext(AV17ok);
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
               tblAuthtable_Visible = 1;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblAuthtable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblAuthtable_Visible), 5, 0)));
            }
         }
      }

      protected void E19342( )
      {
         /* Load Routine */
      }

      /// <summary>
      /// Upgrade routine, run from E13342. registerupgrades returns an error code and fills the
      /// upgrade code by reference. Only a zero error with a non-blank code continues: the helper
      /// builds XML from the posted user, password and upgrade code, and the upgrade service may
      /// rewrite that string and report an error code and description. On success the returned
      /// string is passed to authorizefromfile. The auth error label is cleared on full success and
      /// otherwise shows the failing stage's message. The final else also covers a zero error with
      /// a blank upgrade code, in which case geterrortext receives 0.
      /// </summary>
      protected void S112( )
      {
         AV25ProtectionInfoLegacy = AV7ProtectionHelper.gxTpr_Getlegacylicenseinformation;
         AV28upgradeerror = AV7ProtectionHelper.registerupgrades( ref  AV27upgradecode) ;
         if ( (0==AV28upgradeerror) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV27upgradecode)) )
         {
            AV10string = AV7ProtectionHelper.getxmldata(AV30user, AV24password, AV27upgradecode) ;
            // AV10string, AV22Errcod and AV23Errordsc are passed by reference. The service's
            // output replaces the XML that getxmldata built, and that output is what
            // authorizefromfile receives.
            AV29UpgradeVersion.execute( ref  AV10string, ref  AV22Errcod, ref  AV23Errordsc) ;
            if ( AV22Errcod == 0 )
            {
               AV22Errcod = AV7ProtectionHelper.authorizefromfile(AV10string) ;
               if ( AV22Errcod == 0 )
               {
                  lblAutherrortb_Caption = "";
                  context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
               }
               else
               {
                  lblAutherrortb_Caption = AV7ProtectionHelper.geterrortext(AV22Errcod);
                  context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
               }
            }
            else
            {
               lblAutherrortb_Caption = AV23Errordsc;
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
            }
         }
         else
         {
            lblAutherrortb_Caption = AV7ProtectionHelper.geterrortext(AV28upgradeerror);
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
         }
      }

      /// <summary>
      /// Uninstall routine, run from E14342. It first calls GXUtil.Sleep(6), then reads the license
      /// info and keys before calling uninstall, which returns a status and fills AV18code by
      /// reference. On status 0 an XML request that includes the uninstall code goes to the
      /// uninstall web service. If the call succeeds, the uninstall code is shown and a new window
      /// opens at the uninstall page with the returned id. If it fails, the error is shown with the
      /// uninstall code so it can be sent by mail. A non-zero status shows only geterrortext.
      /// </summary>
      protected void S122( )
      {
         /* 'UNINSTALL' Routine */
         AV17ok = GXUtil.Sleep( 6) ;
         AV8ProtectionInfo = AV7ProtectionHelper.gxTpr_Getlicenceinformation;
         AV21license = AV8ProtectionInfo.gxTpr_Keys;
         AV17ok = AV7ProtectionHelper.uninstall(ref  AV18code) ;
         if ( AV17ok == 0 )
         {
            AV14location = SoapParm.getlocation( context, context.GetMessage( "GetSiteKeyUninstallService", ""));
            AV14location.CancelOnError = 2;
            // Same layout as the request in E17342's authorized case, but without SiteCode and
            // with an UninstallCode element after Licenses.
            AV10string = "<GXAuthorize version='3.2'><Products><Product><ProductID>" + StringUtil.Str( (decimal)(AV7ProtectionHelper.gxTpr_Poductid), 2, 0) + "</ProductID><VersionID>" + StringUtil.Str( (decimal)(AV7ProtectionHelper.gxTpr_Productversion), 2, 0) + "</VersionID><IsAuthorized>Yes</IsAuthorized><StartDate>" + context.localUtil.DToC( DateTimeUtil.ResetTime( AV8ProtectionInfo.gxTpr_Startdate), DateTimeUtil.MapDateFormat( context.GetLanguageProperty( "date_fmt")), "/") + "</StartDate><Copies>" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8ProtectionInfo.gxTpr_Copies), 8, 0)) + "</Copies><Type/><Days>" + StringUtil.Trim( StringUtil.Str( (decimal)(AV8ProtectionInfo.gxTpr_Days), 9, 0)) + "</Days><Runs/><Licenses><License>" + StringUtil.Trim( AV21license) + "</License></Licenses><UninstallCode>" + StringUtil.Trim( AV18code) + "</UninstallCode></Product></Products></GXAuthorize>";
            AV12licServiceId = AV19GetSiteKeyUninstallService.execute( AV10string) ;
            if ( context.GetSoapErr() == 0 )
            {
               lblAutherrortb_Caption = StringUtil.Format( context.GetMessage( " Uninstall Code: '%1' ", ""), StringUtil.Trim( AV18code), "", "", "", "", "", "", "", "");
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
               AV13window.Url = "https://keys.example/gxkeyweb/key100.aspx?" + StringUtil.Trim( StringUtil.Str( (decimal)(AV12licServiceId), 9, 0));
               context.NewWindow(AV13window);
            }
            else
            {
               // The failure message ends with the uninstall code, so the user still has it after
               // the service call fails.
               lblAutherrortb_Caption = StringUtil.Format( context.GetMessage( "Error: %1.", ""), context.GetSoapErrMsg( ), "", "", "", "", "", "", "", "") + StringUtil.NewLine( ) + context.GetMessage( "Please send an e-mail with the Uninstall Code to keys@genexus.com", "") + StringUtil.Format( context.GetMessage( " Uninstall Code: '%1'", ""), StringUtil.Trim( AV18code), "", "", "", "", "", "", "", "");
               context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
            }
         }
         else
         {
            lblAutherrortb_Caption = AV7ProtectionHelper.geterrortext(AV17ok);
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
         }
      }

      /// <summary>
      /// Handles the Upgrade event from the JS commands control. S112 runs the upgrade, and then
      /// the control's ActivateScreen method is queued unless returnInSub was set.
      /// </summary>
      protected void E13342( )
      {
         /* Jscommands1_Upgrade Routine */
         S112 ();
         if (returnInSub) return;
         this.executeUsercontrolMethod("", false, "JSCOMMANDS1Container", "ActivateScreen", "", new Object[] {});
      }

      /// <summary>
      /// Handles the Uninstall event from the JS commands control. It runs S122, then queues
      /// ActivateScreen, with the same returnInSub check as E13342.
      /// </summary>
      protected void E14342( )
      {
         /* Jscommands1_Uninstall Routine */
         S122 ();
         if (returnInSub) return;
         this.executeUsercontrolMethod("", false, "JSCOMMANDS1Container", "ActivateScreen", "", new Object[] {});
      }

      /// <summary>
      /// Handles the popup-close event. The flags, user and password come from the hidden controls
      /// read in STRUP340. The flags are checked independently, so more than one action can start
      /// in a single post. Uninstall asks the control to freeze the screen with "Uninstall".
      /// Upgrade does the same with "Upgrade", but only when user and password are both non-blank.
      /// By-email also needs both and registers upgrades as S112 does; if that succeeds with a
      /// non-blank code, the upgrade XML is handed to the control's SendEmail method.
      /// </summary>
      protected void E12342( )
      {
         /* Jscommands1_Onpopupclose Routine */
         if ( AV20uninstall )
         {
            this.executeUsercontrolMethod("", false, "JSCOMMANDS1Container", "FreezeScreen", "", new Object[] {"Uninstall"});
         }
         if ( AV26upgrade && ! String.IsNullOrEmpty(StringUtil.RTrim( AV30user)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV24password)) )
         {
            this.executeUsercontrolMethod("", false, "JSCOMMANDS1Container", "FreezeScreen", "", new Object[] {"Upgrade"});
         }
         if ( AV32byemail && ! String.IsNullOrEmpty(StringUtil.RTrim( AV30user)) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV24password)) )
         {
            AV25ProtectionInfoLegacy = AV7ProtectionHelper.gxTpr_Getlegacylicenseinformation;
            AV28upgradeerror = AV7ProtectionHelper.registerupgrades( ref  AV27upgradecode) ;
            if ( (0==AV28upgradeerror) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV27upgradecode)) )
            {
               AV10string = AV7ProtectionHelper.getxmldata(AV30user, AV24password, AV27upgradecode) ;
               // Plus signs in the XML are replaced by the localized "%2B" text before sending, so
               // an XML fragment "a+b" is sent as "a%2Bb".
               this.executeUsercontrolMethod("", false, "JSCOMMANDS1Container", "SendEmail", "", new Object[] {"keys@keys.example", "GXserver License Upgrade X Evolution 2", StringUtil.StringReplace( AV10string, "+", context.GetMessage( "%2B", ""))});
            }
         }
      }

      /// <summary>
      /// Handles the uploader's completion event. authorizefromfile2 takes no arguments here.
      /// Status 0 calls startbl; any other status is shown through geterrortext and makes the auth
      /// table visible again, as in E18342.
      /// </summary>
      protected void E11342( )
      {
         /* Gxuploadifyusercontrols_Oncomplete Routine */
         AV17ok = AV7ProtectionHelper.authorizefromfile2() ;
         if ( AV17ok == 0 )
         {
            AV7ProtectionHelper.startbl();
         }
         else
         {
            lblAutherrortb_Caption = AV7ProtectionHelper.geterrortext(AV17ok);
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, lblAutherrortb_Internalname, "Caption", lblAutherrortb_Caption);
            tblAuthtable_Visible = 1;
            context.httpAjaxContext.ajax_rsp_assign_prop("", false, tblAuthtable_Internalname, "Visible", StringUtil.LTrim( StringUtil.Str( (decimal)(tblAuthtable_Visible), 5, 0)));
         }
      }

      /// <summary>
      /// Writes the outer table: status label, Authorize, Upgrade License and Uninstall buttons,
      /// the hidden uninstall checkbox and a four-column row that holds the auth table. The status
      /// label's class and color and each button's visibility come from the fields E16342 set just
      /// before. The chain calls table1, then table2, then table2e, then table1e, so each closing
      /// function runs after its inner content and the tags nest. With wbgen false the same chain
      /// runs and writes nothing.
      /// </summary>
      protected void wb_table1_2_342( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            GxWebStd.gx_table_start( context, tblTable2_Internalname, tblTable2_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            ClassString = "TextBlock";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblTextblock3_Internalname, context.GetMessage( "License Status:", ""), "", "", lblTextblock3_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            ClassString = lblLicinfotb_Class;
            // The label's inline color is built from lblLicinfotb_Forecolor, which E16342 set for
            // this request's status.
            StyleString = "color:" + context.BuildHTMLColor( lblLicinfotb_Forecolor) + ";";
            GxWebStd.gx_label_ctrl( context, lblLicinfotb_Internalname, lblLicinfotb_Caption, "", "", lblLicinfotb_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Button new */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 9,'',false,'',0)\"";
            ClassString = "SpecialButtons";
            StyleString = "";
            // The top Authorize button runs a client-side handler named in its script string, not
            // a server event. Its visibility follows bttAuthbtn_Visible, which E16342 and E17342
            // set to 0.
            GxWebStd.gx_button_ctrl( context, bttAuthbtn_Internalname, "", context.GetMessage( "Authorize", ""), bttAuthbtn_Jsonclick, 7, context.GetMessage( "Authorize", ""), "", StyleString, ClassString, bttAuthbtn_Visible, 1, "rounded", "'"+""+"'"+",false,"+"'"+"e20341_client"+"'", TempTags, "", 2, "HLP_LicenseManager.htm");
            /* Button new */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 10,'',false,'',0)\"";
            ClassString = "SpecialButtons";
            StyleString = "";
            GxWebStd.gx_button_ctrl( context, bttUpgradebtn_Internalname, "", bttUpgradebtn_Caption, bttUpgradebtn_Jsonclick, 7, context.GetMessage( "Upgrade License", ""), "", StyleString, ClassString, bttUpgradebtn_Visible, 1, "rounded", "'"+""+"'"+",false,"+"'"+"e21341_client"+"'", TempTags, "", 2, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Button new */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 12,'',false,'',0)\"";
            ClassString = "SpecialButtons";
            StyleString = "";
            GxWebStd.gx_button_ctrl( context, bttBtnuninstall_Internalname, "", bttBtnuninstall_Caption, bttBtnuninstall_Jsonclick, 7, context.GetMessage( "Uninstall", ""), "", StyleString, ClassString, bttBtnuninstall_Visible, 1, "rounded", "'"+""+"'"+",false,"+"'"+"e22341_client"+"'", TempTags, "", 2, "HLP_LicenseManager.htm");
            /* Check box */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 13,'',false,'',0)\"";
            ClassString = "Attribute";
            StyleString = "";
            GxWebStd.gx_checkbox_ctrl( context, chkavUninstall_Internalname, StringUtil.BoolToStr( AV20uninstall), "", chkavUninstall.Visible, 1, "true", "", StyleString, ClassString, TempTags+" onclick=\"gx.fn.checkboxClick(13, this, 'true', 'false');gx.evt.onchange(this);\"  onblur=\";gx.evt.onblur(13);\"");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td colspan=\"4\" >") ;
            wb_table2_16_342( true) ;
         }
         else
         {
            wb_table2_16_342( false) ;
         }
         return  ;
      }

      protected void wb_table2_16_342e( bool wbgen )
      {
         if ( wbgen )
         {
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            context.WriteHtmlText( "</table>") ;
            /* End of table */
            wb_table1_2_342e( true) ;
         }
         else
         {
            wb_table1_2_342e( false) ;
         }
         return  ;
      }

      /// <summary>
      /// Writes the auth table with the error labels, site code, Request License Key link, license
      /// key entry and its Authorize button, and the upload control container. When
      /// tblAuthtable_Visible is 0 the table is still written but styled display:none, so a later
      /// visibility change can show it without rebuilding the page.
      /// </summary>
      protected void wb_table2_16_342( bool wbgen )
      {
         if ( wbgen )
         {
            /* Table start */
            sStyleString = "";
            if ( tblAuthtable_Visible == 0 )
            {
               sStyleString += "display:none;";
            }
            GxWebStd.gx_table_start( context, tblAuthtable_Internalname, tblAuthtable_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
            context.WriteHtmlText( "<tbody>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td colspan=\"2\" >") ;
            /* Text block */
            ClassString = "errorTB";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblAutherrortb_Internalname, lblAutherrortb_Caption, "", "", lblAutherrortb_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td colspan=\"2\" >") ;
            /* Text block */
            ClassString = "errorTB";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblBlmessagetb_Internalname, lblBlmessagetb_Caption, "", "", lblBlmessagetb_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            ClassString = "TextBlock";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblTextblock1_Internalname, context.GetMessage( "Site Code:", ""), "", "", lblTextblock1_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Single line edit */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 29,'',false,'',0)\"";
            ClassString = "Attribute";
            StyleString = "";
            // The site code field's Enabled property comes from edtavSitecode_Enabled, which
            // E15342 sets to 0, so the code from the protection helper is shown as read-only.
            GxWebStd.gx_single_line_edit( context, edtavSitecode_Internalname, StringUtil.RTrim( AV5sitecode), StringUtil.RTrim( context.localUtil.Format( AV5sitecode, "")), TempTags+" onchange=\"gx.evt.onchange(this)\"  onblur=\";gx.evt.onblur(29);\"", "", "", "", "", "", edtavSitecode_Jsonclick, 0, ClassString, StyleString, "", 1, edtavSitecode_Enabled, 1, "text", "", 29, "chr", 1, "row", 29, 0, 0, 0, 1, -1, -1, true, "", "left", "HLP_LicenseManager.htm");
            /* Text block */
            ClassString = "TextBlock";
            StyleString = "";
            // The label's click raises the server event string "EREQLICTB.CLICK.", which EVT342
            // decodes to REQLICTB.CLICK and sends to E17342. Its visibility follows
            // lblReqlictb_Visible, which is 0 only in the legacy-license display.
            GxWebStd.gx_label_ctrl( context, lblReqlictb_Internalname, context.GetMessage( "Request License Key", ""), "", "", lblReqlictb_Jsonclick, "EREQLICTB.CLICK.", StyleString, ClassString, 5, "", lblReqlictb_Visible, 1, 0, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td style=\"vertical-align:top\">") ;
            /* Text block */
            ClassString = "TextBlock";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblTextblock2_Internalname, context.GetMessage( "License Key:", ""), "", "", lblTextblock2_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_LicenseManager.htm");
            /* Check box */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 35,'',false,'',0)\"";
            ClassString = "Attribute";
            StyleString = "";
            GxWebStd.gx_checkbox_ctrl( context, chkavUpgrade_Internalname, StringUtil.BoolToStr( AV26upgrade), "", chkavUpgrade.Visible, 1, "true", "", StyleString, ClassString, TempTags+" onclick=\"gx.fn.checkboxClick(35, this, 'true', 'false');gx.evt.onchange(this);\"  onblur=\";gx.evt.onblur(35);\"");
            /* Check box */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 36,'',false,'',0)\"";
            ClassString = "Attribute";
            StyleString = "";
            GxWebStd.gx_checkbox_ctrl( context, chkavByemail_Internalname, StringUtil.BoolToStr( AV32byemail), "", chkavByemail.Visible, 1, "true", "", StyleString, ClassString, TempTags+" onclick=\"gx.fn.checkboxClick(36, this, 'true', 'false');gx.evt.onchange(this);\"  onblur=\";gx.evt.onblur(36);\"");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            /* Multiple line edit */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 38,'',false,'',0)\"";
            ClassString = "lvc";
            StyleString = "";
            ClassString = "lvc";
            StyleString = "";
            // The license key typed here is posted as vSITEKEY and read into AV6sitekey by
            // STRUP340 before E18342 checks it.
            GxWebStd.gx_html_textarea( context, edtavSitekey_Internalname, StringUtil.RTrim( AV6sitekey), "", TempTags+" onchange=\"gx.evt.onchange(this)\"  onblur=\";gx.evt.onblur(38);\"", 0, 1, 1, 0, 50, "chr", 12, "row", StyleString, ClassString, "9999", 1, "", "", -1, true, "", "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td style=\"vertical-align:top\">") ;
            /* Button new */
            TempTags = "  onfocus=\"gx.evt.onfocus(this, 40,'',false,'',0)\"";
            ClassString = "SpecialButtons";
            StyleString = "";
            // This button raises the server event 'ENTERLIC'. The backslashes keep the quotes from
            // ending the surrounding script string.
            GxWebStd.gx_button_ctrl( context, bttAuthbtn2_Internalname, "", context.GetMessage( "Authorize", ""), bttAuthbtn2_Jsonclick, 5, context.GetMessage( "Authorize", ""), "", StyleString, ClassString, 1, 1, "rounded", "E\\'ENTERLIC\\'.", TempTags, "", context.GetButtonType( ), "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td style=\"height:10px\">") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td style=\"vertical-align:top\">") ;
            /* Text block */
            ClassString = "TextBlock";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblTextblock5_Internalname, context.GetMessage( "Authorize from File:", ""), "", "", lblTextblock5_Jsonclick, "", StyleString, ClassString, 0, "", 1, 1, 0, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td align=\"right\"  style=\"vertical-align:middle\">") ;
            // The container id is the uploader's internal name plus "Container". The uploader
            // properties set through ajax_rsp_assign_uc_prop refer to the same internal name.
            context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\""+Gxuploadifyusercontrols_Internalname+"Container\"></div>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td style=\"vertical-align:top\">") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            /* Text block */
            ClassString = "TextBlock";
            StyleString = "";
            GxWebStd.gx_label_ctrl( context, lblTextblock4_Internalname, lblTextblock4_Caption, "", "", lblTextblock4_Jsonclick, "", StyleString, ClassString, 0, "", lblTextblock4_Visible, 1, 1, "HLP_LicenseManager.htm");
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "<tr>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "<td>") ;
            context.WriteHtmlText( "</td>") ;
            context.WriteHtmlText( "</tr>") ;
            context.WriteHtmlText( "</tbody>") ;
            context.WriteHtmlText( "</table>") ;
            /* End of table */
            wb_table2_16_342e( true) ;
         }
         else
         {
            wb_table2_16_342e( false) ;
         }
         return  ;
      }

      /// <summary>
      /// Prepares the instance for use: the object array is not read, and only the controls and
      /// business objects are created and initialized.
      /// </summary>
      public override void setparameters( Object[] obj )
      {
         createObjects();
         initialize();
      }

      /// <summary>
      /// Wrapped entry point, called with the caller's URL. The context's message list is swapped
      /// for a local one and restored at the end, so messages from this page stay separate from the
      /// caller's. nGotPars = 1 stops URL parsing, and nGXWrapped = 1 makes WB340 and WE342 write
      /// the headers and the opening and closing form themselves. HTML goes to the context's
      /// output, and the method returns an empty string.
      /// </summary>
      public override String getresponse( String sGXDynURL )
      {
         context.SetDefaultTheme("IDE_WEB");
         initialize_properties( ) ;
         BackMsgLst = context.GX_msglist;
         context.GX_msglist = LclMsgLst;
         sDynURL = sGXDynURL;
         nGotPars = 1;
         nGXWrapped = 1;
         context.SetWrapped(true);
         PA342( ) ;
         WS342( ) ;
         WE342( ) ;
         cleanup();
         context.SetWrapped(false);
         context.GX_msglist = BackMsgLst;
         return "";
      }

      public void responsestatic( string sGXDynURL )
      {
      }

      /// <summary>
      /// Adds the uploader style sheet and the current theme's style sheet. It then adds every
      /// script in Form.Jscriptsrc, indexed from 1 through Count; with an empty list the loop does
      /// nothing.
      /// </summary>
      protected void define_styles( )
      {
         AddStyleSheetFile("GXUploadify/script/uploadify.css", "");
         AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?1335545");
         idxLst = 1;
         while ( idxLst <= Form.Jscriptsrc.Count )
         {
            context.AddJavascriptSource(StringUtil.RTrim( Form.Jscriptsrc.Item(idxLst)), "?20154221382383");
            idxLst = (int)(idxLst+1);
         }
      }

      /// <summary>
      /// Adds the messages script for the current language code, for example "messages.eng.js" when
      /// the code is "eng". It also adds this page's own script and the two user controls' scripts.
      /// </summary>
      protected void include_jscripts( )
      {
         context.AddJavascriptSource("messages."+ context.GetLanguageProperty( "code")+".js", "?"+context.GetBuildNumber( 90633));
         context.AddJavascriptSource("licensemanager.js", "?20154221382383");
         context.AddJavascriptSource("GXUploadify/script/jquery-1.3.2.min.js", "");
         context.AddJavascriptSource("GXUploadify/script/jquery.uploadify.js", "");
         context.AddJavascriptSource("GXUploadify/GXUploadifyRender.js", "");
         context.AddJavascriptSource("JSCommands/JSCommandsRender.js", "");
         /* End function include_jscripts */
      }

      /// <summary>
      /// Internal names are used as the HTML ids and posted field names. cgiGet in STRUP340, the
      /// ajax_rsp_assign_* calls and the render methods all refer to controls by these names, so a
      /// name changed in one place must change everywhere it is read.
      /// </summary>
      protected void init_default_properties( )
      {
         lblTextblock3_Internalname = "TEXTBLOCK3";
         lblLicinfotb_Internalname = "LICINFOTB";
         bttAuthbtn_Internalname = "AUTHBTN";
         bttUpgradebtn_Internalname = "UPGRADEBTN";
         bttBtnuninstall_Internalname = "BTNUNINSTALL";
         chkavUninstall_Internalname = "vUNINSTALL";
         lblAutherrortb_Internalname = "AUTHERRORTB";
         lblBlmessagetb_Internalname = "BLMESSAGETB";
         lblTextblock1_Internalname = "TEXTBLOCK1";
         edtavSitecode_Internalname = "vSITECODE";
         lblReqlictb_Internalname = "REQLICTB";
         lblTextblock2_Internalname = "TEXTBLOCK2";
         chkavUpgrade_Internalname = "vUPGRADE";
         chkavByemail_Internalname = "vBYEMAIL";
         edtavSitekey_Internalname = "vSITEKEY";
         bttAuthbtn2_Internalname = "AUTHBTN2";
         lblTextblock5_Internalname = "TEXTBLOCK5";
         Gxuploadifyusercontrols_Internalname = "GXUPLOADIFYUSERCONTROLS";
         lblTextblock4_Internalname = "TEXTBLOCK4";
         tblAuthtable_Internalname = "AUTHTABLE";
         tblTable2_Internalname = "TABLE2";
         Jscommands1_Internalname = "JSCOMMANDS1";
         edtavPassword_Internalname = "vPASSWORD";
         edtavUser_Internalname = "vUSER";
         Form.Internalname = "FORM";
      }

      /// <summary>
      /// Design-time defaults, applied at the start of every request by INITWEB and getresponse,
      /// before the Start and Refresh events change them. For example, tblAuthtable_Visible starts
      /// at 1, E15342 sets it to 0, and E16342 sets it back to 1 unless the current license is
      /// authorized.
      /// </summary>
      public override void initialize_properties( )
      {
         init_default_properties( ) ;
         lblTextblock4_Caption = context.GetMessage( "Text Block", "");
         lblTextblock4_Visible = 1;
         lblReqlictb_Visible = 1;
         edtavSitecode_Jsonclick = "";
         bttBtnuninstall_Visible = 1;
         bttUpgradebtn_Visible = 1;
         bttAuthbtn_Visible = 1;
         lblLicinfotb_Caption = context.GetMessage( "Text Block", "");
         lblLicinfotb_Class = "errorTB";
         lblLicinfotb_Forecolor = 12847396;
         chkavByemail.Visible = 1;
         chkavUpgrade.Visible = 1;
         chkavUninstall.Visible = 1;
         bttUpgradebtn_Caption = context.GetMessage( "Upgrade License", "");
         bttBtnuninstall_Caption = context.GetMessage( "Uninstall", "");
         edtavSitecode_Enabled = 1;
         tblAuthtable_Visible = 1;
         lblBlmessagetb_Caption = context.GetMessage( "blMessageTB", "");
         lblAutherrortb_Caption = context.GetMessage( "authErrorTB", "");
         chkavByemail.Caption = "";
         chkavUpgrade.Caption = "";
         chkavUninstall.Caption = "";
         edtavUser_Visible = 1;
         edtavPassword_Visible = 1;
         // The uploader's default button image is looked up by id for the current theme. E15342
         // replaces it with a per-language image name on every request.
         Gxuploadifyusercontrols_Buttonimage = context.GetImagePath( "288efb80-38ef-4572-b6cf-f94941ac6bef", "", context.GetTheme( ));
         Gxuploadifyusercontrols_Uploadhandler = "auploadfile.aspx";
         Gxuploadifyusercontrols_Canceltext = "Cancel";
         Gxuploadifyusercontrols_Uploadtext = "Upload";
         Gxuploadifyusercontrols_Folder = "Uploads";
         Gxuploadifyusercontrols_Height = "100";
         Gxuploadifyusercontrols_Width = "100";
         Form.Headerrawhtml = "";
         Form.Background = "";
         Form.Backcolor = 16777215;
         Form.Caption = context.GetMessage( "License Manager", "");
      }

      /// <summary>
      /// Flushes buffered output and closes cursors. Connections are closed only when IsMain is
      /// set, which means this instance created its own context in the parameterless constructor.
      /// </summary>
      public void cleanup( )
      {
         flushBuffer();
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
      /// Allocates every string as empty and creates the business objects bound to the context. It
      /// must run before PA342 and E15342, because those use AV7ProtectionHelper, GxContext and the
      /// service objects.
      /// </summary>
      public override void initialize( )
      {
         gxfirstwebparm = "";
         sDynURL = "";
         FormProcess = "";
         GX_FocusControl = "";
         Form = new GXWebForm();
         sPrefix = "";
         TempTags = "";
         ClassString = "";
         StyleString = "";
         AV24password = "";
         AV30user = "";
         sEvt = "";
         EvtGridId = "";
         EvtRowId = "";
         sEvtType = "";
         GXKey = "";
         AV19GetSiteKeyUninstallService = new SdtGetSiteKeyUninstallService(context);
         AV9GetSiteKeyService = new SdtGetSiteKeyService(context);
         AV5sitecode = "";
         AV6sitekey = "";
         AV38lng = "";
         GxContext = new GeneXus.Programs.SdtGxContext(context);
         GXt_SdtGxContext1 = new GeneXus.Programs.SdtGxContext(context);
         AV7ProtectionHelper = new SdtProtectionHelper(context);
         AV16GAMUserInterop = new GeneXus.Programs.SdtGAMUserInterop(context);
         AV8ProtectionInfo = new SdtProtectionInfo(context);
         Gx_msg = "";
         AV25ProtectionInfoLegacy = new SdtProtectionInfo(context);
         AV14location = new GeneXus.Utils.GxLocation();
         AV21license = "";
         AV10string = "";
         AV40requestUrl = "";
         GxWebConfig = new SdtGxWebconfig(context);
         AV13window = new GXWindow();
         AV27upgradecode = "";
         AV29UpgradeVersion = new SdtUpgradeVersion(context);
         AV23Errordsc = "";
         AV18code = "";
         sStyleString = "";
         lblTextblock3_Jsonclick = "";
         lblLicinfotb_Jsonclick = "";
         bttAuthbtn_Jsonclick = "";
         bttUpgradebtn_Jsonclick = "";
         bttBtnuninstall_Jsonclick = "";
         lblAutherrortb_Jsonclick = "";
         lblBlmessagetb_Jsonclick = "";
         lblTextblock1_Jsonclick = "";
         lblReqlictb_Jsonclick = "";
         lblTextblock2_Jsonclick = "";
         bttAuthbtn2_Jsonclick = "";
         lblTextblock5_Jsonclick = "";
         lblTextblock4_Jsonclick = "";
         BackMsgLst = new msglist();
         LclMsgLst = new msglist();
         context.Gx_err = 0;
      }

      /// <summary>
      /// Set to 1 by getresponse so that INITWEB does not read URL parameters.
      /// </summary>
      private short nGotPars ;
      private int edtavPassword_Visible ;
      private int edtavUser_Visible ;
      /// <summary>
      /// 1 shows the auth table and 0 writes it with display:none.
      /// </summary>
      private int tblAuthtable_Visible ;
      private int edtavSitecode_Enabled ;
      private int lblTextblock4_Visible ;
      private int bttBtnuninstall_Visible ;
      private int bttUpgradebtn_Visible ;
      private int lblLicinfotb_Forecolor ;
      private int lblReqlictb_Visible ;
      private int bttAuthbtn_Visible ;
      /// <summary>
      /// Numeric request id returned by the site-key and uninstall services and appended to the URL
      /// of the window that opens.
      /// </summary>
      private int AV12licServiceId ;
      private short initialized ;
      private short GxWebError ;
      private short gxajaxcallmode ;
      private short wbEnd ;
      private short wbStart ;
      /// <summary>
      /// Guard that lets PA342 run its setup only once per instance.
      /// </summary>
      private short nDonePA ;
      private short gxcookieaux ;
      /// <summary>
      /// Status code from the protection helper, where 0 means success. E18342, E11342 and S122
      /// test it, and S122 also stores the result of GXUtil.Sleep in it.
      /// </summary>
      private short AV17ok ;
      /// <summary>
      /// Error code from registerupgrades. Only 0 together with a non-blank upgrade code lets the
      /// upgrade or e-mail path continue.
      /// </summary>
      private short AV28upgradeerror ;
      private short AV22Errcod ;
      /// <summary>
      /// 1 in getresponse's wrapped mode. It makes WB340 and WE342 write the form's open and close
      /// themselves and makes RenderHtmlOpenForm skip the master page's styles.
      /// </summary>
      private short nGXWrapped ;
      private int idxLst ;
      private String gxfirstwebparm ;
      private String sDynURL ;
      private String FormProcess ;
      private String Gxuploadifyusercontrols_Width ;
      private String Gxuploadifyusercontrols_Height ;
      private String Gxuploadifyusercontrols_Folder ;
      private String Gxuploadifyusercontrols_Uploadtext ;
      private String Gxuploadifyusercontrols_Canceltext ;
      private String Gxuploadifyusercontrols_Uploadhandler ;
      private String Gxuploadifyusercontrols_Buttonimage ;
      private String GX_FocusControl ;
      private String sPrefix ;
      private String TempTags ;
      private String ClassString ;
      private String StyleString ;
      private String edtavPassword_Internalname ;
      private String AV24password ;
      private String edtavUser_Internalname ;
      private String AV30user ;
      private String sEvt ;
      private String EvtGridId ;
      private String EvtRowId ;
      private String sEvtType ;
      /// <summary>
      /// Key decrypted from the GX_SESSION_ID cookie in PA342 and again on each post in STRUP340.
      /// </summary>
      private String GXKey ;
      private String chkavUninstall_Internalname ;
      private String chkavUpgrade_Internalname ;
      private String chkavByemail_Internalname ;
      private String AV5sitecode ;
      private String edtavSitecode_Internalname ;
      private String AV6sitekey ;
      private String edtavSitekey_Internalname ;
      private String AV38lng ;
      private String Gxuploadifyusercontrols_Internalname ;
      /// <summary>
      /// Shared message channel. The request, authorize, upload, upgrade and uninstall paths all
      /// write their result or error here, and E15342 clears it at the start of each request.
      /// </summary>
      private String lblAutherrortb_Caption ;
      private String lblAutherrortb_Internalname ;
      private String lblBlmessagetb_Caption ;
      private String lblBlmessagetb_Internalname ;
      private String tblAuthtable_Internalname ;
      private String bttBtnuninstall_Caption ;
      private String bttBtnuninstall_Internalname ;
      private String bttUpgradebtn_Caption ;
      private String bttUpgradebtn_Internalname ;
      private String lblTextblock4_Internalname ;
      private String lblLicinfotb_Internalname ;
      private String Gx_msg ;
      private String lblLicinfotb_Class ;
      private String lblReqlictb_Internalname ;
      private String bttAuthbtn_Internalname ;
      private String lblLicinfotb_Caption ;
      private String AV21license ;
      /// <summary>
      /// Reused buffer for XML sent to the license services or built for upgrade and e-mail. Each
      /// handler overwrites it before use.
      /// </summary>
      private String AV10string ;
      private String AV40requestUrl ;
      private String AV27upgradecode ;
      private String AV23Errordsc ;
      private String AV18code ;
      private String sStyleString ;
      private String tblTable2_Internalname ;
      private String lblTextblock3_Internalname ;
      private String lblTextblock3_Jsonclick ;
      private String lblLicinfotb_Jsonclick ;
      private String bttAuthbtn_Jsonclick ;
      private String bttUpgradebtn_Jsonclick ;
      private String bttBtnuninstall_Jsonclick ;
      private String lblAutherrortb_Jsonclick ;
      private String lblBlmessagetb_Jsonclick ;
      private String lblTextblock1_Internalname ;
      private String lblTextblock1_Jsonclick ;
      private String edtavSitecode_Jsonclick ;
      private String lblReqlictb_Jsonclick ;
      private String lblTextblock2_Internalname ;
      private String lblTextblock2_Jsonclick ;
      private String bttAuthbtn2_Internalname ;
      private String bttAuthbtn2_Jsonclick ;
      private String lblTextblock5_Internalname ;
      private String lblTextblock5_Jsonclick ;
      private String lblTextblock4_Caption ;
      private String lblTextblock4_Jsonclick ;
      private String Jscommands1_Internalname ;
      private bool entryPointCalled ;
      /// <summary>
      /// False after START342 and set by the last step of the table chain, so the page body is
      /// written at most once per request.
      /// </summary>
      private bool wbLoad ;
      private bool Rfr0gs ;
      private bool wbErr ;
      /// <summary>
      /// Posted state of the hidden checkboxes, read by E12342 to decide whether to freeze the
      /// screen for uninstall or upgrade or to send the upgrade by e-mail.
      /// </summary>
      private bool AV20uninstall ;
      private bool AV26upgrade ;
      private bool AV32byemail ;
      private bool returnInSub ;
      private GXWebForm Form ;
      private GXMasterPage MasterPageObj ;
      private SdtGAMUserInterop AV16GAMUserInterop ;
      private SdtGetSiteKeyService AV9GetSiteKeyService ;
      private SdtGetSiteKeyUninstallService AV19GetSiteKeyUninstallService ;
      private SdtGxWebconfig GxWebConfig ;
      private msglist BackMsgLst ;
      private msglist LclMsgLst ;
      private GXWindow AV13window ;
      private GeneXus.Utils.GxLocation AV14location ;
      private GXCheckbox chkavUninstall ;
      private GXCheckbox chkavUpgrade ;
      private GXCheckbox chkavByemail ;
      private IGxDataStore dsDefault ;
      private SdtGxContext GxContext ;
      private SdtGxContext GXt_SdtGxContext1 ;
      /// <summary>
      /// Protection helper shared by all handlers. It supplies site code, license information,
      /// authorization, upgrade registration, uninstall and error texts.
      /// </summary>
      private SdtProtectionHelper AV7ProtectionHelper ;
      /// <summary>
      /// Current license information, fetched again from the helper by E16342, E17342 and S122 each
      /// time they run.
      /// </summary>
      private SdtProtectionInfo AV8ProtectionInfo ;
      /// <summary>
      /// Legacy license information. E16342 tests whether it is authorized to decide if the upgrade
      /// display applies.
      /// </summary>
      private SdtProtectionInfo AV25ProtectionInfoLegacy ;
      private SdtUpgradeVersion AV29UpgradeVersion ;
   }

}
