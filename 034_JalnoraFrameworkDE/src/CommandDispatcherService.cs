using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE.Commands;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's command dispatcher (UIServices.CommandDispatcher), which the start registers: a command
	/// sent by key goes along the command manager's chain of targets (the targets before the packages,
	/// the package that defines the command, the targets after them) to the first that answers for it,
	/// and runs there when that target enables it.
	/// </summary>
	internal sealed class CommandDispatcherService : AbstractService, ICommandDispatcherService
	{
		private readonly Control m_Window;
		private readonly CommandManager m_Commands;

		public CommandDispatcherService(Control window, CommandManager commands)
		{
			m_Window = window;
			m_Commands = commands;
		}

		public override Guid Id { get { return UIServicesGuid.SCommandDispatcherService; } }

		/// <summary>
		/// Runs the delegate on the window's thread.
		/// </summary>
		public object Invoke(Delegate method)
		{
			return m_Window.InvokeRequired ? m_Window.Invoke(method) : method.DynamicInvoke();
		}

		public void Dispatch(CommandKey key)
		{
			Dispatch(null, key, new CommandData());
		}

		public void Dispatch(CommandKey key, CommandData commandData)
		{
			Dispatch(null, key, commandData);
		}

		public void Dispatch(ICommandTarget target, CommandKey key)
		{
			Dispatch(target, key, new CommandData());
		}

		public void Dispatch(ICommandTarget target, CommandKey key, CommandData commandData)
		{
			IEnumerable<ICommandTarget> chain = target != null ? new[] { target } : m_Commands.TargetManager.CurrentChainOfCommand(key);
			foreach (ICommandTarget commandTarget in chain)
			{
				CommandStatus status = new CommandStatus(CommandState.Visible);
				if (commandTarget.QueryState(key, commandData, ref status))
				{
					// A target that claims the command but fails to run it hands it on, as the command manager does.
					if ((status.State & CommandState.Enabled) == CommandState.Enabled && !commandTarget.Exec(key, commandData))
						continue;
					return;
				}
			}
		}

		/// <summary>
		/// The command target of the package that declares the object's type.
		/// </summary>
		private ICommandTarget ObjectPackage(KBObject obj)
		{
			KBObjectDescriptor descriptor = KBObjectDescriptor.Get(obj.Type);
			IGxPackageUI package = descriptor == null ? null : descriptor.Package as IGxPackageUI;
			return package == null ? null : package.GetCommandTarget();
		}

		public bool QueryObjectDefinedPackage(KBObject obj, CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			ICommandTarget target = ObjectPackage(obj);
			return target != null && target.QueryState(cmdKey, commandData, ref status);
		}

		public bool ExecObjectDefinedPackage(KBObject obj, CommandKey cmdKey, CommandData commandData)
		{
			ICommandTarget target = ObjectPackage(obj);
			return target != null && target.Exec(cmdKey, commandData);
		}

		public CommandStatus GetCommandStatus(CommandKey cmdKey)
		{
			return m_Commands.GetCommandStatus(cmdKey);
		}

		public CommandStatus GetCommandStatus(CommandKey cmdKey, bool forceQueryState)
		{
			return m_Commands.GetCommandStatus(cmdKey, forceQueryState);
		}

		public IEnumerable<CommandStatus> GetCommandStatus(IEnumerable<CommandKey> cmdKeys)
		{
			return m_Commands.GetCommandStatus(cmdKeys);
		}

		public IEnumerable<CommandStatus> GetCommandStatus(IEnumerable<CommandKey> cmdKeys, bool forceQueryState)
		{
			return m_Commands.GetCommandStatus(cmdKeys, forceQueryState);
		}
	}
}
