/*
 * Adds a UI package that puts one preferences tree node into the model explorer, with one child
 * node for each cloud application stored for the current knowledge base. On initialization it also
 * registers a command target. When the after-deploy cloud event fires, it flags that same node for
 * reload. If a particular tool window is open and is a model viewer, it tells that viewer about
 * the model change.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.GxCloud.UI.Managers;

namespace Jalnora.Packages.GxCloud.UI
{
	[System.Runtime.InteropServices.Guid("8D20CDA6-68D1-4739-B252-E4195FF75C58")]
	internal class Package : AbstractPackageUI
	{
		/// <summary>
		/// A single instance is created here and returned by every preferences query, so the deploy
		/// handler flags the node the tree actually shows.
		/// </summary>
		private readonly GxCloudNode m_CloudNode;

		public Package()
		{
			m_CloudNode = new GxCloudNode();
		}

		public override string Name
		{
			get { return "GeneXus Cloud Tools UI"; }
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);

			this.AddCommandTarget(new CommandManager());
		}

		public override IEnumerable<IModelTreeNode> GetPreferencesNodes()
		{
			yield return m_CloudNode;
		}

		[Microsoft.Practices.CompositeUI.EventBroker.EventSubscription("event://KnowledgeBase/Cloud_AfterDeployApp")]
		private void OnAfterDeployApplication(object sender, KBModelEventArgs args)
		{
			// Sets the reload flag on the shared node before touching any tool window, so the flag
			// is set even when no window is found.
			m_CloudNode.ShouldReload = true;
			IToolWindowsService toolWindows = UIServices.ToolWindows;
			IToolWindow window;
			Guid toolWindowGuid = new Guid("34EA746F-69AB-4e65-AC13-7A0E5B8929E2");
			// If the window is not open, TryGet fails and the reload flag is the only effect.
			if (toolWindows.TryGet(toolWindowGuid, out window))
			{
				var mdlViewer = window as IModelViewer;
				if (mdlViewer != null)
				{
					// The viewer update is queued through BeginInvoke rather than called directly
					// inside the event handler.
					UIServices.Environment.BeginInvoke(() => mdlViewer.OnModelChange(args.KBModel));
				}
			}
		}

		private class GxCloudNode : AbstractNode
		{
			public override string Text
			{
				get { return Resources.Messages.GeneXusCloud; }
			}

			public override System.Drawing.Icon SelectedIcon
			{
				get { return Resources.Images.CloudDeploys; }
			}

			public override object Data
			{
				get { return null; }
			}

			/// <summary>
			/// Both node types return this package's GUID but different keys, and the key decides
			/// which context menu appears.
			/// </summary>
			public override bool GetContextMenu(out Guid package, out string key)
			{
				package = typeof(Package).GUID;
				key = "GXCloudPreferencesContext";

				return true;
			}


			protected override void ReloadNodes(List<IModelTreeNode> nodes)
			{
				// Each application returned for the current knowledge base becomes one child, in
				// the order returned.
				foreach (Jalnora.GxCloud.Common.Entities.Application app in
					Jalnora.GxCloud.Common.Entities.CloudDataEntity.Get(UIServices.KB.CurrentKB))
				{
					nodes.Add(new AppNode(app));
				}
			}
		}

		private class AppNode : AbstractNode
		{
			private readonly Jalnora.GxCloud.Common.Entities.Application m_App;

			public AppNode(Jalnora.GxCloud.Common.Entities.Application app)
			{
				this.m_App = app;
			}

			public override string Text
			{
				get
				{
					// For example, Name "Shop" with an empty TargetName shows "Shop", and with
					// TargetName "Prod" it shows "Shop on Prod".
					if (string.IsNullOrEmpty(this.m_App.TargetName))
					{
						return this.m_App.Name;
					}
					else
					{
						return this.m_App.Name + " on " + this.m_App.TargetName;
					}

				}
			}

			public override System.Drawing.Icon SelectedIcon
			{
				get { return Resources.Images.CloudApplication; }
			}

			public override object Data
			{
				// Returns the application entity as node data, while the parent node returns null.
				get { return this.m_App; }
			}

			public override bool GetContextMenu(out Guid package, out string key)
			{
				package = typeof(Package).GUID;
				key = "DeployedAppContext";

				return true;
			}
		}
	}
}
