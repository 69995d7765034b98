/*
 * Keeps a full-text search index in step with the open knowledge base by passing save, delete and
 * batch events to the shared Indexer, and sets up the search tool windows, command target and
 * OpenSearch engines. PostInitialize has to run before the UI open and close handlers, because it
 * creates the CommandManager they use. A rename is detected across two events: the before-save
 * handler records a name in m_oldNames and the after-save handler compares it with the saved name.
 * A flag held from conversion start to finish makes most index handlers return early, so the index
 * is left alone during a conversion.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using Jalnora.Common.Threading;
using Jalnora.Packages.FullTextSearch.OpenSearch;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Packages.FullTextSearch.Synchronization;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Udm.Framework.Multiuser;

namespace Jalnora.Packages.FullTextSearch
{
	[Guid("EEEAE9EF-2624-43f8-85EF-2CF62CA7E20A")]
	public class Package : AbstractPackageUI
	{
		/// <summary>
		/// Read from the Guid attribute above, so it always equals the class's declared id.
		/// </summary>
		public static Guid guid = typeof(Package).GUID;

        SearchToolWindow toolWindow;
        IndexerMonitorToolwindow m_monitor;
        bool m_conversionRunning;
		CommandManager m_commandManager;

        /// <summary>
        /// Keyed by entity, holding the name seen before a save. An entry is removed only when a
        /// rename is found. An entry whose name did not change stays until the whole map is
        /// replaced on KB open, before close or on Close.
        /// </summary>
        Dictionary<Udm.Framework.EntityKey, string> m_oldNames = new Dictionary<Udm.Framework.EntityKey, string>();

		static Package ms_MyPackage;

		public Package()
			: base()
		{
			// The most recently constructed instance is kept statically and returned by My. A
			// second construction would replace it.
			ms_MyPackage = this;
		}

		internal static Package My
		{
			get
			{
				return ms_MyPackage;
			}
		}

        /// <summary>
        /// Creates at most one instance per tool window type and returns that same instance on
        /// later calls. Any other id yields null.
        /// </summary>
        public override IToolWindow CreateToolWindow(Guid toolWindowId)
        {
            if (toolWindowId == typeof(SearchToolWindow).GUID)
            {
                if (toolWindow == null)
                    toolWindow = new SearchToolWindow();

                return toolWindow;
            }
            else if (toolWindowId == typeof(IndexerMonitorToolwindow).GUID)
            {
                if (m_monitor == null)
                    m_monitor = new IndexerMonitorToolwindow();

                return m_monitor;
            }

            return null;
        }

		/// <summary>
		/// Order matters. LoadCommandTargets creates m_commandManager, which the last call needs,
		/// and LoadSearchEngines loads saved engines before CheckFirstRun checks whether any exist.
		/// </summary>
		public override void PostInitialize()
		{
			LoadCommandTargets();

			LoadSearchEngines();

			LoadCategories();

			CheckFirstRun();

            // Declares a per-user boolean INDEXERPAUSED, default false. ResumeIndexer reads it on
            // each KB open or version change.
            PropertiesDefinition pd = new PropertiesDefinition("");
            pd.AddDefinition("INDEXERPAUSED", typeof(bool), false);
            base.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey(typeof(KBUser)), pd);

            m_commandManager.AddHelpSearchEngineOption();
		}

        [EventSubscription("event://KnowledgeBase/BeforeSaveKBObject")]
        public void OnBeforeSaveKBObject(object sender, KBObjectEventArgs args)
        {
            // Nothing is recorded for key id 0 or while importing.
            if (args.Key.Id == 0 || IsImporting(args.KB))
           	 return;

            // The property's previous value is taken first. When it is null the current name is
            // stored instead, so the entry equals the saved name and no rename is reported later.
            string oldName = (string)args.KBObject.GetPropertyDescriptor("Name").PreviousValue;
            if (oldName == null)
                oldName = args.KBObject.GetPropertyValue<string>("Name");

            //if name dont work, don't use on AfterSaveKBObject
            if (oldName != null)
                m_oldNames[args.Key] = oldName;
        }

        [EventSubscription("event://KnowledgeBase/ConversionStarted")]
        public void OnConversionStarted(object sender, EventArgs e)
        {
            m_conversionRunning = true;
        }

        [EventSubscription("event://KnowledgeBase/ConversionFinished")]
        public void OnConversionFinished(object sender, EventArgs e)
        {
            m_conversionRunning = false;
        }

		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnAfterSaveKBObject(object sender, KBObjectSaveEventArgs args)
		{
            // Only normal saves outside a conversion or import reach the indexer.
            if (m_conversionRunning || args.SaveType != KBObject.SaveType.Normal)
                return;

            if (IsImporting(args.KB))
                return;

            bool isRename = false;

            // For example, stored "Orders" and saved "Order" sets isRename and drops the entry.
            // Equal names leave the entry in place and index the object as a plain update.
            if (m_oldNames.ContainsKey(args.Key) && m_oldNames[args.Key] != args.KBObject.Name)
            {
                m_oldNames.Remove(args.Key);
                isRename = true;
            }

            Indexer.Instance.AddContent(args.KBObject, isRename);
		}

        bool IsImporting(KnowledgeBase kb)
        {
            // Either source counts: the knowledge manager's import flag, or a KB state of
            // "Importing" for this design model at the KB's location.
            return BLServices.KnowledgeManager.GetIsImporting(kb) ||
                KBStateManager.GetCurrentState(kb.Location, kb.DesignModel.Id) == "Importing";
        }

		[EventSubscription("event://KnowledgeBase/AfterDeleteKBObject")]
		public void OnAfterDeleteKBObject(object sender, KBObjectEventArgs args)
		{
            if (m_conversionRunning)
                return;

            Indexer.Instance.RemoveContent(args.KBObject);
		}

        [EventSubscription("event://KnowledgeBase/BeforeBatchOperation")]
        public void OnBeforeBatchOperation(object sender, BatchOperationEventArgs args)
        {
            // Suspend is skipped while a conversion runs, as is the matching resume in
            // AfterBatchOperation.
            if (m_conversionRunning)
                return;

            // Indexing stays suspended until the matching AfterBatchOperation resumes it for the
            // batch's model.
            Indexer.Instance.SuspendIndexing();
        }

        [EventSubscription("event://KnowledgeBase/AfterBatchOperation")]
        public void OnAfterBatchOperation(object sender, BatchOperationEventArgs args)
        {
            if (m_conversionRunning)
                return;

            Indexer.Instance.ResumeIndexing(args.Model);
        }

		public override string Name
		{
			get { return "FullTextSeach"; }
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);

			Jalnora.Architecture.Common.Objects.KBCategory.AddDynamicMemberProvider(new DynamicMemberProvider());
		}

        [EventSubscription("event://KnowledgeBase/KBOpened")]
        public override void OnAfterOpenKB(object sender, KBEventArgs e)
        {
            if (m_conversionRunning)
                return;

            // The base handler runs only outside a conversion.
            base.OnAfterOpenKB(sender, e);

            //New KB, new dict
            m_oldNames = new Dictionary<Udm.Framework.EntityKey, string>();

            // Registers the index for the design model at the KB location, then applies the user's
            // stored pause choice.
            Indexer.Instance.RegisterIndex(e.KnowledgeBase.DesignModel, e.KnowledgeBase.Location);

            ResumeIndexer(e.KnowledgeBase);
        }

        [EventSubscription("event://UI/AfterOpenKB")]
        public void OnAfterOpenKBUI(object sender, EventArgs e)
        {
            if (UIServices.Environment.InvokeRequired)
            {
                // The event may be raised off the UI thread. In that case the handler re-runs
                // itself on the UI thread and returns, so the command manager is only touched
                // there.
                UIServices.Environment.Invoke(new Action(() => OnAfterOpenKBUI(sender, e)));
                return;
            }

            m_commandManager.AddCurrentKBSearchOption();
        }

        [EventSubscription("event://KnowledgeBase/AfterCloseKB")]
        public void OnAfterCloseKB(object sender, EventArgs e)
        {
            if (UIServices.Environment.InvokeRequired)
            {
                UIServices.Environment.Invoke(new Action(() => OnAfterCloseKB(sender, e)));
                return;
            }

            m_commandManager.RemoveCurrentKBSearchOption();
        }

        [EventSubscription("event://KnowledgeBase/AfterSetActiveVersion")]
		private void Architecture_AfterSetActiveVersion(object sender, KBVersionEventArgs args)
		{
            if (m_conversionRunning)
                return;

            // Drops the current index connection before registering one for the newly active model
            // version. ResumeIndexer then passes the KB's design model when resuming.
            Indexer.Instance.Disconnect();

            Indexer.Instance.RegisterIndex(args.KBVersion.ModelVersion, args.KnowledgeBase.Location);

            ResumeIndexer(args.KnowledgeBase);
		}

        void ResumeIndexer(KnowledgeBase kb)
        {
            // A stored true pauses indexing. Otherwise indexing resumes for the design model.
            if (kb.User.GetPropertyValue<bool>("INDEXERPAUSED"))
                Indexer.Instance.UserPauseIndexing();
            else
                Indexer.Instance.UserResumeIndexing(kb.DesignModel);
        }

        [EventSubscription("event://KnowledgeBase/BeforeCloseKB")]
		public void OnBeforeCloseKB(object sender, KBEventArgs args)
		{
            if (m_conversionRunning)
                return;

			// Disconnects the index and discards names remembered for the closing KB.
			Indexer.Instance.Disconnect();
			m_oldNames = new Dictionary<Udm.Framework.EntityKey, string>();
		}

		public override void Close()
		{
            m_oldNames = new Dictionary<Udm.Framework.EntityKey, string>();
		}

		#region Private Methods

		private void LoadCommandTargets()
		{
			// The search window the command manager shows its results in: the one CreateToolWindow hands out.
			m_commandManager = new CommandManager((SearchToolWindow)CreateToolWindow(typeof(SearchToolWindow).GUID));
			AddCommandTarget(m_commandManager);
		}

		private void LoadSearchEngines()
		{
			try
			{
				// Every *.opensearch.xml in the user app-data folder is loaded. A failing file, or
				// a missing folder, ends the loop and is only logged, and engines already loaded
				// stay loaded.
				foreach (string file in System.IO.Directory.GetFiles(PathHelper.UserAppDataPath, "*.opensearch.xml"))
				{
					Jalnora.Packages.FullTextSearch.OpenSearch.SearchManager.Instance.LoadSearchEngine(file);
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
			}
		}

		private void LoadCategories()
		{
			UIServices.ToolsOptions.RegisterCategory(Settings.Category);
		}

		private void EnsureGxSearch()
		{
			// Builds the GXSearch engine with its result URL and a definition file path in the
			// app-data folder, then loads it. CheckFirstRun calls this on every start.
			SearchEngine gxSearch = new SearchEngine("GXSearch", "Search GXSearch",
				new OpenSearchUrl("text/html", "http://www3.search.example/search/results.aspx?{searchTerms}", "GET"), System.IO.Path.Combine(PathHelper.UserAppDataPath, "GxSearch.opensearch.xml"));

			SearchManager.Instance.LoadSearchEngine(gxSearch);
		}

		private void CheckFirstRun()
		{
			// First run means settings not yet marked initialized and no engines loaded from disk.
			// Then three more engines are added, and GXSearch becomes current and default.
			if (!Settings.GeneralSettings.AlreadyInitialized &&
				SearchManager.Instance.SearchEngines.Count == 0)
			{
				this.EnsureGxSearch();

				try
				{
					SearchManager.Instance.AddSearchEngine("Google", "Search Google",
						new OpenSearchUrl("text/html", "http://www.google.com/search?q=TEST&src={referrer:source?}", "GET"));

					SearchManager.Instance.AddSearchEngine("Yahoo", "Search Yahoo",
						new OpenSearchUrl("text/html", "http://search.yahoo.com/search?p=TEST&src={referrer:source?}", "GET"));

					SearchManager.Instance.AddSearchEngine("Windows Live", "Search Window Live",
							new OpenSearchUrl("text/html", "http://search.live.com/results.aspx?q=TEST&amp;mkt=es-es&amp;FORM=IEFM&amp;src={referrer:source?}", "GET"));

					// Reached only if none of the adds above threw.
					SearchManager.Instance.CurrentSearchEngine = "GXSearch";
					Settings.GeneralSettings.DefaultSearchEngine = "GXSearch";
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(Messages.DefaultSearchEnginesLoadingError, ex);
				}

				// Set even after a logged failure, so the default engines are not retried on later
				// starts.
				Settings.GeneralSettings.AlreadyInitialized = true;
			}
			else
			{
				this.EnsureGxSearch();
			}
		}

        #endregion

    }

}
