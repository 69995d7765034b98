// Stand-in for the generated programs' runtime: the web-object runtime of the web IDE's pages (data areas,
// master pages, web components, the web form and its controls). Written from what the pages call
// (licensemanager, mainframemasterpage, mainwindow; home too, which stays out of the build): a page writes
// its HTML through the context to the request's response (headers, form, hidden fields, controls), a master
// page draws itself around the data area of the request and web components are drawn in place where the
// page puts them; the request cycle (start event, events posted in _EventName, ajax call mode as a plain
// flag) is the pages' own code, this file holds what they call of it. Ajax answers are the values,
// properties and commands the program assigned, as JSON.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Data.ADO;
using GeneXus.Utils;
using GeneXus.WebControls;
using Newtonsoft.Json.Linq;

namespace GeneXus.Http
{
	public abstract partial class GXHttpHandler
	{
		bool ajaxCallMode;
		bool jsOutputEnabled = true;
		protected bool isStatic;

		/// <summary>The master page drawn around a data area (set by the data area before it runs it).</summary>
		protected GXMasterPage MasterPageObj;

		public virtual void setparameters(object[] obj) { }

		/// <summary>Runs the object inside another's response (its output goes to the shared response).</summary>
		public virtual string getresponse(string sGXDynURL) { return ""; }

		public virtual void initialize_properties() { }
		public virtual string GetPgmname() { return GetType().Name; }
		public virtual string GetPgmdesc() { return GetPgmname(); }
		protected virtual bool IsSpaSupported() { return false; }
		public virtual void InitializeDynEvents() { }

		/// <summary>The value posted (or given in the URL) under the name; "" when there is none.</summary>
		protected string cgiGet(string name)
		{
			HttpContext web = context?.HttpContext ?? HttpContext.Current;
			return web == null ? "" : web.Request.Params[name] ?? "";
		}

		/// <summary>A link to another program of the site: its name as a URL from the site's root.</summary>
		protected string formatLink(string url)
		{
			return context.convertURL(url);
		}

		public static string UrlEncode(string s)
		{
			return HttpUtility.UrlEncode(s ?? "");
		}

		/// <summary>
		/// Creates the web component named (a class of the namespace given, the name in lower case) with the
		/// arguments; a name no class of the site holds gives a null component, which draws nothing.
		/// </summary>
		public static GXWebComponent getWebComponent(Type caller, string nameSpace, string name, object[] args)
		{
			Type t = string.IsNullOrEmpty(name) ? null : caller.Assembly.GetType(nameSpace + "." + name.Trim().ToLowerInvariant(), false, true);
			if (t == null || !typeof(GXWebComponent).IsAssignableFrom(t)) return new GXNullWebComponent();
			return (GXWebComponent)Activator.CreateInstance(t, args);
		}

		/// <summary>An ajax call asks the object for its answer only: nothing of the page is drawn.</summary>
		public bool isAjaxCallMode() { return ajaxCallMode; }
		public void setAjaxCallMode() { ajaxCallMode = true; }

		/// <summary>The request is an event sent by the page's script (gxajaxEvt): it is answered as an ajax request.</summary>
		public void setAjaxEventMode() { context.SetAjaxEventRequest(); }

		public void enableOutput() { context.SetOutputEnabled(true); }
		public void disableOutput() { context.SetOutputEnabled(false); }
		public bool isJsOutputEnabled() { return jsOutputEnabled; }

		/// <summary>
		/// A synchronized call of the object by the page's script (dyncall,NAME): runs the program named
		/// (a class of the object's namespace) with the URL's other values and answers its results as JSON.
		/// </summary>
		protected void dyncall(string name)
		{
			Type t = GetType().Assembly.GetType(GetType().Namespace + "." + (name ?? "").ToLowerInvariant(), false, true);
			if (t == null) throw new HttpException(404, "Not found: " + name);
			object program = Activator.CreateInstance(t, new object[] { context });
			System.Reflection.MethodInfo execute = t.GetMethod("execute");
			System.Reflection.ParameterInfo[] parms = execute.GetParameters();
			var args = new object[parms.Length];
			for (int i = 0; i < parms.Length; i++)
			{
				Type pt = parms[i].ParameterType.IsByRef ? parms[i].ParameterType.GetElementType() : parms[i].ParameterType;
				string value = GetNextPar();
				args[i] = parms[i].IsOut ? (pt.IsValueType ? Activator.CreateInstance(pt) : null) : Convert.ChangeType(value, pt, CultureInfo.InvariantCulture);
			}
			execute.Invoke(program, args);
			var answer = new JArray();
			for (int i = 0; i < parms.Length; i++)
				if (parms[i].ParameterType.IsByRef) answer.Add(args[i] is GxUserType u ? JToken.Parse(u.ToJSonString()) : JToken.FromObject(args[i] ?? ""));
			context.GX_webresponse.AddString(answer.ToString(Newtonsoft.Json.Formatting.None));
		}

