/*
 * Renders and runs a web master page: a framing layout with a header table (logo, title, four
 * embedded web components) around the content page's data area. Each request goes through
 * webExecute. PA1T2 sets up the session key. START1T2 and STRUP1T0 restore posted components and
 * layout values and run the Start routine E111T2. EVT1T2 routes posted events, and WE1T2 refreshes
 * and draws the HTML. E111T2 and S112 pick the four components and build the tab list for the tab
 * component from the user's context and permissions. The MPWxxxx hidden fields carry component
 * names between requests, and the GXUI_LAYOUT1_MPAGE_* hidden fields carry layout settings, so
 * writing and reading them must stay matched.
 */
using System;
using System.Data.Common;
using System.Security;
using System.Web.SessionState;

using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;

namespace GeneXus.Programs
{
    /// <summary>
    /// Holds per-request rendering state in fields: component slots, layout settings and
    /// event-parsing scratch values. Implementing IRequiresSessionState gives the handler session
    /// access during the request.
    /// </summary>
    public class mainframemasterpage : GXMasterPage, System.Web.SessionState.IRequiresSessionState
    {
        #region Constructors and destructor
        /// <summary>
        /// Standalone entry point. It builds its own context and loads the data stores before
        /// fetching "Default". IsMain is set so that cleanup closes this context's connections at
        /// the end of the request.
        /// </summary>
        public mainframemasterpage( )
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
            dsDefault = context.GetDataStore("Default");
            IsMain = true;
        }

        /// <summary>
        /// Used when the caller already owns a context. IsMain is false, so cleanup leaves the
        /// caller's connections open. The data stores are assumed to be loaded already, because
        /// only "Default" is fetched here.
        /// </summary>
        public mainframemasterpage(IGxContext context)
        {
            this.context = context;
            IsMain = false;
            dsDefault = context.GetDataStore("Default");
        }

        public void release()
        {
        }

        #endregion


        #region Methods
        /// <summary>
        /// Public entry that runs the page as a non-static web request through executePrivate and
        /// webExecute.
        /// </summary>
        public void execute( )
        {
            executePrivate();
        }

        private void executePrivate( )
        {
            isStatic = false ;
            webExecute();
        }
        public override bool UseBigStack( )
        {
            return true;
        }
        protected override void createObjects()
        {
        }

        /// <summary>
        /// Runs on every request before any event handling. initialize_properties puts the layout
        /// settings back to their defaults, so only posted values read later in STRUP1T0 can change
        /// them.
        /// </summary>
        protected void INITWEB( )
        {
            initialize_properties( );
        }

        /// <summary>
        /// Drives one request. It lazily creates objects, resets the defaults, prepares the session
        /// key (PA1T2), handles start and events (WS1T2), then renders (WE1T2). Ajax-call mode
        /// skips the whole pipeline, and cleanup runs on every path.
        /// </summary>
        public override void webExecute( )
        {
            if ( initialized == 0 )
            {
                createObjects();
                initialize();
            }
            INITWEB( ) ;
            if ( ! this.isAjaxCallMode( ) )
            {
                PA1T2( ) ;
                // Stops before any start or event processing if PA1T2 flagged a web error or
                // ajax-call mode was turned on meanwhile. Cleanup still flushes and closes
                // resources.
                if ( ( GxWebError != 0 ) || this.isAjaxCallMode() )
                {
                    cleanup();
                    return  ;
                }
                // Clears any error code left from setup, so that only errors raised while handling
                // start and events are seen afterwards.
                context.Gx_err = 0 ;
                WS1T2( ) ;
                // START1T2 may switch to ajax-call mode when the data area's start event returns
                // nonzero. In that case the HTML draw in WE1T2 is skipped.
                if ( ! this.isAjaxCallMode( ) )
                {
                    WE1T2( ) ;
                }
            }
            cleanup();
        }

        /// <summary>
        /// Header and form-open markup come from the content page (the data area), not from this
        /// master page. These two wrappers only forward the call.
        /// </summary>
        protected void RenderHtmlHeaders( )
        {
            getDataAreaObject().RenderHtmlHeaders();
        }

        protected void RenderHtmlOpenForm( )
        {
            getDataAreaObject().RenderHtmlOpenForm();
        }

