using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;
using Microsoft.Practices.CompositeUI.Commands;

namespace Jalnora.FrameworkDE.Commands
{
	/// <summary>
	/// One command of the shell: the invokers that fire it, its last queried status and the
	/// target that answered the last query. Firing an invoker raises ExecuteAction, which the
	/// CommandManager handles.
	/// </summary>
	public class Command
	{
		private sealed class Invoker
		{
			public object Target;
			public string Method;
			public ICommandTarget OwnerTarget;
			public BasicCommandAdapter Adapter;
		}

		private readonly List<Invoker> m_Invokers = new List<Invoker>();
		private CommandStatus m_Status = new CommandStatus(CommandState.DefaultState);

		public CommandAdapterMapService MapService { get; set; }
		public CommandKey Key { get; set; }
		public string Context { get; set; }
		public ICommandTarget CurrentTarget { get; set; }

		public event EventHandler<CommandEventArgs> ExecuteAction;

		/// <summary>
		/// Setting the status shows it on every invoker.
		/// </summary>
		public CommandStatus Status
		{
			get { return m_Status; }
			set
			{
				m_Status = value;
				foreach (Invoker invoker in m_Invokers)
					invoker.Adapter.OnCommandChanged(m_Status);
			}
		}

		public void AddInvoker(object invoker, string method, ICommandTarget ownerTarget)
		{
			Invoker entry = new Invoker { Target = invoker, Method = method, OwnerTarget = ownerTarget, Adapter = new BasicCommandAdapter() };
			entry.Adapter.AddInvoker(invoker, method);
			entry.Adapter.ExecuteCommand += (sender, e) => OnExecuteAction(new CommandEventArgs(InvokerData(sender), entry.OwnerTarget));
			m_Invokers.Add(entry);
		}

		/// <summary>
		/// A tool that holds a value (a text box's text) sends it as the command's parameter.
		/// </summary>
		private static CommandData InvokerData(object invoker)
		{
			IGxTool tool = invoker as IGxTool;
			return tool == null ? CommandData.Empty : new CommandData(new object[] { tool.Value });
		}

		public void RemoveInvoker(object invoker, string method)
		{
			Invoker entry = m_Invokers.Find(i => i.Target == invoker && i.Method == method);
			if (entry == null)
				return;

			entry.Adapter.RemoveInvoker(invoker, method);
			m_Invokers.Remove(entry);
		}

		public void Execute(CommandData commandData)
		{
			OnExecuteAction(new CommandEventArgs(commandData, null));
		}

		public void ExecuteOn(ICommandTarget target, CommandData commandData)
		{
			OnExecuteAction(new CommandEventArgs(commandData, target));
		}

		protected virtual void OnExecuteAction(CommandEventArgs e)
		{
			if (ExecuteAction != null)
				ExecuteAction(this, e);
		}
	}
}
