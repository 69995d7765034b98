/*
 * Shows the talk page for a wiki documentation page inside an embedded web browser.
 * SetDocumentation is the entry point: it builds a content converter for the document's module,
 * hides the view when the page is already a talk page, and fetches or defaults the matching
 * "Talk:" page. It then loads the bundled template and theme files once, expands the component and
 * content placeholders, and navigates the browser to the result. The browser's scripting object is
 * this view, so page script can call its public methods such as GotoPageCommand and MissingObject.
 * QueryState reports command availability, and the host's context menu replaces the browser's own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;
using Jalnora.Wiki.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using System.Security.Permissions;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Common.Framework.Commands;
using Jalnora.Wiki.UI.Common.Resources;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Jalnora.Common.Controls.Basic;

namespace Jalnora.Wiki.UI.Common.Views
{
	/// <summary>
	/// WebBrowser.ObjectForScripting requires a COM-visible object, and the constructor assigns
	/// this view to it.
	/// </summary>
	[ComVisible(true)]
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class TalkView : Jalnora.Wiki.UI.Common.Views.ViewBase
	{
		/// <summary>
		/// Prefix of the embedded resources that LoadDefaults extracts; each file name is the part
		/// after this prefix and its following dot.
		/// </summary>
		private string m_themesNamespace = "Jalnora.Wiki.UI.Common.Themes.Default";//Cambiar para themes 100% custom
		/// <summary>
		/// The embedded resource with this name is written to disk as theme.css.
		/// </summary>
		private string m_theme = "defaultTheme.css";

		/// <summary>
		/// SetDocumentation first sets this to the given document and then replaces it with the
		/// talk page when the document has a part.
		/// </summary>
		private IDocumentation m_CurrentDoc;
		private IWikiPage m_currentPage;
		/// <summary>
		/// Template HTML read by LoadDefaults, already passed through the converter's ToBrowsable.
		/// </summary>
		private string m_defaultTemplante;
		/// <summary>
		/// Keeps LoadDefaults from running more than once per instance.
		/// </summary>
		private bool m_defaultsLoaded = false;
		private WikiPageProvider m_pageProvider;
		private bool m_isVisible;
		/// <summary>
		/// Backing delegate for WikiNavigate; it stays null until a handler subscribes, and
		/// LoadPage checks for that.
		/// </summary>
		private OnWikiNavigate navigate;

		private bool m_navigable = true;

		public TalkView()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because webBrowser is created there.
			InitializeBrowser();
			this.m_pageProvider = WikiManager.Provider;
		}

		private void InitializeBrowser()
		{
			webBrowser.ObjectForScripting = this;
			// The context-menu handler can only attach once a document exists, so it is attached
			// when loading completes.
			webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
		}

		/// <summary>
		/// Reachable from page script; the request is ignored while Navigable is false.
		/// </summary>
		public void GotoPageCommand(string type, string id)
		{
			if (this.Navigable)
				LoadPage(type, id);
		}

		
		/// <summary>
		/// Reachable from page script for a link to an object that does not exist. type must be a
		/// GUID string, because new Guid throws on any other format. A new object is created in the
		/// default module, announced to the navigator and opened, unless it is a folder, only when
		/// its descriptor is known and does not need a parent; otherwise a warning is shown.
		/// </summary>
		public void MissingObject(string type, string name)
		{
			KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(new Guid(type));

			if (descriptor != null && (descriptor.Flags & KBObjectFlags.NeedsParent) != KBObjectFlags.NeedsParent)
			{
				KBObject kbObject = KBObject.Create(UIServices.KB.CurrentModel, descriptor.Id);
				if (kbObject != null)
				{
					kbObject.Name = name;
					kbObject.Parent = UIServices.KB.DefaultModule;
					UIServices.Navigator.GetNavigator().OnObjectCreated(kbObject);
					if (!(kbObject is Folder))
					{
						IDocumentManagerService docService = UIServices.DocumentManager;
						if (docService != null)
						{
							docService.OpenDocument(kbObject, OpenDocumentOptions.CurrentVersion);
						}
					}
				}
			}
			else
			{
				StandardMessageBox.Warning(
					String.Format(
"{0} {1} does not exist. \nUse the New Object menu option to create it and then retry this operation.", 
						KBObjectTypeMapper.GetPrefixFromGuid(new Guid(type)),
						name));
			}
		}

		/// <summary>
		/// Only fetches the page and raises WikiNavigate; it does not render anything into the
		/// browser.
		/// </summary>
		private void LoadPage(string type, string id)
		{
			m_CurrentDoc = m_pageProvider.GetPage(UIServices.KB.CurrentModel, type, id);
			m_currentPage = GetPageFromDocumentation(m_CurrentDoc);
			if (navigate != null)
			{
				navigate(this, new WikiEventArgs(m_CurrentDoc, null));
			}
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			this.webBrowser.Document.ContextMenuShowing += new HtmlElementEventHandler(Document_ContextMenuShowing);
		}

		private void Document_ContextMenuShowing(object sender, HtmlElementEventArgs e)
		{
			Point screenPoint = this.webBrowser.PointToScreen(e.ClientMousePosition);

			UIServices.Menu.ShowContextMenu(new Guid("4703F0A9-2AEB-4469-9466-25E2A56C7B6D"), "WikiBrowserContext", screenPoint);
			// Setting ReturnValue to false suppresses the browser's default menu so only the host
			// menu appears.
			e.ReturnValue = false;
		}

		private void Navigate(string url)
		{
			webBrowser.Navigate(url);
		}

		#region Implementation of IWikiView

		public override event OnWikiNavigate WikiNavigate
		{
			// Explicit accessors keep subscribers in the navigate field, which LoadPage invokes
			// directly.
			add { navigate = (OnWikiNavigate)System.Delegate.Combine(navigate, value); }
			remove { navigate = (OnWikiNavigate)System.Delegate.Remove(navigate, value); }
		}

		#endregion

		public string ComponentMatchEv(System.Text.RegularExpressions.Match match)
		{
			// The match has the form "{{COMPONENT:name}}": dropping 12 characters removes
			// "{{COMPONENT:", and the next line removes the closing "}}". For example
			// "{{COMPONENT:Links}}" becomes "Links".
			string componentName = match.Value.Substring(12);
			componentName = componentName.Substring(0, componentName.Length - 2);
			Components.IPageComponent component = Components.ComponentFactory.GetComponent(componentName);
			// A known component's content is converted to storable form and back to browsable
			// form; an unknown name leaves the placeholder unchanged.
			if (component != null)
				return m_converter.ToBrowsable( m_converter.ToStorable(component.GetContent(this.m_CurrentDoc)));
			else
				return match.Value;
		}

		private void LoadDefaults()
		{
			// Creates the target directory before any file is written into it.
			if (!Directory.Exists(Directories.ResourcesDirectory))
				Directory.CreateDirectory(Directories.ResourcesDirectory);

			Assembly theAssembly = Assembly.GetExecutingAssembly();
			string[] resNames = theAssembly.GetManifestResourceNames();
			foreach (string resName in resNames)
			{
				if (resName.StartsWith(this.m_themesNamespace))
				{
					// The +1 skips the dot, so prefix + ".talktemplate.htm" yields
					// "talktemplate.htm".
					string fileName = resName.Substring(this.m_themesNamespace.Length + 1);
					Stream resStream = theAssembly.GetManifestResourceStream(resName);
					using (resStream) {
						
						// The template stays in memory only; every other matching resource is
						// copied to the resources directory.
						if (fileName == ("talktemplate.htm"))
						{
							using (StreamReader sr = new StreamReader(resStream))
							{
								m_defaultTemplante = m_converter.ToBrowsable(sr.ReadToEnd());
								resStream.Close();
								continue;
							}
						}
						else
						{
							if (fileName == (m_theme))
								fileName = "theme.css";

							byte[] data = new byte[resStream.Length];
							resStream.Read(data, 0, data.Length);

							// File.Create overwrites any existing file of the same name.
							using (FileStream strm = File.Create(Directories.ResourcesDirectory + fileName))
							{
								using (BinaryWriter wr = new BinaryWriter(strm))
								{
									wr.Write(data, 0, data.Length);
									wr.Flush();
									wr.Close();
								}
							}
						}
					}
				}
			}
			// Set only after the loop finishes, so if an exception is thrown the next
			// SetDocumentation call tries again.
			m_defaultsLoaded = true;
		}
		#region IViewBase Members

		public override bool Navigable
		{
			get { return m_navigable; }
			set { this.m_navigable = value; }
		}

		public override Icon Icon
		{
			get { return Icons.talk; }
		}

		public override bool IsVisible
		{
			get { return this.m_isVisible; }
		}

		public override System.Windows.Forms.Control ViewControl
		{
			get { return this; }
		}

		public override string Title
		{
			get { return Strings.Talk; }
		}

		public override string Name
		{
			get { return "Talk"; }
		}

        public override bool SetDocumentation(IDocumentation doc)
        {
            m_converter = new ContentConverter(doc.Part != null ? doc.Part.Module : UIServices.KB.DefaultModule);
            m_CurrentDoc = doc;
            m_currentPage = GetPageFromDocumentation(doc);
            // A page whose name starts with "talk:" (case-insensitive) is itself a talk page, so
            // the view hides itself and reports false.
            if (m_currentPage.Name != null && m_currentPage.Name.ToLower().StartsWith("talk:"))
            {
                m_isVisible = false;
                return false;
            }
            m_isVisible = true;

            if (doc.Part != null)
                m_CurrentDoc = m_pageProvider.GetPage(UIServices.KB.CurrentModel, String.Format("Talk:{0}.{1}", KBObjectTypeMapper.GetWikiType(doc.Part.KBObject), doc.Name));
            // When no page exists, a default "Talk:" page with empty content is used.
            m_currentPage = GetPageFromDocumentation(m_CurrentDoc) ?? CaldaTro.Common.Wiki.WikiPageProvider.GetDefault(doc.Part.Module, "Talk:" + m_currentPage.Name, String.Empty);

            //Load default stuff into the Wiki dir
            if (!m_defaultsLoaded)
                LoadDefaults();

            // The lazy ".*?" makes each placeholder a separate match, and ComponentMatchEv expands
            // each one.
            string htmlStr = WikiRegEx.Replace(m_defaultTemplante, "({{COMPONENT:).*?(}})",
                new System.Text.RegularExpressions.MatchEvaluator(ComponentMatchEv));

            // The content is inserted after component expansion, so placeholders inside the page
            // text are not expanded.
            htmlStr = htmlStr.Replace("{{CONTENT}}", m_currentPage.BrowsableContent);
            this.Navigate(ContentHelper.Wiki.GetUrl(htmlStr, this.Title));

            return true;
        }

		/// <summary>
		/// Handles four command names and returns true for them; returning false leaves any other
		/// command to other handlers. This view never enables cancel or save.
		/// </summary>
		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus state)
		{
			if (cmdKey.Name == "EditWikiPage")
			{
				state.State = CommandState.Enabled;
				state.Text = Strings.Edit;
				return true;
			}

			if (cmdKey.Name == "CancelEdit")
			{
				state.State = CommandState.Disabled;
				return true;
			}

            if (cmdKey.Name == "SaveWikiPage")
            {
                state.State = CommandState.Disabled;
                return true;
            }

            if (cmdKey.Name == "OpenObjectFromWiki")
            {
                // Enabled only when the focused element is an anchor whose href the helper parses
                // into a type and name, for example "Open Type:Name".
                if (this.webBrowser.Document != null && this.webBrowser.Document.ActiveElement != null)
                {
                    HtmlElement active = this.webBrowser.Document.ActiveElement;
                    string objectType;
                    string objectName;
                    if (active.TagName.ToLower() == "a" && ContentHelper.Wiki.GetObjectFromLink(active.GetAttribute("href"), out objectType, out objectName))
                    {
                        state.Text = String.Format("Open {0}:{1}", objectType, objectName);
                        state.State = CommandState.Enabled;
                        return true;
                    }
                }
                state.State = CommandState.Disabled;
                return true;
            }
            return false;


		}

		public override bool SetFocus()
		{
			return this.webBrowser.Focus();
		}

		#endregion

		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalkView));
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			resources.ApplyResources(this.webBrowser, "webBrowser");
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.webBrowser);
			((System.Windows.Forms.Control)this).Name = "TalkView";
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.WebBrowser webBrowser;
	}
}
