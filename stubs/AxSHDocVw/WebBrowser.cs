// Stand-in for AxSHDocVw.AxWebBrowser (the web browser ActiveX control, which neither a registry nor Mono has): a
// plain read-only view of the page it is sent to (a file or a web page: its text, tags left out), whose document takes an MSHTML
// UI handler as the real one does. Links and scripts of the page do not run.
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Interop.MSHtmMst;

namespace AxSHDocVw
{
	public class AxWebBrowser : Control, ISupportInitialize
	{
		private readonly TextBox view = new TextBox();
		private readonly HostDocument document = new HostDocument();

		public AxWebBrowser()
		{
			view.Multiline = true;
			view.ReadOnly = true;
			view.ScrollBars = ScrollBars.Both;
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
		}

		public AxHost.State OcxState { get; set; }

		/// <summary>The document of the current page; it keeps the UI handler set on it.</summary>
		public object Document { get { return document; } }

		public string LocationURL { get; private set; }

		public void Navigate(string url)
		{
			LocationURL = url;
			string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
			string html = File.Exists(path) ? File.ReadAllText(path) : "";
			// A web page is read as the server sends it (the page's own links and scripts still do not run).
			if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				try
				{
					using (System.Net.WebClient client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
						html = client.DownloadString(url);
				}
				catch (System.Net.WebException ex)
				{
					html = ex.Message;
				}
			}
			html = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			string text = Regex.Replace(html, @"<br\s*/?>|</(p|div|tr|h\d|li)>", "\r\n", RegexOptions.IgnoreCase);
			text = System.Net.WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
			view.Text = Regex.Replace(text, @"(\r?\n\s*){3,}", "\r\n\r\n").Trim();
		}

		public void BeginInit() { }
		public void EndInit() { }

		private class HostDocument : ICustomDoc
		{
			public IDocHostUIHandler UIHandler;

			public void SetUIHandler(IDocHostUIHandler pUIHandler)
			{
				UIHandler = pUIHandler;
			}
		}
	}
}