		/// <summary>Asks the page's script to call a method of a user control (a command of the ajax answer).</summary>
		protected void executeUsercontrolMethod(string cmpContext, bool isMasterPage, string container, string method, string input, object[] parms)
		{
			context.httpAjaxContext.AddCommand("ucmethod", new JObject
			{
				["container"] = cmpContext + container,
				["method"] = method,
				["input"] = input,
				["parms"] = JArray.FromObject(parms ?? new object[0])
			});
		}

		/// <summary>A single-page-application request is answered as a full page here (no page supports it).</summary>
		protected void ValidateSpaRequest()
		{
		}

		/// <summary>Reads back into the SDT the JSON a hidden field of the form carried.</summary>
		protected void ajax_req_read_hidden_sdt(string json, object sdt)
		{
			if (string.IsNullOrWhiteSpace(json)) return;
			if (sdt is GxUserType u) u.FromJSonString(json);
			else if (sdt is GxSimpleCollection c) c.FromJSonString(json);
		}

		/// <summary>The session's encryption key for the page's script (hidden field GX_AJAX_KEY).</summary>
		protected void SendAjaxEncryptionKey()
		{
			GxWebStd.gx_hidden_field(context, "GX_AJAX_KEY", GeneXus.Encryption.Crypto.Decrypt64(context.GetCookie("GX_SESSION_ID"), GeneXus.Encryption.Crypto.GetServerKey()));
		}

		/// <summary>The web components drawn in the page (hidden field GX_CMP_OBJS).</summary>
		protected void SendComponentObjects()
		{
			GxWebStd.gx_hidden_field(context, "GX_CMP_OBJS", context.httpAjaxContext.ComponentsJson());
		}

		/// <summary>The commands for the page's script, as JSON (hidden field GX_SRV_COMMANDS).</summary>
		protected void SendServerCommands()
		{
			GxWebStd.gx_hidden_field(context, "GX_SRV_COMMANDS", context.httpAjaxContext.CommandsJson());
		}

		/// <summary>The hidden values assigned (each SDT under its name, read back on the next post) and the state of the values.</summary>
		protected void SendState()
		{
			foreach (KeyValuePair<string, string> hidden in context.httpAjaxContext.Hiddens)
				GxWebStd.gx_hidden_field(context, hidden.Key, hidden.Value);
		}

		/// <summary>A style sheet of the site for the page's head.</summary>
		protected void AddStyleSheetFile(string file, string query)
		{
			context.AddStyleSheetFile(file, query);
		}

		/// <summary>A style sheet of the theme (in the folder given) for the page's head.</summary>
		protected void AddThemeStyleSheetFile(string folder, string file, string query)
		{
			context.AddStyleSheetFile(folder + file, query);
		}
	}

	/// <summary>
	/// A page's data area: the part of the page that the page's own program draws. With a master page the
	/// master page runs the request and asks the data area for its start event, events and content.
	/// </summary>
	public abstract class GXDataArea : GXHttpHandler
	{
		public virtual short ExecuteStartEvent() { return 0; }
		public virtual void RenderHtmlHeaders() { }
		public virtual void RenderHtmlOpenForm() { }
		public virtual void RenderHtmlContent() { }
		public virtual void RenderHtmlCloseForm() { }
		public virtual void DispatchEvents() { }
		public virtual bool HasEnterEvent() { return false; }
		public virtual GXWebForm GetForm() { return null; }
		public virtual string GetSelfLink() { return ""; }
	}

	/// <summary>A master page: drawn around the data area handed to it.</summary>
	public abstract class GXMasterPage : GXHttpHandler
	{
		GXDataArea dataArea;
		bool showMasterPageWhenPopUp;

		public void setDataArea(GXDataArea dataArea, bool showMasterPageWhenPopUp)
		{
			this.dataArea = dataArea;
			this.showMasterPageWhenPopUp = showMasterPageWhenPopUp;
		}

		public GXDataArea getDataAreaObject() { return dataArea; }

		/// <summary>Whether the master page is drawn when the data area is shown as a pop-up.</summary>
		public bool ShowMPWhenPopUp() { return showMasterPageWhenPopUp; }

		/// <summary>The master page's style sheets (the data area asks for them while it writes its head).</summary>
		public virtual void master_styles() { }
	}

	/// <summary>The place of a master page where the data area goes: its program name is the data area's.</summary>
	public class GXDataAreaControl
	{
		GXDataArea dataArea;

		public void setDataArea(GXDataArea dataArea) { this.dataArea = dataArea; }

		public string Pgmname => dataArea == null ? "" : dataArea.GetPgmname();
	}

