/*
 * Chains command targets so that a command is tried on each in turn until one reports it handled.
 * Targets are kept newest first because AddCommandTarget inserts at the front. Single commands can
 * be added without a target of their own: they go to a CommandDelegator created on first use and
 * added to the chain at that moment. ToMenuServiceCommandChain starts the chain with a
 * ToMenuServiceCommandDelegator and forwards its own AddCommand overloads to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using System.ComponentModel.Design;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class CommandTargetChain: ICommandTarget
	{
		List<ICommandTarget> m_CommandTargets = new List<ICommandTarget>();

		CommandDelegator m_CommandDelegator;
		/// <summary>
		/// Because the delegator is inserted on first use, targets added earlier are tried after it
		/// and targets added later are tried before it.
		/// </summary>
		CommandDelegator BasicDelegator
		{
			get
			{
				if (m_CommandDelegator == null)
				{
					m_CommandDelegator = new CommandDelegator();
					AddCommandTarget(m_CommandDelegator);
				}
				return m_CommandDelegator;
			}
		}

		public void AddCommandTarget(ICommandTarget commandTarget)
		{
			// With front insertion, adding A and then B makes Exec try B before A.
			m_CommandTargets.Insert(0, commandTarget);
		}

		public void RemoveCommandTarget(ICommandTarget commandTarget)
		{
			m_CommandTargets.Remove(commandTarget);
		}

		public void AddCommand(CommandKey commandKey, ExecHandler executionHandler)
		{
			BasicDelegator.AddCommand(commandKey, executionHandler);
		}

		public void AddCommand(CommandKey commandKey, ExecHandler executionHandler, QueryHandler queryHandler)
		{
			BasicDelegator.AddCommand(commandKey, executionHandler, queryHandler);
		}

		#region ICommandTarget Members

		/// <summary>
		/// Returns false when the list is empty or no target handles the command.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			foreach (ICommandTarget cmdTarget in m_CommandTargets)
				if (cmdTarget.Exec(cmdKey, commandData))
					return true;
			return false;
		}

		/// <summary>
		/// status is passed by ref through each target in turn, so a target that declines may
		/// already have changed it before the next one sees it.
		/// </summary>
		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			foreach (ICommandTarget cmdTarget in m_CommandTargets)
				if (cmdTarget.QueryState(cmdKey, commandData, ref status))
					return true;
			return false;
		}

		#endregion
	}

	public class ToMenuServiceCommandChain: CommandTargetChain
	{
		ToMenuServiceCommandDelegator menuDelegator;

		/// <summary>
		/// The menu delegator is registered first, so any target or command delegator added later
		/// takes precedence over it.
		/// </summary>
		public ToMenuServiceCommandChain(IServiceProvider serviceProvider)
		{
			menuDelegator = new ToMenuServiceCommandDelegator(serviceProvider);
			AddCommandTarget(menuDelegator);
		}
		public ToMenuServiceCommandChain(IMenuCommandService menuService)
		{
			menuDelegator = new ToMenuServiceCommandDelegator(menuService);
			AddCommandTarget(menuDelegator);
		}

		public void AddCommand(CommandKey commandKey, QueryHandler queryHandler, CommandID commandId, params object[] parameters)
		{
			menuDelegator.AddCommand(commandKey, queryHandler, commandId, parameters);
		}
		public void AddCommand(CommandKey commandKey, CommandID commandId, params object[] parameters)
		{
			menuDelegator.AddCommand(commandKey, commandId, parameters);
		}
	}
}
