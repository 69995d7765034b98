/*
 * Plugs a wiki package into the host UI. Initialize registers a documentation category, wiki
 * editors, document managers, a tools-options category and a synchronization command, and
 * subscribes to knowledge base and model changes. A knowledge base change sets a flag that the
 * next non-null model change consumes to start the icon cache and reset the wiki manager. Saves,
 * deletes and imports trigger one deferred reload of the wiki root node in the model tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Controls;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.ModelExplorer;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.UI;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Services;
using CaldaTro.Common;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;
using CaldaTro.UI.Resources;
using Jalnora.Packages.WikiEngine.Resources;
using Jalnora.Wiki.UI.Common;
using Jalnora.Wiki.UI.Common.Editors;
using Microsoft.Practices.CompositeUI.EventBroker;

using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;

namespace Jalnora.Packages.WikiEngine
{
	[Guid("9DB94A82-19F1-45df-A359-9A1C7E0A3A43")]
	public class Package : AbstractPackageUI
	{
		/// <summary>
		/// The static category Guid declared below is already set here, because static fields are
		/// initialized before any instance constructor runs.
		/// </summary>
		private KBObjectCategoryDescriptor m_categoryDescriptor = new KBObjectCategoryDescriptor(m_categoryGuid, "Documentation", Images.ObjectDocumentation);
		static readonly Guid m_guid = new Guid("9DB94A82-19F1-45df-A359-9A1C7E0A3A43");
		static readonly Guid m_categoryGuid = new Guid("38E2D36B-1E01-4dd2-B06C-C38C13516096");

		private RootNode m_rootNode = new RootNode();
		/// <summary>
		/// Each constructor overwrites this, so My returns the most recently constructed package.
		/// </summary>
		private static Package m_package;
		/// <summary>
		/// Set when a non-null knowledge base becomes current, and cleared by the next change to a
		/// non-null model.
		/// </summary>
		private bool m_kbChanged = false;
		/// <summary>
		/// True from when a reload is queued until it finishes, so a burst of save events queues
		/// only one reload.
		/// </summary>
		private bool m_ReloadPending;

		#region Constructor
		public Package()
		{
			m_package = this;
		}
		public static Package My { get { return m_package; } }

		public Guid Guid { get { return m_guid; } }
		#endregion

		#region Properties

		public override string Name
		{ 
			get { return "Wiki";} 
		}
		#endregion

		public override IEnumerable<IModelTreeNode> GetModelTreeNodes(IModelTreeNode nodeTree)
		{
			// Nodes are added only under the model root; any other parent gets none.
			if (nodeTree is ModelRootNode)
			{
				yield return m_rootNode;

				if (Jalnora.Core.UI.CoreBase.Core.Hooker.SupportObject(KBObjectDescriptor.Get(typeof(WikiFileKBObject).GUID)))
					yield return new FilesNode();
			}
		}

		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (cmdKey == CommandKeys.Wiki.GotoPage)
			{
				// A page path is expected as the only parameter; any other count falls through to
				// the base handler.
				if (commandData.Parameters.Length == 1)
				{
					string path = commandData.Parameters[0].ToString();
					WikiManager.Instance.Show(path);
					return true;
				}
			}

			return base.Exec(cmdKey, commandData);
		}

		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			if (cmdKey == CommandKeys.Wiki.GotoPage)
			{
				// Enabled only while the KB service exists and has a current knowledge base.
				status.State = (UIServices.KB != null && UIServices.KB.CurrentKB != null) ? CommandState.Enabled : CommandState.Disabled;
				return true;
			}

			return base.QueryState(cmdKey, commandData, ref status);
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);
			LoadWikiPackage();

			UIServices.KB.CurrentKBChanged += new KBEventHandler(KB_CurrentKBChanged);
			UIServices.KB.CurrentModelChanged += new ModelEventHandler(KB_CurrentModelChanged);

			ConfigurationCategory category = new WikiConfigurationCategory("Wiki", Jalnora.Packages.WikiEngine.Resources.Strings.Wiki);
			if (UIServices.IsToolsOptionsAvailable)
			{
				UIServices.ToolsOptions.RegisterCategory(category);
			}

			// The command key combines this package's Id with "Synchronization"; its query handler
			// always reports Enabled.
			AddCommand(new Jalnora.Common.Framework.Commands.CommandKey(this.Id, "Synchronization"), ExecSynchronization, QuerySynchronization);
		}

		private bool ExecSynchronization(CommandData commandData)
		{
			using (SynchronizationWindow sw = new SynchronizationWindow())
			{
				sw.ShowDialog(UIServices.Environment.MainWindow);
				// Flush runs after the modal dialog closes and before the window is disposed.
				sw.Flush();
			}
			return true;
		}

		private bool QuerySynchronization(CommandData commandData, ref CommandStatus status)
		{
			status = new CommandStatus(CommandState.Enabled);
			return true;
		}

		void KB_CurrentModelChanged(KBModel previousModel, KBModel model)
		{
			// Only the first non-null model after a knowledge base change restarts the cache. For
			// example, opening a KB sets the flag, its first model starts the cache and clears it,
			// and a later model switch in the same KB hides the wiki instead.
			if (model != null && m_kbChanged)
			{
				m_kbChanged = false;
				IconsCache.Instance.Start(model);
				WikiManager.ResetModel();
			}
			else
			{
				WikiManager.Instance.Hide();
			}
		}

		void KB_CurrentKBChanged(KnowledgeBase kb)
		{
			if (kb != null)
			{
				m_kbChanged = true;
			}
			else
			{
				// A null knowledge base means none is current, so all wiki state is reset.
				WikiManager.ResetAll();
			}

		}

		[EventSubscription("event://KnowledgeBase/BeforeCloseKB")]
		public void OnBeforeCloseKB(object sender, KBEventArgs args)
		{
			// Later reloads target this new node, not the one shown for the closing knowledge
			// base.
			m_rootNode = new RootNode();
		}

		public override IToolWindow CreateToolWindow(Guid toolWindowId)
		{
			return null;
		}

		private void LoadWikiPackage()
		{
			AddCategory(m_categoryDescriptor.Id, m_categoryDescriptor.Name, m_categoryDescriptor.Icon);

			// WIKI Editors
			AddEditor<CompositeWikiEditor>(typeof(DocumentationPart).GUID);
			AddEditor<CompositeWikiEditor>(typeof(HelpPart).GUID);

			// WIKI KbObjects
			AddDocumentManager<WikiManager>(typeof(WikiPageKBObject).GUID);
			AddDocumentManager<WikiManager>(typeof(WikiFileKBObject).GUID);
			AddDocumentManager<WikiManager>(typeof(KBCategory).GUID);

			// Runs after the editors and managers are registered, using the Guid from the package
			// attribute.
			OwnerPackage.Guid = Package.My.Guid;
		}

		[EventSubscription("event://KnowledgeBase/AfterDeleteKBObject")]
		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnKBObjectSaved(object sender, KBObjectEventArgs args)
		{
			// Saves during an import are skipped; OnAfterImport reloads once when the import ends.
			if (BLServices.KnowledgeManager.GetIsImporting(args.KB))
				return;

			Reload();
		}

		private void Reload()
		{
			if (!m_ReloadPending)
			{
				m_ReloadPending = true;

				// The reload is deferred through the environment's BeginInvoke. The flag is
				// cleared in finally, so a failing reload is logged and does not block later ones.
				UIServices.Environment.BeginInvoke(new Action(() =>
					{
						try
						{
							if (UIServices.IsModelTreeAvailable && UIServices.ModelTree.GetModelTree() != null)
							{
								UIServices.ModelTree.GetModelTree().OnTreeNodeChanged(
									m_rootNode,
									new TreeNodeChangedEventArgs(m_rootNode, TreeNodeAction.Reload));
							}
						}
						catch (Exception ex)
						{
							ExceptionManager.LogException(ex);
						}
						finally
						{
							m_ReloadPending = false;
						}
					}));
			}
		}

		[EventSubscription("event://KnowledgeBase/AfterImport")]
		public void OnAfterImport(object sender, KMImportEventArgs args)
		{
			Reload();
		}
	}
}
