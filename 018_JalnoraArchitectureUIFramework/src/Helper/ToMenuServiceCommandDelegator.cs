using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;
using System.ComponentModel.Design;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	/// <summary>
	/// Forwards ICommandTarget calls to MenuCommand objects looked up in an IMenuCommandService.
	/// Exec and QueryState only know keys registered through AddCommand.
	/// </summary>
	public class ToMenuServiceCommandDelegator : ICommandTarget
	{
		private IMenuCommandService menuCommandService = null;

		private Dictionary<CommandKey, MenuCommand> menuCommands = new Dictionary<CommandKey, MenuCommand>();
		private Dictionary<CommandKey, object[]> menuParameters = new Dictionary<CommandKey, object[]>();
		private Dictionary<CommandKey, QueryHandler> menuQuery = new Dictionary<CommandKey, QueryHandler>();

		public ToMenuServiceCommandDelegator(IServiceProvider serviceProvider)
		{
			menuCommandService = (IMenuCommandService)serviceProvider.GetService(typeof(IMenuCommandService));
		}

		public ToMenuServiceCommandDelegator(IMenuCommandService menuService)
		{
			menuCommandService = menuService;
		}

		public void AddCommand(CommandKey commandKey, CommandID commandId)
		{
			AddCommand(commandKey, null, commandId, null);
		}

		public void AddCommand(CommandKey commandKey, CommandID commandId, params object[] parameters)
		{
			AddCommand(commandKey, null, commandId, parameters);
		}

		/// <summary>
		/// A commandId the service can't find registers nothing. Repeating a key overwrites the
		/// earlier command and any parameters given again.
		/// </summary>
		public void AddCommand(CommandKey commandKey, QueryHandler queryHandler, CommandID commandId, params object[] parameters)
		{
			MenuCommand menu = menuCommandService.FindCommand(commandId);

			if (menu != null)
			{
				this.menuCommands[commandKey] = menu;

				if (queryHandler != null)
				{
					this.menuQuery[commandKey] = queryHandler;
				}

				if (parameters != null)
				{
					this.menuParameters[commandKey] = parameters;
				}
			}
		}

		#region ICommandTarget Members

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{ 
			MenuCommand cmd;

			if (!this.menuCommands.TryGetValue(cmdKey, out cmd))
			{
				return false;
			}

			object[] parameters;

			// Parameters stored at registration take precedence over those in commandData. A null
			// set becomes an empty array before Invoke.
			if (!this.menuParameters.TryGetValue(cmdKey, out parameters))
			{
				parameters = commandData.Parameters;
			}
			
			if (parameters == null)
			{
				parameters = new object[0];
			}

			cmd.Invoke(parameters);

			return true;
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			MenuCommand cmd;

			if (!this.menuCommands.TryGetValue(cmdKey, out cmd))
			{
				return false;
			}

			QueryHandler handler;

			if (this.menuQuery.TryGetValue(cmdKey, out handler))			
			{
				// The query handler decides only when it returns true with a state other than
				// Enabled. For example, a handler that sets Disabled wins. One that sets Enabled
				// falls through to the menu command's own Visible and Enabled flags.
				if (handler(commandData, ref status) && status.State != CommandState.Enabled)
				{
					return true;
				}
			}

			if (!cmd.Visible)
			{
				status.State = CommandState.Invisible;
			}
			else
			{
				if (cmd.Enabled)
				{
					status.State = CommandState.Enabled;
				}
				else
				{
					status.State = CommandState.ForceDisabled;
				}
			}

			return true;
		}

		#endregion
	}
}
