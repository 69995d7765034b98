/*
 * Wraps a WinForms WebBrowser in a user control and re-raises browser activity as its own events,
 * such as before-navigate, status text, progress and download complete. It also exposes
 * navigation, printing, save-as and HTML-writing helpers. Handlers that build event-args objects
 * copy the subscribers' Cancel and window choices back onto the browser's events. Navigating and
 * Navigated switch script-error suppression off and back on around each navigation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxSHDocVw;
using System.Collections.Generic;

namespace Jalnora.FrameworkDE.WebUtils
{
	public class GxWebControl : UserControl
	{
		private bool m_HandleContextMenu;
		private WebBrowser axWebBrowser1;
		private Container components = null;

		#region ObjectForScripting
		public object ObjectForScripting
		{
			// Passes through to the browser, so the object set here is reachable from page script
			// as window.external.
			get { return axWebBrowser1.ObjectForScripting; }
			set { axWebBrowser1.ObjectForScripting = value; }
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(GxWebControl));
			this.axWebBrowser1 = new WebBrowser();
			this.SuspendLayout();
			resources.ApplyResources(this.axWebBrowser1, "axWebBrowser1");
			this.axWebBrowser1.Name = "axWebBrowser1";
			this.axWebBrowser1.StatusTextChanged += new EventHandler(this.axWebBrowser1_StatusTextChanged);
			this.Controls.Add(this.axWebBrowser1);
			this.Name = "GxWebControl";
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}

		#region BrowserBeforeNavigate
		public event BeforeNavigateEventHandler BrowserBeforeNavigate;

		/// <summary>
		/// Each On… method raises its event with this control as sender, and does nothing when
		/// there are no subscribers.
		/// </summary>
		public void OnBrowserBeforeNavigate(BeforeNavigateEventArgs e)
		{
			if (BrowserBeforeNavigate != null)
				BrowserBeforeNavigate(this, e);
		}
		#endregion

		#region BrowserStatusTextChange
		public event TextEventHandler BrowserStatusTextChange;

		public void OnBrowserStatusTextChange(TextEventArgs e)
		{
			if (BrowserStatusTextChange != null)
				BrowserStatusTextChange(this, e);
		}
		#endregion

		#region BrowserNavigateError
		public event NavigateErrorEventHandler BrowserNavigateError;

		public void OnBrowserNavigateError(NavigateErrorEventArgs e)
		{
			if (BrowserNavigateError != null)
				BrowserNavigateError(this, e);
		}
		#endregion

		#region BrowserNewWindow
		public event NewWindowEventHandler BrowserNewWindow;

		public void OnBrowserNewWindow(NewWindowEventArgs e)
		{
			if (BrowserNewWindow != null)
				BrowserNewWindow(this, e);
		}
		#endregion

		#region BrowserProgressChange
		public event ProgressChangeEventHandler BrowserProgressChange;

		public void OnBrowserProgressChange(ProgressChangeEventArgs e)
		{
			if (BrowserProgressChange != null)
				BrowserProgressChange(this, e);
		}
		#endregion

		#region BrowserDownloadBegin
		public event EventHandler BrowserDownloadBegin;

		public void OnBrowserDownloadBegin(EventArgs e)
		{
			if (BrowserDownloadBegin != null)
				BrowserDownloadBegin(this, e);
		}

		#endregion

		#region BrowserDownloadComplete
		public event EventHandler BrowserDownloadComplete;

		public void OnBrowserDownloadComplete(EventArgs e)
		{
			if (BrowserDownloadComplete != null)
				BrowserDownloadComplete(this, e);
		}
		#endregion

		#region CanGoBack

		public bool CanGoBack()
		{
			return axWebBrowser1.CanGoBack;
		}
		#endregion

		#region CanGoForward

		public bool CanGoForward()
		{
			return axWebBrowser1.CanGoForward;
		}
		#endregion

		#region GoBack

		public void GoBack()
		{
			axWebBrowser1.GoBack();
		}
		#endregion

		#region GoForward

		public void GoForward()
		{
			axWebBrowser1.GoForward();
		}
		#endregion

		#region Navigate
		public void Navigate(string url)
		{
			this.Navigate(url, null, false);
		}

		public void Navigate(string url, string additionalHeaders)
		{
			this.Navigate(url, additionalHeaders, true);
		}

		/// <summary>
		/// Without headers, the browser's default Navigate is used. With headers, navigation
		/// targets the current frame ("_self") with no post data.
		/// </summary>
		private void Navigate(string url, string additionalHeaders, bool selfWnd)
		{
			if (selfWnd)
				axWebBrowser1.Navigate(url, "_self", null, additionalHeaders);
			else
				axWebBrowser1.Navigate(url);
		}
		#endregion

		#region SetHtml

		/// <summary>
		/// If there is no document yet, it first navigates to about:blank to create one. Navigation
		/// is asynchronous, so Document can still be null right afterwards, and in that case the
		/// HTML is not written.
		/// </summary>
		public void SetHtml(string html)
		{
			if (axWebBrowser1.Document == null)
				this.Navigate("about:blank");
			HtmlDocument doc = axWebBrowser1.Document;
			if (doc != null)
			{
				axWebBrowser1.Refresh();
				doc.Write(html);
				axWebBrowser1.Refresh();
			}
		}
		#endregion

		#region ShowPrintDialog

		public void ShowPrintDialog()
		{
			axWebBrowser1.ShowPrintDialog();
		}

		#endregion

		#region ShowPrintPreviewDialog

		public void ShowPrintPreviewDialog()
		{
			axWebBrowser1.ShowPrintPreviewDialog();
		}
		#endregion

		#region ShowSaveAsDialog

		public void ShowSaveAsDialog()
		{
			axWebBrowser1.ShowSaveAsDialog();
		}
		#endregion

        #region Event Handling axWebBrowser1
        /// <summary>
        /// Unlike OnBrowserDownloadComplete, this raises BrowserDownloadComplete with the browser
        /// as sender and null arguments.
        /// </summary>
        private void axWebBrowser1_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			if (BrowserDownloadComplete != null)
				BrowserDownloadComplete(sender, null);
		}

		/// <summary>
		/// Subscribers may set Dispose to the object that should host the new window, or set Cancel
		/// to block it. Both values are written back to the underlying event.
		/// </summary>
		private void axWebBrowser1_NewWindow2(object sender, DWebBrowserEvents2_NewWindow2Event e)
		{
			NewWindowEventArgs args = new NewWindowEventArgs(e);
			OnBrowserNewWindow(args);
			e.ppDisp = args.Dispose;
			e.cancel = args.Cancel;
		}

		private void axWebBrowser1_DownloadBegin(object sender, EventArgs e)
		{
			OnBrowserDownloadBegin(e);
		}

		private void axWebBrowser1_DownloadComplete(object sender, EventArgs e)
		{
			OnBrowserDownloadComplete(e);
		}

		void axWebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			this.OnBrowserDownloadComplete(e);
		}

		void axWebBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			BeforeNavigateEventArgs args = new BeforeNavigateEventArgs(e);
			OnBrowserBeforeNavigate(args);
			// A cancel requested by any subscriber stops the navigation. When the navigation
			// proceeds, script errors are shown until Navigated suppresses them again.
			e.Cancel = args.Cancel;
			if (!e.Cancel)
			{
				axWebBrowser1.ScriptErrorsSuppressed = false;
			}
		}

		void axWebBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
		{
			ProgressChangeEventArgs args = new ProgressChangeEventArgs(e);
			OnBrowserProgressChange(args);
			// Reaching the maximum also raises BrowserDownloadComplete with null arguments. For
			// example, progress 100 of 100 fires it, but 99 of 100 does not.
			if (e.CurrentProgress >= e.MaximumProgress)
			{
				OnBrowserDownloadComplete(null);
			}
		}

		void axWebBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			axWebBrowser1.ScriptErrorsSuppressed = true;
		}

		void axWebBrowser1_StatusTextChanged(object sender, EventArgs e)
		{
			this.OnBrowserStatusTextChange(new TextEventArgs(axWebBrowser1.StatusText));
		}
		#endregion

		#region Document
		public HtmlDocument Document
		{
			get
			{
				return this.axWebBrowser1.Document;
			}
		}
		#endregion

		#region HandleContextMenu
		public bool HandleContextMenu
		{
			get { return this.m_HandleContextMenu; }
			set { this.m_HandleContextMenu = value; }
		}
		#endregion

		#region Error Handling
		private void GxWebControl_NavigateError(
			object pDisp,
			ref object URL,
			ref object Frame,
			ref object StatusCode,
			ref bool Cancel)
		{
			// URL and frame are turned into strings only when they are non-null. The boxed status
			// code is unboxed as an int, and the subscribers' Cancel is returned through the ref
			// parameter.
			NavigateErrorEventArgs args = new NavigateErrorEventArgs(
				URL == null ? null : URL.ToString(),
				Frame == null ? null : Frame.ToString(),
				(int)StatusCode,
				pDisp,
				Cancel);

			this.OnBrowserNavigateError(args);
			Cancel = args.Cancel;
		}

		#endregion

		#region Non-critical

        /// <summary>
        /// For each key, every element in the body whose name attribute equals the key gets its
        /// inner HTML replaced by the value. Nothing happens while there is no document or body,
        /// and an empty dictionary changes nothing.
        /// </summary>
        public void SetContents(Dictionary<string, string> parts)
        {
            HtmlElementCollection list;

            foreach (KeyValuePair<string, string> part in parts)
            {
                if (axWebBrowser1.Document != null && axWebBrowser1.Document.Body != null)
                {
                    list = axWebBrowser1.Document.Body.All.GetElementsByName(part.Key);
                    if (list != null)
                    {
                        foreach (HtmlElement el in list)
                        {
                            el.InnerHtml = part.Value;
                        }
                    }
                }
            }
        }
		#endregion
	}
}