	/// <summary>
	/// A web component: a part of a page drawn in place by the page that holds it, under a prefix that names
	/// its fields in the page's form. The generated components override what they do.
	/// </summary>
	public abstract class GXWebComponent : GXHttpHandler
	{
		/// <summary>Whether the component was created in this request (drawn whole rather than updated).</summary>
		protected bool justCreated;

		public string Name { get; set; } = "";

		public virtual void ComponentInit()
		{
			createObjects();
			initialize();
		}

		public void setjustcreated() { justCreated = true; }
		public virtual void componentprepare(object[] obj) { }
		public virtual void componentbind(object[] obj) { }
		public virtual void componentrestorestate(string sPPrefix, string sPSFPrefix) { }
		public virtual void componentstart() { }
		public virtual void componentprocess(string sPPrefix, string sPSFPrefix, string sCompEvt) { }
		public virtual void componentdraw() { }
		public virtual void componentjscripts() { }
		public virtual void componentthemes() { }
	}

	/// <summary>The component of a place that holds none: it draws nothing.</summary>
	public class GXNullWebComponent : GXWebComponent
	{
		public override void ComponentInit() { }
	}

	/// <summary>The form of a page: its title, head, colours and the scripts it adds.</summary>
	public class GXWebForm
	{
		public string Caption { get; set; } = "";
		public GXMetaCollection Meta { get; } = new GXMetaCollection(false);
		public GXMetaCollection Metaequiv { get; } = new GXMetaCollection(true);
		public int Backcolor { get; set; } = -1;
		public int Textcolor { get; set; } = -1;
		public string Background { get; set; } = "";
		public string Class { get; set; } = "";
		public string Headerrawhtml { get; set; } = "";
		public string Internalname { get; set; } = "";
		public GxStringCollection Jscriptsrc { get; } = new GxStringCollection();
	}

	/// <summary>The meta tags of a page's head (name and content; http-equiv ones for Metaequiv).</summary>
	public class GXMetaCollection
	{
		readonly bool httpEquiv;
		readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();

		public GXMetaCollection(bool httpEquiv) { this.httpEquiv = httpEquiv; }

		public void addItem(string name, string content, int type)
		{
			items.RemoveAll(i => string.Equals(i.Key, name, StringComparison.OrdinalIgnoreCase));
			items.Add(new KeyValuePair<string, string>(name, content));
		}

