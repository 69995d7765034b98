/*
 * Keeps one Command per CommandKey, binds toolbar tools, buttons and other invokers to it, and
 * works out each command's state and execution through a chain of command targets. The chain runs
 * the targets that come before packages, then the package that defined the command, then the
 * targets that come after. Once a target manager is assigned, application idle events refresh
 * command states and then hide popup menus that have nothing visible in them. Execution comes back
 * in through each Command's ExecuteAction event and walks the same chain. While states are being
 * queried, execution is ignored, and while a dropdown is open, querying is paused.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Services;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI.Commands;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.Definition;
using System.Linq;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;

namespace Jalnora.FrameworkDE.Commands
{
	#region CommandManager
	public class CommandManager : ICommandManager
	{
		#region Fields

		/// <summary>
		/// Compares by identity, so the target chain drops a repeated instance even if a target
		/// overrides Equals; a null item hashes to 0.
		/// </summary>
		private class ReferenceEquality<T> : EqualityComparer<T> where T : class
		{
			public override bool Equals(T x, T y)
			{
				return Object.ReferenceEquals(x, y);
			}

			public override int GetHashCode(T obj)
			{
				return obj != null ? obj.GetHashCode() : 0;
			}

		}

		/// <summary>
		/// Shared by every Command created in AddInvoker; maps the ToolBase and Button invoker
		/// types to BasicCommandAdapter.
		/// </summary>
		private readonly CommandAdapterMapService m_AdapterService;

		/// <summary>
		/// Entries are created lazily by AddInvoker and are never removed here; RemoveInvoker only
		/// detaches an invoker.
		/// </summary>
		private readonly Dictionary<CommandKey, Command> m_Commands =
			new Dictionary<CommandKey, Command>();

		/// <summary>
		/// The query and execute paths dereference this, so it must be assigned before commands are
		/// queried or run.
		/// </summary>
		private ICommandTargetManager m_TargetManager;
		/// <summary>
		/// True only while QueryCommands applies states, so that any ExecuteAction raised meanwhile
		/// is dropped.
		/// </summary>
		private bool m_ExecSuspended;
		/// <summary>
		/// Starting at MinValue makes the first idle pass run at once and do a full query.
		/// </summary>
		private DateTime m_LastIdleQuery = DateTime.MinValue;
		private DateTime m_LastIdleFullQuery = DateTime.MinValue;
		/// <summary>
		/// Commands whose package equals this Guid start a query as Visible instead of
		/// DefaultState.
		/// </summary>
		private readonly Guid m_CoreGuid = new Guid("98121D96-A7D8-468b-9310-B1F468F812AE");
		#endregion

		#region Constructors

		public CommandManager()
		{
			m_AdapterService = new CommandAdapterMapService();
			m_AdapterService.Register(typeof(ToolBase), typeof(BasicCommandAdapter));
			m_AdapterService.Register(typeof(Button), typeof(BasicCommandAdapter));
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Skips work while a dropdown is open or the main window is minimized. Passes are
		/// throttled: a pass 300 ms after the last one does nothing, one after 600 ms queries only
		/// the active menu items, and every 5 s it queries all commands instead.
		/// </summary>
		private void ApplicationIdle(object sender, EventArgs e)
		{
			if (QuerySuspended || MdiMainWindow.Environment.WindowState == FormWindowState.Minimized)
				return;

			if (m_LastIdleQuery.AddMilliseconds(500) < DateTime.Now)
			{
				try
				{
					// Errors are only logged, so a failing query does not stop later idle passes.
					using (new ScopedValuesCache())
					{
						m_LastIdleQuery = DateTime.Now;

						//cada 5 seg
						if (m_LastIdleFullQuery.AddSeconds(5) < DateTime.Now)
						{
							m_LastIdleFullQuery = DateTime.Now;
							QueryAllCommands();
						}
						else
							QueryCommands();
					}
				}
				catch (Exception ex)
				{
                    ExceptionManager.LogException(ex);
                }
			}
		}

		public void QueryAllCommands()
		{
			QueryCommands(m_Commands.Values, true);
		}

		public void QueryCommands()
		{
			QueryCommands(CommandManager.GetActiveCommands());
		}

		/// <summary>
		/// Keys of the menu items now active; keys with no registered Command are dropped later by
		/// GetCommands.
		/// </summary>
		private static IEnumerable<CommandKey> GetActiveCommands()
		{
			return MdiMainWindow.Environment.Menu.GetActiveItems().Select(item => item.CommandKey);
		}

		public void QueryCommands(IEnumerable<CommandKey> commandsToQuery)
		{
			if (commandsToQuery != null)
				QueryCommands(GetCommands(commandsToQuery), true);
		}

		public CommandStatus GetCommandStatus(CommandKey cmdKey)
		{
			return GetCommandStatus(cmdKey, false);
		}

		/// <summary>
		/// Returns a clone, so callers cannot change the stored status, and returns null for an
		/// unknown key. Forcing a query refreshes only this command and leaves popup visibility
		/// alone.
		/// </summary>
		public CommandStatus GetCommandStatus(CommandKey cmdKey, bool forceQueryState)
		{
			Command cmd;

			if (m_Commands.TryGetValue(cmdKey, out cmd))
			{
				if (forceQueryState)
				{
					this.QueryCommands(new Command[] { cmd }, false);
				}
				return cmd.Status.Clone() as CommandStatus;
			}

			return null;
		}

		public IEnumerable<CommandStatus> GetCommandStatus(IEnumerable<CommandKey> cmdKeys)
		{
			return GetCommandStatus(cmdKeys, false);
		}

		public IEnumerable<CommandStatus> GetCommandStatus(IEnumerable<CommandKey> cmdKeys, bool forceQueryState)
		{
			// Materialized so that keys are looked up once and the statuses read come from the
			// same commands that were queried.
			IEnumerable<Command> commands = GetCommands(cmdKeys).ToList();
			if (forceQueryState)
			{
				this.QueryCommands(commands, false);
			}

			// Lazy: the clones are taken only when the caller enumerates the result.
			return commands.Select(cmd => cmd.Status.Clone() as CommandStatus);
		}

		/// <summary>
		/// Unknown keys are skipped silently, so the result can be shorter than the input.
		/// </summary>
		private IEnumerable<Command> GetCommands(IEnumerable<CommandKey> commandKeys)
		{
			foreach (CommandKey key in commandKeys)
			{
				Command cmd;

				if (m_Commands.TryGetValue(key, out cmd))
					yield return cmd;
			}
		}

		/// <summary>
		/// The before and after chains are copied once for the whole batch. For each command, the
		/// first target whose QueryState returns true becomes its CurrentTarget, and whatever that
		/// target wrote into the status by ref is stored. ToolBarManager updates are bracketed,
		/// with EndUpdate in finally.
		/// </summary>
		private void QueryCommands(IEnumerable<Command> commandsToQuery, bool refreshMenus)
		{
			m_ExecSuspended = true;
			MdiMainWindow.Environment.ToolBarManager.BeginUpdate();
			try
			{
				List<ICommandTarget> listBefore = new List<ICommandTarget>(m_TargetManager.BeforePackageChainOfCommand());
				List<ICommandTarget> listAfter = new List<ICommandTarget>(m_TargetManager.AfterPackageChainOfCommand());

				bool foundTarget;
				CommandStatus defaultStatus;
				CommandData data;

				using (var cache = new ScopedModelObjectCache())
				{
					foreach (Command cmd in commandsToQuery)
					{
						foundTarget = false;
						// For example, a command from the core package starts Visible; any other
						// starts with DefaultState.
						defaultStatus = new CommandStatus((cmd.Key.Package == m_CoreGuid) ?
							CommandState.Visible : CommandState.DefaultState);

						// Context comes from the last context menu or from the navigator, as
						// BuildCommandData decides.
						data = BuildCommandData(CommandData.Empty, cmd);

						foreach (ICommandTarget target in GetTargetList(null, listBefore, listAfter, cmd.Key))
						{
							if (target.QueryState(cmd.Key, data, ref defaultStatus))
							{
								cmd.CurrentTarget = target;
								foundTarget = true;
								break;
							}
						}
						// The status is stored even when no target claims the command, but
						// CurrentTarget is then cleared so that execution walks the full chain.
						cmd.Status = defaultStatus;
						if (!foundTarget)
							cmd.CurrentTarget = null;
					}
				}
			}
			finally
			{
				m_ExecSuspended = false;
				MdiMainWindow.Environment.ToolBarManager.EndUpdate();
			}
			// Runs after EndUpdate, and only for idle-driven and public queries; forced
			// single-status queries skip it.
			if (refreshMenus)
				HideEmptyPopups();
		}

		private void HideEmptyPopups()
		{
			try
			{
				foreach (ToolBase tool in MdiMainWindow.Environment.ToolBarManager.Tools)
				{
					PopupMenuTool popup = tool as PopupMenuTool;
					if (popup != null)
						SetPopupMenuVisibility(popup);
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
			}
		}

		/// <summary>
		/// Nested popups are processed before their own child is tested, and the scan stops at the
		/// first visible child.
		/// </summary>
		private static void SetPopupMenuVisibility(PopupMenuTool popup)
		{
			bool visible = false;
			foreach (ToolBase tool in popup.Tools)
			{
				PopupMenuTool innerPopup = tool as PopupMenuTool;
				if (innerPopup != null)
					SetPopupMenuVisibility(innerPopup);

				// A tool counts as visible if its instance setting is True, or if it is Default
				// and the shared setting is visible; an instance setting of False hides it
				// whatever the shared value.
				if (tool.InstanceProps.Visible == DefaultableBoolean.True ||
					tool.InstanceProps.Visible == DefaultableBoolean.Default && tool.SharedProps.Visible)
				{
					visible = true;
					break;
				}
			}

			
			//Si el toolbar es IDynamicMenuList y esta marca que no se maneja automaticamente la visibilidad no la manejamos
			//y dejamos que sea el desarrollador quien determine cuando se muestra y cuando no el toolbar.
			IDynamicMenuList dynamicMenuList = popup as IDynamicMenuList;
			if (dynamicMenuList == null || dynamicMenuList.AutoManageVisibility)
				popup.SharedProps.Visible = visible;
		}

		/// <summary>
		/// A specific target is the only one yielded. Otherwise each distinct instance is yielded
		/// once, in the order before, package, after.
		/// </summary>
		private IEnumerable<ICommandTarget> GetTargetList(ICommandTarget specificTarget,
			IEnumerable<ICommandTarget> beforePackageTargets,
			IEnumerable<ICommandTarget> afterPackageTargets,
			CommandKey commandKey)
		{
			//Si me mandan un target especifico, ese va primero
			if (specificTarget != null)
			{
				yield return specificTarget;
				yield break;
			}

			//Los commandtarget que van antes de correr por command target de los modulos
			HashSet<ICommandTarget> targets =
				new HashSet<ICommandTarget>(new ReferenceEquality<ICommandTarget>());

			foreach (ICommandTarget target in beforePackageTargets)
			{
				if (targets.Add(target))
					yield return target;
			}

			//El modulo que definio el comando
			ICommandTarget packageTarget = m_TargetManager.GetPackage(commandKey.Package);
			// The package that owns the command's Guid may be missing or may already be in the
			// before list; in either case it is not yielded here.
			if (packageTarget != null && targets.Add(packageTarget))
				yield return packageTarget;

			//Los commandTarget que corren despues de todos los modulos.
			foreach (ICommandTarget target in afterPackageTargets)
			{
				if (targets.Add(target))
					yield return target;
			}
		}

		/// <summary>
		/// Subscribes to Application.Idle when no manager is held yet; a later replacement only
		/// swaps the reference.
		/// </summary>
		public ICommandTargetManager TargetManager
		{
			get
			{
				return m_TargetManager;
			}
			set
			{
				if (m_TargetManager == null)
				{
					m_TargetManager = value;
					Application.Idle += this.ApplicationIdle;
				}
				else
				{
					m_TargetManager = value;
				}
			}
		}


		/// <summary>
		/// The first call for a key creates the command, Enabled and with this context; later calls
		/// only add invokers. Combo and color-picker dropdowns pause idle querying while they are
		/// open.
		/// </summary>
		public void AddInvoker(CommandKey key, object invoker, string method, string context, ICommandTarget ownerTarget)
		{
			Command cmd;

			if (!m_Commands.TryGetValue(key, out cmd))
			{
				cmd = new Command();

				cmd.MapService = m_AdapterService;
				cmd.Key = key;
				cmd.Status.State = CommandState.Enabled;
				cmd.Context = context;
				m_Commands.Add(key, cmd);
				cmd.ExecuteAction += this.CommandExecuteAction;
			}

			cmd.AddInvoker(invoker, method, ownerTarget);
			if (invoker is ComboBoxTool)
			{
				((ComboBoxTool)invoker).BeforeToolDropdown += this.CommandManagerBeforeToolDropdown;
				((ComboBoxTool)invoker).AfterToolCloseup += this.CommandManagerAfterToolCloseup;
			}
			else if (invoker is PopupColorPickerTool)
			{
				((PopupColorPickerTool)invoker).BeforeToolDropdown += this.CommandManagerBeforeToolDropdown;
				((PopupColorPickerTool)invoker).AfterToolCloseup += this.CommandManagerAfterToolCloseup;
			}
		}

		/// <summary>
		/// An unknown key is a no-op, and the Command stays registered even when it has no invokers
		/// left.
		/// </summary>
		public void RemoveInvoker(CommandKey key, object invoker, string method)
		{
			Command cmd;

			if (!m_Commands.TryGetValue(key, out cmd))
				return;

			cmd.RemoveInvoker(invoker, method);

			if (invoker is ComboBoxTool)
			{
				((ComboBoxTool)invoker).BeforeToolDropdown -= this.CommandManagerBeforeToolDropdown;
				((ComboBoxTool)invoker).AfterToolCloseup -= this.CommandManagerAfterToolCloseup;
			}
			else if (invoker is PopupColorPickerTool)
			{
				((PopupColorPickerTool)invoker).BeforeToolDropdown -= this.CommandManagerBeforeToolDropdown;
				((PopupColorPickerTool)invoker).AfterToolCloseup -= this.CommandManagerAfterToolCloseup;
			}
		}

		private void CommandManagerAfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			this.QuerySuspended = false;
		}

		private void CommandManagerBeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			this.QuerySuspended = true;
		}

		/// <summary>
		/// The event's explicit target, or else the CurrentTarget from the last query, is the only
		/// one tried. Without either, the full chain runs until a target handles the command.
		/// LastContextData is cleared in finally, so context-menu data applies to one execution
		/// only.
		/// </summary>
		private void CommandExecuteAction(object sender, CommandEventArgs e)
		{
			if (m_ExecSuspended)
				return;

			try
			{
				Command cmd = sender as Command;
				CommandData data = BuildCommandData(e.CommandData, cmd);
				ICommandTarget target = e.Target ?? cmd.CurrentTarget;

				foreach (ICommandTarget ct in this.GetTargetList(target, m_TargetManager.BeforePackageChainOfCommand(),
					m_TargetManager.AfterPackageChainOfCommand(), cmd.Key))
				{
					if (ExecWithCommandTarget(cmd, data, ct))
						break;
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.HandleException(ex);
			}
			finally
			{
				MenuManager.LastContextData = null;
			}
		}

		/// <summary>
		/// Returns true when the target claims the command, even if it is disabled and nothing
		/// runs, which stops the chain. It returns false when the target does not claim the command
		/// or when its Exec fails.
		/// </summary>
		private static bool ExecWithCommandTarget(Command cmd, CommandData commandData, ICommandTarget commandTarget)
		{
			CommandStatus defaultStatus = new CommandStatus(CommandState.Visible);

			if (commandTarget.QueryState(cmd.Key, commandData, ref defaultStatus))
			{
				if ((defaultStatus.State & CommandState.Enabled) == CommandState.Enabled)
				{
					Stopwatch watch = new Stopwatch();
					if (MeasureTime)
						watch.Start();

					//el flag del StopIfError del command target no me importa aca, si falla que siga con el que esta siguiente en la cadena.
					if (!commandTarget.Exec(cmd.Key, commandData))
						return false;

					if (MeasureTime)
					{
						try
						{
							// Output errors are swallowed, so timing never breaks the command.
							CommonServices.Output.AddLine(Resources.Messages.FormatCommandElapsedTime(cmd.Key.Name, watch.Elapsed.ToString()));
						}
						catch
						{ }
					}
				}
				return true;
			}
			return false;
		}

		public void AddGlobalInvoker(CommandKey key, object invoker, string method, string context)
		{
			this.AddInvoker(key, invoker, method, context, null);
		}

		/// <summary>
		/// Falls back to name matching only for keys with an empty package; the first Command found
		/// in dictionary order with that name runs. With no match nothing happens.
		/// </summary>
		public void Execute(CommandKey cmdKey, CommandData commandData)
		{
			if (commandData == null)
				throw new ArgumentNullException("commandData");

			Command cmd;

			if (m_Commands.TryGetValue(cmdKey, out cmd))
			{
				cmd.Execute(commandData);
				return;
			}

			if (cmdKey.Package == Guid.Empty)
			{
				foreach (Command command in m_Commands.Values)
				{
					if (command.Key.Name == cmdKey.Name)
					{
						command.Execute(commandData);
						return;
					}
				}
			}
		}

		/// <summary>
		/// An unknown key does nothing.
		/// </summary>
		public void Execute(ICommandTarget target, CommandKey cmdKey, CommandData commandData)
		{
			if (commandData == null)
				throw new ArgumentNullException("commandData");

			Command cmd;

			if (m_Commands.TryGetValue(cmdKey, out cmd))
				cmd.ExecuteOn(target, commandData);
		}

		/// <summary>
		/// Order of priority: pending context-menu data, then navigator-context commands using the
		/// candidate's context or the current navigator selection, otherwise the context is reset
		/// to null with the Default type.
		/// </summary>
		private static CommandData BuildCommandData(CommandData candidateData, Command cmd)
		{
			if (MenuManager.LastContextData != null)
			{
				return candidateData.CloneWithContext(MenuManager.LastContextData, candidateData.ContextType);
			}

			if (!String.IsNullOrEmpty(cmd.Context) &&
				CommandDefinitionContext.Navigator.ToString().Equals(cmd.Context))
			{
				INavigatorService service = UIServices.Navigator;
				if (service != null)
				{
					INavigator navigator = service.GetNavigator();

					if (navigator != null)
						return candidateData.CloneWithContext(candidateData.Context ??
							navigator.CurrentSelection, CommandData.CmdContextType.NavigatorCmd);
				}
			}
			return candidateData.CloneWithContext(null, CommandData.CmdContextType.Default);
		}

		/// <summary>
		/// Null parameters give an empty CommandData; an unknown key returns it without context
		/// adjustment.
		/// </summary>
		public CommandData BuildCommandData(CommandKey cmdKey, params object[] parameters)
		{
			CommandData commandData = (parameters == null) ?
					new CommandData() : new CommandData(parameters);

			Command cmd;

			if (!m_Commands.TryGetValue(cmdKey, out cmd))
				return commandData;

			return BuildCommandData(commandData, cmd);
		}

		#endregion

		#region ICommandManager Members

		/// <summary>
		/// Set by the dropdown handlers and checked by the idle handler.
		/// </summary>
		public bool QuerySuspended
		{
			get;
			set;
		}

		private static bool m_MeasureTime = false;
		/// <summary>
		/// Static, so it applies to every instance; it also switches ScopedMeasureTime.
		/// </summary>
		public static bool MeasureTime
		{
			get { return CommandManager.m_MeasureTime; }
			set { CommandManager.m_MeasureTime = value; ScopedMeasureTime.MeasureTime = value; }
		}
		#endregion
	}

	#endregion
}
