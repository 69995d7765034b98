/*
 * Renders the main page and handles its postbacks. The page places seven embedded web components
 * inside a layout control with North, West, Center, East and South regions and several panels. A
 * request enters through webExecute, which runs INITWEB and then lets a master page drive
 * rendering; the master page calls back into ExecuteStartEvent and the Render overrides. On POST,
 * START052 and STRUP050 rebuild component slots and control properties from hidden fields, and
 * EVT052 routes posted events to the page or to a component by numeric id. RF052 then refreshes
 * and starts the components before WB050 writes the markup, while getresponse runs the same steps
 * when the page is embedded in another one.
 */
using System;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Utils;
using GeneXus.Encryption;
using GeneXus.Metadata;

namespace GeneXus.Programs
{
	public class mainwindow : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Set to 1 by getresponse to record that parameters came from the caller; INITWEB reads
		/// URL parameters only while this is 0.
		/// </summary>
		short nGotPars;
		/// <summary>
		/// webExecute calls createObjects and initialize while this is 0; those set up Form, the
		/// string fields and the component slots that every later step relies on.
		/// </summary>
		short initialized;
		/// <summary>
		/// A nonzero value stops ExecuteStartEvent from running START052, stops RenderHtmlContent
		/// from writing the body and stops webExecute from writing the ajax reply.
		/// </summary>
		short GxWebError;
		/// <summary>
		/// Holds 1 in ajax call mode and 0 otherwise; recomputed in ExecuteStartEvent and
		/// RenderHtmlContent, and returned by ExecuteStartEvent.
		/// </summary>
		short gxajaxcallmode;
		short wbEnd;
		short wbStart;
		short nCmpId;
		/// <summary>
		/// Once-only guard for PA052: after the first call sets it to 1, later calls on the same
		/// instance skip the cookie and key setup.
		/// </summary>
		short nDonePA;
		short gxcookieaux;
		/// <summary>
		/// 1 when the page renders itself inside another page through getresponse. WB050 then
		/// writes the HTML headers and opening form, WE052 writes the closing form, and
		/// RenderHtmlOpenForm skips the master page styles. At 0 the body is written with opacity
		/// 0.
		/// </summary>
		short nGXWrapped;
		/// <summary>
		/// Layout region heights. Unlike the other layout properties these are numbers:
		/// SendCloseFormHiddens writes them as plain digit strings and STRUP050 parses them back
		/// with CToN.
		/// </summary>
		int Gxui_layout1_Northheight;
		int Gxui_layout1_Northminheight;
		int Gxui_layout1_Northmaxheight;
		int Gxui_layout1_Southheight;
		int Gxui_layout1_Southminheight;
		int Gxui_layout1_Southmaxheight;
		/// <summary>
		/// 1-based loop index over Form.Jscriptsrc in define_styles.
		/// </summary>
		int idxLst;
		string gxfirstwebparm;
		/// <summary>
		/// Base URL handed to getresponse; when it is not empty, RenderHtmlOpenForm writes it as a
		/// BASE href.
		/// </summary>
		string sDynURL;
		string FormProcess;
		string bodyStyle;
		/// <summary>
		/// Panel and layout control properties held as strings such as "true", "false", "mini" or
		/// "portal". initialize_properties sets defaults, STRUP050 overwrites them from posted
		/// hidden fields, and SendCloseFormHiddens writes them back under matching GXUI_* names.
		/// </summary>
		string Gxui_panel1_Draggable;
		string Gxui_panel1_Title;
		string Gxui_panel1_Collapsible;
		string Gxui_panel1_Stateful;
		string Gxui_panel1_Autoheight;
		string Gxui_panel1_Usetoolbar;
		string Gxui_panel1_Animatecollapse;
		string Gxui_panel5_Draggable;
		string Gxui_panel5_Title;
		string Gxui_panel5_Collapsible;
		string Gxui_panel5_Stateful;
		string Gxui_panel5_Autoheight;
		string Gxui_panel5_Usetoolbar;
		string Gxui_panel5_Animatecollapse;
		string Gxui_panel4_Draggable;
		string Gxui_panel4_Title;
		string Gxui_panel4_Collapsible;
		string Gxui_panel4_Stateful;
		string Gxui_panel4_Autoheight;
		string Gxui_panel4_Usetoolbar;
		string Gxui_panel4_Animatecollapse;
		string Gxui_panel2_Draggable;
		string Gxui_panel2_Layout;
		string Gxui_panel2_Title;
		string Gxui_panel2_Collapsible;
		string Gxui_panel2_Stateful;
		string Gxui_panel2_Autoheight;
		string Gxui_panel3_Draggable;
		string Gxui_panel3_Stateful;
		string Gxui_panel3_Autoheight;
		string Gxui_layout1_Nested;
		string Gxui_layout1_Stateful;
		string Gxui_layout1_Northhidden;
		string Gxui_layout1_Northsplit;
		string Gxui_layout1_Northautoscroll;
		string Gxui_layout1_Northlayout;
		string Gxui_layout1_Northtitlebar;
		string Gxui_layout1_Northcollapsible;
		string Gxui_layout1_Northfloatable;
		string Gxui_layout1_Northanimate;
		string Gxui_layout1_Southhidden;
		string Gxui_layout1_Southsplit;
		string Gxui_layout1_Southautoscroll;
		string Gxui_layout1_Southlayout;
		string Gxui_layout1_Southdragdropmode;
		string Gxui_layout1_Southtitlebar;
		string Gxui_layout1_Southtitle;
		string Gxui_layout1_Southcollapsemode;
		string Gxui_layout1_Southcollapsed;
		string Gxui_layout1_Southautohide;
		string Gxui_layout1_Westautoscroll;
		string Gxui_layout1_Westdragdropmode;
		string Gxui_layout1_Westtitlebar;
		string Gxui_layout1_Westcollapsemode;
		string Gxui_layout1_Centerautoscroll;
		string Gxui_layout1_Centertitlebar;
		string Gxui_layout1_Eastautoscroll;
		string Gxui_layout1_Eastdragdropmode;
		string Gxui_layout1_Easttitlebar;
		string Gxui_layout1_Eastcollapsemode;
		/// <summary>
		/// Decrypted from the GX_SESSION_ID cookie with the server key in PA052, STRUP050 and
		/// SendCloseFormHiddens.
		/// </summary>
		string GXKey;
		string GX_FocusControl;
		string sPrefix;
		/// <summary>
		/// Each component slot has a pair of names. WebComp_..._Component is the name loaded in
		/// this request, and Old... is the name posted back in the slot's hidden field. A
		/// case-insensitive mismatch marks the component as just created and makes drawing wrap its
		/// output with ajax_rspStartCmp and ajax_rspEndCmp.
		/// </summary>
		string WebComp_Documentmanagercomponent_Component;
		string OldDocumentmanagercomponent;
		string WebComp_Propertygridcomponent_Component;
		string OldPropertygridcomponent;
		string WebComp_Searchboxcomponent_Component;
		string OldSearchboxcomponent;
		string WebComp_Searchtoolwindowcomponent_Component;
		string OldSearchtoolwindowcomponent;
		string OldWestcomponent;
		string WebComp_Westcomponent_Component;
		string OldWestcomponent3;
		string WebComp_Westcomponent3_Component;
		string OldWestcomponent2;
		string WebComp_Westcomponent2_Component;
		/// <summary>
		/// Event name, grid id and row id read from the _EventName, _EventGridId and _EventRowId
		/// hidden fields in EVT052; sEvtType holds the prefix character or the component id while
		/// the name is split.
		/// </summary>
		string sEvt;
		string EvtGridId;
		string EvtRowId;
		string sEvtType;
		string Gxui_layout1_Internalname;
		string sStyleString;
		string tblTable2_Internalname;
		string Gxui_panel1_Internalname;
		string Gxui_panel5_Internalname;
		string Gxui_panel4_Internalname;
		string Gxui_panel2_Internalname;
		string Gxui_panel3_Internalname;
		bool entryPointCalled;
		/// <summary>
		/// Result of isJsOutputEnabled, captured in PA052 and again when the form opens.
		/// </summary>
		bool toggleJsOutput;
		bool Gxui_panel3_Showaswindow;
		/// <summary>
		/// False until wb_table1_5_052e has run. START052 clears it so WB050 writes the full
		/// markup; a WB050 call made after it is set writes nothing.
		/// </summary>
		bool wbLoad;
		/// <summary>
		/// Set true by WE052 before Refresh, and false in the ENTER branch of EVT052.
		/// </summary>
		bool Rfr0gs;
		/// <summary>
		/// Cleared by START052 before STRUP050; EVT052 dispatches posted events only while it is
		/// false.
		/// </summary>
		bool wbErr;
		bool returnInSub;
		/// <summary>
		/// The seven embedded component slots. initialize fills each with a GXNullWebComponent;
		/// E12052 and the POST restore code replace them with components loaded by name through
		/// getWebComponent.
		/// </summary>
		GXWebComponent WebComp_Westcomponent;
		GXWebComponent WebComp_Westcomponent3;
		GXWebComponent WebComp_Westcomponent2;
		GXWebComponent WebComp_Documentmanagercomponent;
		GXWebComponent WebComp_Propertygridcomponent;
		GXWebComponent WebComp_Searchboxcomponent;
		GXWebComponent WebComp_Searchtoolwindowcomponent;
		GeneXus.Data.IGxDataStore dsDefault;
		/// <summary>
		/// getresponse swaps the context's message list for LclMsgLst while it runs and puts the
		/// saved BackMsgLst back afterwards.
		/// </summary>
		GeneXus.Application.msglist BackMsgLst;
		GeneXus.Application.msglist LclMsgLst;
		GXWebForm Form;
		/// <summary>
		/// GxContext is refreshed by E11052 and E12052 through getcontext; GXt_SdtGxContext1 is the
		/// temporary that receives the out parameter.
		/// </summary>
		SdtGxContext GxContext;
		SdtGxContext GXt_SdtGxContext1;
		/// <summary>
		/// Layout state that travels in the vLAYOUTSERVICEDATA field: SendCloseFormHiddens writes
		/// it and STRUP050 reads it back on POST.
		/// </summary>
		SdtLayoutServiceData AV9LayoutServiceData;

