/*
 * Caches IDbCommand objects per managed thread, keyed by command text, so repeated calls on one
 * thread reuse a command instead of asking the provider again. Only the outer map is locked, and
 * GetCommand reads the per-thread map without a lock. When a thread already holds 20 commands and
 * new text arrives, that whole thread's cache is disposed and emptied.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;

namespace Vallevan.Data.CommandCache
{
	public class CommandCacheSpeed : ICommandCache
	{
		private const int CACHE_SIZE = 20;
		private readonly ICommandProvider m_CommandProvider;
		/// <summary>
		/// Managed thread id mapped to that thread's command text and command pairs.
		/// </summary>
		private readonly Dictionary<int, Dictionary<string, IDbCommand>> m_Commands;

		public CommandCacheSpeed(ICommandProvider commandProvider)
		{
			m_CommandProvider = commandProvider;
			m_Commands = new Dictionary<int, Dictionary<string, IDbCommand>>();
		}

		public void Dispose()
		{
			lock (m_Commands)
			{
				foreach (Dictionary<string, IDbCommand> commands in m_Commands.Values)
				{
					DisposeCommands(commands);
				}
			}
		}

		private static void DisposeCommands(IDictionary<string, IDbCommand> commands)
		{
			foreach (IDbCommand command in commands.Values)
			{
				command.Dispose();
				command.Connection = null;
			}
			commands.Clear();
		}

		private Dictionary<string, IDbCommand> GetCommands(bool initializeIfNeeded)
		{
			Dictionary<string, IDbCommand> threadCommands;
			lock (m_Commands)
			{
				// With initializeIfNeeded false, a thread without an entry gets null back.
				if (!m_Commands.TryGetValue(Thread.CurrentThread.ManagedThreadId, out threadCommands))
				{
					if (initializeIfNeeded)
					{
						threadCommands = new Dictionary<string, IDbCommand>();
						m_Commands.Add(Thread.CurrentThread.ManagedThreadId, threadCommands);
					}
				}
			}
			return threadCommands;
		}

		public IDbCommand GetCommand(string command, IDbConnection connection)
		{
			Dictionary<string, IDbCommand> commands = GetCommands(true);
			IDbCommand cmd;
			if (!commands.TryGetValue(command, out cmd))
			{
				if (commands.Count == CACHE_SIZE)
					DisposeCommands(commands);

				cmd = m_CommandProvider.GetCommand(command, connection);
				// A fresh command starts with no transaction, whatever the provider set.
				cmd.Transaction = null;
				commands.Add(command, cmd);
			}
			else
			{
				// A cached command is rebound to the caller's connection, since it may have been
				// created on another one. Its Transaction is left as it was.
				cmd.Connection = connection;
			}
			return cmd;
		}
	}
}
