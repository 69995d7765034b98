// Stand-in for the generated programs' runtime: the base classes of procedures, business
// components and HTTP handlers. Written from what the generated code calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Procedure
{
	public abstract partial class GXProcedure
	{
		// Public: the workflow API's objects take the context of the procedure object they hold.
		public IGxContext context;
		protected bool IsMain;
		protected bool DisconnectAtCleanup;

		public IGxContext Context => context;

		public virtual void initialize() { }
		public virtual void cleanup() { }

		/// <summary>A main program closes its data stores when it ends.</summary>
		protected void exitApplication()
		{
			if (IsMain && context != null) context.CloseConnections();
		}

		/// <summary>Wraps a callback so that it runs with the caller's culture on a pool thread.</summary>
		public static WaitCallback PropagateCulture(WaitCallback callback)
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			return state =>
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
				callback(state);
			};
		}

		protected msglist GX_msglist
		{
			get { return context.GX_msglist; }
			set { context.GX_msglist = value; }
		}
	}
}

namespace GeneXus.Http
{
	public interface IGxSession
	{
		void Set(string key, string value);
		string Get(string key);
		void Remove(string key);
		void Destroy();
	}

	/// <summary>A program's session values, kept in memory.</summary>
	public class GxSession : IGxSession
	{
		readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public void Set(string key, string value) { lock (values) values[key] = value; }
		public string Get(string key) { lock (values) { string v; return values.TryGetValue(key, out v) ? v : ""; } }
		public void Remove(string key) { lock (values) values.Remove(key); }
		public void Destroy() { lock (values) values.Clear(); }
	}

	/// <summary>Base of business components and web objects.</summary>
	public abstract partial class GXHttpHandler : System.Web.IHttpHandler
	{
		protected IGxContext context;
		protected bool IsMain;

		public IGxContext Context => context;

		public virtual void initialize() { }
		public virtual void cleanup() { }
		public virtual void webExecute() { }
		protected virtual void createObjects() { }
		protected void flushBuffer() { }

		protected msglist GX_msglist
		{
			get { return context.GX_msglist; }
			set { context.GX_msglist = value; }
		}

		/// <summary>The index-th value of a key array given to LoadKey.</summary>
		protected object getParm(object[] parms, int index)
		{
			return parms[index];
		}

		public bool IsReusable => false;

		public void ProcessRequest(System.Web.HttpContext httpContext)
		{
			if (context == null) context = new GxContext();
			webExecute();
			cleanup();
		}
	}

}

namespace GeneXus.Procedure
{
	/// <summary>Base of the web procedures (programs answering a request of their own).</summary>
	public abstract class GXWebProcedure : GeneXus.Http.GXHttpHandler
	{
	}
}

namespace GeneXus.Http.Server
{
	/// <summary>The request a program runs for: its URL parts (none when it runs outside a web server).</summary>
	public partial class GxHttpRequest
	{
		readonly System.Web.HttpRequest request;

		public GxHttpRequest(GeneXus.Application.IGxContext context)
		{
			request = System.Web.HttpContext.Current?.Request;
		}

		public string ServerHost => request?.Url.Host ?? "";
		public int ServerPort => request?.Url.Port ?? 0;
		public short Secure => (short)(request != null && request.IsSecureConnection ? 1 : 0);
		public string BaseURL => request?.ApplicationPath ?? "";
		public string ScriptName => request?.Path ?? "";
		public string ScriptPath => request == null ? "" : System.IO.Path.GetDirectoryName(request.Path.Replace('/', System.IO.Path.DirectorySeparatorChar))?.Replace(System.IO.Path.DirectorySeparatorChar, '/') + "/";
		public string Method => request?.HttpMethod ?? "";
		public string QueryString => request?.QueryString.ToString() ?? "";
		public string GetHeader(string name) { return request?.Headers[name] ?? ""; }
	}
}
