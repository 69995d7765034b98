/*
 * Maps command keys to execute and query delegates and answers ICommandTarget calls from those
 * maps. Commands must be registered with AddCommand before Exec or QueryState can see them. Exec
 * runs the matching handler under a wait cursor. QueryState uses the query handler if there is
 * one; without one, it reports any key that has an exec handler as enabled.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;

using Jalnora.Common.Framework.Commands;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class CommandDelegator : ICommandTarget
	{
		private IDictionary<CommandKey, ExecHandler> m_Exec;
		private IDictionary<CommandKey, QueryHandler> m_Query;

		public CommandDelegator()
		{
			m_Exec = new Dictionary<CommandKey, ExecHandler>();
			m_Query = new Dictionary<CommandKey, QueryHandler>();
		}

		public void AddCommand(CommandKey commandKey, ExecHandler onExec)
		{
			AddCommand(commandKey, onExec, null);
		}

		/// <summary>
		/// A null delegate is simply not stored, so a key can have only a query handler.
		/// Dictionary.Add throws ArgumentException if the key already has that kind of handler.
		/// </summary>
		public void AddCommand(CommandKey commandKey, ExecHandler onExec, QueryHandler onQuery)
		{
			if (onExec != null)
			{
				m_Exec.Add(commandKey, onExec);
			}

			if (onQuery != null)
			{
				m_Query.Add(commandKey, onQuery);
			}
		}

		#region ICommandTarget Members

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			ExecHandler handler = null;
			if (m_Exec.TryGetValue(cmdKey, out handler))
			{
				Cursor.Current = Cursors.WaitCursor;
				bool val = handler(commandData);
				Cursor.Current = Cursors.Default;

				return val;
			}

			return false;
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			QueryHandler handler = null;
			if (m_Query.TryGetValue(cmdKey, out handler))
			{
				return handler(commandData, ref status);
			}
			else
			{
				if (m_Exec.ContainsKey(cmdKey))
				{
					status.State = CommandState.Enabled;

					return true;
				}

				// Unknown keys return false and leave status untouched.
				return false;
			}
		}

		#endregion
	}
}
