/*
 * Hosts a set of wiki views (browser, editor, talk, history, back-links) as tabs over one
 * documentation object. The object can be a wiki page loaded by name or type, a category or a part
 * opened for editing. Loading goes through LoadDocumentation, which pushes the document into every
 * tab's view, refreshes titles and read-only state, clears the dirty flag and records a history
 * entry. Views report edits, navigation and view-switch requests through events, which drive the
 * dirty flag, page loading and tab selection. Back and forward commands replay HistoryManager
 * entries with tracing suspended so that replaying does not add new entries.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Wiki.UI.Common.Views;
using Jalnora.Wiki.UI.Common.Resources;
using Jalnora.Common.Framework.Menu;
using Jalnora.Common.Framework.Commands;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Parts;
using Crownwood.Magic.Controls;
using System.Linq;
using System.ComponentModel;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.UI.Framework.Objects;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Wiki.UI.Common.Editors
{
	public class CompositeWikiEditor : BaseEditor, IToolboxItemsDescriptor
	{
		/// <summary>
		/// Views this editor shows, a subset of m_AllViews chosen by GetViewInfo; their order is
		/// the tab order.
		/// </summary>
		private	IView[]	m_views = null;
		private readonly IView m_browserView;
		private readonly IView m_historyView;
		private readonly IView m_backLinksView;
		private readonly IView m_editorView;
		private readonly IView m_talkView;

		/// <summary>
		/// All five views ever created, kept so Dispose can release those that were never placed in
		/// m_views.
		/// </summary>
		private readonly IView[] m_AllViews;

		private IDocumentation m_currentDoc = null;
		private readonly WikiPageProvider m_pageProvider;
		/// <summary>
		/// View of the selected tab; tab selection, history replay and LoadDocumentation all change
		/// it.
		/// </summary>
		private IView m_currentView = null;

		/// <summary>
		/// WikiEditor for free page browsing; PartEditor once OnViewedChanged opens a documentation
		/// part, which turns off in-view navigation and disables the back/forward history commands.
		/// </summary>
		private Mode m_mode = Mode.WikiEditor;

		private bool	m_isDirty = false;
		/// <summary>
		/// While true, tab selection and document loads do not add history entries.
		/// </summary>
		private bool	m_traceSuspended = false;
		/// <summary>
		/// Every tab page built for m_views, including tabs currently hidden from tabControl;
		/// LoadDocumentation picks the visible ones from here.
		/// </summary>
		private readonly List<TabPage> m_tabCollection;
		private readonly HistoryManager m_historyManager;

		public event OnWikiNavigate	WikiNavigate;

		public delegate void	UpdatePartDelegate(Services.GxWikiPage wPage, int serverVersion);
		public delegate void	OpenObjectRequestedHandler(OpenObjectRequestEventArgs e);
		public delegate void	ToolNameChangedHandler(string name);
		public delegate void	DirtyChangedHandler(bool isDirty);
		public delegate void	SavedHandler();

		public event ToolNameChangedHandler ToolNameChanged;

		/// <summary>
		/// Loads the named page from the current model, or from the current KB model when no object
		/// is loaded yet.
		/// </summary>
		public CompositeWikiEditor(string pageName) : this()
		{
			LoadPage(pageName);
			Browse();
		}

		public CompositeWikiEditor()
		{
			m_browserView = new BrowserView();
			m_historyView = new HistoryView();
			m_backLinksView = new BackLinksView();
			m_editorView = new EditorView();
			m_talkView = new TalkView();

			m_tabCollection = new List<TabPage>();

			m_historyManager = new HistoryManager();

			// Must run before InitViews, because InitTabs unhooks and rehooks tabControl's
			// SelectionChanged handler.
			InitializeComponent();

			m_AllViews = new[] { m_browserView, m_historyView, m_backLinksView, m_editorView, m_talkView };

			m_pageProvider = WikiManager.Provider;

			InitViews();

			EventsService.Events.Participate(this);
		}

		public IDocumentation Documentation
		{
			get
			{
				return m_currentDoc;
			}
			set
			{
				// Unhooks the old document before swapping, so its property changes stop marking
				// this editor dirty.
				if (m_currentDoc != null)
				{
					m_currentDoc.PropertyValueChanged -= PropertiesChanged;
				}
                // Drops the cached wrapper so the next SelectedObject read wraps the new document.
                DocWrapper = null;
                m_currentDoc = value;

				if (m_currentDoc == null)
				{
                    base.DocumentPart = null;
				}
				else
				{
					m_currentDoc.PropertyValueChanged += PropertiesChanged;
					// DocumentPart is only assigned when the part implements IGxDocumentPart;
					// other non-null parts leave it as it was.
					if (m_currentDoc.Part is IGxDocumentPart)
						base.DocumentPart = (IGxDocumentPart)m_currentDoc.Part;
				}
			}
		}

        /// <summary>
        /// Selection object for property grids: combines the KB object's properties with the
        /// documentation's own, and relays the KB object's property changes to the editor.
        /// </summary>
        [TypeDescriptionProvider(typeof(ExtenderMultipleTypeDescriptionProvider<DocumentationWrapper>))]
        private class DocumentationWrapper : IDocumentation, IExtendsPropertiesMultiple
        {
            private IDocumentation Documentation { get; set; }
            private WikiPageKBObject m_Object;

            public DocumentationWrapper(IDocumentation docum)
            {
                Documentation = docum;
            }

            /// <summary>
            /// Resolved lazily from Documentation.Part on first read; the setter moves the change
            /// subscription from the old object to the new one.
            /// </summary>
            private WikiPageKBObject KBObject
            {
                get
                {
                    if (m_Object == null && Documentation != null && Documentation.Part != null)
                    {
                        KBObject = Documentation.Part.KBObject as WikiPageKBObject;
                    }
                    return m_Object;
                }
                set
                {
                    if (m_Object != null)
                    {
                        m_Object.PropertyValueChanged -= Object_PropertyValueChanged;
                    }

                    m_Object = value;

                    if (m_Object != null)
                    {
                        m_Object.PropertyValueChanged += Object_PropertyValueChanged;
                    }
                }
            }

            IDescriptive GetDescriptionObject()
            {
                return GetPropertiesExtenders().First() as IDescriptive;
            }

            void Object_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
            {
                OnPropertyValueChanged(sender, e);
            }

            #region IDocumentation Members

            string IDocumentation.Name
            {
                get { return Documentation.Name; }
            }

            Jalnora.Common.Mode IDocumentation.Mode
            {
                get { return Documentation.Mode; }
            }

            bool IDocumentation.Dirty
            {
                get
                {
                    return Documentation.Dirty;
                }
                set
                {
                    Documentation.Dirty = value;
                }
            }

            KBModel IDocumentation.Model
            {
                get { return Documentation.Model; }
            }

            KBObjectPart IDocumentation.Part
            {
                get { return Documentation.Part; }
            }

            WikiPage IDocumentation.Page
            {
                get
                {
                    return Documentation.Page;
                }
                set
                {
                    Documentation.Page = value;
                }
            }

            string IDocumentation.EditableContent
            {
                get { return Documentation.EditableContent; }
            }

            IEnumerable<Jalnora.Udm.Framework.References.EntityReference> IDocumentation.GetReferences()
            {
                return Documentation.GetReferences();
            }

            #endregion

            #region IExtendsPropertiesMultiple Members

            /// <summary>
            /// Yields the wiki page KB object first when one resolves, then the documentation
            /// itself when it is a type descriptor, so zero, one or two extenders may come back.
            /// </summary>
            public IEnumerable<ICustomTypeDescriptor> GetPropertiesExtenders()
            {
                if (KBObject != null)
                    yield return KBObject;
                if (Documentation is ICustomTypeDescriptor)
                {
                    yield return (ICustomTypeDescriptor)Documentation;
                }
            }

            #endregion

            #region IDescriptive Members

            string IDescriptive.Type
            {
                get
                {
                    // Descriptive values come from the first extender, which is the KB object
                    // whenever one resolves.
                    if (!(GetPropertiesExtenders().First() is IDescriptive))
                        return string.Empty;
                    return ((IDescriptive)GetPropertiesExtenders().First()).Type;
                }
            }

            string IDescriptive.Description
            {
                get
                {
                    if (!(GetPropertiesExtenders().First() is IDescriptive))
                        return string.Empty;
                    return ((IDescriptive)GetPropertiesExtenders().First()).Description;
                }
            }

            bool IDescriptive.IsReadOnly
            {
                get
                {
                    if (!(GetPropertiesExtenders().First() is IDescriptive))
                        return false;
                    return ((IDescriptive)GetPropertiesExtenders().First()).IsReadOnly;
                }
            }

            #endregion

            #region IExtendsProperties Members

            public ICustomTypeDescriptor GetPropertiesExtender()
            {
                // Carries only the Model value; SilentSetPropertyValue is used for the assignment.
                PropertiesObject po = new PropertiesObject();
                po.SilentSetPropertyValue("Model", Documentation.Model);
                return po;
            }

            #endregion

            #region INotifyPropertyValueChanged Members

            public event PropertyValueChangedHandler PropertyValueChanged;

            private void OnPropertyValueChanged(object sender, PropertyValueChangedArgs e)
            {
                if (PropertyValueChanged != null)
                {
                    PropertyValueChanged(sender, e);
                }
            }

            #endregion
        }

        private DocumentationWrapper m_DocWrapper;
        /// <summary>
        /// Created on first read while a document is set; the setter moves the change handler so
        /// wrapper property changes mark the editor dirty.
        /// </summary>
        private DocumentationWrapper DocWrapper
        {
            get
            {
                if (m_DocWrapper == null && Documentation != null)
                {
                    DocWrapper = new DocumentationWrapper(Documentation);
                }
                return m_DocWrapper;
            }
            set
            {
                if (m_DocWrapper != null)
                {
                    m_DocWrapper.PropertyValueChanged -= DocWrapper_PropertyValueChanged;
                }

                m_DocWrapper = value;

                if (m_DocWrapper != null)
                {
                    m_DocWrapper.PropertyValueChanged += DocWrapper_PropertyValueChanged;
                }
            }
        }

        void DocWrapper_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            CurrentWikiDataChanges();
        }

        /// <summary>
        /// Only the views in m_views are released here; Dispose releases the others.
        /// </summary>
        public override void Release()
        {
			EventsService.Events.Revoke(this);
			foreach (IView view in m_views)
			{
				view.Release();
			}
			Documentation = null;
			base.Release();
		}

		/// <summary>
		/// Flags are tested in a fixed order and the first match wins: a mask of BrowserView |
		/// EditorView returns the browser view. An empty mask returns null.
		/// </summary>
		private IView GetView(DocumentationWikiItems view)
		{
			if ((view & DocumentationWikiItems.BackLinksView) != 0)
			{
				return m_backLinksView;
			}
			if ((view & DocumentationWikiItems.BrowserView) != 0)
			{
				return m_browserView;
			}
			if ((view & DocumentationWikiItems.EditorView) != 0)
			{
				return m_editorView;
			}
			if ((view & DocumentationWikiItems.HistoryView) != 0)
			{
				return m_historyView;
			}
			if ((view & DocumentationWikiItems.TalkView) != 0)
			{
				return m_talkView;
			}
			return	null;
		}

		/// <summary>
		/// Without a wiki-view descriptor, a HelpPart gets browser and editor with the editor as
		/// default, and anything else gets browser, editor, history and back-links with the browser
		/// as default.
		/// </summary>
		void GetViewInfo(out DocumentationWikiItems	supportedViews,	out	DocumentationWikiItems	defaultView)
		{
			if (Viewed	is IDocumentationWikiView)
			{
				supportedViews	= ((IDocumentationWikiView)Viewed).SupportedViews;
				defaultView	= ((IDocumentationWikiView)Viewed).DefaultView;
			}
			else if	(this.Part is HelpPart)
			{
				supportedViews	= DocumentationWikiItems.BrowserView | DocumentationWikiItems.EditorView;
				defaultView	= DocumentationWikiItems.EditorView;
			}
			else
			{
				supportedViews	= DocumentationWikiItems.BrowserView | DocumentationWikiItems.EditorView | DocumentationWikiItems.HistoryView | DocumentationWikiItems.BackLinksView;
				defaultView	= DocumentationWikiItems.BrowserView;
			}
		}

		/// <summary>
		/// Hides the editor's tab content when the editor or the loaded object is read-only.
		/// </summary>
		internal void UpdateVisibleEditorTabs()
		{
			var	editorTab =	(from t	in m_tabCollection where ((IView)t.Tag) ==  m_editorView select t).FirstOrDefault();
			if (editorTab != null) ((EditorView)editorTab.Tag).SetVisible( !this.ReadOnly );
		}

		/// <summary>
		/// Views are added in the order browser, editor, talk, history, back-links whatever the bit
		/// order, and the default view becomes the current one before the tabs are built.
		/// </summary>
		private void InitViews()
		{
			DocumentationWikiItems	supported;
			DocumentationWikiItems	defaultview;

			GetViewInfo(out supported, out defaultview);

			List<IView>	lviews =	new List<IView>();

			if ((supported & DocumentationWikiItems.BrowserView) != 0)
			{
				lviews.Add(GetView(DocumentationWikiItems.BrowserView));
			}
			if ((supported & DocumentationWikiItems.EditorView) != 0)
			{
				lviews.Add(GetView(DocumentationWikiItems.EditorView));
			}
			if ((supported & DocumentationWikiItems.TalkView) != 0)
			{
				lviews.Add(GetView(DocumentationWikiItems.TalkView));
			}
			if ((supported & DocumentationWikiItems.HistoryView) != 0)
			{
				lviews.Add(GetView(DocumentationWikiItems.HistoryView));
			}
			if ((supported & DocumentationWikiItems.BackLinksView) != 0)
			{
				lviews.Add(GetView(DocumentationWikiItems.BackLinksView));
			}

			m_views	=	lviews.ToArray();
			m_currentView = GetView(defaultview);

			InitTabs();
		}

		/// <summary>
		/// Public read of m_mode; setting it goes through CurrentMode so the views and tab colour
		/// follow.
		/// </summary>
		public Mode	Mode
		{
			get	{	return	m_mode;	}
		}

		public void	ResetModel()
		{
			foreach	(IView view	in m_views)
			{
				view.OnModelChanged();
			}
		}

		/// <summary>
		/// Runs on the UI thread by re-invoking itself when called from another thread, then
		/// reloads the part as the document and pushes it into the current view.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterSaveKBProperties")]
		void KB_PropertyValueChanged(object	sender, KBEventArgs	e)
		{
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(() =>	KB_PropertyValueChanged(sender,	e));
			}
			else
			{
				if (this.Part	is IDocumentation)
				{
					Documentation = (IDocumentation)Part;
					if (m_currentView	!= null)
					{
						m_currentView.SetDocumentation(Documentation);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds views for the newly viewed object; when that object or the current document is
		/// documentation, switches to part-editor mode, loads it and opens the "Edit" view.
		/// </summary>
		public override	void OnViewedChanged()
		{
			base.OnViewedChanged();

			InitViews();

			IDocumentation tmpDocum	= Documentation;
			if (this.Part is IDocumentation) tmpDocum = (IDocumentation) this.Part;
                
			if (tmpDocum != null)
			{
				CurrentMode	= Mode.PartEditor;
				Documentation = tmpDocum;
				LoadDocumentation(Documentation);
				ChangeView("Edit");
				UIServices.TrackSelection.OnSelectChange(this);
			}
		}

		Mode CurrentMode
		{
			get	
			{	
				return	m_mode;	
			}
			set	
			{	
				m_mode = value;	
				OnModeChange();
			}
		}

		/// <summary>
		/// Part-editor mode disables navigation in every view and uses the window colour as the tab
		/// background; otherwise the control colour is used.
		/// </summary>
		private void OnModeChange()
		{
			if (CurrentMode == Mode.PartEditor)
			{
				foreach	(IView view	in m_views)
				{
					view.Navigable = false;
				}
				this.tabControl.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
			}
			else
			{
				this.tabControl.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
			}
		}

		void InitTabs()
		{
			// Tab indices start at 2 and only the first built page is marked selected.
			int tabIndex	= 2;

			this.tabControl.SuspendLayout();
			// Detached during the rebuild so building and selecting pages does not run the
			// selection handler.
			this.tabControl.SelectionChanged -= tabControl_SelectionChanged;

			m_tabCollection.Clear();

			if (m_views	!= null)
			{
				TabPage tabPage;
				System.Windows.Forms.Control tabspview;
				foreach	(IView s in	m_views)
				{
					tabPage	= new TabPage();

					tabspview =	s.ViewControl;
					tabspview.Location = new System.Drawing.Point(0, 0);
					tabspview.Dock = System.Windows.Forms.DockStyle.Fill;

					tabPage.Title =	s.Title;
					tabPage.Icon = s.Icon;
					tabPage.Tag	= s;
					tabPage.Controls.Add(tabspview);
					tabPage.ColorTab = System.Drawing.Color.White;
					tabPage.Location = new System.Drawing.Point(0, 0);
					tabPage.Selected = tabIndex	== 2;
					tabPage.TabIndex = tabIndex++;
					// Handlers are removed before being added so repeated InitViews calls leave
					// one subscription per view.
					s.WikiDataChanged -=	view_WikiDataChanged;
					s.WikiNavigate -=	view_WikiNavigate;
					s.ChangeViewRequest -=	view_ChangeViewRequest;
					s.WikiDataChanged +=	view_WikiDataChanged;
					s.WikiNavigate +=	view_WikiNavigate;
					s.ChangeViewRequest +=	view_ChangeViewRequest;

					// Pages are only collected here; LoadDocumentation adds the visible ones to
					// tabControl.
					m_tabCollection.Add(tabPage);
				}
			}

			this.tabControl.SelectionChanged += tabControl_SelectionChanged;
			this.tabControl.ResumeLayout();
		}

		void view_ChangeViewRequest(IView sender, string viewName)
		{
			ChangeView(viewName);
		}

		/// <summary>
		/// Matches on view Name, for example "Edit" or "Browse"; an unknown name leaves the
		/// selection unchanged.
		/// </summary>
		void ChangeView(string viewName)
		{
			foreach	(IView view	in m_views)
			{
				if (view.Name == viewName)
				{
					SelectTab(view);
					break;
				}
			}
		}

		void view_WikiNavigate(IView sender, WikiEventArgs args)
		{
			//Pasa el evento hacia afuera
			if (WikiNavigate !=	null)
			{
				WikiNavigate(sender, args);
			}
			// Outside listeners run first and can cancel; otherwise the first visible tab is
			// selected, and internal links load the target document and are traced in wiki-editor
			// mode.
			if (!args.Cancel)
			{
				this.tabControl.SelectedTab	= (TabPage)this.tabControl.TabPages[0];

				if (args.IsInternal)
				{
					LoadDocumentation(args.Documentation);

					if (m_mode	== Mode.WikiEditor)
					{
						this.m_historyManager.Trace(this.Documentation,	m_currentView);
					}
				}
			}
		}

		void view_WikiDataChanged(IView	sender, WikiEventArgs args)
		{
			CurrentWikiDataChanges();
		}

		void CurrentWikiDataChanges()
		{
			// In part-editor mode the viewed part is marked dirty as well as this editor.
			if (CurrentMode == Mode.PartEditor)
			{
				IGxDocumentPart gxDocPart = Viewed as IGxDocumentPart;
				gxDocPart.Dirty = true;
			}
			this.Dirty = true;
		}

		public bool Dirty
		{
			get	{	return m_isDirty;	}
			set
			{
				// The document's flag is written on every set; the tool-name and title refresh
				// runs only when the value actually changes.
				Documentation.Dirty = value;
				if (m_isDirty != value)
				{
					m_isDirty =	value;
					OnDirtyChanged();
				}
			}
		}

		public override bool SetFocus()
		{
			if (m_currentView != null)
			{
				return m_currentView.SetFocus();
			}
			return (base.SetFocus());
		}

		public KBObject	KBObject
		{
			get
			{
				if (Documentation != null && Documentation.Part != null)
				{
					return Documentation.Part.KBObject;
				}
				return null;
			}
		}

		/// <summary>
		/// Reports "prefix:name" with " *" appended while dirty, e.g. prefix P and name N give "P:N
		/// *".
		/// </summary>
		void OnDirtyChanged()
		{
			if (this.ToolNameChanged != null)
			{
				string tmpDirty = (this.Dirty)	?	" *"	:	"";
				this.ToolNameChanged(string.Format("{0}:{1}{2}", GetObjectPrefix(this.Documentation), GetObjectName(this.Documentation), tmpDirty));
			}

			RefreshTitles();
		}

		void RefreshTitles()
		{
			IView view;
			foreach	(TabPage tpage in this.m_tabCollection)
			{
				view = (IView) tpage.Tag;
				tpage.Title	= view.Title;
			}
		}

		void OnToolNameChanged()
		{
			if (this.ToolNameChanged != null)
			{
				this.ToolNameChanged(string.Format("{0}:{1}", GetObjectPrefix(this.Documentation), GetObjectName(this.Documentation)));
			}
		}

		static string GetObjectName(IDocumentation doc)
		{
			if (doc == null || doc.Part == null) return string.Empty;
			return doc.Part.KBObject.Name;
		}

		static string GetObjectPrefix(IDocumentation doc)
		{
			if (doc == null || doc.Part == null) return string.Empty;
			return KBObjectTypeMapper.GetPrefixFromGuid(doc.Part.KBObject.Key.Type);
		}

		/// <summary>
		/// Refreshes every visible tab except the editor, whose content is left as it is;
		/// afterwards selects the browser in wiki-editor mode unless the user setting
		/// Wiki_Show_Browser_After_Save is false. With no browser tab, SelectTab finds no match and
		/// the selection stays.
		/// </summary>
		void RefreshReadonlyViews(IDocumentation doc)
		{
			IView	browserView = null;

			foreach	(TabPage tpage in this.tabControl.TabPages)
			{
				IView view = (IView)tpage.Tag;
				if (! (view is EditorView))
				{
					view.SetDocumentation(doc);
					tpage.Title	= view.Title;

					if (view	is BrowserView)
					{
						browserView	= view;
					}
				}
			}

			if (this.Mode == Mode.WikiEditor && ConfigurationHelper.GetUserSetting("Wiki_Show_Browser_After_Save",	true))
			{
				SelectTab(browserView);
			}
		}

		/// <summary>
		/// Raised by LoadDocumentation so subscribers can flag the loaded object as read-only.
		/// </summary>
		[EventPublication("event://KnowledgeBase/GetObjectIsReadOnly")]
		public event EventHandler<KBObjectReadOnlyEventArgs> IsObjectReadOnly;

		/// <summary>
		/// Rebuilds the visible tabs for a document while keeping the current view. Clearing and
		/// re-adding tabs can change the selection, so the current view is saved first and restored
		/// after.
		/// </summary>
		void LoadDocumentation(IDocumentation doc)
		{
			bool tmpSuspended = m_traceSuspended;
			UIServices.TrackSelection.OnSelectChange(this);

			// Set so the tab changes during the rebuild are not traced; the caller's value is
			// restored afterwards.
			m_traceSuspended = true;
			this.tabControl.SuspendLayout();
			this.tabControl.TabPages.Clear();
			IView backupView = m_currentView;
				
			Documentation = doc;

			//Check if the part is read-only
			if (doc.Part	!= null && doc.Part.KBObject !=	null)
			{
				using (	EventsService.Events.ScopedParticipation(this)	)
				{
					EventHandler<KBObjectReadOnlyEventArgs>	isReadOnly = IsObjectReadOnly;
					KBObjectReadOnlyEventArgs	args = new KBObjectReadOnlyEventArgs(doc.Part.KBObject);
					if (isReadOnly != null)	isReadOnly(this, args);

					// Must be set before UpdateVisibleEditorTabs, which reads ReadOnly to decide
					// the editor's visibility.
					m_ObjectReadOnly = args.IsReadOnly;
					this.UpdateVisibleEditorTabs();
				}
			}

			foreach	(TabPage tabPage in m_tabCollection)
			{
				IView view = (IView)tabPage.Tag;
				view.SetDocumentation(doc);
				tabPage.Title	= view.Title;
				view.Mode =	m_mode;

				// Every view receives the document and mode, but only views reporting IsVisible
				// get a tab.
				if (view.IsVisible)	this.tabControl.TabPages.Add(tabPage);
			}

			m_currentView =	backupView;
			SelectTab(m_currentView);

			this.tabControl.ResumeLayout();
			m_traceSuspended = tmpSuspended;

			OnToolNameChanged();

			// A freshly loaded document starts clean; the reload above does not count as an edit.
			this.Dirty = false;

			if	(this.WikiNavigate != null)
			{
				WikiEventArgs args = new WikiEventArgs(doc,	(IHTMLElement)null);
				this.WikiNavigate(null,	args);
			}

			// Skipped when the caller had tracing suspended, as DoBack and DoForward do, so
			// replaying history adds no entries.
			if	(!this.m_traceSuspended)
			{
				this.m_historyManager.Trace(doc, this.m_currentView);
			}
		}

		void PropertiesChanged(object	sender,	PropertyValueChangedArgs e)
		{
			// Changes to the Page property are not treated as edits; any other property marks the
			// editor dirty.
			if (e.Name != "Page")
			{
				view_WikiDataChanged(null, null);
			}
		}
	
		void LoadPage(string name)
		{
			LoadDocumentation(m_pageProvider.GetPage(this.GetCurrentModel(), name));
			this.Dirty = false;
		}

		/// <summary>
		/// Prefers the loaded object's model and falls back to the KB's current model when nothing
		/// is loaded.
		/// </summary>
		private Jalnora.Architecture.Common.Objects.KBModel GetCurrentModel()
		{
			if (KBObject != null) return KBObject.Model;
			return UIServices.KB.CurrentModel;
		}

		public void	Save()
		{
			// Only a dirty DocumentationPart is written back; the read-only tabs then reload the
			// stored content.
			if (Documentation is DocumentationPart && Dirty)
			{
				m_pageProvider.SetPage(Documentation as	DocumentationPart);
				RefreshReadonlyViews(Documentation);
				Dirty =	false;
			}
		}

		public void	Browse()
		{
			//Ya estamos en la pestaña Browse
		}

		public void	ShowCategory(KBCategory	category)
		{
			DocumentationPart part = category.Parts.Get<DocumentationPart>();
			LoadDocumentation(part);
			Dirty = false;
		}

		public void	GotoPageCommand(WikiPageKBObject obj)
		{
			LoadDocumentation(obj.Part);
			// An object with Id 0 opens in the editor and starts dirty so Save is enabled;
			// existing objects open in the browser.
			if (obj.Id == 0)
			{
				ChangeView("Edit");
				Dirty = true;
			}
			else
			{
				ChangeView("Browse");
			}
		}

		public void	GotoPage(Jalnora.Architecture.Common.Objects.KBModel model, string pageType, string pageName)
		{
			// An empty page type falls back to the name-only lookup, which uses the current model
			// instead of the model argument.
			if (pageType == string.Empty)
			{
				GotoPage(pageName);
			}
			else
			{
				LoadDocumentation(m_pageProvider.GetPage(model ?? GetCurrentModel(), pageType, pageName));
			}
		}

		public void	GotoPage(string	pageName)
		{
			LoadPage(pageName);
		}

		public void	GotoPageCommand(string	compoundId)
		{
			// Expects "type,id": "A,B" gives type "A" and id "B"; segments after the second are
			// ignored.
			string[] dobjkey =	compoundId.Split(',');
			GotoPageCommand(dobjkey[0], dobjkey[1]);
		}

		public void	GotoPageCommand(string	type, string id)
		{
			LoadDocumentation(m_pageProvider.GetPage(GetCurrentModel(), type, id));
			Dirty =	false;
		}

		public void	Edit()
		{
			//Ya estamos en la pestaña Editor
		}

		void DoBack()
		{
			Location location = m_historyManager.Previous;
			if (location != null)
			{
				// Tracing is suspended so that moving back does not record a new entry; the stored
				// view is reselected after loading.
				m_traceSuspended = true;
				LoadDocumentation(location.Document);
				SelectTab(location.View);
				m_traceSuspended = false;
			}
		}

		void DoForward()
		{
			Location location = m_historyManager.Next;
			if (location !=	null)
			{
				// Same as DoBack, moving to the next history entry.
				m_traceSuspended = true;
				LoadDocumentation(location.Document);
				SelectTab(location.View);
				m_traceSuspended = false;
			}
		}

		/// <summary>
		/// Commands of the owner package switch tabs or move through history; Save commands from
		/// any other package save; everything else, including Back or Forward with nothing to move
		/// to, goes to the current view.
		/// </summary>
		public override	bool Exec(CommandKey cmdKey, CommandData	commandData)
		{
			if (cmdKey.Package == OwnerPackage.Guid)
			{
				if (cmdKey.Name == "Back" && m_historyManager.HasPrevious)
				{
					DoBack();
					return (true);
				}
				if (cmdKey.Name == "Forward" && m_historyManager.HasNext)
				{
					DoForward();
					return (true);
				}
				if (cmdKey.Name	== "Browse")
				{
					SelectTab(m_browserView);
					return (true);
				}
				if (cmdKey.Name	== "EditWikiPage")
				{
					SelectTab(m_editorView);
					return (true);
				}
				if (cmdKey.Name	== "Talk")
				{
					SelectTab(m_talkView);
					return (true);
				}
				if (cmdKey.Name	== "History")
				{
					SelectTab(m_historyView);
					return (true);
				}
				if (cmdKey.Name	== "Backlinks")
				{
					SelectTab(m_backLinksView);
					return (true);
				}
			}
			else
			{
				if ((cmdKey.Name ==	"SaveWikiPage") || (cmdKey == Jalnora.Architecture.UI.Framework.Commands.CommandKeys.Core.Save))
				{
					Save();
					return (true);
				}
			}

			return m_currentView.Exec(cmdKey,	commandData);
		}

		public override	bool QueryState(CommandKey cmdKey, CommandData commandData, ref	CommandStatus state)
		{
			if (cmdKey.Package == OwnerPackage.Guid)
			{
				if (cmdKey.Name == "Back" && m_mode	== Mode.WikiEditor && this.m_historyManager.HasPrevious)
				{
					state.State	= CommandState.Enabled;
					// The state is set to Enabled, but true is returned only while browsing a
					// clean page in wiki-editor mode.
					return (m_mode ==	Mode.WikiEditor	&& !Dirty	&& m_currentView is	BrowserView);
				}
				if (cmdKey.Name == "Forward" && m_mode	== Mode.WikiEditor && this.m_historyManager.HasNext)
				{
					state.State	= CommandState.Enabled;
					return (m_mode ==	Mode.WikiEditor	&&	!Dirty &&	m_currentView is BrowserView);
				}
				if (cmdKey.Name == "Browse")
				{
					state.State	=	(m_browserView.IsVisible ?	CommandState.Enabled : CommandState.Disabled);
					return (true);
				}
				if (cmdKey.Name == "EditWikiPage")
				{
					// For a read-only editor the command is claimed without touching the state
					// that was passed in.
					if (this.ReadOnly) return true;

					state.State	= (m_editorView.IsVisible ?	CommandState.Enabled : CommandState.Disabled);
					state.Text = "Edit";
					return (true);
				}
				if (cmdKey.Name == "Talk")
				{
					state.State	= (m_talkView.IsVisible ?	CommandState.Enabled : CommandState.Disabled);
					return (true);
				}
				if (cmdKey.Name == "History")
				{
					state.State	= (m_historyView.IsVisible ?	CommandState.Enabled : CommandState.Disabled);
					return (true);
				}
				if (cmdKey.Name == "Backlinks")
				{
					state.State	= (m_backLinksView.IsVisible ? CommandState.Enabled : CommandState.Disabled);
					return (true);
				}
			}
			else if	(cmdKey.Name ==	"SaveWikiPage" || cmdKey == Jalnora.Architecture.UI.Framework.Commands.CommandKeys.Core.Save)
			{
				state.State	= (Dirty && !this.ReadOnly ? CommandState.Enabled :	CommandState.Disabled);
				return (true);
			}

			else if (cmdKey.Name ==	"GotoPage")
			{
				state.State	= CommandState.Enabled;
				return (true);
			}

			// Commands not handled above are answered by the current view, or not at all when none
			// is set.
			return	m_currentView != null && m_currentView.QueryState(cmdKey, commandData, ref	state);
		}

		/// <summary>
		/// Tracing is suspended so the selection handler does not record the switch; the flag is
		/// cleared afterwards whatever it was before, which is why LoadDocumentation restores its
		/// own saved value.
		/// </summary>
		void SelectTab(IView view)
		{
			m_traceSuspended = true;
			foreach	(TabPage tpage in this.m_tabCollection)
			{
				IView sview = tpage.Tag	as IView;
				if (sview == view)
				{
					this.tabControl.SelectedTab	= tpage;
					break;
				}
			}
			m_traceSuspended = false;
		}

		/// <summary>
		/// Returns true when the object has no unknown parts or the user has already agreed; a Yes
		/// answer marks the list handled so the question is not asked again.
		/// </summary>
		private static bool CheckUnknownParts(	KBObject kbObject )
		{
			UnknownPartsList tmpUnknownPartsList = UnknownPartsList.Get(kbObject);
			if (tmpUnknownPartsList	== null	||	tmpUnknownPartsList.Handled) return	true;

			if (System.Windows.Forms.MessageBox.Show(Messages.FormatEditDocumentUnknownPart(kbObject.Name,	tmpUnknownPartsList.UnknownPartNames), Strings.EditDocument, System.Windows.Forms.MessageBoxButtons.YesNo,	System.Windows.Forms.MessageBoxIcon.Warning) ==	System.Windows.Forms.DialogResult.Yes)
			{
				tmpUnknownPartsList.Handled	= true;
				return (true);
			}

			return (false);
		}

		void tabControl_SelectionChanged(object	sender,	EventArgs e)
		{
			if (this.tabControl.SelectedTab	!=	null)
			{
				IView view = this.tabControl.SelectedTab.Tag as	IView;
				// If the user declines to edit an object with unknown parts, the previous tab is
				// reselected; m_currentView still holds it at this point.
				if (view == m_editorView &&	!CheckUnknownParts(this.KBObject)) 
				{
					SelectTab(m_currentView);	return;
				}

				m_currentView =	view;

				// While dirty, the newly selected view gets the in-memory document so it shows the
				// unsaved edits.
				if (Dirty)
				{
					m_currentView.SetDocumentation(Documentation);
				}
				
				// The toolbox takes its categories from the view when it describes them, otherwise
				// from this editor, which offers none.
				if (m_currentView	is IToolboxItemsDescriptor)
				{
					UIServices.Toolbox.ReloadCategories((IToolboxItemsDescriptor)this.m_currentView);
				}
				else
				{
					UIServices.Toolbox.ReloadCategories(this);
				}
				if (!	m_traceSuspended)
				{
					this.m_historyManager.Trace(Documentation, m_currentView);
				}
				this.m_currentView.SetFocus();
			}
		}

		#region IToolboxItemsDescriptor Members

		public Jalnora.Architecture.UI.Framework.Services.ICategoryDescriptor[] Categories
		{
			get	{	return null;	}
		}

		public Jalnora.Architecture.UI.Framework.Controls.IToolboxItem DefaultItem
		{
			get	{	return null;	}
		}

		#endregion

		#region IObjectsView Members
		public override int	Count
		{
			get	
			{	
				if (Documentation != null) return 1;
				return 0;	
			}
		}

        /// <summary>
        /// Returns the wrapper, creating it on first read, so property grids see the combined KB
        /// object and documentation properties.
        /// </summary>
        public override object SelectedObject
        {
            get
            {
                return DocWrapper;
            }
        }

		public override	System.Collections.ICollection	SelectedObjects
		{
			get
			{
				// Built from base.SelectedObject, not from the wrapper returned by the override
				// above.
				if (base.SelectedObject	== null) return null;
				return new object[]	{ base.SelectedObject };
			}
		}

		public override	System.Collections.ICollection	ObjectsToSave
		{
			get	{	return	null;	}
		}

		#endregion 

#region Code added to unsuscribe the singleton from the broker
		
		/// <summary>
		/// Clears navigation history when the KB closes, since its entries refer to that KB's
		/// documents.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterCloseKB")]
		public void OnAfterCloseKB( object	sender,	EventArgs args)
		{
			m_historyManager.Reset();
		}

		protected override void	Dispose(bool disposing)
		{
			if	( disposing	&& (components != null) )
			{
				components.Dispose();
			}

			EventsService.Events.Revoke( this );

			// Views left out of m_views were never released by Release, so they are released and
			// disposed here.
			foreach (var view in m_AllViews)
			{
				if (Array.IndexOf(m_views, view) == -1)
				{
					view.Release();
					view.Dispose();
				}
			}

			base.Dispose(disposing);
		}

#endregion

        private bool m_ReadOnly;
        private bool m_ObjectReadOnly;

        /// <summary>
        /// True when either the editor was set read-only or the read-only query in
        /// LoadDocumentation flagged the loaded object; the setter only changes the editor flag.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return this.m_ReadOnly || this.m_ObjectReadOnly;
            }
            set
            {
                m_ReadOnly = value;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hosts one tab page per visible view; pages carry their IView in Tag.
        /// </summary>
        private TabControl tabControl;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.tabControl = new TabControl();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Appearance = TabControl.VisualAppearance.MultiBox;
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.IDEPixelArea = true;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.Size = new System.Drawing.Size(546, 380);
			this.tabControl.TabIndex = 3;
			// 
			// CompositeWikiEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl);
			this.Name = "CompositeWikiEditor";
			this.Size = new System.Drawing.Size(546, 380);
			this.ResumeLayout(false);

        }
        #endregion
	}
}