		/// <summary>The tags as HTML.</summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			foreach (KeyValuePair<string, string> i in items)
				sb.Append("<meta " + (httpEquiv ? "http-equiv" : "name") + "=\"" + HttpUtility.HtmlAttributeEncode(i.Key) + "\" content=\"" + HttpUtility.HtmlAttributeEncode(i.Value ?? "") + "\"/>\n");
			return sb.ToString();
		}
	}

	/// <summary>Writes the HTML of the controls of a page.</summary>
	public static class GxWebStd
	{
		static string Attr(string value) { return HttpUtility.HtmlAttributeEncode(value ?? ""); }

		static string StyleOf(string style, int visible)
		{
			string s = style ?? "";
			if (visible == 0) s = (s.Length > 0 && !s.TrimEnd().EndsWith(";") ? s + ";" : s) + "display:none;";
			return s.Length == 0 ? "" : " style=\"" + Attr(s) + "\"";
		}

		static string ClassOf(string cssClass) { return string.IsNullOrEmpty(cssClass) ? "" : " class=\"" + Attr(cssClass) + "\""; }

		/// <summary>The document type and the head's start, with the form's meta tags.</summary>
		public static void gx_html_headers(IGxContext context, int noCache, string charset, string language, GXMetaCollection meta, GXMetaCollection metaEquiv)
		{
			context.WriteHtmlTextNl("<!DOCTYPE html>");
			context.WriteHtmlTextNl("<html>");
			context.WriteHtmlTextNl("<head>");
			context.WriteHtmlTextNl("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + (string.IsNullOrEmpty(charset) ? "utf-8" : charset) + "\"/>");
			if (meta != null) context.WriteHtmlText(meta.ToString());
			if (metaEquiv != null) context.WriteHtmlText(metaEquiv.ToString());
		}

		public static void gx_hidden_field(IGxContext context, string name, string value)
		{
			context.WriteHtmlText("<input type=\"hidden\" name=\"" + Attr(name) + "\" id=\"" + Attr(name) + "\" value=\"" + Attr(value) + "\"/>");
		}

		public static void ClassAttribute(IGxContext context, string cssClass)
		{
			context.WriteHtmlText(ClassOf(cssClass));
		}

		/// <summary>Whether the program asked for another page (context.wjLoc): then the answer is that redirect and nothing more is drawn.</summary>
		public static bool gx_redirect(IGxContext context)
		{
			if (string.IsNullOrEmpty(StringUtil.RTrim(context.wjLoc))) return false;
			if (context.isAjaxRequest()) context.httpAjaxContext.AddCommand("redirect", context.wjLoc);
			else
			{
				context.Redirect(context.wjLoc);
				context.SetOutputEnabled(false);
			}
			return true;
		}

		public static void gx_table_start(IGxContext context, string name, string htmlName, string tags, string cssClass, int border, string align, string tooltip, int cellPadding, int cellSpacing, string style, string rules, int visible)
		{
			context.WriteHtmlText("<table id=\"" + Attr(htmlName) + "\"" + ClassOf(cssClass) + " border=\"" + border + "\" cellpadding=\"" + cellPadding + "\" cellspacing=\"" + cellSpacing + "\""
				+ (string.IsNullOrEmpty(align) ? "" : " align=\"" + Attr(align) + "\"") + (string.IsNullOrEmpty(tooltip) ? "" : " title=\"" + Attr(tooltip) + "\"")
				+ StyleOf(style, 1) + (string.IsNullOrEmpty(tags) ? "" : " " + tags) + ">");
		}

		/// <summary>A text (a link when one is given); eventCode is the event the page's script sends when it is clicked.</summary>
		public static void gx_label_ctrl(IGxContext context, string name, string caption, string link, string target, string jsonClick, string eventCode, string style, string cssClass, int styleType, string tags, int visible, int enabled, int format, string helpFile)
		{
			string text = format == 1 ? caption ?? "" : HttpUtility.HtmlEncode(caption ?? "").Replace("\n", "<br/>");
			string events = string.IsNullOrEmpty(eventCode) ? "" : " data-gx-evt=\"" + Attr(eventCode) + "\"";
			context.WriteHtmlText("<span id=\"" + Attr(name) + "\"" + ClassOf(cssClass) + StyleOf(style, visible) + events + (string.IsNullOrEmpty(tags) ? "" : " " + tags) + ">");
			if (!string.IsNullOrEmpty(link))
				context.WriteHtmlText("<a href=\"" + Attr(link) + "\"" + (string.IsNullOrEmpty(target) ? "" : " target=\"" + Attr(target) + "\"") + ">" + text + "</a>");
			else
				context.WriteHtmlText(text);
			context.WriteHtmlText("</span>");
		}

		/// <summary>A button; eventCode is the event the page's script sends when it is pressed.</summary>
		public static void gx_button_ctrl(IGxContext context, string name, string link, string caption, string jsonClick, int buttonType, string tooltip, string accessKey, string style, string cssClass, int visible, int enabled, string borderStyle, string eventCode, string tags, string target, int captionType, string helpFile)
		{
			context.WriteHtmlText("<input type=\"button\" name=\"" + Attr(name) + "\" id=\"" + Attr(name) + "\" value=\"" + Attr(caption) + "\""
				+ (string.IsNullOrEmpty(tooltip) ? "" : " title=\"" + Attr(tooltip) + "\"") + ClassOf(cssClass) + StyleOf(style, visible)
				+ (enabled == 0 ? " disabled=\"disabled\"" : "") + (string.IsNullOrEmpty(eventCode) ? "" : " data-gx-evt=\"" + Attr(eventCode) + "\"")
				+ (string.IsNullOrEmpty(tags) ? "" : " " + tags) + "/>");
		}

		/// <summary>A one-line edit field of the value (as formatted), of the type given ("text" ...), size and length in characters.</summary>
		public static void gx_single_line_edit(IGxContext context, string name, string value, string formattedValue, string tags, string eventCode, string link, string target, string tooltip, string placeholder, string jsonClick, int rightToLeft, string cssClass, string style, string rowStyle, int visible, int enabled, int edit, string type, string step, int size, string sizeUnit, int rows, string rowsUnit, int maxLength, int autoComplete, int hasTheme, int isPassword, int align, int len, int decimals, bool trim, string pattern, string alignText, string helpFile)
		{
			context.WriteHtmlText("<input type=\"" + Attr(isPassword == 1 ? "password" : string.IsNullOrEmpty(type) ? "text" : type) + "\" name=\"" + Attr(name) + "\" id=\"" + Attr(name) + "\" value=\"" + Attr(formattedValue) + "\""
				+ (size > 0 ? " size=\"" + size + "\"" : "") + (maxLength > 0 ? " maxlength=\"" + maxLength + "\"" : "") + ClassOf(cssClass) + StyleOf(style, visible)
				+ (enabled == 0 ? " readonly=\"readonly\"" : "") + (string.IsNullOrEmpty(tooltip) ? "" : " title=\"" + Attr(tooltip) + "\"")
				+ (string.IsNullOrEmpty(tags) ? "" : " " + tags) + "/>");
		}

		/// <summary>A text area of the value, cols by rows.</summary>
		public static void gx_html_textarea(IGxContext context, string name, string value, string link, string tags, int rightToLeft, int visible, int enabled, int edit, int cols, string colsUnit, int rows, string rowsUnit, string style, string cssClass, string maxLength, int wrap, string tooltip, string placeholder, int hasTheme, bool trim, string dataType, string helpFile)
		{
			context.WriteHtmlText("<textarea name=\"" + Attr(name) + "\" id=\"" + Attr(name) + "\" cols=\"" + cols + "\" rows=\"" + rows + "\""
				+ (string.IsNullOrEmpty(maxLength) ? "" : " maxlength=\"" + Attr(maxLength) + "\"") + ClassOf(cssClass) + StyleOf(style, visible)
				+ (enabled == 0 ? " readonly=\"readonly\"" : "") + (string.IsNullOrEmpty(tags) ? "" : " " + tags) + ">" + HttpUtility.HtmlEncode(value ?? "") + "</textarea>");
		}

		/// <summary>A check box, checked when the value is the checked value.</summary>
		public static void gx_checkbox_ctrl(IGxContext context, string name, string value, string link, int visible, int enabled, string checkedValue, string caption, string style, string cssClass, string tags)
		{
			context.WriteHtmlText("<input type=\"checkbox\" name=\"" + Attr(name) + "\" id=\"" + Attr(name) + "\" value=\"" + Attr(checkedValue) + "\""
				+ (StringUtil.StrCmp(value, checkedValue) == 0 ? " checked=\"checked\"" : "") + ClassOf(cssClass) + StyleOf(style, visible)
				+ (enabled == 0 ? " disabled=\"disabled\"" : "") + (string.IsNullOrEmpty(tags) ? "" : " " + tags) + "/>");
			if (!string.IsNullOrEmpty(caption)) context.WriteHtmlText("<label for=\"" + Attr(name) + "\">" + HttpUtility.HtmlEncode(caption) + "</label>");
		}

		/// <summary>An image of the site (its path made a URL); a width or height of 0 keeps the image's own.</summary>
		public static void gx_bitmap(IGxContext context, string name, string url, string link, string target, string tooltip, string theme, int visible, int enabled, string alt, string align, int border, int hSpace, int width, string widthUnit, int height, string heightUnit, int vSpace, int autoResize, int imageType, string jsonClick, string eventCode, string style, string cssClass, string tags2, string tags3, string tags4, string tags, string useMap, string accessKey, int hasTheme, bool isAttribute, bool isBlob, string helpFile)
		{
			context.WriteHtmlText("<img src=\"" + Attr(context.convertURL(url)) + "\" id=\"" + Attr(name) + "\" alt=\"" + Attr(alt) + "\""
				+ (width > 0 ? " width=\"" + width + "\"" : "") + (height > 0 ? " height=\"" + height + "\"" : "") + (border > 0 ? " border=\"" + border + "\"" : "")
				+ (string.IsNullOrEmpty(tooltip) ? "" : " title=\"" + Attr(tooltip) + "\"") + ClassOf(cssClass) + StyleOf(style, visible)
				+ (string.IsNullOrEmpty(useMap) ? "" : " usemap=\"" + Attr(useMap) + "\"") + (string.IsNullOrEmpty(eventCode) ? "" : " data-gx-evt=\"" + Attr(eventCode) + "\"")
				+ (string.IsNullOrEmpty(tags) ? "" : " " + tags) + "/>");
		}

		/// <summary>The messages of the program (errors and notices) as a list.</summary>
		public static void gx_msg_list(IGxContext context, string name, int displayMode, string style, string cssClass, string prefix, string withTooltip)
		{
			context.WriteHtmlText("<div id=\"" + Attr(string.IsNullOrEmpty(name) ? "gxErrorViewer" : name) + "\"" + ClassOf(string.IsNullOrEmpty(cssClass) ? "ErrorViewer" : cssClass) + StyleOf(style, 1) + ">");
			foreach (msgitem item in context.GX_msglist)
				context.WriteHtmlText("<span class=\"" + (item.Type == 1 ? "gx-error-message" : "gx-warning-message") + "\">" + HttpUtility.HtmlEncode(item.Message ?? "") + "</span><br/>");
			context.WriteHtmlText("</div>");
		}
	}

	/// <summary>Style sheet text as the pages write it in a style attribute.</summary>
	public static class CSSHelper
	{
		/// <summary>The declarations, each ended by ';' and separated by one blank.</summary>
		public static string Prettify(string style)
		{
			var sb = new StringBuilder();
			foreach (string declaration in (style ?? "").Split(';'))
			{
				string d = declaration.Trim();
				if (d.Length == 0) continue;
				if (sb.Length > 0) sb.Append(' ');
				sb.Append(d).Append(';');
			}
			return sb.ToString();
		}
	}

	public partial class HttpAjaxContext
	{
		readonly JArray props = new JArray();
		readonly JArray commands = new JArray();
		readonly JArray components = new JArray();
		readonly Dictionary<string, string> hiddens = new Dictionary<string, string>();

		/// <summary>A value of the page's variables (or of the page's hidden values) for the page's script.</summary>
		public void ajax_rsp_assign_attri(string cmpContext, bool isMasterPage, string name, object value)
		{
			values[cmpContext + name] = Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>A property of a control (Visible, Caption, Class ...) for the page's script.</summary>
		public void ajax_rsp_assign_prop(string cmpContext, bool isMasterPage, string control, string property, string value)
		{
			props.Add(new JObject { ["control"] = cmpContext + control, ["property"] = property, ["value"] = value });
		}

		/// <summary>A property of a user control for the page's script.</summary>
		public void ajax_rsp_assign_uc_prop(string cmpContext, bool isMasterPage, string control, string property, string value)
		{
			ajax_rsp_assign_prop(cmpContext, isMasterPage, control, property, value);
		}

		/// <summary>An SDT kept in the page's form between requests (written by SendState, read back by ajax_req_read_hidden_sdt).</summary>
		public void ajax_rsp_assign_hidden_sdt(string name, object value)
		{
			hiddens[name] = value is GxUserType u ? u.ToJSonString() : value is GxSimpleCollection c ? c.ToJSonString() : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>A web component (by its wrapper's id) drawn whole in this answer.</summary>
		public void ajax_rspStartCmp(string wrapperId) { components.Add(wrapperId); }
		public void ajax_rspEndCmp() { }

		internal IEnumerable<KeyValuePair<string, string>> Hiddens => hiddens;

		internal void AddCommand(string name, JToken value) { commands.Add(new JObject { [name] = value }); }

		internal string ComponentsJson() { return components.ToString(Newtonsoft.Json.Formatting.None); }
		internal string CommandsJson() { return commands.ToString(Newtonsoft.Json.Formatting.None); }

		/// <summary>The answer of an ajax request: the values, control properties, hidden values and commands.</summary>
		internal string ToJson()
		{
			var values = new JObject();
			foreach (KeyValuePair<string, string> v in this.values) values[v.Key] = v.Value;
			var hidden = new JObject();
			foreach (KeyValuePair<string, string> h in hiddens) hidden[h.Key] = h.Value;
			return new JObject { ["gxValues"] = values, ["gxProps"] = props, ["gxHiddens"] = hidden, ["gxComponents"] = components, ["gxCommands"] = commands }.ToString(Newtonsoft.Json.Formatting.None);
		}
	}
}

namespace GeneXus.WebControls
{
	/// <summary>A window the page asks the browser to open (a command of the answer).</summary>
	public class GXWindow
	{
		public string Url { get; set; } = "";
	}

	/// <summary>A check box control of a page: its properties as the page sets them.</summary>
	public class GXCheckbox
	{
		public string Name { get; set; } = "";
		public string Caption { get; set; } = "";
		public string CheckedValue { get; set; } = "true";
		public int Visible { get; set; } = 1;
		public string WebTags { get; set; } = "";
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		int handle { get; }
		Dictionary<string, GxDataStore> DataStores { get; }
		HttpContext HttpContext { get; }
		GeneXus.Http.Server.GxHttpResponse GX_webresponse { get; }
		short wbHandled { get; set; }
		short wbGlbDoneStart { get; set; }
		void SetOutputEnabled(bool enabled);
		void SetAjaxEventRequest();
		void WriteHtmlText(string text);
		void WriteHtmlTextNl(string text);
		void SendWebValue(string text);
		void skipLines(int lines);
		void AddJavascriptSource(string source, string query);
		void AddStyleSheetFile(string file, string query);
		void CloseHtmlHeader();
		void SetWrapped(bool wrapped);
		string BuildHTMLColor(int color);
		string GetBuildNumber(int buildNumber);
		int GetButtonType();
		string GetLanguage();
		string GetRequestMethod();
		bool isSmartDevice();
		bool isSpaRequest();
		bool isPopUpObject();
		bool IsLocalStorageSupported();
		void PushCurrentUrl();
		void NewWindow(GXWindow window);
		void DoAjaxSetFocus(string control);
		void DispatchAjaxCommands();
		string getJSONResponse();
		int GetSoapErr();
		string GetSoapErrMsg();
		void SetSoapErr(int error, string message);
	}

	public partial class GxContext
	{
		/// <summary>What a request has written of the page: whether output goes on, the head's state, the scripts and style sheets written.</summary>
		class WebOutput
		{
			public bool Enabled = true;
			public bool Wrapped;
			public bool AjaxEvent;
			public readonly HashSet<string> Sources = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		}

		static int lastHandle;
		readonly int contextHandle = System.Threading.Interlocked.Increment(ref lastHandle);
		readonly HttpContext httpContext;
		WebOutput ownOutput;
		int soapError;
		string soapErrorMessage = "";

		/// <summary>A context for another object of the same request: the same data stores and request.</summary>
		public GxContext(int handle, Dictionary<string, GxDataStore> dataStores, HttpContext httpContext)
		{
			contextHandle = handle;
			this.dataStores = dataStores;
			this.httpContext = httpContext;
		}

		public int handle => contextHandle;
		public Dictionary<string, GxDataStore> DataStores => dataStores;
		public HttpContext HttpContext => httpContext ?? HttpContext.Current;
		public GeneXus.Http.Server.GxHttpResponse GX_webresponse => new GeneXus.Http.Server.GxHttpResponse(this);
		public short wbHandled { get; set; }
		public short wbGlbDoneStart { get; set; }

		/// <summary>The output state of the request (shared by the objects that run in it).</summary>
		WebOutput Output
		{
			get
			{
				HttpContext web = HttpContext;
				if (web == null) return ownOutput ?? (ownOutput = new WebOutput());
				var output = web.Items[typeof(WebOutput)] as WebOutput;
				if (output == null) web.Items[typeof(WebOutput)] = output = new WebOutput();
				return output;
			}
		}

		public void SetOutputEnabled(bool enabled) { Output.Enabled = enabled; }

		/// <summary>Marks the request as an event of the page's script (isAjaxRequest).</summary>
		public void SetAjaxEventRequest() { Output.AjaxEvent = true; }

		bool IsAjaxEventRequest => Output.AjaxEvent;

		/// <summary>Writes HTML to the request's response (nothing while output is disabled).</summary>
		public void WriteHtmlText(string text)
		{
			HttpContext web = HttpContext;
			if (web != null && Output.Enabled) web.Response.Write(text);
		}

		public void WriteHtmlTextNl(string text) { WriteHtmlText(text + "\n"); }

		/// <summary>Writes a value as text of the page (HTML-encoded).</summary>
		public void SendWebValue(string text) { WriteHtmlText(HttpUtility.HtmlEncode(text ?? "")); }

		public void skipLines(int lines) { for (int i = 0; i < lines; i++) WriteHtmlText("\n"); }

		/// <summary>A script of the site, written once per request.</summary>
		public void AddJavascriptSource(string source, string query)
		{
			if (string.IsNullOrEmpty(source) || !Output.Sources.Add(source)) return;
			WriteHtmlTextNl("<script type=\"text/javascript\" src=\"" + HttpUtility.HtmlAttributeEncode(convertURL(source) + (query ?? "")) + "\"></script>");
		}

		/// <summary>A style sheet of the site, written once per request.</summary>
		public void AddStyleSheetFile(string file, string query)
		{
			if (string.IsNullOrEmpty(file) || !Output.Sources.Add(file)) return;
			WriteHtmlTextNl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + HttpUtility.HtmlAttributeEncode(convertURL(file) + (query ?? "")) + "\"/>");
		}

		public void CloseHtmlHeader() { WriteHtmlTextNl("</head>"); }

		/// <summary>Whether the object runs inside another's response (getresponse).</summary>
		public void SetWrapped(bool wrapped) { Output.Wrapped = wrapped; }

		/// <summary>An RGB colour number as #RRGGBB (a negative number: no colour).</summary>
		public string BuildHTMLColor(int color)
		{
			if (color < 0) return "";
			return "#" + (color & 0xFFFFFF).ToString("X6");
		}

		public string GetBuildNumber(int buildNumber) { return buildNumber.ToString(CultureInfo.InvariantCulture); }

		/// <summary>The type of the buttons drawn: 0, plain buttons.</summary>
		public int GetButtonType() { return 0; }

		/// <summary>The context's language (setting Language, English when unset).</summary>
		public string GetLanguage()
		{
			string language = GeneXus.Configuration.Config.GetValue("Language");
			return string.IsNullOrEmpty(language) ? "English" : language;
		}

		public string GetRequestMethod() { return HttpContext?.Request.HttpMethod ?? ""; }

		public bool isSmartDevice() { return false; }
		public bool isSpaRequest() { return false; }
		public bool isPopUpObject() { return false; }

		/// <summary>Whether the browser keeps the visited pages itself: no, the session keeps them (PushCurrentUrl).</summary>
		public bool IsLocalStorageSupported() { return false; }

		/// <summary>Keeps the URL of the request in the session's list of visited pages.</summary>
		public void PushCurrentUrl()
		{
			HttpContext web = HttpContext;
			if (web?.Session == null || web.Request.HttpMethod != "GET") return;
			var urls = web.Session["GX_URLS"] as List<string>;
			if (urls == null) web.Session["GX_URLS"] = urls = new List<string>();
			urls.Add(web.Request.RawUrl);
		}

		public void NewWindow(GXWindow window) { httpAjaxContext.AddCommand("popup", window.Url); }

		public void DoAjaxSetFocus(string control) { httpAjaxContext.AddCommand("focus", control); }

		/// <summary>The commands of an ajax answer are sent with its JSON (getJSONResponse).</summary>
		public void DispatchAjaxCommands()
		{
			if (!string.IsNullOrEmpty(wjLoc)) httpAjaxContext.AddCommand("redirect", wjLoc);
		}

		public string getJSONResponse() { return httpAjaxContext.ToJson(); }

		/// <summary>The error of the last web service call (0 none) and its message.</summary>
		public int GetSoapErr() { return soapError; }
		public string GetSoapErrMsg() { return soapErrorMessage; }

		public void SetSoapErr(int error, string message)
		{
			soapError = error;
			soapErrorMessage = message ?? "";
			sSOAPErrMsg = soapErrorMessage;
		}
	}

	public partial class msglist
	{
		/// <summary>How the page shows the messages: 1, as a list.</summary>
		public int DisplayMode { get; set; } = 1;
	}

	public partial class LocalUtil
	{
		/// <summary>A number of the text in the decimal point and thousands separator given (0 when it is none).</summary>
		public decimal CToN(string text, string decimalPoint, string thousandSeparator)
		{
			string s = (text ?? "").Trim();
			if (!string.IsNullOrEmpty(thousandSeparator)) s = s.Replace(thousandSeparator, "");
			if (!string.IsNullOrEmpty(decimalPoint) && decimalPoint != ".") s = s.Replace(decimalPoint, ".");
			decimal value;
			return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		/// <summary>A date as text in the date order given (0 MDY, 1 DMY, else YMD), four-digit year, with the separator.</summary>
		public string DToC(DateTime date, int dateFormat, string separator)
		{
			return TToC(date, 10, 0, dateFormat, 0, separator, "", "");
		}

		/// <summary>A text value as the page shows it (the picture "" leaves it as it is).</summary>
		public string Format(string value, string picture)
		{
			return value ?? "";
		}
	}
}

namespace GeneXus.Utils
{
	/// <summary>A collection of strings (1-based Item).</summary>
	[Serializable]
	public class GxStringCollection : GxSimpleCollection
	{
		public new string Item(int index) { return Convert.ToString(base.Item(index)); }
	}

	public partial class StringUtil
	{
		/// <summary>The number in length characters with decimals digits, the decimal point and thousands separator given.</summary>
		public static string NToC(decimal value, int length, int decimals, string decimalPoint, string thousandSeparator)
		{
			string text = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString((string.IsNullOrEmpty(thousandSeparator) ? "0" : "#,0") + (decimals > 0 ? "." + new string('0', decimals) : ""), CultureInfo.InvariantCulture);
			if (!string.IsNullOrEmpty(thousandSeparator)) text = text.Replace(",", "\u0001");
			text = text.Replace(".", string.IsNullOrEmpty(decimalPoint) ? "." : decimalPoint).Replace("\u0001", thousandSeparator ?? "");
			return text.Length > length ? new string('*', length) : text.PadLeft(length);
		}

		/// <summary>"true" (or a number other than 0) is true.</summary>
		public static bool StrToBool(string s) { return BooleanUtil.Val(s); }
	}

	public static partial class GXUtil
	{
		/// <summary>A colour number of the red, green and blue parts (0xRRGGBB).</summary>
		public static int RGB(int red, int green, int blue) { return ((red & 0xFF) << 16) | ((green & 0xFF) << 8) | (blue & 0xFF); }

		/// <summary>Waits the seconds given; 0 when done.</summary>
		public static short Sleep(int seconds)
		{
			System.Threading.Thread.Sleep(TimeSpan.FromSeconds(Math.Max(seconds, 0)));
			return 0;
		}
	}

	public partial class DateTimeUtil
	{
		/// <summary>The date order code of a language's date_fmt (MDY 0, DMY 1, YMD 2).</summary>
		public static int MapDateFormat(string dateFormat) { return MapDateTimeFormat(dateFormat); }
	}
}

namespace GeneXus.Metadata
{
	public static partial class ClassLoader
	{
		/// <summary>Creates the class named (in the assembly named, or among those loaded) with the constructor arguments.</summary>
		public static object GetInstance(string assemblyName, string className, object[] constructorArgs)
		{
			Type t = FindType(assemblyName, className);
			if (t == null) throw new TypeLoadException("Class " + className + " not found (assembly " + assemblyName + ")");
			return Activator.CreateInstance(t, constructorArgs);
		}
	}
}
