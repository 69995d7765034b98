using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Packages
{
	/// <summary>
	/// Base of the packages with a user interface: besides the object types of
	/// <see cref="AbstractPackage"/>, a package registers the editors of its parts, the document
	/// managers of its object types, its commands (each with an execute and a query handler) and
	/// other command targets, which are asked in the order they were added.
	/// </summary>
	public abstract class AbstractPackageUI : AbstractPackage, IGxPackageUI, ICommandTarget, IDynamicMenuUpdater, IDocumentManagerServiceProvider
	{
		private readonly Dictionary<Guid, IEditorBuilder> m_Editors = new Dictionary<Guid, IEditorBuilder>();
		private readonly Dictionary<Guid, IControllerBuilder> m_Controllers = new Dictionary<Guid, IControllerBuilder>();
		private readonly List<IDocumentManagerMap> m_DocumentManagers = new List<IDocumentManagerMap>();
		private readonly Dictionary<CommandKey, KeyValuePair<ExecHandler, QueryHandler>> m_Commands = new Dictionary<CommandKey, KeyValuePair<ExecHandler, QueryHandler>>();
		private readonly List<ICommandTarget> m_CommandTargets = new List<ICommandTarget>();

		#region Registration

		/// <summary>
		/// The editor of the part type; a later registration for the same part replaces it.
		/// </summary>
		protected void AddEditor<TView>(Guid partType) where TView : IGxView, new()
		{
			m_Editors[partType] = new EditorBuilder<TView>();
		}

		protected void AddController<TController>(Guid partType) where TController : IGxPartController, new()
		{
			m_Controllers[partType] = new ControllerBuilder<TController>();
		}

		protected void AddDocumentManager<TManager>(Guid objectType) where TManager : IDocumentManagerService, new()
		{
			m_DocumentManagers.Add(new DocumentManagerMap(objectType, new TManager()));
		}

		protected void AddCommand(CommandKey commandKey, ExecHandler executionHandler, QueryHandler queryHandler)
		{
			m_Commands[commandKey] = new KeyValuePair<ExecHandler, QueryHandler>(executionHandler, queryHandler);
		}

		protected void AddCommandTarget(ICommandTarget target)
		{
			m_CommandTargets.Add(target);
		}

		#endregion

		#region IGxPackageUI Members

		public virtual ICommandTarget GetCommandTarget()
		{
			return this;
		}

		public virtual IGxView GetView(Guid partType)
		{
			IEditorBuilder builder;
			return m_Editors.TryGetValue(partType, out builder) ? builder.Create() : null;
		}

		public virtual IGxPartController GetViewController(Guid partType)
		{
			IControllerBuilder builder;
			return m_Controllers.TryGetValue(partType, out builder) ? builder.Create() : null;
		}

		/// <summary>
		/// The tool window of the id; null when the package has none.
		/// </summary>
		public virtual IToolWindow CreateToolWindow(Guid toolWindowId)
		{
			return null;
		}

		/// <summary>
		/// The nodes the package adds under a node of the model tree (as the root); none by
		/// default.
		/// </summary>
		public virtual IEnumerable<IModelTreeNode> GetModelTreeNodes(IModelTreeNode nodeTree)
		{
			yield break;
		}

		/// <summary>
		/// The nodes the package adds to the preferences tree; none by default.
		/// </summary>
		public virtual IEnumerable<IModelTreeNode> GetPreferencesNodes()
		{
			yield break;
		}

		public virtual IDynamicMenuUpdater GetDynamicMenuUpdater()
		{
			return this;
		}

		#endregion

		#region ICommandTarget Members

		/// <summary>
		/// Runs the command's own handler, else asks the command targets in order; false when
		/// none handles it.
		/// </summary>
		public virtual bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			KeyValuePair<ExecHandler, QueryHandler> handlers;
			if (m_Commands.TryGetValue(cmdKey, out handlers) && handlers.Key != null)
				return handlers.Key(commandData);

			foreach (ICommandTarget target in m_CommandTargets)
			{
				if (target.Exec(cmdKey, commandData))
					return true;
			}
			return false;
		}

		public virtual bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			KeyValuePair<ExecHandler, QueryHandler> handlers;
			if (m_Commands.TryGetValue(cmdKey, out handlers) && handlers.Value != null)
				return handlers.Value(commandData, ref status);

			foreach (ICommandTarget target in m_CommandTargets)
			{
				if (target.QueryState(cmdKey, commandData, ref status))
					return true;
			}
			return false;
		}

		#endregion

		#region IDynamicMenuUpdater Members

		public virtual bool UpdateDynamicMenu(IDynamicMenuList dynamicMenu, DynamicMenuData data)
		{
			return false;
		}

		#endregion

		#region IDocumentManagerServiceProvider Members

		public IEnumerable<IDocumentManagerMap> GetDocumentManagers()
		{
			return m_DocumentManagers;
		}

		#endregion
	}
}