		/// <summary>
		/// Stand-alone entry point. It builds its own context, loads the data stores and sets
		/// IsMain, so cleanup closes the connections this instance opened.
		/// </summary>
		public mainwindow()
		{
			context = new GeneXus.Application.GxContext();
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Used when another object supplies the context. IsMain is false, so cleanup leaves that
		/// context's connections open for their owner.
		/// </summary>
		public mainwindow( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		public void execute( )
		{
			executePrivate();
		}

		void executePrivate( )
		{
			// isStatic is cleared before webExecute so the page runs as a dynamic request.
			isStatic = false;
			webExecute();
		}

		public override bool UseBigStack()
		{
			return true ;
		}

		protected override void createObjects( )
		{
		}

		/// <summary>
		/// Runs at the start of every webExecute. It resets the theme and the property defaults,
		/// then, unless getresponse already set nGotPars, reads the first URL parameter to choose
		/// the call mode.
		/// </summary>
		protected void INITWEB( )
		{
			context.SetDefaultTheme("IDE_WEB");
			/* Initialize Environment */
			initialize_properties( ) ;
			if ( nGotPars == 0 )
			{
				entryPointCalled = false;
				gxfirstwebparm = GetNextPar( );
				// dyncall hands the request to the method named by the next parameter and returns
				// at once, skipping the URL push below. Because setAjaxCallMode was called,
				// webExecute then skips the master page and goes straight to cleanup.
				if ( StringUtil.StrCmp(gxfirstwebparm, "dyncall") == 0 )
				{
					/* Synchronized Call Execution */
					setAjaxCallMode();
					dyncall( GetNextPar( )) ;
					return  ;
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxajaxEvt") == 0 )
				{
					// gxajaxEvt also switches to ajax event mode; both event markers then consume
					// the next parameter. Example: parameters gxajaxEvt, X leave gxfirstwebparm
					// holding X.
					setAjaxEventMode();
					gxfirstwebparm = GetNextPar( );
				}
				else if ( StringUtil.StrCmp(gxfirstwebparm, "gxfullajaxEvt") == 0 )
				{
					gxfirstwebparm = GetNextPar( );
				}
			}
			// When the client has no local storage support, the current URL is pushed onto the
			// context instead.
			if ( ! context.IsLocalStorageSupported( ) )
			{
				context.PushCurrentUrl();
			}
		}

		/// <summary>
		/// Request pipeline: first-time setup, INITWEB and then, outside ajax call mode, the master
		/// page, which calls back into this page's event and Render overrides. cleanup ends the
		/// request whichever branch ran.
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
				// The master page class is loaded by name at run time and given this page as its
				// data area; ValidateSpaRequest runs before the master page executes.
				MasterPageObj = (GXMasterPage) ClassLoader.GetInstance("mainframemasterpage", "GeneXus.Programs.mainframemasterpage", new Object[] {context});
				MasterPageObj.setDataArea(this,false);
				ValidateSpaRequest();
				MasterPageObj.webExecute();
				// After the master page has run, an ajax request with no error gets one of two
				// replies. If wjLoc is empty, it gets the JSON response; otherwise it gets a
				// redirect to wjLoc followed by the queued ajax commands. E11052 sets wjLoc when
				// Kbselected is false.
				if ( ( GxWebError == 0 ) && context.isAjaxRequest( ) )
				{
					enableOutput();
					if ( ! context.isAjaxRequest( ) )
					{
						context.GX_webresponse.AppendHeader("Cache-Control", "max-age=0");
					}
					if ( string.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) )
					{
						context.GX_webresponse.AddString(context.getJSONResponse( ));
					}
					else
					{
						if ( ! context.isAjaxRequest( ) )
						{
							disableOutput();
						}
						RenderHtmlHeaders();
						context.Redirect( context.wjLoc );
						context.DispatchAjaxCommands();
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Called before rendering. PA052 sets up the session cookie and key, then START052
		/// restores posted state and runs Start, but only for a request that is not in ajax call
		/// mode and has no error. The returned 1 or 0 reports ajax call mode to the caller.
		/// </summary>
		public override short ExecuteStartEvent( )
		{
			PA052( ) ;
			gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
			if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
			{
				START052( ) ;
			}
			return gxajaxcallmode ;
		}

		public override void RenderHtmlHeaders( )
		{
			GxWebStd.gx_html_headers( context, 0, "", "", Form.Meta, Form.Metaequiv);
		}

		/// <summary>
		/// Writes the head and the opening of body and form: title from Form.Caption, an optional
		/// BASE href, stylesheets and scripts, raw header HTML, the body tag with Form colours, and
		/// MAINFORM with its event hidden fields.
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
			define_styles( ) ;
			// A wrapped page (nGXWrapped 1) renders inside another page, so the master page's
			// styles are skipped here.
			if ( nGXWrapped != 1 )
			{
				MasterPageObj.master_styles();
			}
			context.AddJavascriptSource("jquery.js", "?"+context.GetBuildNumber( 115824));
			context.AddJavascriptSource("gxtimezone.js", "?"+context.GetBuildNumber( 115824));
			context.AddJavascriptSource("gxgral.js", "?"+context.GetBuildNumber( 115824));
			context.AddJavascriptSource("gxcfg.js", "?2017725554972");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.WriteHtmlText( Form.Headerrawhtml) ;
			context.CloseHtmlHeader();
			// data-HasEnter is false, matching HasEnterEvent.
			FormProcess = " data-HasEnter=\"false\" data-Skiponenter=\"false\"";
			context.WriteHtmlText( "<body") ;
			// Body colours come from Form.Backcolor and Form.Textcolor as set in
			// initialize_properties; a non-empty Form.Background appends a background-image URL.
			bodyStyle = "background-color:" + context.BuildHTMLColor( Form.Backcolor) + ";color:" + context.BuildHTMLColor( Form.Textcolor) + ";";
			// The body starts with opacity 0 only when nGXWrapped is 0; getresponse sets it to 1,
			// so embedded output is not hidden this way.
			if ( nGXWrapped == 0 )
			{
				bodyStyle += ";-moz-opacity:0;opacity:0;";
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( Form.Background)) )
			{
				bodyStyle = bodyStyle + " background-image:url(" + context.convertURL( Form.Background) + ")";
			}
			context.WriteHtmlText( " class=\"Form\" style='"+bodyStyle+"'") ;
			context.WriteHtmlText( FormProcess+">") ;
			context.skipLines( 1);
			// The form posts back to this same page, which is what makes the POST branches in
			// START052, STRUP050 and EVT052 run on the next request.
			context.WriteHtmlTextNl( "<form id=\"MAINFORM\" name=\"MAINFORM\" method=\"post\" class=\"Form\" action=\""+formatLink("mainwindow.aspx")+"\">") ;
			// These three hidden fields start empty and carry the posted event; EVT052 reads
			// _EventName and splits it into a type and a name.
			GxWebStd.gx_hidden_field( context, "_EventName", "");
			GxWebStd.gx_hidden_field( context, "_EventGridId", "");
			GxWebStd.gx_hidden_field( context, "_EventRowId", "");
			toggleJsOutput = isJsOutputEnabled( );
		}

		/// <summary>
		/// Writes the state that STRUP050 reads on the next POST: first the layout data, then every
		/// panel and layout property under the same GXUI_* key that STRUP050 passes to cgiGet. If a
		/// key is renamed on one side only, that property falls back to its initialize_properties
		/// default after a postback.
		/// </summary>
		protected void SendCloseFormHiddens( )
		{
			if ( context.isAjaxRequest( ) )
			{
				// An ajax request assigns the layout data through the ajax response; a full page
				// stores it in a hidden field.
				context.httpAjaxContext.ajax_rsp_assign_sdt_attri("", false, "vLAYOUTSERVICEDATA", AV9LayoutServiceData);
			}
			else
			{
				context.httpAjaxContext.ajax_rsp_assign_hidden_sdt("vLAYOUTSERVICEDATA", AV9LayoutServiceData);
			}
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL1_Draggable", StringUtil.RTrim( Gxui_panel1_Draggable));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL1_Title", StringUtil.RTrim( Gxui_panel1_Title));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL1_Collapsible", StringUtil.RTrim( Gxui_panel1_Collapsible));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL1_Stateful", StringUtil.RTrim( Gxui_panel1_Stateful));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL1_Autoheight", StringUtil.RTrim( Gxui_panel1_Autoheight));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL1_Usetoolbar", StringUtil.RTrim( Gxui_panel1_Usetoolbar));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL1_Animatecollapse", StringUtil.RTrim( Gxui_panel1_Animatecollapse));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL5_Draggable", StringUtil.RTrim( Gxui_panel5_Draggable));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL5_Title", StringUtil.RTrim( Gxui_panel5_Title));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL5_Collapsible", StringUtil.RTrim( Gxui_panel5_Collapsible));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL5_Stateful", StringUtil.RTrim( Gxui_panel5_Stateful));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL5_Autoheight", StringUtil.RTrim( Gxui_panel5_Autoheight));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL5_Usetoolbar", StringUtil.RTrim( Gxui_panel5_Usetoolbar));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL5_Animatecollapse", StringUtil.RTrim( Gxui_panel5_Animatecollapse));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL4_Draggable", StringUtil.RTrim( Gxui_panel4_Draggable));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL4_Title", StringUtil.RTrim( Gxui_panel4_Title));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL4_Collapsible", StringUtil.RTrim( Gxui_panel4_Collapsible));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL4_Stateful", StringUtil.RTrim( Gxui_panel4_Stateful));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL4_Autoheight", StringUtil.RTrim( Gxui_panel4_Autoheight));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL4_Usetoolbar", StringUtil.RTrim( Gxui_panel4_Usetoolbar));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL4_Animatecollapse", StringUtil.RTrim( Gxui_panel4_Animatecollapse));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL2_Draggable", StringUtil.RTrim( Gxui_panel2_Draggable));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL2_Layout", StringUtil.RTrim( Gxui_panel2_Layout));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL2_Title", StringUtil.RTrim( Gxui_panel2_Title));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL2_Collapsible", StringUtil.RTrim( Gxui_panel2_Collapsible));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL2_Stateful", StringUtil.RTrim( Gxui_panel2_Stateful));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL2_Autoheight", StringUtil.RTrim( Gxui_panel2_Autoheight));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL3_Draggable", StringUtil.RTrim( Gxui_panel3_Draggable));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL3_Stateful", StringUtil.RTrim( Gxui_panel3_Stateful));
			// The one boolean property is written with BoolToStr and read back with StrToBool in
			// STRUP050.
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL3_Showaswindow", StringUtil.BoolToStr( Gxui_panel3_Showaswindow));
			GxWebStd.gx_hidden_field( context, "GXUI_PANEL3_Autoheight", StringUtil.RTrim( Gxui_panel3_Autoheight));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Nested", StringUtil.RTrim( Gxui_layout1_Nested));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Stateful", StringUtil.RTrim( Gxui_layout1_Stateful));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northhidden", StringUtil.RTrim( Gxui_layout1_Northhidden));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northsplit", StringUtil.RTrim( Gxui_layout1_Northsplit));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northautoscroll", StringUtil.RTrim( Gxui_layout1_Northautoscroll));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northlayout", StringUtil.RTrim( Gxui_layout1_Northlayout));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northtitlebar", StringUtil.RTrim( Gxui_layout1_Northtitlebar));
			// Heights are written with NToC (9 digits, no decimals, '.' as the point) and then
			// LTrim, giving plain digits such as 150 for the default South height; STRUP050 parses
			// them back with CToN.
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Northheight), 9, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northminheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Northminheight), 9, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northmaxheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Northmaxheight), 9, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northcollapsible", StringUtil.RTrim( Gxui_layout1_Northcollapsible));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northfloatable", StringUtil.RTrim( Gxui_layout1_Northfloatable));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Northanimate", StringUtil.RTrim( Gxui_layout1_Northanimate));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southhidden", StringUtil.RTrim( Gxui_layout1_Southhidden));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southsplit", StringUtil.RTrim( Gxui_layout1_Southsplit));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southautoscroll", StringUtil.RTrim( Gxui_layout1_Southautoscroll));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southlayout", StringUtil.RTrim( Gxui_layout1_Southlayout));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southdragdropmode", StringUtil.RTrim( Gxui_layout1_Southdragdropmode));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southtitlebar", StringUtil.RTrim( Gxui_layout1_Southtitlebar));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southtitle", StringUtil.RTrim( Gxui_layout1_Southtitle));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Southheight), 9, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southminheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Southminheight), 9, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southmaxheight", StringUtil.LTrim( StringUtil.NToC( (decimal)(Gxui_layout1_Southmaxheight), 9, 0, ".", "")));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southcollapsemode", StringUtil.RTrim( Gxui_layout1_Southcollapsemode));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southcollapsed", StringUtil.RTrim( Gxui_layout1_Southcollapsed));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Southautohide", StringUtil.RTrim( Gxui_layout1_Southautohide));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Westautoscroll", StringUtil.RTrim( Gxui_layout1_Westautoscroll));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Westdragdropmode", StringUtil.RTrim( Gxui_layout1_Westdragdropmode));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Westtitlebar", StringUtil.RTrim( Gxui_layout1_Westtitlebar));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Westcollapsemode", StringUtil.RTrim( Gxui_layout1_Westcollapsemode));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Centerautoscroll", StringUtil.RTrim( Gxui_layout1_Centerautoscroll));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Centertitlebar", StringUtil.RTrim( Gxui_layout1_Centertitlebar));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Eastautoscroll", StringUtil.RTrim( Gxui_layout1_Eastautoscroll));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Eastdragdropmode", StringUtil.RTrim( Gxui_layout1_Eastdragdropmode));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Easttitlebar", StringUtil.RTrim( Gxui_layout1_Easttitlebar));
			GxWebStd.gx_hidden_field( context, "GXUI_LAYOUT1_Eastcollapsemode", StringUtil.RTrim( Gxui_layout1_Eastcollapsemode));
			// GXKey is recomputed from the session cookie after the hidden fields are written.
			GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
		}

		/// <summary>
		/// Closes the form in a fixed order. It writes the hidden state and a script block with the
		/// client language code and, outside SPA requests, the date, time and number formats. Then
		/// come the focus control, encryption key, component objects, server commands and state,
		/// and the closing form tag. Scripts follow the form: first the page's own, then each
		/// component slot's.
		/// </summary>
		public override void RenderHtmlCloseForm( )
		{
			SendCloseFormHiddens( ) ;
			context.WriteHtmlText( "<script type=\"text/javascript\">") ;
			context.WriteHtmlText( "gx.setLanguageCode(\""+context.GetLanguageProperty( "code")+"\");") ;
			// SPA requests skip the locale formats; only the language code is sent.
			if ( !context.isSpaRequest( ) )
			{
				context.WriteHtmlText( "gx.setDateFormat(\""+context.GetLanguageProperty( "date_fmt")+"\");") ;
				context.WriteHtmlText( "gx.setTimeFormat("+context.GetLanguageProperty( "time_fmt")+");") ;
				context.WriteHtmlText( "gx.setCenturyFirstYear(40);") ;
				context.WriteHtmlText( "gx.setDecimalPoint(\""+context.GetLanguageProperty( "decimal_point")+"\");") ;
				context.WriteHtmlText( "gx.setThousandSeparator(\""+context.GetLanguageProperty( "thousand_sep")+"\");") ;
				context.WriteHtmlText( "gx.StorageTimeZone = 1;") ;
			}
			context.WriteHtmlText( "</script>") ;
			GxWebStd.gx_hidden_field( context, "GX_FocusControl", GX_FocusControl);
			SendAjaxEncryptionKey();
			SendComponentObjects();
			SendServerCommands();
			SendState();
			context.WriteHtmlTextNl( "</form>") ;
			include_jscripts( ) ;
			// Each non-null slot gets componentjscripts in a fixed order: West, West3, West2,
			// document manager, property grid, search box, search tool window.
			if ( WebComp_Westcomponent != null )
			{
				WebComp_Westcomponent.componentjscripts();
			}
			if ( WebComp_Westcomponent3 != null )
			{
				WebComp_Westcomponent3.componentjscripts();
			}
			if ( WebComp_Westcomponent2 != null )
			{
				WebComp_Westcomponent2.componentjscripts();
			}
			if ( WebComp_Documentmanagercomponent != null )
			{
				WebComp_Documentmanagercomponent.componentjscripts();
			}
			if ( WebComp_Propertygridcomponent != null )
			{
				WebComp_Propertygridcomponent.componentjscripts();
			}
			if ( WebComp_Searchboxcomponent != null )
			{
				WebComp_Searchboxcomponent.componentjscripts();
			}
			if ( WebComp_Searchtoolwindowcomponent != null )
			{
				WebComp_Searchtoolwindowcomponent.componentjscripts();
			}
		}

		/// <summary>
		/// Writes the content area only outside ajax call mode and without error. The wrapping
		/// div's class is gx-ct-body plus Form.Class (or Form when that is blank) plus -fx; with
		/// the default empty class this gives "gx-ct-body Form-fx". WE052 fills the div.
		/// </summary>
		public override void RenderHtmlContent( )
		{
			gxajaxcallmode = (short)(isAjaxCallMode( ) ? 1 : 0);
			if ( ( gxajaxcallmode == 0 ) && ( GxWebError == 0 ) )
			{
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gx-ct-body "+((String.IsNullOrEmpty(StringUtil.RTrim( Form.Class)) ? "Form" : Form.Class))+"-fx");
				context.WriteHtmlText( ">") ;
				WE052( ) ;
				context.WriteHtmlText( "</div>") ;
			}
		}

		public override void DispatchEvents( )
		{
			// Posted events are handled by EVT052.
			EVT052( ) ;
		}

		public override bool HasEnterEvent( )
		{
			return false ;
		}

		public override GXWebForm GetForm( )
		{
			return Form ;
		}

		public override string GetSelfLink( )
		{
			return formatLink("mainwindow.aspx") ;
		}

		public override string GetPgmname( )
		{
			return "MainWindow" ;
		}

		public override string GetPgmdesc( )
		{
			// The description comes from the message key NormeTra through GetMessage, the same key
			// used for the form caption and the meta description.
			return context.GetMessage( "NormeTra", "") ;
		}

		/// <summary>
		/// Writes the page body. Ajax requests disable output first. While wbLoad is false, it
		/// writes the message list, the layout container and the North and West region divs, then
		/// hands over to wb_table1_5_052. Once wbLoad is set, the chain only reaches
		/// wb_table1_5_052e, which writes nothing.
		/// </summary>
		protected void WB050( )
		{
			if ( context.isAjaxRequest( ) )
			{
				disableOutput();
			}
			if ( ! wbLoad )
			{
				// A wrapped page has no master page writing its head, so it writes the headers and
				// opens the form itself; WE052 closes the form under the same condition.
				if ( nGXWrapped == 1 )
				{
					RenderHtmlHeaders( ) ;
					RenderHtmlOpenForm( ) ;
				}
				/* Div Control */
				GxWebStd.gx_msg_list( context, "", context.GX_msglist.DisplayMode, "", "", "", "false");
				// The empty GXUI_LAYOUT1Container div and its hidden gx_usercontrol_child divs
				// share ids built from the container id plus a region name (North, West, Center,
				// East, South); the North div is left empty.
				context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"GXUI_LAYOUT1Container\"></div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1ContainerNorth\" style=\"display:none;\">") ;
				context.WriteHtmlText( "</div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1ContainerWest\" style=\"display:none;\">") ;
				wb_table1_5_052( true) ;
			}
			else
			{
				wb_table1_5_052( false) ;
			}
		}

		/// <summary>
		/// Continues the markup after the West table. It closes the West region, then writes Center
		/// with the document manager slot W0022, East with panel 2 (property grid, W0026) and panel
		/// 3 (search box, W0029), and South with the search tool window slot W0031. It sets wbLoad
		/// whether or not it wrote anything.
		/// </summary>
		protected void wb_table1_5_052e( bool wbgen )
		{
			if ( wbgen )
			{
				context.WriteHtmlText( "</div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1ContainerCenter\" style=\"display:none;\">") ;
				/* User Defined Container Start */
				GxWebStd.gx_hidden_field( context, "W0022", StringUtil.RTrim( WebComp_Documentmanagercomponent_Component));
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gxwebcomponent");
				context.WriteHtmlText( " id=\"gxHTMLWrpW0022\"");
				context.WriteHtmlText( ">") ;
				// An empty component name means nothing is loaded, so the wrapper div stays empty.
				if ( StringUtil.Len( WebComp_Documentmanagercomponent_Component) != 0 )
				{
					// When the current name differs, ignoring case, from the name posted back, the
					// drawing is bracketed with ajax_rspStartCmp and ajax_rspEndCmp for the
					// wrapper id; an unchanged component draws without them. Example: a posted
					// StartPage and a current DocumentManager bracket the output.
					if ( StringUtil.StrCmp(StringUtil.Lower( OldDocumentmanagercomponent), StringUtil.Lower( WebComp_Documentmanagercomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0022");
					}
					WebComp_Documentmanagercomponent.componentdraw();
					if ( StringUtil.StrCmp(StringUtil.Lower( OldDocumentmanagercomponent), StringUtil.Lower( WebComp_Documentmanagercomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspEndCmp();
					}
				}
				context.WriteHtmlText( "</div>") ;
				/* User Defined Container End */
				context.WriteHtmlText( "</div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1ContainerEast\" style=\"display:none;\">") ;
				/* Div Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"GXUI_PANEL2Container\"></div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_PANEL2ContainerBody\" style=\"display:none;\">") ;
				/* User Defined Container Start */
				GxWebStd.gx_hidden_field( context, "W0026", StringUtil.RTrim( WebComp_Propertygridcomponent_Component));
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gxwebcomponent");
				context.WriteHtmlText( " id=\"gxHTMLWrpW0026\"");
				context.WriteHtmlText( ">") ;
				if ( StringUtil.Len( WebComp_Propertygridcomponent_Component) != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Lower( OldPropertygridcomponent), StringUtil.Lower( WebComp_Propertygridcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0026");
					}
					WebComp_Propertygridcomponent.componentdraw();
					if ( StringUtil.StrCmp(StringUtil.Lower( OldPropertygridcomponent), StringUtil.Lower( WebComp_Propertygridcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspEndCmp();
					}
				}
				context.WriteHtmlText( "</div>") ;
				/* User Defined Container End */
				context.WriteHtmlText( "</div>") ;
				/* Div Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"GXUI_PANEL3Container\"></div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_PANEL3ContainerBody\" style=\"display:none;\">") ;
				/* User Defined Container Start */
				GxWebStd.gx_hidden_field( context, "W0029", StringUtil.RTrim( WebComp_Searchboxcomponent_Component));
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gxwebcomponent");
				context.WriteHtmlText( " id=\"gxHTMLWrpW0029\"");
				context.WriteHtmlText( ">") ;
				if ( StringUtil.Len( WebComp_Searchboxcomponent_Component) != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Lower( OldSearchboxcomponent), StringUtil.Lower( WebComp_Searchboxcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0029");
					}
					WebComp_Searchboxcomponent.componentdraw();
					if ( StringUtil.StrCmp(StringUtil.Lower( OldSearchboxcomponent), StringUtil.Lower( WebComp_Searchboxcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspEndCmp();
					}
				}
				context.WriteHtmlText( "</div>") ;
				/* User Defined Container End */
				context.WriteHtmlText( "</div>") ;
				// Closes the East region div opened before panel 2.
				context.WriteHtmlText( "</div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_LAYOUT1ContainerSouth\" style=\"display:none;\">") ;
				/* User Defined Container Start */
				GxWebStd.gx_hidden_field( context, "W0031", StringUtil.RTrim( WebComp_Searchtoolwindowcomponent_Component));
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gxwebcomponent");
				context.WriteHtmlText( " id=\"gxHTMLWrpW0031\"");
				context.WriteHtmlText( ">") ;
				if ( StringUtil.Len( WebComp_Searchtoolwindowcomponent_Component) != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Lower( OldSearchtoolwindowcomponent), StringUtil.Lower( WebComp_Searchtoolwindowcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0031");
					}
					WebComp_Searchtoolwindowcomponent.componentdraw();
					if ( StringUtil.StrCmp(StringUtil.Lower( OldSearchtoolwindowcomponent), StringUtil.Lower( WebComp_Searchtoolwindowcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspEndCmp();
					}
				}
				context.WriteHtmlText( "</div>") ;
				/* User Defined Container End */
				context.WriteHtmlText( "</div>") ;
			}
			wbLoad = true ;
		}

		/// <summary>
		/// Resets the render flags and the context's redirect state, and adds meta tags outside SPA
		/// requests. On POST it recreates each component slot from its hidden field, then STRUP050
		/// runs the Start event and reads the posted properties.
		/// </summary>
		protected void START052( )
		{
			wbLoad = false;
			wbEnd = 0;
			wbStart = 0;
			if ( ! context.isSpaRequest( ) )
			{
				Form.Meta.addItem("generator", "GeneXus C# 10_3_15-115824", 0) ;
				Form.Meta.addItem("description", context.GetMessage( "NormeTra", ""), 0) ;
			}
			// wjLoc, nUserReturn and wbHandled are cleared here so that later steps can use them
			// to detect a redirect or a handled event raised during this request.
			context.wjLoc = "";
			context.nUserReturn = 0;
			context.wbHandled = 0;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read variables values. */
				OldWestcomponent = cgiGet( "W0010");
				// A slot is restored only when nothing is loaded yet and the posted name is not
				// empty. The component is then loaded by that name, initialised, named and told to
				// restore its state under the W0010 prefix. Example: a posted W0010 of ModelTree
				// on an empty slot loads ModelTree; an empty posted value leaves the slot alone.
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Westcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldWestcomponent)) )
				{
					WebComp_Westcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent, new Object[] {context} );
					WebComp_Westcomponent.ComponentInit();
					WebComp_Westcomponent.Name = "OldWestcomponent";
					WebComp_Westcomponent_Component = OldWestcomponent;
					WebComp_Westcomponent.componentrestorestate("W0010", "");
				}
				OldWestcomponent3 = cgiGet( "W0015");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Westcomponent3_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldWestcomponent3)) )
				{
					WebComp_Westcomponent3 = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent3, new Object[] {context} );
					WebComp_Westcomponent3.ComponentInit();
					WebComp_Westcomponent3.Name = "OldWestcomponent3";
					WebComp_Westcomponent3_Component = OldWestcomponent3;
					WebComp_Westcomponent3.componentrestorestate("W0015", "");
				}
				OldWestcomponent2 = cgiGet( "W0020");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Westcomponent2_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldWestcomponent2)) )
				{
					WebComp_Westcomponent2 = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent2, new Object[] {context} );
					WebComp_Westcomponent2.ComponentInit();
					WebComp_Westcomponent2.Name = "OldWestcomponent2";
					WebComp_Westcomponent2_Component = OldWestcomponent2;
					WebComp_Westcomponent2.componentrestorestate("W0020", "");
				}
				OldDocumentmanagercomponent = cgiGet( "W0022");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Documentmanagercomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldDocumentmanagercomponent)) )
				{
					WebComp_Documentmanagercomponent = getWebComponent(GetType(), "GeneXus.Programs", OldDocumentmanagercomponent, new Object[] {context} );
					WebComp_Documentmanagercomponent.ComponentInit();
					WebComp_Documentmanagercomponent.Name = "OldDocumentmanagercomponent";
					WebComp_Documentmanagercomponent_Component = OldDocumentmanagercomponent;
					WebComp_Documentmanagercomponent.componentrestorestate("W0022", "");
				}
				OldPropertygridcomponent = cgiGet( "W0026");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Propertygridcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldPropertygridcomponent)) )
				{
					WebComp_Propertygridcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldPropertygridcomponent, new Object[] {context} );
					WebComp_Propertygridcomponent.ComponentInit();
					WebComp_Propertygridcomponent.Name = "OldPropertygridcomponent";
					WebComp_Propertygridcomponent_Component = OldPropertygridcomponent;
					WebComp_Propertygridcomponent.componentrestorestate("W0026", "");
				}
				OldSearchboxcomponent = cgiGet( "W0029");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Searchboxcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldSearchboxcomponent)) )
				{
					WebComp_Searchboxcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldSearchboxcomponent, new Object[] {context} );
					WebComp_Searchboxcomponent.ComponentInit();
					WebComp_Searchboxcomponent.Name = "OldSearchboxcomponent";
					WebComp_Searchboxcomponent_Component = OldSearchboxcomponent;
					WebComp_Searchboxcomponent.componentrestorestate("W0029", "");
				}
				OldSearchtoolwindowcomponent = cgiGet( "W0031");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Searchtoolwindowcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldSearchtoolwindowcomponent)) )
				{
					WebComp_Searchtoolwindowcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldSearchtoolwindowcomponent, new Object[] {context} );
					WebComp_Searchtoolwindowcomponent.ComponentInit();
					WebComp_Searchtoolwindowcomponent.Name = "OldSearchtoolwindowcomponent";
					WebComp_Searchtoolwindowcomponent_Component = OldSearchtoolwindowcomponent;
					WebComp_Searchtoolwindowcomponent.componentrestorestate("W0031", "");
				}
			}
			wbErr = false;
			// STRUP050 repeats the same restore blocks, but slots filled above already have a
			// name, so for them those blocks do nothing.
			STRUP050( ) ;
		}

		/// <summary>
		/// Used by getresponse: START052 restores state and runs Start, then EVT052 dispatches any
		/// posted event.
		/// </summary>
		protected void WS052( )
		{
			START052( ) ;
			EVT052( ) ;
		}

		/// <summary>
		/// Dispatches a posted event only for a POST with no pending redirect (wjLoc empty), no
		/// user return and no error. The first character of _EventName selects the kind: M is
		/// ignored, E names a page event that ends in a period, and W addresses an embedded
		/// component by a four-digit id.
		/// </summary>
		protected void EVT052( )
		{
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
				{
					if ( ! wbErr )
					{
						/* Read Web Panel buttons. */
						sEvt = cgiGet( "_EventName");
						EvtGridId = cgiGet( "_EventGridId");
						EvtRowId = cgiGet( "_EventRowId");
						if ( StringUtil.Len( sEvt) > 0 )
						{
							// Splits off the type character. Example: EREFRESH. gives type E and
							// the remaining text REFRESH.; an empty name skips dispatch.
							sEvtType = StringUtil.Left( sEvt, 1);
							sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-1));
							if ( StringUtil.StrCmp(sEvtType, "M") != 0 )
							{
								if ( StringUtil.StrCmp(sEvtType, "E") == 0 )
								{
									/* Execute user event: Ev */
									sEvtType = StringUtil.Right( sEvt, 1);
									if ( StringUtil.StrCmp(sEvtType, ".") == 0 )
									{
										sEvt = StringUtil.Left( sEvt, (short)(StringUtil.Len( sEvt)-1));
										if ( StringUtil.StrCmp(sEvt, "RFR") == 0 )
										{
											context.wbHandled = 1;
											dynload_actions( ) ;
										}
										else if ( StringUtil.StrCmp(sEvt, "START") == 0 )
										{
											context.wbHandled = 1;
											dynload_actions( ) ;
											E11052 ();
										}
										else if ( StringUtil.StrCmp(sEvt, "REFRESH") == 0 )
										{
											context.wbHandled = 1;
											dynload_actions( ) ;
											E12052 ();
										}
										else if ( StringUtil.StrCmp(sEvt, "LOAD") == 0 )
										{
											context.wbHandled = 1;
											dynload_actions( ) ;
											E13052 ();
										}
										else if ( StringUtil.StrCmp(sEvt, "ENTER") == 0 )
										{
											context.wbHandled = 1;
											if ( ! wbErr )
											{
												Rfr0gs = false;
												/* Check if conditions changed and reset current page numbers */
												if ( ! Rfr0gs )
												{
												}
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
								else if ( StringUtil.StrCmp(sEvtType, "W") == 0 )
								{
									// A component event carries a four-digit id followed by the
									// component's own event text. Example: W0022XYZ leaves 0022XYZ
									// once the type is removed, so sEvtType is 0022, nCmpId is 22
									// and the document manager slot processes XYZ. An id that
									// matches no slot is ignored.
									sEvtType = StringUtil.Left( sEvt, 4);
									sEvt = StringUtil.Right( sEvt, (short)(StringUtil.Len( sEvt)-4));
									nCmpId = (short)(NumberUtil.Val( sEvtType, "."));
									if ( nCmpId == 10 )
									{
										OldWestcomponent = cgiGet( "W0010");
										// The slot is reloaded from the posted name when that name
										// is empty or differs, case-sensitively, from the one
										// loaded; the event goes to componentprocess only if a
										// name is set.
										if ( ( StringUtil.Len(OldWestcomponent) == 0 ) || ( StringUtil.StrCmp(OldWestcomponent, WebComp_Westcomponent_Component) != 0 ) )
										{
											WebComp_Westcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent, new Object[] {context} );
											WebComp_Westcomponent.ComponentInit();
											WebComp_Westcomponent.Name = "OldWestcomponent";
											WebComp_Westcomponent_Component = OldWestcomponent;
										}
										if ( StringUtil.Len(WebComp_Westcomponent_Component) != 0 )
										{
											WebComp_Westcomponent.componentprocess("W0010", "", sEvt);
										}
										// After processing, the slot name is set back to the
										// posted value.
										WebComp_Westcomponent_Component = OldWestcomponent;
									}
									else if ( nCmpId == 15 )
									{
										OldWestcomponent3 = cgiGet( "W0015");
										if ( ( StringUtil.Len(OldWestcomponent3) == 0 ) || ( StringUtil.StrCmp(OldWestcomponent3, WebComp_Westcomponent3_Component) != 0 ) )
										{
											WebComp_Westcomponent3 = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent3, new Object[] {context} );
											WebComp_Westcomponent3.ComponentInit();
											WebComp_Westcomponent3.Name = "OldWestcomponent3";
											WebComp_Westcomponent3_Component = OldWestcomponent3;
										}
										if ( StringUtil.Len(WebComp_Westcomponent3_Component) != 0 )
										{
											WebComp_Westcomponent3.componentprocess("W0015", "", sEvt);
										}
										WebComp_Westcomponent3_Component = OldWestcomponent3;
									}
									else if ( nCmpId == 20 )
									{
										OldWestcomponent2 = cgiGet( "W0020");
										if ( ( StringUtil.Len(OldWestcomponent2) == 0 ) || ( StringUtil.StrCmp(OldWestcomponent2, WebComp_Westcomponent2_Component) != 0 ) )
										{
											WebComp_Westcomponent2 = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent2, new Object[] {context} );
											WebComp_Westcomponent2.ComponentInit();
											WebComp_Westcomponent2.Name = "OldWestcomponent2";
											WebComp_Westcomponent2_Component = OldWestcomponent2;
										}
										if ( StringUtil.Len(WebComp_Westcomponent2_Component) != 0 )
										{
											WebComp_Westcomponent2.componentprocess("W0020", "", sEvt);
										}
										WebComp_Westcomponent2_Component = OldWestcomponent2;
									}
									else if ( nCmpId == 22 )
									{
										OldDocumentmanagercomponent = cgiGet( "W0022");
										if ( ( StringUtil.Len(OldDocumentmanagercomponent) == 0 ) || ( StringUtil.StrCmp(OldDocumentmanagercomponent, WebComp_Documentmanagercomponent_Component) != 0 ) )
										{
											WebComp_Documentmanagercomponent = getWebComponent(GetType(), "GeneXus.Programs", OldDocumentmanagercomponent, new Object[] {context} );
											WebComp_Documentmanagercomponent.ComponentInit();
											WebComp_Documentmanagercomponent.Name = "OldDocumentmanagercomponent";
											WebComp_Documentmanagercomponent_Component = OldDocumentmanagercomponent;
										}
										if ( StringUtil.Len(WebComp_Documentmanagercomponent_Component) != 0 )
										{
											WebComp_Documentmanagercomponent.componentprocess("W0022", "", sEvt);
										}
										WebComp_Documentmanagercomponent_Component = OldDocumentmanagercomponent;
									}
									else if ( nCmpId == 26 )
									{
										OldPropertygridcomponent = cgiGet( "W0026");
										if ( ( StringUtil.Len(OldPropertygridcomponent) == 0 ) || ( StringUtil.StrCmp(OldPropertygridcomponent, WebComp_Propertygridcomponent_Component) != 0 ) )
										{
											WebComp_Propertygridcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldPropertygridcomponent, new Object[] {context} );
											WebComp_Propertygridcomponent.ComponentInit();
											WebComp_Propertygridcomponent.Name = "OldPropertygridcomponent";
											WebComp_Propertygridcomponent_Component = OldPropertygridcomponent;
										}
										if ( StringUtil.Len(WebComp_Propertygridcomponent_Component) != 0 )
										{
											WebComp_Propertygridcomponent.componentprocess("W0026", "", sEvt);
										}
										WebComp_Propertygridcomponent_Component = OldPropertygridcomponent;
									}
									else if ( nCmpId == 29 )
									{
										OldSearchboxcomponent = cgiGet( "W0029");
										if ( ( StringUtil.Len(OldSearchboxcomponent) == 0 ) || ( StringUtil.StrCmp(OldSearchboxcomponent, WebComp_Searchboxcomponent_Component) != 0 ) )
										{
											WebComp_Searchboxcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldSearchboxcomponent, new Object[] {context} );
											WebComp_Searchboxcomponent.ComponentInit();
											WebComp_Searchboxcomponent.Name = "OldSearchboxcomponent";
											WebComp_Searchboxcomponent_Component = OldSearchboxcomponent;
										}
										if ( StringUtil.Len(WebComp_Searchboxcomponent_Component) != 0 )
										{
											WebComp_Searchboxcomponent.componentprocess("W0029", "", sEvt);
										}
										WebComp_Searchboxcomponent_Component = OldSearchboxcomponent;
									}
									else if ( nCmpId == 31 )
									{
										OldSearchtoolwindowcomponent = cgiGet( "W0031");
										if ( ( StringUtil.Len(OldSearchtoolwindowcomponent) == 0 ) || ( StringUtil.StrCmp(OldSearchtoolwindowcomponent, WebComp_Searchtoolwindowcomponent_Component) != 0 ) )
										{
											WebComp_Searchtoolwindowcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldSearchtoolwindowcomponent, new Object[] {context} );
											WebComp_Searchtoolwindowcomponent.ComponentInit();
											WebComp_Searchtoolwindowcomponent.Name = "OldSearchtoolwindowcomponent";
											WebComp_Searchtoolwindowcomponent_Component = OldSearchtoolwindowcomponent;
										}
										if ( StringUtil.Len(WebComp_Searchtoolwindowcomponent_Component) != 0 )
										{
											WebComp_Searchtoolwindowcomponent.componentprocess("W0031", "", sEvt);
										}
										WebComp_Searchtoolwindowcomponent_Component = OldSearchtoolwindowcomponent;
									}
								}
								// Every event type other than M is marked handled, including E
								// names that matched no branch.
								context.wbHandled = 1;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Unless a redirect is pending, sets the refresh flag and runs Refresh, which renders
		/// through RF052 and WB050. If that also leaves no redirect and the page is wrapped, it
		/// then writes the closing form.
		/// </summary>
		protected void WE052( )
		{
			if ( ! GxWebStd.gx_redirect( context) )
			{
				Rfr0gs = true;
				Refresh();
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
		/// Runs once per instance to make sure a session cookie exists and to derive GXKey from it.
		/// If GX_SESSION_ID is missing or blank, a new cookie is set holding the encryption key
		/// encrypted with the server key; GXKey is then decrypted from the cookie with that server
		/// key.
		/// </summary>
		protected void PA052( )
		{
			if ( nDonePA == 0 )
			{
				if ( String.IsNullOrEmpty(StringUtil.RTrim( context.GetCookie( "GX_SESSION_ID"))) )
				{
					gxcookieaux = context.SetCookie("GX_SESSION_ID", Crypto.Encrypt64( Crypto.GetEncryptionKey( ), Crypto.GetServerKey( )), "", DateTime.MinValue, "", 0);
				}
				GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
				toggleJsOutput = isJsOutputEnabled( );
				if ( toggleJsOutput )
				{
				}
				if ( context.isAjaxRequest( ) )
				{
				}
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
		/// Public refresh entry point: send_integrity_hashes runs first, then RF052 does the work.
		/// </summary>
		public void Refresh( )
		{
			send_integrity_hashes( ) ;
			RF052( ) ;
		}

		protected void initialize_formulas( )
		{
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		/// <summary>
		/// Refresh sequence. E12052 picks and prepares the components, then each slot with a name
		/// gets componentstart in the order W0010, W0015, W0020, W0022, W0026, W0029, W0031. The
		/// redirect check is repeated before each start, so once wjLoc or a user return is set, the
		/// remaining starts, E13052 and WB050 are skipped.
		/// </summary>
		protected void RF052( )
		{
			// Example: on a GET with Kbselected true, E12052 names all seven slots here, so each
			// of them is started below.
			E12052 ();
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				if ( StringUtil.Len( WebComp_Westcomponent_Component) != 0 )
				{
					WebComp_Westcomponent.componentstart();
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				if ( StringUtil.Len( WebComp_Westcomponent3_Component) != 0 )
				{
					WebComp_Westcomponent3.componentstart();
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				if ( StringUtil.Len( WebComp_Westcomponent2_Component) != 0 )
				{
					WebComp_Westcomponent2.componentstart();
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				if ( StringUtil.Len( WebComp_Documentmanagercomponent_Component) != 0 )
				{
					WebComp_Documentmanagercomponent.componentstart();
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				if ( StringUtil.Len( WebComp_Propertygridcomponent_Component) != 0 )
				{
					WebComp_Propertygridcomponent.componentstart();
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				if ( StringUtil.Len( WebComp_Searchboxcomponent_Component) != 0 )
				{
					WebComp_Searchboxcomponent.componentstart();
				}
			}
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				if ( StringUtil.Len( WebComp_Searchtoolwindowcomponent_Component) != 0 )
				{
					WebComp_Searchtoolwindowcomponent.componentstart();
				}
			}
			fix_multi_value_controls( ) ;
			if ( String.IsNullOrEmpty(StringUtil.RTrim( context.wjLoc)) && ( context.nUserReturn != 1 ) )
			{
				E13052 ();
				WB050( ) ;
			}
		}

		/// <summary>
		/// Runs the Start event with wbGlbDoneStart at 0 and sets it to 1 afterwards. On POST it
		/// then reads the saved layout data, restores component slots that START052 left empty, and
		/// reads every posted panel and layout property; a GET only calls dynload_actions.
		/// </summary>
		protected void STRUP050( )
		{
			/* Before Start, stand alone formulas. */
			context.Gx_err = 0;
			context.wbGlbDoneStart = 0;
			/* Execute Start event if defined. */
			E11052 ();
			context.wbGlbDoneStart = 1;
			if ( StringUtil.StrCmp(context.GetRequestMethod( ), "POST") == 0 )
			{
				/* Read saved values. */
				ajax_req_read_hidden_sdt(cgiGet( "vLAYOUTSERVICEDATA"), AV9LayoutServiceData);
				/* Read variables values. */
				OldWestcomponent = cgiGet( "W0010");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Westcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldWestcomponent)) )
				{
					WebComp_Westcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent, new Object[] {context} );
					WebComp_Westcomponent.ComponentInit();
					WebComp_Westcomponent.Name = "OldWestcomponent";
					WebComp_Westcomponent_Component = OldWestcomponent;
					WebComp_Westcomponent.componentrestorestate("W0010", "");
				}
				OldWestcomponent3 = cgiGet( "W0015");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Westcomponent3_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldWestcomponent3)) )
				{
					WebComp_Westcomponent3 = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent3, new Object[] {context} );
					WebComp_Westcomponent3.ComponentInit();
					WebComp_Westcomponent3.Name = "OldWestcomponent3";
					WebComp_Westcomponent3_Component = OldWestcomponent3;
					WebComp_Westcomponent3.componentrestorestate("W0015", "");
				}
				OldWestcomponent2 = cgiGet( "W0020");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Westcomponent2_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldWestcomponent2)) )
				{
					WebComp_Westcomponent2 = getWebComponent(GetType(), "GeneXus.Programs", OldWestcomponent2, new Object[] {context} );
					WebComp_Westcomponent2.ComponentInit();
					WebComp_Westcomponent2.Name = "OldWestcomponent2";
					WebComp_Westcomponent2_Component = OldWestcomponent2;
					WebComp_Westcomponent2.componentrestorestate("W0020", "");
				}
				OldDocumentmanagercomponent = cgiGet( "W0022");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Documentmanagercomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldDocumentmanagercomponent)) )
				{
					WebComp_Documentmanagercomponent = getWebComponent(GetType(), "GeneXus.Programs", OldDocumentmanagercomponent, new Object[] {context} );
					WebComp_Documentmanagercomponent.ComponentInit();
					WebComp_Documentmanagercomponent.Name = "OldDocumentmanagercomponent";
					WebComp_Documentmanagercomponent_Component = OldDocumentmanagercomponent;
					WebComp_Documentmanagercomponent.componentrestorestate("W0022", "");
				}
				OldPropertygridcomponent = cgiGet( "W0026");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Propertygridcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldPropertygridcomponent)) )
				{
					WebComp_Propertygridcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldPropertygridcomponent, new Object[] {context} );
					WebComp_Propertygridcomponent.ComponentInit();
					WebComp_Propertygridcomponent.Name = "OldPropertygridcomponent";
					WebComp_Propertygridcomponent_Component = OldPropertygridcomponent;
					WebComp_Propertygridcomponent.componentrestorestate("W0026", "");
				}
				OldSearchboxcomponent = cgiGet( "W0029");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Searchboxcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldSearchboxcomponent)) )
				{
					WebComp_Searchboxcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldSearchboxcomponent, new Object[] {context} );
					WebComp_Searchboxcomponent.ComponentInit();
					WebComp_Searchboxcomponent.Name = "OldSearchboxcomponent";
					WebComp_Searchboxcomponent_Component = OldSearchboxcomponent;
					WebComp_Searchboxcomponent.componentrestorestate("W0029", "");
				}
				OldSearchtoolwindowcomponent = cgiGet( "W0031");
				if ( String.IsNullOrEmpty(StringUtil.RTrim( WebComp_Searchtoolwindowcomponent_Component)) && ! String.IsNullOrEmpty(StringUtil.RTrim( OldSearchtoolwindowcomponent)) )
				{
					WebComp_Searchtoolwindowcomponent = getWebComponent(GetType(), "GeneXus.Programs", OldSearchtoolwindowcomponent, new Object[] {context} );
					WebComp_Searchtoolwindowcomponent.ComponentInit();
					WebComp_Searchtoolwindowcomponent.Name = "OldSearchtoolwindowcomponent";
					WebComp_Searchtoolwindowcomponent_Component = OldSearchtoolwindowcomponent;
					WebComp_Searchtoolwindowcomponent.componentrestorestate("W0031", "");
				}
				// Posted values replace the defaults initialize_properties set earlier in the
				// request. This includes GXUI_LAYOUT1_Southtitle, so on a POST the posted title
				// overrides the one E11052 assigned a few steps before.
				Gxui_panel1_Draggable = cgiGet( "GXUI_PANEL1_Draggable");
				Gxui_panel1_Title = cgiGet( "GXUI_PANEL1_Title");
				Gxui_panel1_Collapsible = cgiGet( "GXUI_PANEL1_Collapsible");
				Gxui_panel1_Stateful = cgiGet( "GXUI_PANEL1_Stateful");
				Gxui_panel1_Autoheight = cgiGet( "GXUI_PANEL1_Autoheight");
				Gxui_panel1_Usetoolbar = cgiGet( "GXUI_PANEL1_Usetoolbar");
				Gxui_panel1_Animatecollapse = cgiGet( "GXUI_PANEL1_Animatecollapse");
				Gxui_panel5_Draggable = cgiGet( "GXUI_PANEL5_Draggable");
				Gxui_panel5_Title = cgiGet( "GXUI_PANEL5_Title");
				Gxui_panel5_Collapsible = cgiGet( "GXUI_PANEL5_Collapsible");
				Gxui_panel5_Stateful = cgiGet( "GXUI_PANEL5_Stateful");
				Gxui_panel5_Autoheight = cgiGet( "GXUI_PANEL5_Autoheight");
				Gxui_panel5_Usetoolbar = cgiGet( "GXUI_PANEL5_Usetoolbar");
				Gxui_panel5_Animatecollapse = cgiGet( "GXUI_PANEL5_Animatecollapse");
				Gxui_panel4_Draggable = cgiGet( "GXUI_PANEL4_Draggable");
				Gxui_panel4_Title = cgiGet( "GXUI_PANEL4_Title");
				Gxui_panel4_Collapsible = cgiGet( "GXUI_PANEL4_Collapsible");
				Gxui_panel4_Stateful = cgiGet( "GXUI_PANEL4_Stateful");
				Gxui_panel4_Autoheight = cgiGet( "GXUI_PANEL4_Autoheight");
				Gxui_panel4_Usetoolbar = cgiGet( "GXUI_PANEL4_Usetoolbar");
				Gxui_panel4_Animatecollapse = cgiGet( "GXUI_PANEL4_Animatecollapse");
				Gxui_panel2_Draggable = cgiGet( "GXUI_PANEL2_Draggable");
				Gxui_panel2_Layout = cgiGet( "GXUI_PANEL2_Layout");
				Gxui_panel2_Title = cgiGet( "GXUI_PANEL2_Title");
				Gxui_panel2_Collapsible = cgiGet( "GXUI_PANEL2_Collapsible");
				Gxui_panel2_Stateful = cgiGet( "GXUI_PANEL2_Stateful");
				Gxui_panel2_Autoheight = cgiGet( "GXUI_PANEL2_Autoheight");
				Gxui_panel3_Draggable = cgiGet( "GXUI_PANEL3_Draggable");
				Gxui_panel3_Stateful = cgiGet( "GXUI_PANEL3_Stateful");
				Gxui_panel3_Showaswindow = StringUtil.StrToBool( cgiGet( "GXUI_PANEL3_Showaswindow"));
				Gxui_panel3_Autoheight = cgiGet( "GXUI_PANEL3_Autoheight");
				Gxui_layout1_Nested = cgiGet( "GXUI_LAYOUT1_Nested");
				Gxui_layout1_Stateful = cgiGet( "GXUI_LAYOUT1_Stateful");
				Gxui_layout1_Northhidden = cgiGet( "GXUI_LAYOUT1_Northhidden");
				Gxui_layout1_Northsplit = cgiGet( "GXUI_LAYOUT1_Northsplit");
				Gxui_layout1_Northautoscroll = cgiGet( "GXUI_LAYOUT1_Northautoscroll");
				Gxui_layout1_Northlayout = cgiGet( "GXUI_LAYOUT1_Northlayout");
				Gxui_layout1_Northtitlebar = cgiGet( "GXUI_LAYOUT1_Northtitlebar");
				// Heights are parsed with the current language's decimal point and thousands
				// separator, then cast to int, which drops any fraction: a posted 150 gives 150.
				Gxui_layout1_Northheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_Northheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
				Gxui_layout1_Northminheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_Northminheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
				Gxui_layout1_Northmaxheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_Northmaxheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
				Gxui_layout1_Northcollapsible = cgiGet( "GXUI_LAYOUT1_Northcollapsible");
				Gxui_layout1_Northfloatable = cgiGet( "GXUI_LAYOUT1_Northfloatable");
				Gxui_layout1_Northanimate = cgiGet( "GXUI_LAYOUT1_Northanimate");
				Gxui_layout1_Southhidden = cgiGet( "GXUI_LAYOUT1_Southhidden");
				Gxui_layout1_Southsplit = cgiGet( "GXUI_LAYOUT1_Southsplit");
				Gxui_layout1_Southautoscroll = cgiGet( "GXUI_LAYOUT1_Southautoscroll");
				Gxui_layout1_Southlayout = cgiGet( "GXUI_LAYOUT1_Southlayout");
				Gxui_layout1_Southdragdropmode = cgiGet( "GXUI_LAYOUT1_Southdragdropmode");
				Gxui_layout1_Southtitlebar = cgiGet( "GXUI_LAYOUT1_Southtitlebar");
				Gxui_layout1_Southtitle = cgiGet( "GXUI_LAYOUT1_Southtitle");
				Gxui_layout1_Southheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_Southheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
				Gxui_layout1_Southminheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_Southminheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
				Gxui_layout1_Southmaxheight = (int)(context.localUtil.CToN( cgiGet( "GXUI_LAYOUT1_Southmaxheight"), context.GetLanguageProperty( "decimal_point"), context.GetLanguageProperty( "thousand_sep")));
				Gxui_layout1_Southcollapsemode = cgiGet( "GXUI_LAYOUT1_Southcollapsemode");
				Gxui_layout1_Southcollapsed = cgiGet( "GXUI_LAYOUT1_Southcollapsed");
				Gxui_layout1_Southautohide = cgiGet( "GXUI_LAYOUT1_Southautohide");
				Gxui_layout1_Westautoscroll = cgiGet( "GXUI_LAYOUT1_Westautoscroll");
				Gxui_layout1_Westdragdropmode = cgiGet( "GXUI_LAYOUT1_Westdragdropmode");
				Gxui_layout1_Westtitlebar = cgiGet( "GXUI_LAYOUT1_Westtitlebar");
				Gxui_layout1_Westcollapsemode = cgiGet( "GXUI_LAYOUT1_Westcollapsemode");
				Gxui_layout1_Centerautoscroll = cgiGet( "GXUI_LAYOUT1_Centerautoscroll");
				Gxui_layout1_Centertitlebar = cgiGet( "GXUI_LAYOUT1_Centertitlebar");
				Gxui_layout1_Eastautoscroll = cgiGet( "GXUI_LAYOUT1_Eastautoscroll");
				Gxui_layout1_Eastdragdropmode = cgiGet( "GXUI_LAYOUT1_Eastdragdropmode");
				Gxui_layout1_Easttitlebar = cgiGet( "GXUI_LAYOUT1_Easttitlebar");
				Gxui_layout1_Eastcollapsemode = cgiGet( "GXUI_LAYOUT1_Eastcollapsemode");
				GXKey = Crypto.Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			}
			else
			{
				dynload_actions( ) ;
			}
		}

		protected void GXStart( )
		{
			/* Execute user event: Start */
			E11052 ();
			if (returnInSub) return;
		}

		/// <summary>
		/// Start routine. It refreshes GxContext through getcontext, sets the South region title to
		/// the localized Search text and pushes it to the layout control's SouthTitle property. If
		/// Kbselected is false, it sets wjLoc to serverhome.aspx with wjLocDisableFrm 1; a
		/// non-empty wjLoc makes EVT052 and RF052 skip their work.
		/// </summary>
		protected void E11052( )
		{
			/* Start Routine */
			GXt_SdtGxContext1 = GxContext;
			// getcontext returns its result through an out parameter, so the temporary receives it
			// and GxContext is updated from the temporary.
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			Gxui_layout1_Southtitle = context.GetMessage( "Search", "");
			context.httpAjaxContext.ajax_rsp_assign_uc_prop("", false, Gxui_layout1_Internalname, "SouthTitle", Gxui_layout1_Southtitle);
			if ( ! ( GxContext.gxTpr_Kbselected ) )
			{
				context.wjLoc = formatLink("serverhome.aspx") ;
				context.wjLocDisableFrm = 1;
			}
		}

		/// <summary>
		/// Refresh routine, called first by RF052 and by a posted REFRESH event. With Kbselected
		/// false, it loads only StartPage into the W0022 slot, collapses the East, South and West
		/// regions through S112 and returns. Otherwise it loads each of the seven slots with its
		/// fixed component and expands West and East through S122.
		/// </summary>
		protected void E12052( )
		{
			/* Refresh Routine */
			GXt_SdtGxContext1 = GxContext;
			new getcontext(context ).execute( out  GXt_SdtGxContext1) ;
			GxContext = GXt_SdtGxContext1;
			if ( ! ( GxContext.gxTpr_Kbselected ) )
			{
				// Components are matched by lower-cased name, so a slot that already holds
				// StartPage is kept instead of reloaded; getWebComponent receives the lower-case
				// name, and Name keeps the mixed-case form.
				if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Documentmanagercomponent_Component), StringUtil.Lower( "StartPage")) != 0 )
				{
					WebComp_Documentmanagercomponent = getWebComponent(GetType(), "GeneXus.Programs", "startpage", new Object[] {context} );
					WebComp_Documentmanagercomponent.ComponentInit();
					WebComp_Documentmanagercomponent.Name = "StartPage";
					WebComp_Documentmanagercomponent_Component = "StartPage";
				}
				// setjustcreated marks a component whose name differs from the one posted back.
				// Example: on a first GET, OldDocumentmanagercomponent is empty, so StartPage is
				// just created; on a POST that returned StartPage in W0022, it is not.
				if ( StringUtil.StrCmp(StringUtil.Lower( OldDocumentmanagercomponent), StringUtil.Lower( WebComp_Documentmanagercomponent_Component)) != 0 )
				{
					WebComp_Documentmanagercomponent.setjustcreated();
				}
				if ( StringUtil.Len( WebComp_Documentmanagercomponent_Component) != 0 )
				{
					// The prefix W0022 must match the hidden field name and the id 22 in EVT052;
					// otherwise restored state and events would reach a different slot.
					WebComp_Documentmanagercomponent.componentprepare(new Object[] {(String)"W0022",(String)""});
					WebComp_Documentmanagercomponent.componentbind(new Object[] {});
				}
				S112 ();
				return;
			}
			// Slot-to-component pairs used below: W0010 ModelTree, W0020 ModelTreeEnvironment,
			// W0015 ModelTreeCategories, W0022 DocumentManager, W0026 PropertyGrid, W0031
			// SearchToolwindow and W0029 SearchBox. Each pair goes through the same load, mark,
			// prepare and bind steps.
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Westcomponent_Component), StringUtil.Lower( "ModelTree")) != 0 )
			{
				WebComp_Westcomponent = getWebComponent(GetType(), "GeneXus.Programs", "modeltree", new Object[] {context} );
				WebComp_Westcomponent.ComponentInit();
				WebComp_Westcomponent.Name = "ModelTree";
				WebComp_Westcomponent_Component = "ModelTree";
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent), StringUtil.Lower( WebComp_Westcomponent_Component)) != 0 )
			{
				WebComp_Westcomponent.setjustcreated();
			}
			if ( StringUtil.Len( WebComp_Westcomponent_Component) != 0 )
			{
				WebComp_Westcomponent.componentprepare(new Object[] {(String)"W0010",(String)""});
				WebComp_Westcomponent.componentbind(new Object[] {});
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Westcomponent2_Component), StringUtil.Lower( "ModelTreeEnvironment")) != 0 )
			{
				WebComp_Westcomponent2 = getWebComponent(GetType(), "GeneXus.Programs", "modeltreeenvironment", new Object[] {context} );
				WebComp_Westcomponent2.ComponentInit();
				WebComp_Westcomponent2.Name = "ModelTreeEnvironment";
				WebComp_Westcomponent2_Component = "ModelTreeEnvironment";
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent2), StringUtil.Lower( WebComp_Westcomponent2_Component)) != 0 )
			{
				WebComp_Westcomponent2.setjustcreated();
			}
			if ( StringUtil.Len( WebComp_Westcomponent2_Component) != 0 )
			{
				WebComp_Westcomponent2.componentprepare(new Object[] {(String)"W0020",(String)""});
				WebComp_Westcomponent2.componentbind(new Object[] {});
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Westcomponent3_Component), StringUtil.Lower( "ModelTreeCategories")) != 0 )
			{
				WebComp_Westcomponent3 = getWebComponent(GetType(), "GeneXus.Programs", "modeltreecategories", new Object[] {context} );
				WebComp_Westcomponent3.ComponentInit();
				WebComp_Westcomponent3.Name = "ModelTreeCategories";
				WebComp_Westcomponent3_Component = "ModelTreeCategories";
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent3), StringUtil.Lower( WebComp_Westcomponent3_Component)) != 0 )
			{
				WebComp_Westcomponent3.setjustcreated();
			}
			if ( StringUtil.Len( WebComp_Westcomponent3_Component) != 0 )
			{
				WebComp_Westcomponent3.componentprepare(new Object[] {(String)"W0015",(String)""});
				WebComp_Westcomponent3.componentbind(new Object[] {});
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Documentmanagercomponent_Component), StringUtil.Lower( "DocumentManager")) != 0 )
			{
				WebComp_Documentmanagercomponent = getWebComponent(GetType(), "GeneXus.Programs", "documentmanager", new Object[] {context} );
				WebComp_Documentmanagercomponent.ComponentInit();
				WebComp_Documentmanagercomponent.Name = "DocumentManager";
				WebComp_Documentmanagercomponent_Component = "DocumentManager";
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( OldDocumentmanagercomponent), StringUtil.Lower( WebComp_Documentmanagercomponent_Component)) != 0 )
			{
				WebComp_Documentmanagercomponent.setjustcreated();
			}
			if ( StringUtil.Len( WebComp_Documentmanagercomponent_Component) != 0 )
			{
				WebComp_Documentmanagercomponent.componentprepare(new Object[] {(String)"W0022",(String)""});
				WebComp_Documentmanagercomponent.componentbind(new Object[] {});
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Propertygridcomponent_Component), StringUtil.Lower( "PropertyGrid")) != 0 )
			{
				WebComp_Propertygridcomponent = getWebComponent(GetType(), "GeneXus.Programs", "propertygrid", new Object[] {context} );
				WebComp_Propertygridcomponent.ComponentInit();
				WebComp_Propertygridcomponent.Name = "PropertyGrid";
				WebComp_Propertygridcomponent_Component = "PropertyGrid";
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( OldPropertygridcomponent), StringUtil.Lower( WebComp_Propertygridcomponent_Component)) != 0 )
			{
				WebComp_Propertygridcomponent.setjustcreated();
			}
			if ( StringUtil.Len( WebComp_Propertygridcomponent_Component) != 0 )
			{
				WebComp_Propertygridcomponent.componentprepare(new Object[] {(String)"W0026",(String)""});
				WebComp_Propertygridcomponent.componentbind(new Object[] {});
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Searchtoolwindowcomponent_Component), StringUtil.Lower( "SearchToolwindow")) != 0 )
			{
				WebComp_Searchtoolwindowcomponent = getWebComponent(GetType(), "GeneXus.Programs", "searchtoolwindow", new Object[] {context} );
				WebComp_Searchtoolwindowcomponent.ComponentInit();
				WebComp_Searchtoolwindowcomponent.Name = "SearchToolwindow";
				WebComp_Searchtoolwindowcomponent_Component = "SearchToolwindow";
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( OldSearchtoolwindowcomponent), StringUtil.Lower( WebComp_Searchtoolwindowcomponent_Component)) != 0 )
			{
				WebComp_Searchtoolwindowcomponent.setjustcreated();
			}
			if ( StringUtil.Len( WebComp_Searchtoolwindowcomponent_Component) != 0 )
			{
				WebComp_Searchtoolwindowcomponent.componentprepare(new Object[] {(String)"W0031",(String)""});
				WebComp_Searchtoolwindowcomponent.componentbind(new Object[] {});
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( WebComp_Searchboxcomponent_Component), StringUtil.Lower( "SearchBox")) != 0 )
			{
				WebComp_Searchboxcomponent = getWebComponent(GetType(), "GeneXus.Programs", "searchbox", new Object[] {context} );
				WebComp_Searchboxcomponent.ComponentInit();
				WebComp_Searchboxcomponent.Name = "SearchBox";
				WebComp_Searchboxcomponent_Component = "SearchBox";
			}
			if ( StringUtil.StrCmp(StringUtil.Lower( OldSearchboxcomponent), StringUtil.Lower( WebComp_Searchboxcomponent_Component)) != 0 )
			{
				WebComp_Searchboxcomponent.setjustcreated();
			}
			if ( StringUtil.Len( WebComp_Searchboxcomponent_Component) != 0 )
			{
				WebComp_Searchboxcomponent.componentprepare(new Object[] {(String)"W0029",(String)""});
				WebComp_Searchboxcomponent.componentbind(new Object[] {});
			}
			// S122 runs only after all seven slots are prepared.
			S122 ();
			if (returnInSub) return;
		}

		protected void S112( )
		{
			// Calls the layout control's collapseRegion method on the client for East, South and
			// West, leaving Center untouched.
			executeUsercontrolMethod("", false, "GXUI_LAYOUT1Container", "collapseRegion", "", new Object[] {(String)"East"});
			executeUsercontrolMethod("", false, "GXUI_LAYOUT1Container", "collapseRegion", "", new Object[] {(String)"South"});
			executeUsercontrolMethod("", false, "GXUI_LAYOUT1Container", "collapseRegion", "", new Object[] {(String)"West"});
		}

		protected void S122( )
		{
			// Expands West and East; the South region keeps its state, which starts collapsed
			// because Gxui_layout1_Southcollapsed defaults to true.
			executeUsercontrolMethod("", false, "GXUI_LAYOUT1Container", "expandRegion", "", new Object[] {(String)"West"});
			executeUsercontrolMethod("", false, "GXUI_LAYOUT1Container", "expandRegion", "", new Object[] {(String)"East"});
		}

		protected void nextLoad( )
		{
		}

		protected void E13052( )
		{
			/* Load Routine */
		}

		/// <summary>
		/// Writes the West region as a table of three rows. Each row holds a panel container and
		/// its hidden body with one component wrapper: panel 1 with slot W0010, panel 5 with W0015
		/// and panel 4 with W0020. Wrappers follow the same draw rules as in wb_table1_5_052e, and
		/// both branches end by calling wb_table1_5_052e for the remaining regions.
		/// </summary>
		protected void wb_table1_5_052( bool wbgen )
		{
			if ( wbgen )
			{
				sStyleString = "";
				GxWebStd.gx_table_start( context, tblTable2_Internalname, tblTable2_Internalname, "", "Table", 0, "", "", 1, 2, sStyleString, "", 0);
				context.WriteHtmlText( "<tbody>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<tr>") ;
				context.WriteHtmlText( "<td>") ;
				/* Div Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"GXUI_PANEL1Container\"></div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_PANEL1ContainerBody\" style=\"display:none;\">") ;
				/* User Defined Container Start */
				GxWebStd.gx_hidden_field( context, "W0010", StringUtil.RTrim( WebComp_Westcomponent_Component));
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gxwebcomponent");
				context.WriteHtmlText( " id=\"gxHTMLWrpW0010\"");
				context.WriteHtmlText( ">") ;
				if ( StringUtil.Len( WebComp_Westcomponent_Component) != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent), StringUtil.Lower( WebComp_Westcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0010");
					}
					WebComp_Westcomponent.componentdraw();
					if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent), StringUtil.Lower( WebComp_Westcomponent_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspEndCmp();
					}
				}
				context.WriteHtmlText( "</div>") ;
				/* User Defined Container End */
				context.WriteHtmlText( "</div>") ;
				context.WriteHtmlText( "</td>") ;
				context.WriteHtmlText( "</tr>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<tr>") ;
				context.WriteHtmlText( "<td>") ;
				/* Div Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"GXUI_PANEL5Container\"></div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_PANEL5ContainerBody\" style=\"display:none;\">") ;
				/* User Defined Container Start */
				GxWebStd.gx_hidden_field( context, "W0015", StringUtil.RTrim( WebComp_Westcomponent3_Component));
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gxwebcomponent");
				context.WriteHtmlText( " id=\"gxHTMLWrpW0015\"");
				context.WriteHtmlText( ">") ;
				if ( StringUtil.Len( WebComp_Westcomponent3_Component) != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent3), StringUtil.Lower( WebComp_Westcomponent3_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0015");
					}
					WebComp_Westcomponent3.componentdraw();
					if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent3), StringUtil.Lower( WebComp_Westcomponent3_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspEndCmp();
					}
				}
				context.WriteHtmlText( "</div>") ;
				/* User Defined Container End */
				context.WriteHtmlText( "</div>") ;
				context.WriteHtmlText( "</td>") ;
				context.WriteHtmlText( "</tr>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<tr>") ;
				context.WriteHtmlText( "<td>") ;
				/* Div Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol\" id=\"GXUI_PANEL4Container\"></div>") ;
				/* User Defined Control */
				context.WriteHtmlText( "<div class=\"gx_usercontrol_child\" id=\"GXUI_PANEL4ContainerBody\" style=\"display:none;\">") ;
				/* User Defined Container Start */
				GxWebStd.gx_hidden_field( context, "W0020", StringUtil.RTrim( WebComp_Westcomponent2_Component));
				context.WriteHtmlText( "<div") ;
				GxWebStd.ClassAttribute( context, "gxwebcomponent");
				context.WriteHtmlText( " id=\"gxHTMLWrpW0020\"");
				context.WriteHtmlText( ">") ;
				if ( StringUtil.Len( WebComp_Westcomponent2_Component) != 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent2), StringUtil.Lower( WebComp_Westcomponent2_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspStartCmp("gxHTMLWrpW0020");
					}
					WebComp_Westcomponent2.componentdraw();
					if ( StringUtil.StrCmp(StringUtil.Lower( OldWestcomponent2), StringUtil.Lower( WebComp_Westcomponent2_Component)) != 0 )
					{
						context.httpAjaxContext.ajax_rspEndCmp();
					}
				}
				context.WriteHtmlText( "</div>") ;
				/* User Defined Container End */
				context.WriteHtmlText( "</div>") ;
				context.WriteHtmlText( "</td>") ;
				context.WriteHtmlText( "</tr>") ;
				context.WriteHtmlText( "</tbody>") ;
				context.WriteHtmlText( "</table>") ;
				wb_table1_5_052e( true) ;
			}
			else
			{
				wb_table1_5_052e( false) ;
			}
		}

		/// <summary>
		/// Ignores obj. It only builds the objects and initial field values, which getresponse
		/// needs because it does not call initialize itself.
		/// </summary>
		public override void setparameters( Object[] obj )
		{
			createObjects();
			initialize();
		}

		/// <summary>
		/// Renders the page into another page's output. It installs a local message list, records
		/// the base URL, and marks parameters as received and the page as wrapped. It then runs
		/// PA052, WS052, WE052 and cleanup before unwrapping and restoring the message list. The
		/// markup goes to the context output; the returned string is empty.
		/// </summary>
		public override String getresponse( String sGXDynURL )
		{
			// initialize_properties, called next, writes to Form, so Form must already exist, as
			// created by initialize through setparameters or webExecute.
			context.SetDefaultTheme("IDE_WEB");
			/* Initialize Environment */
			initialize_properties( ) ;
			// The current message list is saved and LclMsgLst installed, so messages from this run
			// stay separate until BackMsgLst is put back at the end.
			BackMsgLst = context.GX_msglist;
			context.GX_msglist = LclMsgLst;
			sDynURL = sGXDynURL;
			nGotPars = (short)(1);
			nGXWrapped = (short)(1);
			context.SetWrapped(true);
			PA052( ) ;
			WS052( ) ;
			WE052( ) ;
			cleanup();
			context.SetWrapped(false);
			context.GX_msglist = BackMsgLst;
			return "";
		}

		public void responsestatic( string sGXDynURL )
		{
		}

		/// <summary>
		/// Registers stylesheets: the shared ext and gxui sheets, a theme sheet named after the
		/// current theme (IDE_WEB gives IDE_WEB.css), then each loaded component's themes, and
		/// finally the form's extra script sources.
		/// </summary>
		protected void define_styles( )
		{
			AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
			AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
			AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
			AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
			AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
			AddStyleSheetFile("Shared/ext/resources/css/ext-all.css", "");
			AddStyleSheetFile("gxui/gxui-all.css", "");
			AddThemeStyleSheetFile("", context.GetTheme( )+".css", "?5515633");
			// Only slots that are non-null and hold a component name contribute themes.
			if ( WebComp_Westcomponent != null )
			{
				if ( StringUtil.Len( WebComp_Westcomponent_Component) != 0 )
				{
					WebComp_Westcomponent.componentthemes();
				}
			}
			if ( WebComp_Westcomponent3 != null )
			{
				if ( StringUtil.Len( WebComp_Westcomponent3_Component) != 0 )
				{
					WebComp_Westcomponent3.componentthemes();
				}
			}
			if ( WebComp_Westcomponent2 != null )
			{
				if ( StringUtil.Len( WebComp_Westcomponent2_Component) != 0 )
				{
					WebComp_Westcomponent2.componentthemes();
				}
			}
			if ( WebComp_Documentmanagercomponent != null )
			{
				if ( StringUtil.Len( WebComp_Documentmanagercomponent_Component) != 0 )
				{
					WebComp_Documentmanagercomponent.componentthemes();
				}
			}
			if ( WebComp_Propertygridcomponent != null )
			{
				if ( StringUtil.Len( WebComp_Propertygridcomponent_Component) != 0 )
				{
					WebComp_Propertygridcomponent.componentthemes();
				}
			}
			if ( WebComp_Searchboxcomponent != null )
			{
				if ( StringUtil.Len( WebComp_Searchboxcomponent_Component) != 0 )
				{
					WebComp_Searchboxcomponent.componentthemes();
				}
			}
			if ( WebComp_Searchtoolwindowcomponent != null )
			{
				if ( StringUtil.Len( WebComp_Searchtoolwindowcomponent_Component) != 0 )
				{
					WebComp_Searchtoolwindowcomponent.componentthemes();
				}
			}
			// Form.Jscriptsrc is walked with a 1-based index: a count of 2 adds items 1 and 2, and
			// a count of 0 adds nothing.
			idxLst = 1;
			while ( idxLst <= Form.Jscriptsrc.Count )
			{
				context.AddJavascriptSource(StringUtil.RTrim( Form.Jscriptsrc.Item(idxLst)), "?20177255541416");
				idxLst = (int)(idxLst+1);
			}
		}

		/// <summary>
		/// Adds the message script for the current language, named from its code (a code of eng
		/// gives messages.eng.js), then the page's own mainwindow.js, then the shared ext and gxui
		/// scripts.
		/// </summary>
		protected void include_jscripts( )
		{
			context.AddJavascriptSource("messages."+ context.GetLanguageProperty( "code")+".js", "?"+context.GetBuildNumber( 115824));
			context.AddJavascriptSource("mainwindow.js", "?20177255541416");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("Shared/ext/adapter/ext/ext-base.js", "");
			context.AddJavascriptSource("Shared/ext/ext-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
			context.AddJavascriptSource("gxui/gxui-all.js", "");
		}

		/// <summary>
		/// Internal names serve as control ids in the markup and in ajax calls; for example,
		/// GXUI_LAYOUT1 is the target of the SouthTitle assignment in E11052, and TABLE2 names the
		/// West table.
		/// </summary>
		protected void init_default_properties( )
		{
			Gxui_panel1_Internalname = "GXUI_PANEL1";
			Gxui_panel5_Internalname = "GXUI_PANEL5";
			Gxui_panel4_Internalname = "GXUI_PANEL4";
			tblTable2_Internalname = "TABLE2";
			Gxui_panel2_Internalname = "GXUI_PANEL2";
			Gxui_panel3_Internalname = "GXUI_PANEL3";
			Gxui_layout1_Internalname = "GXUI_LAYOUT1";
			Form.Internalname = "FORM";
		}

		/// <summary>
		/// Resets every control property to its default on each request (from INITWEB and
		/// getresponse), before STRUP050 overwrites properties from a POST. Defaults: North hidden
		/// with zero heights, South collapsed at height 150 within 50 to 300, West and East
		/// collapsing in mini mode, and panel titles localized through GetMessage.
		/// </summary>
		public override void initialize_properties( )
		{
			init_default_properties();
			Gxui_layout1_Eastcollapsemode = "mini";
			Gxui_layout1_Easttitlebar = "false";
			Gxui_layout1_Eastdragdropmode = "portal";
			Gxui_layout1_Eastautoscroll = "true";
			Gxui_layout1_Centertitlebar = "false";
			Gxui_layout1_Centerautoscroll = "false";
			Gxui_layout1_Westcollapsemode = "mini";
			Gxui_layout1_Westtitlebar = "false";
			Gxui_layout1_Westdragdropmode = "portal";
			Gxui_layout1_Westautoscroll = "true";
			Gxui_layout1_Southautohide = "false";
			Gxui_layout1_Southcollapsed = "true";
			Gxui_layout1_Southcollapsemode = "mini";
			Gxui_layout1_Southmaxheight = 300;
			Gxui_layout1_Southminheight = 50;
			Gxui_layout1_Southheight = 150;
			Gxui_layout1_Southtitle = "";
			Gxui_layout1_Southtitlebar = "true";
			Gxui_layout1_Southdragdropmode = "disabled";
			Gxui_layout1_Southlayout = "default";
			Gxui_layout1_Southautoscroll = "true";
			Gxui_layout1_Southsplit = "true";
			Gxui_layout1_Southhidden = "false";
			Gxui_layout1_Northanimate = "false";
			Gxui_layout1_Northfloatable = "false";
			Gxui_layout1_Northcollapsible = "false";
			Gxui_layout1_Northmaxheight = 0;
			Gxui_layout1_Northminheight = 0;
			Gxui_layout1_Northheight = 0;
			Gxui_layout1_Northtitlebar = "false";
			Gxui_layout1_Northlayout = "default";
			Gxui_layout1_Northautoscroll = "true";
			Gxui_layout1_Northsplit = "false";
			Gxui_layout1_Northhidden = "true";
			Gxui_layout1_Stateful = "false";
			Gxui_layout1_Nested = "true";
			Gxui_panel3_Autoheight = "true";
			// Convert.ToBoolean(0) is false, so panel 3 is not shown as a window by default.
			Gxui_panel3_Showaswindow = Convert.ToBoolean(0);
			Gxui_panel3_Stateful = "false";
			Gxui_panel3_Draggable = "false";
			Gxui_panel2_Autoheight = "true";
			Gxui_panel2_Stateful = "false";
			Gxui_panel2_Collapsible = "true";
			Gxui_panel2_Title = context.GetMessage( "Properties", "");
			Gxui_panel2_Layout = "fit";
			Gxui_panel2_Draggable = "false";
			Gxui_panel4_Animatecollapse = "true";
			Gxui_panel4_Usetoolbar = "false";
			Gxui_panel4_Autoheight = "true";
			Gxui_panel4_Stateful = "false";
			Gxui_panel4_Collapsible = "true";
			Gxui_panel4_Title = context.GetMessage( "Preferences", "");
			Gxui_panel4_Draggable = "false";
			Gxui_panel5_Animatecollapse = "true";
			Gxui_panel5_Usetoolbar = "false";
			Gxui_panel5_Autoheight = "true";
			Gxui_panel5_Stateful = "false";
			Gxui_panel5_Collapsible = "true";
			Gxui_panel5_Title = context.GetMessage( "Category View", "");
			Gxui_panel5_Draggable = "false";
			Gxui_panel1_Animatecollapse = "true";
			Gxui_panel1_Usetoolbar = "false";
			Gxui_panel1_Autoheight = "true";
			Gxui_panel1_Stateful = "false";
			Gxui_panel1_Collapsible = "true";
			Gxui_panel1_Title = context.GetMessage( "Folder View", "");
			Gxui_panel1_Draggable = "false";
			Form.Headerrawhtml = "";
			Form.Background = "";
			Form.Textcolor = 0;
			// Form colours are background 0xFFFFFF and text 0; RenderHtmlOpenForm turns them into
			// CSS through BuildHTMLColor.
			Form.Backcolor = (int)(0xFFFFFF);
			Form.Caption = context.GetMessage( "NormeTra", "") ;
		}

		protected override bool IsSpaSupported( )
		{
			// SPA requests are not supported by this page.
			return false;
		}

		public override void InitializeDynEvents( )
		{
		}

		/// <summary>
		/// Flushes buffered output, then closes cursors. Connections are closed only when this
		/// instance owns its context (IsMain, set by the parameterless constructor).
		/// </summary>
		public override void cleanup( )
		{
			flushBuffer();
			CloseOpenCursors();
			if (IsMain)
			{
				context.CloseConnections();
			}
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Gives every string field an empty value, so Len, RTrim and comparisons work before any
		/// request data arrives. It also creates Form, the SDT holders, both message lists and a
		/// GXNullWebComponent for each of the seven slots. Starting and drawing check the name
		/// length first, so an empty name keeps a placeholder from being started or drawn.
		/// </summary>
		public override void initialize( )
		{
			gxfirstwebparm = "";
			sDynURL = "";
			FormProcess = "";
			bodyStyle = "";
			AV9LayoutServiceData = new SdtLayoutServiceData(context);
			GXKey = "";
			GX_FocusControl = "";
			Form = new GXWebForm();
			sPrefix = "";
			WebComp_Documentmanagercomponent_Component = "";
			OldDocumentmanagercomponent = "";
			WebComp_Propertygridcomponent_Component = "";
			OldPropertygridcomponent = "";
			WebComp_Searchboxcomponent_Component = "";
			OldSearchboxcomponent = "";
			WebComp_Searchtoolwindowcomponent_Component = "";
			OldSearchtoolwindowcomponent = "";
			OldWestcomponent = "";
			WebComp_Westcomponent_Component = "";
			OldWestcomponent3 = "";
			WebComp_Westcomponent3_Component = "";
			OldWestcomponent2 = "";
			WebComp_Westcomponent2_Component = "";
			sEvt = "";
			EvtGridId = "";
			EvtRowId = "";
			sEvtType = "";
			GxContext = new SdtGxContext(context);
			GXt_SdtGxContext1 = new SdtGxContext(context);
			sStyleString = "";
			BackMsgLst = new GeneXus.Application.msglist();
			LclMsgLst = new GeneXus.Application.msglist();
			WebComp_Westcomponent = new GXNullWebComponent();
			WebComp_Westcomponent3 = new GXNullWebComponent();
			WebComp_Westcomponent2 = new GXNullWebComponent();
			WebComp_Documentmanagercomponent = new GXNullWebComponent();
			WebComp_Propertygridcomponent = new GXNullWebComponent();
			WebComp_Searchboxcomponent = new GXNullWebComponent();
			WebComp_Searchtoolwindowcomponent = new GXNullWebComponent();
			context.Gx_err = 0;
		}
	}
}