        /// <summary>
        /// Writes each layout setting into a GXUI_LAYOUT1_MPAGE_* hidden field. On the next POST,
        /// STRUP1T0 reads the same names back into the same fields. A setting added here needs a
        /// matching read there, or it falls back to the default from initialize_properties.
        /// </summary>
        protected void SendCloseFormHiddens( )
        {
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Stateful", StringUtil.RTrim( Gxui_layout1_Stateful));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northsplit", StringUtil.RTrim( Gxui_layout1_Northsplit));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northautoscroll", StringUtil.RTrim( Gxui_layout1_Northautoscroll));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northlayout", StringUtil.RTrim( Gxui_layout1_Northlayout));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northtitlebar", StringUtil.RTrim( Gxui_layout1_Northtitlebar));
            // Numeric settings are written as whole numbers with no decimals, and LTrim drops the
            // leading padding from the fixed-width text. With the default height of 139, the field
            // holds just "139".
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Northheight), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northminheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Northminheight), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northmaxheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Northmaxheight), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northcollapsible", StringUtil.RTrim( Gxui_layout1_Northcollapsible));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northfloatable", StringUtil.RTrim( Gxui_layout1_Northfloatable));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Northanimate", StringUtil.RTrim( Gxui_layout1_Northanimate));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southhidden", StringUtil.RTrim( Gxui_layout1_Southhidden));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southsplit", StringUtil.RTrim( Gxui_layout1_Southsplit));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southautoscroll", StringUtil.RTrim( Gxui_layout1_Southautoscroll));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southtitlebar", StringUtil.RTrim( Gxui_layout1_Southtitlebar));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Southheight), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southmaxheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Southmaxheight), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southcollapsible", StringUtil.RTrim( Gxui_layout1_Southcollapsible));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southfloatable", StringUtil.RTrim( Gxui_layout1_Southfloatable));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Southanimate", StringUtil.RTrim( Gxui_layout1_Southanimate));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westhidden", StringUtil.RTrim( Gxui_layout1_Westhidden));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westsplit", StringUtil.RTrim( Gxui_layout1_Westsplit));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westautoscroll", StringUtil.RTrim( Gxui_layout1_Westautoscroll));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westtitlebar", StringUtil.RTrim( Gxui_layout1_Westtitlebar));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westwidth", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Westwidth), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westminwidth", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Westminwidth), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westmaxwidth", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Westmaxwidth), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westcollapsible", StringUtil.RTrim( Gxui_layout1_Westcollapsible));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westfloatable", StringUtil.RTrim( Gxui_layout1_Westfloatable));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Westanimate", StringUtil.RTrim( Gxui_layout1_Westanimate));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Centersplit", StringUtil.RTrim( Gxui_layout1_Centersplit));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Centertitlebar", StringUtil.RTrim( Gxui_layout1_Centertitlebar));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Centercollapsible", StringUtil.RTrim( Gxui_layout1_Centercollapsible));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Centerfloatable", StringUtil.RTrim( Gxui_layout1_Centerfloatable));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Centeranimate", StringUtil.RTrim( Gxui_layout1_Centeranimate));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Easthidden", StringUtil.RTrim( Gxui_layout1_Easthidden));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Eastsplit", StringUtil.RTrim( Gxui_layout1_Eastsplit));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Eastautoscroll", StringUtil.RTrim( Gxui_layout1_Eastautoscroll));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Easttitlebar", StringUtil.RTrim( Gxui_layout1_Easttitlebar));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Eastwidth", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Eastwidth), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Eastminwidth", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Eastminwidth), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Eastmaxwidth", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Eastmaxwidth), 9, 0, ".", "")));
            GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_MPAGE_Eastcollapsible", StringUtil.RTrim( Gxui_layout1_Eastcollapsible));
            // Refreshes GXKey from the session cookie, decrypted with the server key, the same way
            // PA1T2 derives it.
            GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
        }

        /// <summary>
        /// Closes the page. The hidden fields must be written before the data area closes its form
        /// so they are inside it and come back on POST. Then component scripts and page-wide
        /// JavaScript sources are added, and the body and html tags are written last.
        /// </summary>
        protected void RenderHtmlCloseForm1T2( )
        {
            SendCloseFormHiddens( ) ;
            getDataAreaObject().RenderHtmlCloseForm();
            // The slots start as null-object components from initialize, but are still checked for
            // null before asking each one for its scripts.
            if ( ( WebComp_Notoficationscomponent != null ) )
            {
                WebComp_Notoficationscomponent.componentjscripts();
            }
            if ( ( WebComp_Kbselector != null ) )
            {
                WebComp_Kbselector.componentjscripts();
            }
            if ( ( WebComp_Contextinfocomponent != null ) )
            {
                WebComp_Contextinfocomponent.componentjscripts();
            }
            if ( ( WebComp_Tabcomponent != null ) )
            {
                WebComp_Tabcomponent.componentjscripts();
            }
            // Script sources for the client layout and keep-alive controls, plus this page's own
            // script with a cache-busting query string.
            context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
            context.AddJavascriptSource("Shared/ext/ext-all.js", "");
            context.AddJavascriptSource("gxui/gxui-all.js", "");
            context.AddJavascriptSource("KeepAliveControl/keepAlive.js", "");
            context.AddJavascriptSource("mainframemasterpage.js", "?20177255541925");
            context.WriteHtmlTextNl( "</body>") ;
            context.WriteHtmlTextNl( "</html>") ;
        }

        public override string GetPgmname( )
        {
            return "MainFrameMasterPage" ;
        }

        /// <summary>
        /// Localized description, looked up through the context message table.
        /// </summary>
        public override string GetPgmdesc( )
        {
            return context.GetMessage( "Main Frame Master Page", "") ;
        }

        /// <summary>
        /// Draws the master page body. On ajax requests output is disabled, and wbLoad keeps the
        /// full frame from being drawn more than once per request.
        /// </summary>
        protected void WB1T0( )
        {
            if ( context.isAjaxRequest( ) )
            {
                disableOutput();
            }
            // On first draw, the content page's headers and form opening are written before any
            // master markup.
            if ( ! wbLoad )
            {
                RenderHtmlHeaders( ) ;
                RenderHtmlOpenForm( ) ;
                // True only when the content page is a popup and ShowMPWhenPopUp() is false. The
                // frame is then skipped and only the content placeholder is drawn.
                if ( ! ( ShowMPWhenPopUp() || ( ! context.isPopUpObject( ) ) ) )
                {
                    context.WriteHtmlText( "<div") ;
                    GxWebStd.ClassAttribute( context, "gx-content-placeholder");
                    context.WriteHtmlText( ">") ;
                    getDataAreaObject().RenderHtmlContent();
                    context.WriteHtmlText( "</div>") ;
                    wbLoad = true;
                    return  ;
                }
                // Empty container for the layout user control, followed by the North child region
                // that holds the header table.
                context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"GXUI_LAYOUT1_MPAGEContainer\"></div>") ;
                context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1_MPAGEContainerNorth\" style=\"display:none;\">") ;
                wb_table1_4_1T2( true) ;
            }
            else
            {
                wb_table1_4_1T2( false) ;
            }
        }

        /// <summary>
        /// Finishes the layout after the header table: it closes North and writes the West, Center,
        /// East and South child regions. Center wraps the data area's content.
        /// </summary>
        protected void wb_table1_4_1T2e( bool wbgen )
        {
            if ( wbgen )
            {
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1_MPAGEContainerWest\" style=\"display:none;\">") ;
                // The West region holds only a non-breaking space; East and South below are left
                // empty.
                context.WriteHtmlText( "&nbsp; ") ;
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1_MPAGEContainerCenter\" style=\"display:none;\">") ;
                context.WriteHtmlText( "<div") ;
                GxWebStd.ClassAttribute( context, "gx-content-placeholder");
                context.WriteHtmlText( ">") ;
                getDataAreaObject().RenderHtmlContent();
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1_MPAGEContainerEast\" style=\"display:none;\">") ;
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1_MPAGEContainerSouth\" style=\"display:none;\">") ;
                context.WriteHtmlText( "</div>") ;
            }
            // Set even when nothing was drawn (wbgen false), so a later WB1T0 call in the same
            // request takes the no-redraw branch.
            wbLoad = true;
        }

        /// <summary>
        /// Start phase. It resets per-request flags, rebuilds posted components, runs STRUP1T0
        /// (Start routine and reading of posted values), then gives the data area its start event
        /// unless a redirect or user return is pending.
        /// </summary>
        protected void START1T2( )
        {
            // These flags and context markers are cleared first because EVT1T2, RF1T2 and WB1T0
            // test them later in the same request.
            wbLoad = false;
            wbEnd = 0;
            wbStart = 0;
            context.wjLoc = "";
            context.nUserReturn = 0;
            context.wbHandled = 0;
            // On POST, each MPWxxxx hidden field holds the name of the component drawn in that
            // slot on the previous response.
            if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0)
            {
                OldNotoficationscomponent = cgiGet( "MPW0010");
                // Restores a slot only if no component is loaded in it yet and the post named one.
                // An empty posted name leaves the slot as it is.
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Notoficationscomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldNotoficationscomponent)) )
                {
                    WebComp_Notoficationscomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldNotoficationscomponent, new Object[] {context} );
                    WebComp_Notoficationscomponent.ComponentInit();
                    WebComp_Notoficationscomponent.Name = "OldNotoficationscomponent";
                    WebComp_Notoficationscomponent_Component = OldNotoficationscomponent;
                    // Restores the component's own posted state under its slot prefix, so its
                    // values survive the round trip.
                    WebComp_Notoficationscomponent.componentrestorestate("MPW0010", "");
                }
                OldKbselector = cgiGet( "MPW0013");
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Kbselector_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldKbselector)) )
                {
                    WebComp_Kbselector = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldKbselector, new Object[] {context} );
                    WebComp_Kbselector.ComponentInit();
                    WebComp_Kbselector.Name = "OldKbselector";
                    WebComp_Kbselector_Component = OldKbselector;
                    WebComp_Kbselector.componentrestorestate("MPW0013", "");
                }
                OldContextinfocomponent = cgiGet( "MPW0016");
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Contextinfocomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldContextinfocomponent)) )
                {
                    WebComp_Contextinfocomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldContextinfocomponent, new Object[] {context} );
                    WebComp_Contextinfocomponent.ComponentInit();
                    WebComp_Contextinfocomponent.Name = "OldContextinfocomponent";
                    WebComp_Contextinfocomponent_Component = OldContextinfocomponent;
                    WebComp_Contextinfocomponent.componentrestorestate("MPW0016", "");
                }
                OldTabcomponent = cgiGet( "MPW0019");
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Tabcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldTabcomponent)) )
                {
                    WebComp_Tabcomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldTabcomponent, new Object[] {context} );
                    WebComp_Tabcomponent.ComponentInit();
                    WebComp_Tabcomponent.Name = "OldTabcomponent";
                    WebComp_Tabcomponent_Component = OldTabcomponent;
                    WebComp_Tabcomponent.componentrestorestate("MPW0019", "");
                }
            }
            wbErr = false;
            STRUP1T0( ) ;
            // A redirect target in wjLoc or a user return skips the content page's start event. A
            // nonzero result from that event switches to ajax-call mode, which stops rendering in
            // webExecute.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
            {
                if ( getDataAreaObject().ExecuteStartEvent() != 0 )
                {
                    setAjaxCallMode();
                }
            }
        }

        /// <summary>
        /// Start must run before events, because event routing relies on the components restored
        /// and created during start.
        /// </summary>
        protected void WS1T2( )
        {
            START1T2( ) ;
            EVT1T2( ) ;
        }

        /// <summary>
        /// Routes a posted event. Only POST requests with no pending redirect, no user return and
        /// no start error get here. Master-page events start with "E"; events for an embedded
        /// component start with "M".
        /// </summary>
        protected void EVT1T2( )
        {
            if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0)
            {
                if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
                {
                    if ( ! wbErr )
                    {
                        // Event name, grid id and row id come from hidden request fields. An empty
                        // event name means no event is dispatched.
                        sEvt = cgiGet( "_EventName");
                        EvtGridId = cgiGet( "_EventGridId");
                        EvtRowId = cgiGet( "_EventRowId");
                        if ( StringUtil.Len( sEvt) > 0 )
                        {
                            // The first character selects the kind. For "ESTART_MPAGE.", sEvtType
                            // becomes "E" and sEvt becomes "START_MPAGE."; the trailing "." is
                            // then checked and stripped, leaving "START_MPAGE".
                            sEvtType = StringUtil.Left( sEvt, 1);
                            sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
                            if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
                            {
                                sEvtType = StringUtil.Right( sEvt, 1);
                                if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
                                {
                                    sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
                                    // Each recognized master event sets wbHandled, so the event is
                                    // not passed on to the data area afterwards.
                                    if ( StringUtil.StrCmp(sEvt, "RFR_MPAGE") == 0 )
                                    {
                                        context.wbHandled = 1;
                                        dynload_actions( ) ;
                                    }
                                    else if ( StringUtil.StrCmp(sEvt, "START_MPAGE") == 0 )
                                    {
                                        context.wbHandled = 1;
                                        dynload_actions( ) ;
                                        E111T2 ();
                                    }
                                    else if ( StringUtil.StrCmp(sEvt, "IMAGE1_MPAGE.CLICK_MPAGE") == 0 )
                                    {
                                        context.wbHandled = 1;
                                        dynload_actions( ) ;
                                        E121T2 ();
                                    }
                                    else if ( StringUtil.StrCmp(sEvt, "LOAD_MPAGE") == 0 )
                                    {
                                        context.wbHandled = 1;
                                        dynload_actions( ) ;
                                        E131T2 ();
                                    }
                                    else if ( StringUtil.StrCmp(sEvt, "ENTER_MPAGE") == 0 )
                                    {
                                        // Enter does not run a user routine here; it only clears
                                        // Rfr0gs, and only when no start error occurred.
                                        context.wbHandled = 1;
                                        if ( ! wbErr )
                                        {
                                            Rfr0gs = false;
                                            dynload_actions( ) ;
                                        }
                                    }
                                    else if ( StringUtil.StrCmp(sEvt, "LSCR") == 0 )
                                    {
                                        context.wbHandled = 1;
                                        dynload_actions( ) ;
                                        dynload_actions( ) ;
                                    }
                                }
                            }
                            else if ( StringUtil.StrCmp(sEvtType, "M") == 0 )
                            {
                                // Slices the name after the "M" was stripped. For
                                // "MPW0010ECLICK.", sEvt is "PW0010ECLICK." (13 chars). Dropping 2
                                // gives "0010ECLICK." for the numeric id, and dropping 6 gives
                                // "ECLICK." as the event forwarded to the component.
                                sEvtType = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-2));
                                sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-6));
                                nCmpId = (short)(NumberUtil.Val( sEvtType, "."));
                                // The ids tested are the numbers in the MPW0010, MPW0013, MPW0016
                                // and MPW0019 slot prefixes. An id matching none of them forwards
                                // nothing.
                                if ( nCmpId == 10 )
                                {
                                    OldNotoficationscomponent = cgiGet( "MPW0010");
                                    // The component is rebuilt when the posted name is empty or
                                    // differs from the loaded one, so the event reaches the
                                    // component that was drawn on the client.
                                    if ( ( StringUtil.Len( OldNotoficationscomponent) == 0 ) || ( StringUtil.StrCmp(OldNotoficationscomponent, WebComp_Notoficationscomponent_Component) != 0 ) )
                                    {
                                        WebComp_Notoficationscomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldNotoficationscomponent, new Object[] {context} );
                                        WebComp_Notoficationscomponent.ComponentInit();
                                        WebComp_Notoficationscomponent.Name = "OldNotoficationscomponent";
                                        WebComp_Notoficationscomponent_Component = OldNotoficationscomponent;
                                    }
                                    if ( StringUtil.Len( WebComp_Notoficationscomponent_Component) != 0 )
                                    {
                                        // Only forwarded when the slot has a component name. An
                                        // empty posted name leaves the slot without a call.
                                        WebComp_Notoficationscomponent.componentprocess("MPW0010", "", sEvt);
                                    }
                                    // Records the posted name as current, so later draws compare
                                    // against it.
                                    WebComp_Notoficationscomponent_Component = OldNotoficationscomponent;
                                }
                                else if ( nCmpId == 13 )
                                {
                                    OldKbselector = cgiGet( "MPW0013");
                                    if ( ( StringUtil.Len( OldKbselector) == 0 ) || ( StringUtil.StrCmp(OldKbselector, WebComp_Kbselector_Component) != 0 ) )
                                    {
                                        WebComp_Kbselector = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldKbselector, new Object[] {context} );
                                        WebComp_Kbselector.ComponentInit();
                                        WebComp_Kbselector.Name = "OldKbselector";
                                        WebComp_Kbselector_Component = OldKbselector;
                                    }
                                    if ( StringUtil.Len( WebComp_Kbselector_Component) != 0 )
                                    {
                                        WebComp_Kbselector.componentprocess("MPW0013", "", sEvt);
                                    }
                                    WebComp_Kbselector_Component = OldKbselector;
                                }
                                else if ( nCmpId == 16 )
                                {
                                    OldContextinfocomponent = cgiGet( "MPW0016");
                                    if ( ( StringUtil.Len( OldContextinfocomponent) == 0 ) || ( StringUtil.StrCmp(OldContextinfocomponent, WebComp_Contextinfocomponent_Component) != 0 ) )
                                    {
                                        WebComp_Contextinfocomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldContextinfocomponent, new Object[] {context} );
                                        WebComp_Contextinfocomponent.ComponentInit();
                                        WebComp_Contextinfocomponent.Name = "OldContextinfocomponent";
                                        WebComp_Contextinfocomponent_Component = OldContextinfocomponent;
                                    }
                                    if ( StringUtil.Len( WebComp_Contextinfocomponent_Component) != 0 )
                                    {
                                        WebComp_Contextinfocomponent.componentprocess("MPW0016", "", sEvt);
                                    }
                                    WebComp_Contextinfocomponent_Component = OldContextinfocomponent;
                                }
                                else if ( nCmpId == 19 )
                                {
                                    OldTabcomponent = cgiGet( "MPW0019");
                                    if ( ( StringUtil.Len( OldTabcomponent) == 0 ) || ( StringUtil.StrCmp(OldTabcomponent, WebComp_Tabcomponent_Component) != 0 ) )
                                    {
                                        WebComp_Tabcomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldTabcomponent, new Object[] {context} );
                                        WebComp_Tabcomponent.ComponentInit();
                                        WebComp_Tabcomponent.Name = "OldTabcomponent";
                                        WebComp_Tabcomponent_Component = OldTabcomponent;
                                    }
                                    if ( StringUtil.Len( WebComp_Tabcomponent_Component) != 0 )
                                    {
                                        WebComp_Tabcomponent.componentprocess("MPW0019", "", sEvt);
                                    }
                                    WebComp_Tabcomponent_Component = OldTabcomponent;
                                }
                            }
                            // An event the master page did not claim, including any "M" event,
                            // since those branches leave wbHandled at zero, goes to the content
                            // page's dispatcher.
                            if ( context.wbHandled == 0 )
                            {
                                getDataAreaObject().DispatchEvents();
                            }
                            // Marks the event consumed whichever branch ran.
                            context.wbHandled = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Render phase. A redirect set during start or events skips drawing entirely. Refresh can
        /// also set a redirect (through RF1T2), so it is checked again before the form is closed.
        /// </summary>
        protected void WE1T2( )
        {
            if ( ! GxWebStd.gx_redirect( context) )
            {
                Rfr0gs = true;
                Refresh();
                if ( ! GxWebStd.gx_redirect( context) )
                {
                    RenderHtmlCloseForm1T2( ) ;
                }
            }
        }

        /// <summary>
        /// Runs once per instance, guarded by nDonePA. If the request has no session cookie, one is
        /// issued that holds the encryption key encrypted with the server key. GXKey is then the
        /// decrypted value.
        /// </summary>
        protected void PA1T2( )
        {
            if ( nDonePA == 0 )
            {
                if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
                {
                    gxcookieaux = context.SetCookie( "GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
                }
                GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
                // Caches whether JavaScript output is enabled for this request.
                toggleJsOutput = isJsOutputEnabled( );
                nDonePA = 1;
            }
        }

        protected void dynload_actions( )
        {
        }

        protected void send_integrity_hashes( )
        {
        }

        protected void fix_multi_value_controls( )
        {
        }

        /// <summary>
        /// Sends integrity hashes (a no-op here) and then refreshes and draws through RF1T2.
        /// </summary>
        public void Refresh( )
        {
            send_integrity_hashes( ) ;
            RF1T2( ) ;
        }

        protected void initialize_formulas( )
        {
            /* GeneXus formulas. */
            context.Gx_err = 0;
        }

        /// <summary>
        /// Starts the four components and then draws. Components are started only when the frame is
        /// shown, that is, when the content is not a popup or ShowMPWhenPopUp() allows it.
        /// </summary>
        protected void RF1T2( )
        {
            if ( ShowMPWhenPopUp() || ( ! context.isPopUpObject( ) ) )
            {
                // Each start is re-gated on wjLoc and nUserReturn, because an earlier component's
                // start may have set a redirect.
                if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
                {
                    if ( StringUtil.Len( WebComp_Notoficationscomponent_Component) != 0 )
                    {
                        WebComp_Notoficationscomponent.componentstart();
                    }
                }
                if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
                {
                    if ( StringUtil.Len( WebComp_Kbselector_Component) != 0 )
                    {
                        WebComp_Kbselector.componentstart();
                    }
                }
                if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
                {
                    if ( StringUtil.Len( WebComp_Contextinfocomponent_Component) != 0 )
                    {
                        WebComp_Contextinfocomponent.componentstart();
                    }
                }
                if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
                {
                    if ( StringUtil.Len( WebComp_Tabcomponent_Component) != 0 )
                    {
                        WebComp_Tabcomponent.componentstart();
                    }
                }
                fix_multi_value_controls( ) ;
            }
            // The Load routine and the draw also run when the frame is hidden for popups, so WB1T0
            // can render the bare content placeholder.
            if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
            {
                E131T2 ();
                WB1T0( ) ;
            }
        }

        /// <summary>
        /// Runs the Start routine, then on POST restores components and reads the layout settings
        /// that SendCloseFormHiddens wrote on the previous response.
        /// </summary>
        protected void STRUP1T0( )
        {
            /* Before Start, stand alone formulas. */
            context.Gx_err = 0;
            // wbGlbDoneStart is zero while the Start routine runs and one afterwards.
            context.wbGlbDoneStart = 0;
            /* Execute Start event if defined. */
            E111T2 ();
            context.wbGlbDoneStart = 1;
            if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0)
            {
                /* Read saved values. */
                OldNotoficationscomponent = cgiGet( "MPW0010");
                // Same restore rule as in START1T2: a slot is rebuilt only if it has no component
                // name yet and the post supplied one.
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Notoficationscomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldNotoficationscomponent)) )
                {
                    WebComp_Notoficationscomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldNotoficationscomponent, new Object[] {context} );
                    WebComp_Notoficationscomponent.ComponentInit();
                    WebComp_Notoficationscomponent.Name = "OldNotoficationscomponent";
                    WebComp_Notoficationscomponent_Component = OldNotoficationscomponent;
                    WebComp_Notoficationscomponent.componentrestorestate("MPW0010", "");
                }
                OldKbselector = cgiGet( "MPW0013");
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Kbselector_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldKbselector)) )
                {
                    WebComp_Kbselector = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldKbselector, new Object[] {context} );
                    WebComp_Kbselector.ComponentInit();
                    WebComp_Kbselector.Name = "OldKbselector";
                    WebComp_Kbselector_Component = OldKbselector;
                    WebComp_Kbselector.componentrestorestate("MPW0013", "");
                }
                OldContextinfocomponent = cgiGet( "MPW0016");
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Contextinfocomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldContextinfocomponent)) )
                {
                    WebComp_Contextinfocomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldContextinfocomponent, new Object[] {context} );
                    WebComp_Contextinfocomponent.ComponentInit();
                    WebComp_Contextinfocomponent.Name = "OldContextinfocomponent";
                    WebComp_Contextinfocomponent_Component = OldContextinfocomponent;
                    WebComp_Contextinfocomponent.componentrestorestate("MPW0016", "");
                }
                OldTabcomponent = cgiGet( "MPW0019");
                if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Tabcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldTabcomponent)) )
                {
                    WebComp_Tabcomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", OldTabcomponent, new Object[] {context} );
                    WebComp_Tabcomponent.ComponentInit();
                    WebComp_Tabcomponent.Name = "OldTabcomponent";
                    WebComp_Tabcomponent_Component = OldTabcomponent;
                    WebComp_Tabcomponent.componentrestorestate("MPW0019", "");
                }
                /* Read variables values. */
                Gxui_layout1_Stateful = cgiGet( "GXUI_LAYOUT1_MPAGE_Stateful");
                // Text settings are taken from the post as they come. A missing field replaces the
                // default from initialize_properties.
                Gxui_layout1_Northsplit = cgiGet( "GXUI_LAYOUT1_MPAGE_Northsplit");
                Gxui_layout1_Northautoscroll = cgiGet( "GXUI_LAYOUT1_MPAGE_Northautoscroll");
                Gxui_layout1_Northlayout = cgiGet( "GXUI_LAYOUT1_MPAGE_Northlayout");
                Gxui_layout1_Northtitlebar = cgiGet( "GXUI_LAYOUT1_MPAGE_Northtitlebar");
                // Numbers are parsed with the current language's decimal point and thousands
                // separator, then cast to int. With a "." decimal point, "139" gives 139.
                Gxui_layout1_Northheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Northheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Northminheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Northminheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Northmaxheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Northmaxheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Northcollapsible = cgiGet( "GXUI_LAYOUT1_MPAGE_Northcollapsible");
                Gxui_layout1_Northfloatable = cgiGet( "GXUI_LAYOUT1_MPAGE_Northfloatable");
                Gxui_layout1_Northanimate = cgiGet( "GXUI_LAYOUT1_MPAGE_Northanimate");
                Gxui_layout1_Southhidden = cgiGet( "GXUI_LAYOUT1_MPAGE_Southhidden");
                Gxui_layout1_Southsplit = cgiGet( "GXUI_LAYOUT1_MPAGE_Southsplit");
                Gxui_layout1_Southautoscroll = cgiGet( "GXUI_LAYOUT1_MPAGE_Southautoscroll");
                Gxui_layout1_Southtitlebar = cgiGet( "GXUI_LAYOUT1_MPAGE_Southtitlebar");
                Gxui_layout1_Southheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Southheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Southmaxheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Southmaxheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Southcollapsible = cgiGet( "GXUI_LAYOUT1_MPAGE_Southcollapsible");
                Gxui_layout1_Southfloatable = cgiGet( "GXUI_LAYOUT1_MPAGE_Southfloatable");
                Gxui_layout1_Southanimate = cgiGet( "GXUI_LAYOUT1_MPAGE_Southanimate");
                Gxui_layout1_Westhidden = cgiGet( "GXUI_LAYOUT1_MPAGE_Westhidden");
                Gxui_layout1_Westsplit = cgiGet( "GXUI_LAYOUT1_MPAGE_Westsplit");
                Gxui_layout1_Westautoscroll = cgiGet( "GXUI_LAYOUT1_MPAGE_Westautoscroll");
                Gxui_layout1_Westtitlebar = cgiGet( "GXUI_LAYOUT1_MPAGE_Westtitlebar");
                Gxui_layout1_Westwidth = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Westwidth"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Westminwidth = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Westminwidth"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Westmaxwidth = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Westmaxwidth"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Westcollapsible = cgiGet( "GXUI_LAYOUT1_MPAGE_Westcollapsible");
                Gxui_layout1_Westfloatable = cgiGet( "GXUI_LAYOUT1_MPAGE_Westfloatable");
                Gxui_layout1_Westanimate = cgiGet( "GXUI_LAYOUT1_MPAGE_Westanimate");
                Gxui_layout1_Centersplit = cgiGet( "GXUI_LAYOUT1_MPAGE_Centersplit");
                Gxui_layout1_Centertitlebar = cgiGet( "GXUI_LAYOUT1_MPAGE_Centertitlebar");
                Gxui_layout1_Centercollapsible = cgiGet( "GXUI_LAYOUT1_MPAGE_Centercollapsible");
                Gxui_layout1_Centerfloatable = cgiGet( "GXUI_LAYOUT1_MPAGE_Centerfloatable");
                Gxui_layout1_Centeranimate = cgiGet( "GXUI_LAYOUT1_MPAGE_Centeranimate");
                Gxui_layout1_Easthidden = cgiGet( "GXUI_LAYOUT1_MPAGE_Easthidden");
                Gxui_layout1_Eastsplit = cgiGet( "GXUI_LAYOUT1_MPAGE_Eastsplit");
                Gxui_layout1_Eastautoscroll = cgiGet( "GXUI_LAYOUT1_MPAGE_Eastautoscroll");
                Gxui_layout1_Easttitlebar = cgiGet( "GXUI_LAYOUT1_MPAGE_Easttitlebar");
                Gxui_layout1_Eastwidth = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Eastwidth"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Eastminwidth = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Eastminwidth"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Eastmaxwidth = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_MPAGE_Eastmaxwidth"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
                Gxui_layout1_Eastcollapsible = cgiGet( "GXUI_LAYOUT1_MPAGE_Eastcollapsible");
                // Re-derives the session key from the cookie after reading posted values.
                GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( )) ;
            }
            else
            {
                // On GET, nothing is restored; the slots keep whatever the Start routine set.
                dynload_actions( ) ;
            }
        }

        /// <summary>
        /// Runs the Start routine and then returns.
        /// </summary>
        protected void GXStart( )
        {
            /* Execute user event: Start */
            E111T2 ();
            if (returnInSub) return;
        }

        /// <summary>
        /// Start routine. It adds a stylesheet and favicon links to the header HTML and loads the
        /// application context. It may redirect to the license page and builds the tab list through
        /// S112. Then it ensures each component slot holds its fixed component, prepares and binds
        /// it, and sets the form caption.
        /// </summary>
        protected void E111T2( )
        {
            /* Start Routine */
            ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Headerrawhtml = ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Headerrawhtml+"<link rel=\"stylesheet\" type=\"text/css\" href=\"Shared/ext/resources/css/xtheme-gray.css\" ><"+"link rel=\"shortcut icon\" type=\"image/vnd.microsoft.icon\" href=\"favicon.ico\" >";
            // getcontext_impl fills GxContext and reports through AV19redirected. The temporary
            // GXt_SdtGxContext1 carries the out value back into GxContext.
            AV15boolean = false;
            GXt_SdtGxContext1 = GxContext;
            new getcontext_impl(context ).execute(  AV15boolean, out  AV19redirected, out  GXt_SdtGxContext1) ;
            GxContext = GXt_SdtGxContext1;
            // The program name comes from the data-area holder that initialize_properties bound to
            // the content page.
            AV21currentPgmName = Contholder1.Pgmname;
            // When the protection helper reports it has not started and the page is neither the
            // license manager nor the not-authorized page, the response goes to
            // licensemanager.aspx. Setting wjLoc makes the later gates in START1T2, EVT1T2 and
            // RF1T2 skip their work.
            if ( ( ! AV16ProtectionHelper.gxTpr_Isblstarted ) && ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( AV21currentPgmName)), "licensemanager") != 0 ) && ( StringUtil.StrCmp(Contholder1.Pgmname, "NoAuthorized") != 0 ) )
            {
                context.wjLoc = formatLink("licensemanager.aspx") ;
                context.wjLocDisableFrm = 1;
            }
            // S112 must run before the tab component is prepared, because it fills AV6tabs, which
            // is passed to componentprepare.
            S112 ();
            if (returnInSub) return;
            // For the module host page, the raw query string is passed to the tab component in
            // place of the program name.
            if ( StringUtil.StrCmp(StringUtil.Lower( AV21currentPgmName), "modulecomponent") == 0 )
            {
                AV21currentPgmName = AV23Request.QueryString;
            }
            // Creates the tab control only if the slot does not already hold it. Names are
            // compared case-insensitively, so a restored "tabcontrol" is reused.
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Tabcomponent_Component), StringUtil.Lower( "TabControl")) != 0 )
            {
                WebComp_Tabcomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", "tabcontrol", new Object[] {context} );
                WebComp_Tabcomponent.ComponentInit();
                WebComp_Tabcomponent.Name = "TabControl";
                WebComp_Tabcomponent_Component = "TabControl";
            }
            // If the component differs from the one named in the post, it is marked just created,
            // and the draw later wraps it in an ajax component replacement.
            if ( StringUtil.StrCmp(StringUtil.Lower( OldTabcomponent), StringUtil.Lower( WebComp_Tabcomponent_Component)) != 0 )
            {
                WebComp_Tabcomponent.setjustcreated();
            }
            if ( StringUtil.Len( WebComp_Tabcomponent_Component) != 0 )
            {
                // The tab component receives its slot prefix, the tab collection and the current
                // program name; bind then gives it empty values.
                WebComp_Tabcomponent.componentprepare(new Object[] {(String)"MPW0019",(String)"",AV6tabs,AV21currentPgmName});
                WebComp_Tabcomponent.componentbind(new Object[] {(String)"",(String)""});
            }
            // Same ensure, mark and prepare pattern for the right-hand header component. It
            // receives the content page's name with ".aspx" added.
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Kbselector_Component), StringUtil.Lower( "KbInfoHeaderRight")) != 0 )
            {
                WebComp_Kbselector = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", "kbinfoheaderright", new Object[] {context} );
                WebComp_Kbselector.ComponentInit();
                WebComp_Kbselector.Name = "KbInfoHeaderRight";
                WebComp_Kbselector_Component = "KbInfoHeaderRight";
            }
            if ( StringUtil.StrCmp(StringUtil.Lower( OldKbselector), StringUtil.Lower( WebComp_Kbselector_Component)) != 0 )
            {
                WebComp_Kbselector.setjustcreated();
            }
            if ( StringUtil.Len( WebComp_Kbselector_Component) != 0 )
            {
                WebComp_Kbselector.componentprepare(new Object[] {(String)"MPW0013",(String)"",(String)(Contholder1.Pgmname+".aspx")});
                WebComp_Kbselector.componentbind(new Object[] {(String)""});
            }
            // Same pattern for the context-information row, also given the content page URL.
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Contextinfocomponent_Component), StringUtil.Lower( "ContextInformationComponent")) != 0 )
            {
                WebComp_Contextinfocomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", "contextinformationcomponent", new Object[] {context} );
                WebComp_Contextinfocomponent.ComponentInit();
                WebComp_Contextinfocomponent.Name = "ContextInformationComponent";
                WebComp_Contextinfocomponent_Component = "ContextInformationComponent";
            }
            if ( StringUtil.StrCmp(StringUtil.Lower( OldContextinfocomponent), StringUtil.Lower( WebComp_Contextinfocomponent_Component)) != 0 )
            {
                WebComp_Contextinfocomponent.setjustcreated();
            }
            if ( StringUtil.Len( WebComp_Contextinfocomponent_Component) != 0 )
            {
                WebComp_Contextinfocomponent.componentprepare(new Object[] {(String)"MPW0016",(String)"",(String)(Contholder1.Pgmname+".aspx")});
                WebComp_Contextinfocomponent.componentbind(new Object[] {(String)""});
            }
            // With a knowledge base selected, its name is added to the caption. The caption is
            // also pushed to the ajax response so the browser title updates on ajax requests.
            if ( GxContext.gxTpr_Kbselected )
            {
                ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Caption = "NormeTra - "+GxContext.gxTpr_Knowledgebase.gxTpr_Name;
                context.httpAjaxContext.ajax_rsp_assign_prop("", true, "FORM", "Caption", ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Caption);
                // The feed link is added when the server is not secure or the interop reports
                // feeds enabled. Only a secure server without feeds suppresses it.
                if ( ! ( AV18Gaminterop.gxTpr_Issecureserver && ! AV18Gaminterop.hasrssenabled() ) )
                {
                    ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Headerrawhtml = ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Headerrawhtml+"<link rel=\"alternate\" type=\"text/xml\" title=\""+GxContext.gxTpr_Knowledgebase.gxTpr_Name+context.GetMessage( " RSS\" href=\"SyndicationService.svc/revisions?kb=", "")+GxContext.gxTpr_Knowledgebase.gxTpr_Name+"\" />";
                }
            }
            else
            {
                ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Caption = "NormeTra";
                context.httpAjaxContext.ajax_rsp_assign_prop("", true, "FORM", "Caption", ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Caption);
            }
            // Notifications slot: same pattern, prepared with only its prefix and bound with no
            // values.
            if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Notoficationscomponent_Component), StringUtil.Lower( "InLineNotifications")) != 0 )
            {
                WebComp_Notoficationscomponent = GeneXus.Http.GXHttpHandler.getWebComponent(GetType(), "GeneXus.Programs", "inlinenotifications", new Object[] {context} );
                WebComp_Notoficationscomponent.ComponentInit();
                WebComp_Notoficationscomponent.Name = "InLineNotifications";
                WebComp_Notoficationscomponent_Component = "InLineNotifications";
            }
            if ( StringUtil.StrCmp(StringUtil.Lower( OldNotoficationscomponent), StringUtil.Lower( WebComp_Notoficationscomponent_Component)) != 0 )
            {
                WebComp_Notoficationscomponent.setjustcreated();
            }
            if ( StringUtil.Len( WebComp_Notoficationscomponent_Component) != 0 )
            {
                WebComp_Notoficationscomponent.componentprepare(new Object[] {(String)"MPW0010",(String)""});
                WebComp_Notoficationscomponent.componentbind(new Object[] {});
            }
        }

        /// <summary>
        /// Handler for the header image click, reached from the "IMAGE1_MPAGE.CLICK_MPAGE" branch
        /// of EVT1T2. It closes the current knowledge base and redirects to serverhome.aspx.
        /// </summary>
        protected void E121T2( )
        {
            /* Image1_mpage_Click Routine */
            new closekb(context ).execute( ) ;
            context.wjLoc = formatLink("serverhome.aspx") ;
            context.wjLocDisableFrm = 1;
        }

        /// <summary>
        /// Builds AV6tabs, the list handed to the tab component. A fresh item is made for each tab,
        /// and every property set is pushed to the ajax response as AV7tab. The later tabs depend
        /// on a selected knowledge base and on permissions.
        /// </summary>
        protected void S112( )
        {
            /* 'MENUBUTTONS' Routine */
            AV6tabs = new GxObjectCollection( context, "TabData.TabDataItem", "NormeTra_Manager", "SdtTabData_TabDataItem", "GeneXus.Programs");
            // The first tab's description is set here; its code and link depend on whether a
            // knowledge base is selected.
            AV7tab = new SdtTabData_TabDataItem(context);
            AV7tab.gxTpr_Description = context.GetMessage( "Home", "");
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
            if ( GxContext.gxTpr_Kbselected )
            {
                AV7tab.gxTpr_Code = "Home";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                // The link passes the knowledge base name and current version id as
                // comma-separated query values. For a base named "Kb1" with version 3, it is
                // home.aspx?Kb1,3, before URL encoding of each part.
                AV7tab.gxTpr_Link = formatLink("home.aspx") + "?" + UrlEncode(StringUtil.RTrim(GxContext.gxTpr_Knowledgebase.gxTpr_Name)) + "," + UrlEncode(""+GxContext.gxTpr_Currentversion.gxTpr_Id);
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
            }
            else
            {
                AV7tab.gxTpr_Code = "MainNoKB";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Link = formatLink("serverhome.aspx") ;
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
            }
            AV6tabs.Add(AV7tab, 0);
            // The documentation, main window, versions, activity and locks tabs appear only with a
            // knowledge base selected.
            if ( GxContext.gxTpr_Kbselected )
            {
                // The documentation tab requires the user's view-documentation permission on the
                // selected knowledge base.
                if ( AV17GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebaseviewdocumentation) )
                {
                    AV7tab = new SdtTabData_TabDataItem(context);
                    AV7tab.gxTpr_Code = "Documentation";
                    context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                    AV7tab.gxTpr_Description = context.GetMessage( "DocumentationTab", "");
                    context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                    AV7tab.gxTpr_Link = formatLink("documentation.aspx") + "?" + UrlEncode(StringUtil.RTrim(GxContext.gxTpr_Knowledgebase.gxTpr_Name)) + "," + UrlEncode(""+GxContext.gxTpr_Currentversion.gxTpr_Id);
                    context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                    AV6tabs.Add(AV7tab, 0);
                }
                AV7tab = new SdtTabData_TabDataItem(context);
                AV7tab.gxTpr_Code = "MainWindow";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Description = context.GetMessage( "Knowledge Base", "");
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Link = formatLink("mainwindow.aspx") ;
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV6tabs.Add(AV7tab, 0);
                AV7tab = new SdtTabData_TabDataItem(context);
                AV7tab.gxTpr_Code = "ManageVersions";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Description = context.GetMessage( "Versions", "");
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                // The versions page receives the current content page URL as its query value.
                AV7tab.gxTpr_Link = formatLink("manageversions.aspx") + "?" + UrlEncode(StringUtil.RTrim(Contholder1.Pgmname+".aspx")) ;
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV6tabs.Add(AV7tab, 0);
                AV7tab = new SdtTabData_TabDataItem(context);
                AV7tab.gxTpr_Code = "RevisionLog";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Description = context.GetMessage( "Activity", "");
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Link = formatLink("revisionlog.aspx") ;
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV6tabs.Add(AV7tab, 0);
                // The locks tab is added only when the knowledge base uses the "LockModel"
                // collaboration model.
                if ( StringUtil.StrCmp(GxContext.gxTpr_Knowledgebase.getcollaborationmodel(), "LockModel") == 0 )
                {
                    AV7tab = new SdtTabData_TabDataItem(context);
                    AV7tab.gxTpr_Code = "LocksConfig";
                    context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                    AV7tab.gxTpr_Description = context.GetMessage( "Locks", "");
                    context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                    AV7tab.gxTpr_Link = formatLink("locksconfig.aspx") ;
                    context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                    AV6tabs.Add(AV7tab, 0);
                }
            }
            // The configuration tab is added on every path, with or without a knowledge base.
            AV7tab = new SdtTabData_TabDataItem(context);
            AV7tab.gxTpr_Code = "ServerConfig";
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
            AV7tab.gxTpr_Description = context.GetMessage( "Configuration", "");
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
            AV7tab.gxTpr_Link = formatLink("serverconfig.aspx") ;
            context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
            AV6tabs.Add(AV7tab, 0);
            // The security tab needs a secure server with the LoadSecurity setting, and either
            // server-level or knowledge-base-level manage-security permission.
            if ( ( GxContext.gxTpr_Issecureserver && Gxwebconfig.checkproperty("LoadSecurity") ) && ( AV17GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) || ( GxContext.gxTpr_Kbselected && AV17GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebasemanagesecurity) ) ) )
            {
                AV7tab = new SdtTabData_TabDataItem(context);
                AV7tab.gxTpr_Code = "SecurityConfig";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Description = context.GetMessage( "Security", "");
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Link = formatLink("securityconfig.aspx") ;
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV6tabs.Add(AV7tab, 0);
            }
            // Looks up the signed-in user by name and the local authentication type name for the
            // user-level security check below.
            AV25GAMUser = new SdtGAMUserInterop(context).getuserbyname2( GxContext.gxTpr_Username);
            AV26localauth = new SdtGAMInterop(context).gxTpr_Localauthname;
            // The user security tab takes the same secure-server condition, requires the user to
            // authenticate locally, and requires the manage-security permissions to be absent. It
            // therefore never appears together with SecurityConfig.
            if ( ( GxContext.gxTpr_Issecureserver && Gxwebconfig.checkproperty("LoadSecurity") ) && ( StringUtil.StrCmp(AV25GAMUser.gxTpr_Userauttypename, AV26localauth) == 0 ) && ! ( AV17GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) || ( GxContext.gxTpr_Kbselected && AV17GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, GxContext.gxTpr_Knowledgebase.gxTpr_Name, new SdtGXPermissions(context).gxTpr_Knowledgebasemanagesecurity) ) ) )
            {
                AV7tab = new SdtTabData_TabDataItem(context);
                AV7tab.gxTpr_Code = "SecurityConfigUser";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Description = context.GetMessage( "Security", "");
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Link = formatLink("securityconfiguser.aspx") ;
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV6tabs.Add(AV7tab, 0);
            }
            // The license tab needs both the configuration flag and server-level manage-security
            // permission.
            if ( AV20GenexusConfiguration.gxTpr_Showlicensetab && AV17GAMUserInterop.userhaspermission(GxContext.gxTpr_Userid, new SdtGXResources(context).gxTpr_Serverappname, new SdtGXPermissions(context).gxTpr_Servermanagesecurity) )
            {
                AV7tab = new SdtTabData_TabDataItem(context);
                AV7tab.gxTpr_Code = "LicenseManager";
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Description = context.GetMessage( "License", "");
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV7tab.gxTpr_Link = formatLink("licensemanager.aspx") ;
                context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", true, "AV7tab", AV7tab);
                AV6tabs.Add(AV7tab, 0);
            }
            // addmodules receives the list by reference and may change it before the tab component
            // is prepared.
            new addmodules(context ).execute( ref  AV6tabs) ;
        }

        protected void nextLoad( )
        {
        }

        /// <summary>
        /// Load routine with an empty body. It is called by RF1T2 before drawing and by the
        /// LOAD_MPAGE event.
        /// </summary>
        protected void E131T2( )
        {
            /* Load Routine */
        }

        /// <summary>
        /// Draws the header table inside the North region. It has logo, title and notifications in
        /// the first row, the right-hand component, the context-information row, the tab row, and a
        /// colored bottom row. Each component is drawn in a wrapper div next to its MPWxxxx hidden
        /// field.
        /// </summary>
        protected void wb_table1_4_1T2( bool wbgen )
        {
            if ( wbgen )
            {
                // Inline table style: a background image, a background color, a fixed 98px height
                // and full width.
                sStyleString = "";
                sStyleString = sStyleString + "BACKGROUND-IMAGE: url(" + context.convertURL( "9db4155a-42ec-48f2-aca4-8662786aa974") + ");";
                sStyleString = sStyleString + "background-color: " + context.BuildHTMLColor( 16777215) + ";";
                sStyleString = sStyleString + " height: 98px;";
                sStyleString = sStyleString + " width: 100%;";
                GxWebStd.gx_table_start( context, tblTable1_Internalname, tblTable1_Internalname, "", "Table", 0, "", "", 0, 0, sStyleString, "", 0);
                context.WriteHtmlText( "<tbody>") ;
                context.WriteHtmlText( "<tr class='Table'>") ;
                context.WriteHtmlText( "<td background=\"") ;
                context.WriteHtmlText( context.convertURL( context.GetImagePath( "15bcb1a9-b6c5-43f1-b4f4-2e94d41410a8", "", context.GetTheme( )))) ;
                context.WriteHtmlText( "\"  style=\"") ;
                context.WriteHtmlText( CSSHelper.Prettify( "vertical-align:top;height:23px;width:1px")) ;
                context.WriteHtmlText( "\">") ;
                // Focus handler attribute passed into the image markup.
                TempTags = "  onfocus=\"gx.evt.onfocus(this, 7,'',true,'',0)\"";
                ClassString = "Image";
                StyleString = "";
                // The click string names "EIMAGE1_MPAGE.CLICK_MPAGE." for the posted event. After
                // EVT1T2 strips the "E" and the trailing ".", it matches the branch that calls
                // E121T2.
                GxWebStd.gx_bitmap( context, imgImage1_Internalname, context.GetImagePath( "3bfdcc99-fd62-46ee-9ac6-430c7cede0b3", "", context.GetTheme( )), "", "", "", context.GetTheme( ), 1, 1, "", "", 0, 0, 0, "px", 0, "px", 0, 0, 5, imgImage1_Jsonclick, "'"+""+"'"+",true,"+"'"+"EIMAGE1_MPAGE.CLICK_MPAGE."+"'", StyleString, ClassString, "", "", "", ""+TempTags, "#headerLogoMap", "", 1, false, false, "HLP_MainFrameMasterPage.htm");
                context.WriteHtmlText( "</td>") ;
                context.WriteHtmlText( "<td align=\"center\" background=\"") ;
                context.WriteHtmlText( context.convertURL( context.GetImagePath( "15bcb1a9-b6c5-43f1-b4f4-2e94d41410a8", "", context.GetTheme( )))) ;
                context.WriteHtmlText( "\" >") ;
                GxWebStd.gx_label_ctrl( context, lblTbkbnametitle_Internalname, "", "", "", lblTbkbnametitle_Jsonclick, "'"+""+"'"+",true,"+"'"+"E_MPAGE."+"'", "", "Title", 0, "", 1, 1, 0, "HLP_MainFrameMasterPage.htm");
                // Writes the slot's component name as a hidden field. It is read back as
                // OldNotoficationscomponent on the next POST.
                GxWebStd.gx_hidden_field( context, "MPW0010", StringUtil.RTrim( WebComp_Notoficationscomponent_Component));
                context.WriteHtmlText( "<div") ;
                GxWebStd.ClassAttribute( context, "gxwebcomponent");
                context.WriteHtmlText( " id=\"gxHTMLWrpMPW0010\"") ;
                context.WriteHtmlText( ">") ;
                // An empty component name draws an empty wrapper.
                if ( StringUtil.Len( WebComp_Notoficationscomponent_Component) != 0 )
                {
                    // When the drawn component differs from the posted one, its output is wrapped
                    // as a component replacement in the ajax response targeting the wrapper div
                    // id.
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldNotoficationscomponent), StringUtil.Lower( WebComp_Notoficationscomponent_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpMPW0010");
                    }
                    WebComp_Notoficationscomponent.componentdraw();
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldNotoficationscomponent), StringUtil.Lower( WebComp_Notoficationscomponent_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspEndCmp();
                    }
                }
                context.WriteHtmlText( "</div>") ;
                // Empty container for the keep-alive user control, whose script is added in
                // RenderHtmlCloseForm1T2.
                context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"KEEPALIVE1_MPAGEContainer\"></div>") ;
                context.WriteHtmlText( "</td>") ;
                context.WriteHtmlText( "<td align=\"right\" background=\"") ;
                context.WriteHtmlText( context.convertURL( context.GetImagePath( "15bcb1a9-b6c5-43f1-b4f4-2e94d41410a8", "", context.GetTheme( )))) ;
                context.WriteHtmlText( "\" >") ;
                GxWebStd.gx_hidden_field( context, "MPW0013", StringUtil.RTrim( WebComp_Kbselector_Component));
                context.WriteHtmlText( "<div") ;
                GxWebStd.ClassAttribute( context, "gxwebcomponent");
                context.WriteHtmlText( " id=\"gxHTMLWrpMPW0013\"") ;
                context.WriteHtmlText( ">") ;
                if ( StringUtil.Len( WebComp_Kbselector_Component) != 0 )
                {
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldKbselector), StringUtil.Lower( WebComp_Kbselector_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpMPW0013");
                    }
                    WebComp_Kbselector.componentdraw();
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldKbselector), StringUtil.Lower( WebComp_Kbselector_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspEndCmp();
                    }
                }
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "</td>") ;
                context.WriteHtmlText( "</tr>") ;
                context.WriteHtmlText( "<tr class='Table'>") ;
                context.WriteHtmlText( "<td align=\"right\" background=\"") ;
                context.WriteHtmlText( context.convertURL( context.GetImagePath( "27cb8ab1-7543-4b56-9e73-4e390ffb0aa9", "", context.GetTheme( )))) ;
                context.WriteHtmlText( "\" colspan=\"3\"  style=\"") ;
                context.WriteHtmlText( CSSHelper.Prettify( "height:23px")) ;
                context.WriteHtmlText( "\">") ;
                // Context-information slot, spanning all three columns of its row.
                GxWebStd.gx_hidden_field( context, "MPW0016", StringUtil.RTrim( WebComp_Contextinfocomponent_Component));
                context.WriteHtmlText( "<div") ;
                GxWebStd.ClassAttribute( context, "gxwebcomponent");
                context.WriteHtmlText( " id=\"gxHTMLWrpMPW0016\"") ;
                context.WriteHtmlText( ">") ;
                if ( StringUtil.Len( WebComp_Contextinfocomponent_Component) != 0 )
                {
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldContextinfocomponent), StringUtil.Lower( WebComp_Contextinfocomponent_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpMPW0016");
                    }
                    WebComp_Contextinfocomponent.componentdraw();
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldContextinfocomponent), StringUtil.Lower( WebComp_Contextinfocomponent_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspEndCmp();
                    }
                }
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "</td>") ;
                context.WriteHtmlText( "</tr>") ;
                context.WriteHtmlText( "<tr class='Table'>") ;
                context.WriteHtmlText( "<td colspan=\"3\"  style=\"") ;
                context.WriteHtmlText( CSSHelper.Prettify( "vertical-align:bottom")) ;
                context.WriteHtmlText( "\">") ;
                // Tab component slot, in a bottom-aligned full-width row.
                GxWebStd.gx_hidden_field( context, "MPW0019", StringUtil.RTrim( WebComp_Tabcomponent_Component));
                context.WriteHtmlText( "<div") ;
                GxWebStd.ClassAttribute( context, "gxwebcomponent");
                context.WriteHtmlText( " id=\"gxHTMLWrpMPW0019\"") ;
                context.WriteHtmlText( ">") ;
                if ( StringUtil.Len( WebComp_Tabcomponent_Component) != 0 )
                {
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldTabcomponent), StringUtil.Lower( WebComp_Tabcomponent_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpMPW0019");
                    }
                    WebComp_Tabcomponent.componentdraw();
                    if ( StringUtil.StrCmp(StringUtil.Lower( OldTabcomponent), StringUtil.Lower( WebComp_Tabcomponent_Component)) != 0 )
                    {
                        context.httpAjaxContext.ajax_rspEndCmp();
                    }
                }
                context.WriteHtmlText( "</div>") ;
                context.WriteHtmlText( "</td>") ;
                context.WriteHtmlText( "</tr>") ;
                context.WriteHtmlText( "<tr class='Table'>") ;
                // Empty full-width row with a fixed background color that closes the table.
                context.WriteHtmlText( "<td bgcolor=\"#20528F\" colspan=\"3\" >") ;
                context.WriteHtmlText( "</td>") ;
                context.WriteHtmlText( "</tr>") ;
                context.WriteHtmlText( "</tbody>") ;
                context.WriteHtmlText( "</table>") ;
                // Continues with the remaining layout regions once the header table is finished.
                wb_table1_4_1T2e( true) ;
            }
            else
            {
                wb_table1_4_1T2e( false) ;
            }
        }

        /// <summary>
        /// Parameters are not read; the call only creates objects and initializes state.
        /// </summary>
        public override void setparameters( Object[] obj )
        {
            createObjects();
            initialize();
        }

        /// <summary>
        /// Runs the whole page as wrapped output for an embedding caller. The caller's message list
        /// is swapped for a local one during the run and restored afterwards. Output goes through
        /// the context, so the returned string is empty.
        /// </summary>
        public override String getresponse( String sGXDynURL )
        {
            initialize_properties( ) ;
            BackMsgLst = context.GX_msglist;
            context.GX_msglist= LclMsgLst;
            sDynURL = sGXDynURL;
            nGotPars = 1;
            nGXWrapped = 1;
            // Wrapped mode is on only around PA1T2, WS1T2, WE1T2 and cleanup, and is switched off
            // before returning.
            context.SetWrapped(true);
            PA1T2( ) ;
            WS1T2( ) ;
            WE1T2( ) ;
            cleanup();
            context.SetWrapped(false);
            context.GX_msglist= BackMsgLst;
            return "" ;
        }

        public void responsestatic( string sGXDynURL )
        {
        }

        /// <summary>
        /// Style hook called by the framework; it defers to define_styles.
        /// </summary>
        public override void master_styles( )
        {
            define_styles( ) ;
        }

        /// <summary>
        /// Adds the stylesheets, the theme stylesheet, each loaded component's theme, and the
        /// script sources the content form lists.
        /// </summary>
        protected void define_styles( )
        {
            AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
            AddStyleSheetFile("gxui/gxui-all.css", "");
            AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?5515633");
            // A slot is asked for themes only when it is non-null and has a component name.
            if ( WebComp_Notoficationscomponent != null )
            {
                if ( StringUtil.Len( WebComp_Notoficationscomponent_Component) != 0 )
                {
                    WebComp_Notoficationscomponent.componentthemes();
                }
            }
            if ( WebComp_Kbselector != null )
            {
                if ( StringUtil.Len( WebComp_Kbselector_Component) != 0 )
                {
                    WebComp_Kbselector.componentthemes();
                }
            }
            if ( WebComp_Contextinfocomponent != null )
            {
                if ( StringUtil.Len( WebComp_Contextinfocomponent_Component) != 0 )
                {
                    WebComp_Contextinfocomponent.componentthemes();
                }
            }
            if ( WebComp_Tabcomponent != null )
            {
                if ( StringUtil.Len( WebComp_Tabcomponent_Component) != 0 )
                {
                    WebComp_Tabcomponent.componentthemes();
                }
            }
            // The form's script list is read with one-based indexes. For a Count of 2, items 1 and
            // 2 are added and the loop stops when idxLst reaches 3.
            idxLst = 1;
            while ( idxLst <= ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Jscriptsrc.Count )
            {
                context.AddJavascriptSource(StringUtil.RTrim( ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Jscriptsrc.Item(idxLst)), "?2017725554235");
                idxLst = (int)(idxLst+1);
            }
        }

        /// <summary>
        /// Script sources for this page and the layout and keep-alive controls, in the same set as
        /// RenderHtmlCloseForm1T2 adds.
        /// </summary>
        protected void include_jscripts( )
        {
            context.AddJavascriptSource("mainframemasterpage.js", "?2017725554236");
            context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
            context.AddJavascriptSource("Shared/ext/ext-all.js", "");
            context.AddJavascriptSource("gxui/gxui-all.js", "");
            context.AddJavascriptSource("KeepAliveControl/keepAlive.js", "");
        }

        /// <summary>
        /// Control ids used in the markup and in posted field names. The _MPAGE suffix keeps them
        /// apart from the content page's ids.
        /// </summary>
        protected void init_default_properties( )
        {
            imgImage1_Internalname = "IMAGE1_MPAGE";
            lblTbkbnametitle_Internalname = "TBKBNAMETITLE_MPAGE";
            Keepalive1_Internalname = "KEEPALIVE1_MPAGE";
            tblTable1_Internalname = "TABLE1_MPAGE";
            Gxui_layout1_Internalname = "GXUI_LAYOUT1_MPAGE";
            ((getDataAreaObject()==null) ? Form : getDataAreaObject().GetForm()).Internalname = "FORM_MPAGE";
        }

        /// <summary>
        /// Default layout: West, South and East hidden; North at 139 for height, minimum and
        /// maximum, with autoscroll. Posted values read in STRUP1T0 override these for the request.
        /// </summary>
        public override void initialize_properties( )
        {
            init_default_properties( ) ;
            Gxui_layout1_Eastcollapsible = "false";
            Gxui_layout1_Eastmaxwidth = 0;
            Gxui_layout1_Eastminwidth = 0;
            Gxui_layout1_Eastwidth = 0;
            Gxui_layout1_Easttitlebar = "false";
            Gxui_layout1_Eastautoscroll = "false";
            Gxui_layout1_Eastsplit = "false";
            Gxui_layout1_Easthidden = "true";
            Gxui_layout1_Centeranimate = "false";
            Gxui_layout1_Centerfloatable = "false";
            Gxui_layout1_Centercollapsible = "false";
            Gxui_layout1_Centertitlebar = "false";
            Gxui_layout1_Centersplit = "false";
            Gxui_layout1_Westanimate = "false";
            Gxui_layout1_Westfloatable = "false";
            Gxui_layout1_Westcollapsible = "false";
            Gxui_layout1_Westmaxwidth = 0;
            Gxui_layout1_Westminwidth = 0;
            Gxui_layout1_Westwidth = 0;
            Gxui_layout1_Westtitlebar = "false";
            Gxui_layout1_Westautoscroll = "false";
            Gxui_layout1_Westsplit = "false";
            Gxui_layout1_Westhidden = "true";
            Gxui_layout1_Southanimate = "false";
            Gxui_layout1_Southfloatable = "false";
            Gxui_layout1_Southcollapsible = "false";
            Gxui_layout1_Southmaxheight = 0;
            Gxui_layout1_Southheight = 0;
            Gxui_layout1_Southtitlebar = "false";
            Gxui_layout1_Southautoscroll = "false";
            Gxui_layout1_Southsplit = "false";
            Gxui_layout1_Southhidden = "true";
            Gxui_layout1_Northanimate = "false";
            Gxui_layout1_Northfloatable = "false";
            Gxui_layout1_Northcollapsible = "false";
            Gxui_layout1_Northmaxheight = 139;
            Gxui_layout1_Northminheight = 139;
            Gxui_layout1_Northheight = 139;
            Gxui_layout1_Northtitlebar = "false";
            Gxui_layout1_Northlayout = "default";
            Gxui_layout1_Northautoscroll = "true";
            Gxui_layout1_Northsplit = "false";
            Gxui_layout1_Stateful = "false";
            // Binds the data-area holder to the content page. E111T2 and S112 read the program
            // name through it.
            Contholder1.setDataArea(getDataAreaObject());
        }

        /// <summary>
        /// Single-page-app navigation is reported as unsupported for this master page.
        /// </summary>
        protected override bool IsSpaSupported()
        {
            return false;
        }
        public override void InitializeDynEvents()
        {
        }

        /// <summary>
        /// Flushes buffered output first, then closes cursors. Connections are closed only when
        /// this instance owns its context (IsMain).
        /// </summary>
        public override void cleanup( )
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
        /// Sets every reference field to an empty or new value. Each component slot starts as a
        /// null-object component with an empty name, so it holds an object until E111T2 or a
        /// restore puts a real component in.
        /// </summary>
        public override void initialize( )
        {
            Contholder1 = new GXDataAreaControl();
            GXKey = "";
            sPrefix = "";
            OldNotoficationscomponent = "";
            WebComp_Notoficationscomponent = new GeneXus.Http.GXNullWebComponent();
            WebComp_Notoficationscomponent_Component = "";
            OldKbselector = "";
            WebComp_Kbselector = new GeneXus.Http.GXNullWebComponent();
            WebComp_Kbselector_Component = "";
            OldContextinfocomponent = "";
            WebComp_Contextinfocomponent = new GeneXus.Http.GXNullWebComponent();
            WebComp_Contextinfocomponent_Component = "";
            OldTabcomponent = "";
            WebComp_Tabcomponent = new GeneXus.Http.GXNullWebComponent();
            WebComp_Tabcomponent_Component = "";
            sEvt = "";
            EvtGridId = "";
            EvtRowId = "";
            sEvtType = "";
            // GxContext receives the loaded application context in E111T2. It drives the caption,
            // tab list and permission checks.
            GxContext = new SdtGxContext( context);
            GXt_SdtGxContext1 = new SdtGxContext(context);
            AV21currentPgmName = "";
            AV16ProtectionHelper = new SdtProtectionHelper( context);
            AV23Request = new GxHttpRequest(context);
            // Typed collection of tab items. S112 replaces it on each Start routine run.
            AV6tabs = new GxObjectCollection( context, "TabData.TabDataItem", "NormeTra_Manager", "SdtTabData_TabDataItem", "GeneXus.Programs");
            AV18Gaminterop = new SdtGAMInterop( context);
            AV7tab = new SdtTabData_TabDataItem( context);
            AV17GAMUserInterop = new SdtGAMUserInterop( context);
            Gxwebconfig = new SdtGxWebconfig( context);
            AV25GAMUser = new SdtGAMUser( context);
            AV26localauth = "";
            AV20GenexusConfiguration = new SdtGenexusConfiguration( context);
            sStyleString = "";
            TempTags = "";
            ClassString = "";
            StyleString = "";
            imgImage1_Jsonclick = "";
            lblTbkbnametitle_Jsonclick = "";
            // Message lists used by getresponse to isolate the caller's messages during a wrapped
            // run.
            BackMsgLst = new msglist();
            LclMsgLst = new msglist();
            sDynURL = "";
            Form = new GXWebForm();
            /* GeneXus formulas. */
            context.Gx_err = 0;
        }

        /// <summary>
        /// When zero, webExecute runs createObjects and initialize before the request.
        /// </summary>
        private short initialized ;
        private short GxWebError ;
        private short wbEnd ;
        private short wbStart ;
        private short nCmpId ;
        /// <summary>
        /// Guards PA1T2 so the cookie and key setup runs once per instance.
        /// </summary>
        private short nDonePA ;
        private short gxcookieaux ;
        private short nGotPars ;
        private short nGXWrapped ;
        /// <summary>
        /// Data-area holder bound to the content page in initialize_properties.
        /// </summary>
        private GXDataAreaControl Contholder1 ;
        /// <summary>
        /// Numeric layout sizes, sent and read back as GXUI_LAYOUT1_MPAGE_* hidden fields.
        /// </summary>
        private int Gxui_layout1_Northheight ;
        private int Gxui_layout1_Northminheight ;
        private int Gxui_layout1_Northmaxheight ;
        private int Gxui_layout1_Southheight ;
        private int Gxui_layout1_Southmaxheight ;
        private int Gxui_layout1_Westwidth ;
        private int Gxui_layout1_Westminwidth ;
        private int Gxui_layout1_Westmaxwidth ;
        private int Gxui_layout1_Eastwidth ;
        private int Gxui_layout1_Eastminwidth ;
        private int Gxui_layout1_Eastmaxwidth ;
        private int idxLst ;
        /// <summary>
        /// Layout flags held as "true"/"false" text, plus a layout name, in the same hidden-field
        /// round trip.
        /// </summary>
        private String Gxui_layout1_Stateful="" ;
        private String Gxui_layout1_Northsplit="" ;
        private String Gxui_layout1_Northautoscroll="" ;
        private String Gxui_layout1_Northlayout="" ;
        private String Gxui_layout1_Northtitlebar="" ;
        private String Gxui_layout1_Northcollapsible="" ;
        private String Gxui_layout1_Northfloatable="" ;
        private String Gxui_layout1_Northanimate="" ;
        private String Gxui_layout1_Southhidden="" ;
        private String Gxui_layout1_Southsplit="" ;
        private String Gxui_layout1_Southautoscroll="" ;
        private String Gxui_layout1_Southtitlebar="" ;
        private String Gxui_layout1_Southcollapsible="" ;
        private String Gxui_layout1_Southfloatable="" ;
        private String Gxui_layout1_Southanimate="" ;
        private String Gxui_layout1_Westhidden="" ;
        private String Gxui_layout1_Westsplit="" ;
        private String Gxui_layout1_Westautoscroll="" ;
        private String Gxui_layout1_Westtitlebar="" ;
        private String Gxui_layout1_Westcollapsible="" ;
        private String Gxui_layout1_Westfloatable="" ;
        private String Gxui_layout1_Westanimate="" ;
        private String Gxui_layout1_Centersplit="" ;
        private String Gxui_layout1_Centertitlebar="" ;
        private String Gxui_layout1_Centercollapsible="" ;
        private String Gxui_layout1_Centerfloatable="" ;
        private String Gxui_layout1_Centeranimate="" ;
        private String Gxui_layout1_Easthidden="" ;
        private String Gxui_layout1_Eastsplit="" ;
        private String Gxui_layout1_Eastautoscroll="" ;
        private String Gxui_layout1_Easttitlebar="" ;
        private String Gxui_layout1_Eastcollapsible="" ;
        /// <summary>
        /// Session key decrypted from the session cookie with the server key.
        /// </summary>
        private String GXKey ;
        private String sPrefix ;
        /// <summary>
        /// Old* holds the component name posted in a slot's hidden field; *_Component holds the
        /// name currently loaded. A difference between them triggers setjustcreated and the ajax
        /// component replacement on draw.
        /// </summary>
        private String OldNotoficationscomponent ;
        private String WebComp_Notoficationscomponent_Component ;
        private String OldKbselector ;
        private String WebComp_Kbselector_Component ;
        private String OldContextinfocomponent ;
        private String WebComp_Contextinfocomponent_Component ;
        private String OldTabcomponent ;
        private String WebComp_Tabcomponent_Component ;
        /// <summary>
        /// Scratch values for parsing the posted event name in EVT1T2.
        /// </summary>
        private String sEvt ;
        private String EvtGridId ;
        private String EvtRowId ;
        private String sEvtType ;
        private String AV21currentPgmName ;
        private String AV26localauth ;
        private String sStyleString ;
        private String tblTable1_Internalname ;
        private String TempTags ;
        private String ClassString ;
        private String StyleString ;
        private String imgImage1_Internalname ;
        private String imgImage1_Jsonclick ;
        private String lblTbkbnametitle_Internalname ;
        private String lblTbkbnametitle_Jsonclick ;
        private String sDynURL ;
        private String Keepalive1_Internalname ;
        private String Gxui_layout1_Internalname ;
        /// <summary>
        /// wbLoad stops a second frame draw in a request, and wbErr skips event handling after a
        /// start error.
        /// </summary>
        private bool wbErr ;
        private bool toggleJsOutput ;
        private bool AV15boolean ;
        private bool AV19redirected ;
        private bool returnInSub ;
        private bool Rfr0gs ;
        private bool wbLoad ;
        /// <summary>
        /// The four component slots. Each is used together with its *_Component name and its Old*
        /// posted name.
        /// </summary>
        private GeneXus.Http.GXWebComponent WebComp_Notoficationscomponent ;
        private GeneXus.Http.GXWebComponent WebComp_Kbselector ;
        private GeneXus.Http.GXWebComponent WebComp_Contextinfocomponent ;
        private GeneXus.Http.GXWebComponent WebComp_Tabcomponent ;
        private GXWebForm Form ;
        private SdtGAMUser AV25GAMUser ;
        private SdtGxContext GxContext ;
        private SdtGxContext GXt_SdtGxContext1 ;
        private msglist BackMsgLst ;
        private msglist LclMsgLst ;
        private SdtProtectionHelper AV16ProtectionHelper ;
        private GxHttpRequest AV23Request ;
        /// <summary>
        /// Declares the item type of the tab collection.
        /// </summary>
        [ObjectCollection(ItemType=typeof( SdtTabData_TabDataItem ))]
        private IGxCollection AV6tabs ;
        private SdtGAMInterop AV18Gaminterop ;
        private SdtTabData_TabDataItem AV7tab ;
        private SdtGAMUserInterop AV17GAMUserInterop ;
        private SdtGenexusConfiguration AV20GenexusConfiguration ;
        private SdtGxWebconfig Gxwebconfig ;
        /// <summary>
        /// Default data store, taken from the context in both constructors.
        /// </summary>
        private IGxDataStore dsDefault ;
        #endregion
    }

}
