/*
 * Hosts a WinForms web browser that renders one documentation page and lets the page's own script
 * call back into the host. SetDocumentation builds the HTML from an embedded template, replacing
 * component tokens and the content token before navigating to the result. Links in the page call
 * the public methods through the scripting bridge to move between pages, open objects or save and
 * replace files. Exec and QueryState run and enable the host's commands for the link that has
 * focus. Navigation inside this view is allowed only while the current documentation is in Edit
 * mode; otherwise page requests go to the wiki manager.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Winform=System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;
using System.Text.RegularExpressions;

using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;

using Jalnora.Common.Helpers;
using System.Security.Permissions;
using Jalnora.Common.Framework.Properties;

using CaldaTro.Common.Wiki;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.UI.Framework.Docking;
using Jalnora.Architecture.UI.Framework.Editor;
using System.Drawing;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using System.Diagnostics;
using Wiki = CaldaTro.Common.Wiki;
using Jalnora.Common;
using Jalnora.Wiki.Services;
using Nat=Microsoft.Win32.SafeHandles;
using Ns=Jalnora.Wiki.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Wiki.UI.Common.Components;
using Jalnora.Common.Helpers.Logging;
using FileKBObject = CaldaTro.Common.Wiki.WikiFileKBObject;
using ContentHelper = CaldaTro.Common.Wiki.ContentHelper;
using Jalnora.Wiki.UI.Common.Resources;
using Jalnora.Common.Helpers.Help;
using GxStrings = CaldaTro.UI.Resources.Strings;

namespace Jalnora.Wiki.UI.Common.Views
{
	/// <summary>
	/// ComVisible is required because the instance is handed to the browser as its scripting
	/// object, so page script can call every public method here.
	/// </summary>
	[ComVisible(true)]
	[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class BrowserView: ViewBase
	{
		#region Variables

		/// <summary>
		/// Embedded resources whose names start with this prefix are the theme files that
		/// LoadDefaults extracts.
		/// </summary>
		protected string m_themesNamespace = "Jalnora.Wiki.UI.Common.Themes.Default";
		/// <summary>
		/// The theme resource with this name is written to disk as theme.css.
		/// </summary>
		protected string m_theme = "defaultTheme.css";

		protected Jalnora.Wiki.Common.IWikiPage m_currentPage;
		protected CaldaTro.Common.Parts.IDocumentation m_CurrentDoc;

		/// <summary>
		/// Browsable template HTML, filled once by LoadDefaults and reused by every later
		/// SetDocumentation call.
		/// </summary>
		protected string m_defaultTemplante;
		/// <summary>
		/// Once set, later documents reuse whichever template was loaded first, even if they would
		/// pick the other template.
		/// </summary>
		protected bool m_defaultsLoaded = false;
		private OnChangeViewRequest m_onChangeViewRequest;
		private OnWikiNavigate m_onWikiNavigate;
		protected CaldaTro.Common.Wiki.WikiPageProvider m_pageProvider;
		/// <summary>
		/// Only consulted while the current documentation is in Edit mode; see Navigable.
		/// </summary>
		protected bool m_navigable=true;

		#endregion
		/// <summary>
		/// InitializeComponent must run first because InitializeBrowser uses the webBrowser control
		/// it creates.
		/// </summary>
		public BrowserView()
		{
			InitializeComponent();
			InitializeBrowser();
			m_pageProvider = WikiManager.Provider;
		}

		#region Browser integration
        
        public void ChangeImage(string id)
        {
        }


        /// <summary>
        /// Called when the component has been double clicked
        /// </summary>
        public void DoDoubleClick()
        {
            // Asks the host to switch to the edit view; nothing happens if no handler is
            // subscribed.
            if (m_onChangeViewRequest != null)
                m_onChangeViewRequest(this, "Edit");
        }

        /// <summary>
        /// Called from page script with a type GUID string and a numeric object id; a non-numeric
        /// id is ignored.
        /// </summary>
        public void SaveAs(string type, string name)
        {
            int id=-1;

            if (int.TryParse(name, out id)) 
            {
                Jalnora.Architecture.Common.Objects.KBObject kbo=GetKBObject(type, id);
                if (kbo != null)
                    SaveAs(kbo);
            }
        }


        /// <summary>
        /// Replaces the content of a wiki file object with a file the user picks; other object
        /// types and non-numeric ids do nothing.
        /// </summary>
        public void UpdateFile(string type, string name)
        {
            int id = -1;

            if (int.TryParse(name, out id))
            {
                FileKBObject bo = GetKBObject(type, id) as FileKBObject;

                if (bo != null)
                {
                    using (CaldaTro.Common.Dialogs.NewFileDialog d = new CaldaTro.Common.Dialogs.NewFileDialog(bo.Name))
                    {
                        if (d.ShowDialog(this) == DialogResult.OK)
                        {
                            // Runs only when the dialog returns OK, so cancelling leaves the blob
                            // part unchanged.
                            BlobKBObjectHelper.UpdateImageObject(bo.BlobPart, d.FileName);
                        }
                    }
                }
            }
        }

        public void ViewFile(string type, string name)
        {
            GotoPageCommand(type, name);
        }
               
        public void OpenObjectCommand(string objClass, string objName)
        {
			// A null part type opens the object's current version as a whole.
			OpenObjectPartCommand(objClass, objName, null);
		}


		/// <summary>
		/// When partType is given it must be a GUID string, for example a documentation part's
		/// type, and that part of the current version is opened.
		/// </summary>
		public void OpenObjectPartCommand(string objClass, string objName, string partType)
		{
			int id;

			if (int.TryParse(objName, out id))
			{
				OpenDocumentOptions options = OpenDocumentOptions.CurrentVersion;

				if (!String.IsNullOrEmpty(partType))
				{
					options = OpenDocumentOptions.CurrentVersionPart(new Guid(partType), null);
				}

				KBObject kbo = GetKBObject(objClass, id);

				UIServices.Objects.Open(kbo, options);
			}
		}

        public void OpenExternal(string url)
        {
            // Only absolute http, https and mailto URLs are passed on; a relative "page.htm" or a
            // "file:" URL returns here without effect.
            if (!IsWebUrl(url))
                return;

            // Starting a process with a URL as file name hands it to the system's default handler;
            // any failure is swallowed.
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = url;
                p.Start();
            }
            catch { }
        }

        private static bool IsWebUrl(string url)
        {
            Uri uri;
            if (String.IsNullOrEmpty(url) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
                return false;

            return uri.Scheme == Uri.UriSchemeHttp
                || uri.Scheme == Uri.UriSchemeHttps
                || uri.Scheme == Uri.UriSchemeMailto;
        }
		#endregion

		#region Public methods

		/// <summary>
		/// Loads the page in this view when navigation is allowed, otherwise asks the wiki manager
		/// to show it elsewhere.
		/// </summary>
		public void GotoPageCommand(string type, string id)
		{
			if (Navigable)
            {
				LoadPage(type, id);
                return;
            }
			WikiManager.Instance.Show(type, id);
        }

        public void GotoPageCommand(string pageName)
        {
            if (Navigable)
            {
                LoadPage(pageName);
                return;
            }
            WikiManager.Instance.Show(pageName);
        }

        /// <summary>
        /// Unlike GotoPageCommand there is no fallback: when not navigable the URL is ignored and
        /// no event is raised.
        /// </summary>
        public void UrlLink(string url)
        {
			if (Navigable)
			{
				Navigate(url);
				if (m_onWikiNavigate != null)
				{
					WikiEventArgs args = new WikiEventArgs(url);
					m_onWikiNavigate(this, args);
				}
			}
		 }
		#endregion

		#region InitializeBrowser

		protected void InitializeBrowser()
		{
			// Lets page script call this object's public methods.
			webBrowser.ObjectForScripting = this;
			// Each completed document gets its encoding set and its context menu replaced.
			webBrowser.DocumentCompleted+=new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
		}

		#endregion

		#region Show Page

		/// <summary>
		/// The page is fetched by its string id even when that id is not numeric.
		/// </summary>
		private void LoadPage(string type, string id)
		{
			int kbId = -1;
			bool exists = true;

			// A non-numeric id marks the page as not existing yet, so after loading the host is
			// asked to switch to the edit view.
			if (!int.TryParse(id, out kbId))
				exists = false;

			m_CurrentDoc = m_pageProvider.GetPage(UIServices.KB.CurrentModel, type, id);

			m_currentPage = GetPageFromDocumentation(m_CurrentDoc);

			OnWikiNavigate();

			if (!exists && m_onChangeViewRequest != null)
				m_onChangeViewRequest(this, "Edit");
		}

        private void LoadPage(string name)
        {
            m_CurrentDoc = m_pageProvider.GetPage(UIServices.KB.CurrentModel, name);

            m_currentPage = GetPageFromDocumentation(m_CurrentDoc);

            OnWikiNavigate();
        }

		/// <summary>
		/// Raises WikiNavigate carrying the current documentation and no HTML element.
		/// </summary>
		protected override void OnWikiNavigate()
		{
			if (m_onWikiNavigate != null)
			{
				WikiEventArgs args = new WikiEventArgs(m_CurrentDoc, (Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLElement)null);

				m_onWikiNavigate(this, args);
			}
		}
		#endregion

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Forces the rendered document to be read as Unicode.
			webBrowser.Document.Encoding = System.Text.Encoding.Unicode.EncodingName;
			webBrowser.Document.ContextMenuShowing += new HtmlElementEventHandler(Document_ContextMenuShowing);
		}

		/// <summary>
		/// Shows the host's WikiBrowserContext menu at the mouse position, converted from browser
		/// client to screen coordinates.
		/// </summary>
		void Document_ContextMenuShowing(object sender, HtmlElementEventArgs e)
		{
			System.Drawing.Point p = this.webBrowser.PointToScreen(e.ClientMousePosition);
			UIServices.Menu.ShowContextMenu(OwnerPackage.Guid, "WikiBrowserContext", p);

			// Returning false suppresses the browser's own context menu.
			e.ReturnValue = false;
		}

		#region Navigate

		protected void Navigate(string url)
		{
			webBrowser.Navigate(url);
		}

		#endregion

		#region Component Navigation
		
		/// <summary>
		/// Replaces a {{COMPONENT:id}} token with that component's browsable content for the
		/// current documentation.
		/// </summary>
		public string ComponentMatchEv(Match match )
		{
			// Twelve characters is the length of "{{COMPONENT:" and the next line drops the
			// closing "}}"; for example "{{COMPONENT:Toc}}" becomes "Toc}}" and then "Toc".
			string componentId = match.Value.Substring(12);
			componentId = componentId.Substring(0, componentId.Length-2);

			IPageComponent component = ComponentFactory.GetComponent(componentId);
			
			if (component != null)
				return m_converter.ToBrowsable(component.GetContent(m_CurrentDoc));
			
			// Unknown components leave the token text unchanged in the page.
			return match.Value;
		}
		

		#endregion

		#region Wiki Template
		
		/// <summary>
		/// Extracts the theme resources: the one named templateName becomes the page template,
		/// every other one is copied into the resources directory.
		/// </summary>
		protected void LoadDefaults(string templateName)
		{
			if (!Directory.Exists(Directories.ResourcesDirectory))
				Directory.CreateDirectory(Directories.ResourcesDirectory);

			Assembly assembly = Assembly.GetExecutingAssembly();

			string[] names = assembly.GetManifestResourceNames();

			foreach (string resource in names)
			{
				if (resource.StartsWith(m_themesNamespace))
				{
					// The +1 skips the dot after the namespace. For example,
					// "Jalnora.Wiki.UI.Common.Themes.Default.template.htm" becomes
					// "template.htm".
					string name = resource.Substring(m_themesNamespace.Length+1);
					using (Stream stream = assembly.GetManifestResourceStream(resource))
					{
						if (name == templateName)
						{
							LoadTemplate(stream);
						}
						else
						{
							// A file that cannot be written is skipped so the remaining resources
							// and the template still load.
							try
							{
								CopyFile(stream, name);
							}
							catch { }
						}
					}
				}
			}

			m_defaultsLoaded = true;
		}

		/// <summary>
		/// Writes the whole resource stream to a file in the resources directory, renaming the
		/// default theme so pages can refer to theme.css.
		/// </summary>
		private void CopyFile(Stream stream, string name)
		{
			if (name == m_theme) 
			{
				name = "theme.css";
			}

			byte[] content = new byte[stream.Length];
			stream.Read(content, 0, content.Length);

			// The name is appended to the directory path without a separator.
			using(FileStream f = File.Create(Directories.ResourcesDirectory + name))
			{
				using(BinaryWriter writer = new BinaryWriter(f))
				{
					writer.Write(content, 0, content.Length);
					writer.Flush();
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Reads the template and converts it to browsable form before storing it.
		/// </summary>
		private void LoadTemplate(Stream stream)
		{
			using(StreamReader reader = new StreamReader(stream))
			{
				m_defaultTemplante = m_converter.ToBrowsable(reader.ReadToEnd());
				stream.Close();
			}
		}

		#endregion

		#region Actions

		/// <summary>
		/// Succeeds only when the focused element is an anchor whose href parses as an object link;
		/// otherwise both outputs are set to empty strings.
		/// </summary>
		private bool ExtractObject(out string objClass, out string objName)
		{
			if ((this.webBrowser.Document != null) && (this.webBrowser.Document.ActiveElement != null))
			{
				HtmlElement e = this.webBrowser.Document.ActiveElement;
				if ((e.TagName.ToLower() == "a") && ContentHelper.Wiki.GetObjectFromLink(e.GetAttribute("href"), out objClass, out objName))
				{
					return true;
				}
			}


			objClass = "";
			objName = "";

			return false;
		}

		/// <summary>
		/// Used for the OpenObjectFromWiki state: true only for links to non-wiki types with a
		/// numeric id that resolve, and then the outputs become the object's wiki type and name for
		/// the menu text.
		/// </summary>
		private bool OverObject(out string objClass, out string objName)
		{
			if (ExtractObject(out objClass, out objName))
			{
				if (!CaldaTro.Common.Wiki.KBObjectTypeMapper.IsWikiType(objClass))
				{
					int id=-1;
					if (int.TryParse(objName, out id))
					{
						KBObject kbo = GetKBObject(objClass, id);
						if (kbo == null)
							return false;
						objClass = KBObjectTypeMapper.GetWikiType(kbo);
						objName = kbo.Name;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the object behind the focused link, or null when there is none, the id is not
		/// numeric, the id is -1, or nothing is found.
		/// </summary>
		private KBObject GetOverObject(out string objClass, out string objName)
		{
			if (ExtractObject(out objClass, out objName))
			{
				int id;
				if (int.TryParse(objName, out id))
				{
					if (id != -1)
					{
						KBObject kbo = GetKBObject(objClass, id);

						// The outputs are rewritten for display only when the object was found.
						if (kbo != null)
						{
							objClass = CaldaTro.Common.Wiki.KBObjectTypeMapper.GetWikiType(kbo);
							objName = kbo.Name;
						}

						return kbo;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// objClass must be a GUID string, since it is parsed with the Guid constructor; the object
		/// is looked up in the current model.
		/// </summary>
		private static KBObject GetKBObject(string objClass, int id)
		{
			EntityKey key = new EntityKey(new Guid(objClass), id);
			return KBObject.Get(UIServices.KB.CurrentModel, key);
        }
		
		#endregion

		#region Properties

		#region Events

		public override event OnChangeViewRequest ChangeViewRequest
		{
			add { m_onChangeViewRequest += value; }
			remove { m_onChangeViewRequest -= value; }
		}

		public override event OnWikiNavigate WikiNavigate
		{
			add { m_onWikiNavigate += value; }
			remove { m_onWikiNavigate -= value; }
		}
		#endregion

		/// <summary>
		/// Navigation is refused whenever the current documentation is not in Edit mode, whatever
		/// m_navigable holds.
		/// </summary>
		public override bool Navigable
		{
			get 
			{ 
				if (m_CurrentDoc.Mode != Jalnora.Common.Mode.Edit)
					return false;

				return m_navigable;
			}
			set {m_navigable = value;}
		}


		#endregion

		#region IView

		public override System.Drawing.Icon Icon
		{
			get { return Resources.Icons.browse; ; }
		}

		public override bool IsVisible
		{
			get { return true; }
		}

		public override Control ViewControl
		{
			get { return this; }
		}

		/// <summary>
		/// Reads Browse in Edit mode and Preview otherwise, including when no documentation has
		/// been set.
		/// </summary>
		public override string Title
		{
			get
			{
				if (m_CurrentDoc == null || m_CurrentDoc.Mode != Jalnora.Common.Mode.Edit)
					return Strings.Preview;
				else
					return Strings.Browse;
			}
		}

		public override string Name
		{
			get { return "Browse"; }
		}

		/// <summary>
		/// The converter must be created before the page and template are converted, since both use
		/// it.
		/// </summary>
		public override bool SetDocumentation(CaldaTro.Common.Parts.IDocumentation doc)
		{
			m_converter = new CaldaTro.Common.Wiki.PartContentConverter(doc.Part);

			m_CurrentDoc = doc;
			m_currentPage = GetPageFromDocumentation(doc, m_converter);

			if (!m_defaultsLoaded)
			{
				if (doc is CaldaTro.Common.Parts.HelpPart)
					LoadDefaults("HelpTemplate.htm");
				else
					LoadDefaults("template.htm");
			}

			// Component tokens are expanded before the content is inserted, so tokens inside the
			// page content itself are left as written.
			string content = CaldaTro.Common.Wiki.WikiRegEx.Replace(m_defaultTemplante, "({{COMPONENT:).*?(}})", new MatchEvaluator(this.ComponentMatchEv));
			content = content.Replace("{{CONTENT}}", m_currentPage.BrowsableContent);
			Navigate(ContentHelper.Wiki.GetUrl(content, this.Title));
			return true;
		}

		/// <summary>
		/// Returns true for the commands this view handles so the host stops routing them.
		/// </summary>
		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (cmdKey == CommandKeys.Core.Copy)
			{
				// Uses the browser's own copy of the current selection.
				this.webBrowser.Document.ExecCommand("Copy", false, null);
				return true;
			}

			if (cmdKey.Name == "EditWikiPage")
			{
				this.DoDoubleClick();
				return true;
			}

			if (cmdKey.Name == "GotoDocPage")
			{
				string objClass;
				string objName;

				KBObject obj = GetOverObject(out objClass, out objName);

				if (obj != null)
				{
					WikiManager.Instance.OpenDocument(obj, OpenDocumentOptions.CurrentVersion);
				}
				return true;
			}

			if (cmdKey.Name == "OpenInNewTab")
			{
				string objClass;
				string objName;

				KBObject obj = GetOverObject(out objClass, out objName);

				if (obj != null)
				{
					WikiManager.Instance.OpenNewTab(obj);
				}
				return true;
			}

			if (cmdKey.Name == "BlobSaveAs")
			{
				string objClass = "";
				string objName = "";
				KBObject obj = GetOverObject(out objClass, out objName);

				SaveAs(obj);
			}
			else if (cmdKey.Name == "OpenObjectFromWiki")
			{
				string objClass = "";
				string objName = "";
				KBObject obj = GetOverObject(out objClass, out objName);

				if (obj != null)
					UIServices.Objects.Open(obj, OpenDocumentOptions.CurrentVersion);
			}
			else if (cmdKey.Name == "ChangeFile")
			{
				string objClass = "";
				string objName = "";
				KBObject obj = GetOverObject(out objClass, out objName);

				// The object's type GUID and id are turned back into strings so UpdateFile can
				// resolve it again.
				if ((obj != null) && (obj.Type == typeof(CaldaTro.Common.Wiki.WikiFileKBObject).GUID))
					UpdateFile(obj.Type.ToString(), obj.Id.ToString());

				return true;
			}

			return false;
		}

		/// <summary>
		/// Only wiki files and images can be saved; other objects and null are ignored.
		/// </summary>
		private void SaveAs(KBObject obj)
		{
			if (obj != null)
			{
				// is image or file
				if ((obj.Type == typeof(CaldaTro.Common.Wiki.WikiFileKBObject).GUID) ||
					(obj.Type == typeof(CaldaTro.Common.Objects.Image).GUID))
				{
					CaldaTro.Common.Dialogs.SaveAsDialog d = new CaldaTro.Common.Dialogs.SaveAsDialog(obj);
					d.ShowDialog();
				}
			}
		}


		/// <summary>
		/// Sets visibility, enabled state and text for the commands this view knows; returning
		/// false leaves other commands to the host.
		/// </summary>
		public override bool QueryState(Jalnora.Common.Framework.Commands.CommandKey cmdKey, Jalnora.Common.Framework.Commands.CommandData commandData, ref Jalnora.Common.Framework.Commands.CommandStatus state)
		{
			if (cmdKey == CommandKeys.Core.Copy)
			{
				state.State = CommandState.Enabled;
				return true;
			}

			// Edit-only commands stay hidden while browsing.
			if (cmdKey.Name == "CancelEdit")
			{
				state.State = CommandState.Invisible;
				return true;
			}

			if (cmdKey.Name == "SaveWikiPage")
			{
				state.State = CommandState.Invisible;
				return true;
			}

			if (cmdKey.Name == "GotoDocPage")
			{
				// Starts disabled with generic text and only becomes enabled, naming the target,
				// when the focused link resolves to an object.
				state.State = CommandState.Disabled;
				state.Text = Messages.Navigate;

				string objClass;
				string objName;

				KBObject obj = GetOverObject(out objClass, out objName);

				if (obj != null)
				{
					state.Text = Messages.FormatNavigateToObjectPage(objClass, objName);
					state.State = CommandState.Enabled;
				}

				return true;
			}

			if (cmdKey.Name == "OpenInNewTab")
			{
				state.State = CommandState.Disabled;

				string objClass;
				string objName;

				KBObject obj = GetOverObject(out objClass, out objName);

				if (obj != null)
				{
					state.State = CommandState.Enabled;
				}

				return true;
			}

			if (cmdKey.Name == "OpenObjectFromWiki")
			{
				string objClass = "";
				string objName = "";

				state.State = CommandState.Disabled;
				state.Text = GxStrings.wrdOpenObject;

				if (OverObject(out objClass, out objName))
				{
					state.Text = Messages.FormatOpenObject(GxStrings.OpenSelectedObject, objClass, objName);
					state.State = CommandState.Enabled;
				}

				return true;
			}

			if (cmdKey.Name == "ChangeImage")
			{
				string objClass = "";
				string objName = "";

				// Hidden unless the focused link resolves to an image.
				state.State = CommandState.Invisible;
				state.Text = Strings.ChangeImage;


				KBObject obj = GetOverObject(out objClass, out objName);

				if ((obj != null) && (obj.Type == typeof(CaldaTro.Common.Objects.Image).GUID))
					state.State = CommandState.Enabled;

				return true;
			}

			if (cmdKey.Name == "ChangeFile")
			{
				string objClass = "";
				string objName = "";

				// Hidden unless the focused link resolves to a wiki file, matching the check in
				// Exec.
				state.State = CommandState.Invisible;
				state.Text = Strings.ChangeFile;


				KBObject obj = GetOverObject(out objClass, out objName);

				if ((obj != null) && (obj.Type == typeof(CaldaTro.Common.Wiki.WikiFileKBObject).GUID))
					state.State = CommandState.Enabled;

				return true;
			}

			if (cmdKey.Name == "BlobSaveAs")
			{
				string objClass = "";
				string objName = "";

				// Hidden unless the focused link resolves to a wiki file or an image, the same
				// types SaveAs accepts.
				state.State = CommandState.Invisible;

				KBObject obj = GetOverObject(out objClass, out objName);

				if (obj != null)
				{
					if ((obj.Type == typeof(CaldaTro.Common.Wiki.WikiFileKBObject).GUID) ||
						(obj.Type == typeof(CaldaTro.Common.Objects.Image).GUID))
					{
						state.Text = Messages.FormatSaveObjectAs(objClass, objName);
						state.State = CommandState.Enabled;
					}
				}

				return true;
			}

			return false;
		}

		#endregion

		#region Focus

		/// <summary>
		/// Focuses the browser control rather than this container.
		/// </summary>
		public override bool SetFocus()
		{
			return webBrowser.Focus();
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			// Releases designer-created components before the base class cleans up.
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserView));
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
			this.Name = "BrowserView";
			this.ResumeLayout(false);

		}
		#endregion

		#region Controls
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created by InitializeComponent; renders the page and hosts the scripting bridge.
		/// </summary>
		protected System.Windows.Forms.WebBrowser webBrowser;
		#endregion
	}
}
