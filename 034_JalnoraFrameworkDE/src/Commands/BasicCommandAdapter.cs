using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE.Commands
{
	/// <summary>
	/// Connects invokers (toolbar tools and buttons) to a command: the named event of each invoker
	/// fires the command, and the command's status is shown on the invoker.
	/// </summary>
	public class BasicCommandAdapter
	{
		private sealed class Invoker
		{
			public object Target;
			public string EventName;
			public Delegate Handler;
		}

		private readonly List<Invoker> m_Invokers = new List<Invoker>();

		/// <summary>
		/// Raised with the invoker as sender when one of the invokers' events fires.
		/// </summary>
		public event EventHandler ExecuteCommand;

		public int InvokerCount
		{
			get { return m_Invokers.Count; }
		}

		public bool ContainsInvoker(object invoker, string eventName)
		{
			return m_Invokers.Exists(i => i.Target == invoker && i.EventName == eventName);
		}

		/// <summary>
		/// Subscribes to the invoker's event of that name, whatever its delegate type.
		/// </summary>
		public void AddInvoker(object invoker, string eventName)
		{
			EventInfo info = invoker.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
				throw new ArgumentException(string.Format("{0} has no event {1}", invoker.GetType().FullName, eventName), "eventName");

			Delegate handler = Delegate.CreateDelegate(info.EventHandlerType, this, typeof(BasicCommandAdapter).GetMethod("OnInvokerEvent", BindingFlags.Instance | BindingFlags.NonPublic));
			info.GetAddMethod(true).Invoke(invoker, new object[] { handler });
			m_Invokers.Add(new Invoker { Target = invoker, EventName = eventName, Handler = handler });
		}

		public void RemoveInvoker(object invoker, string eventName)
		{
			Invoker found = m_Invokers.Find(i => i.Target == invoker && i.EventName == eventName);
			if (found == null)
				return;

			EventInfo info = invoker.GetType().GetEvent(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			info.GetRemoveMethod(true).Invoke(invoker, new object[] { found.Handler });
			m_Invokers.Remove(found);
		}

		private void OnInvokerEvent(object sender, EventArgs e)
		{
			if (ExecuteCommand != null)
				ExecuteCommand(sender, e);
		}

		/// <summary>
		/// Shows the status on every invoker: enabled, visible, checked and, when given, the text.
		/// </summary>
		public void OnCommandChanged(CommandStatus status)
		{
			bool enabled = (status.State & CommandState.Enabled) == CommandState.Enabled;
			// A command some target answered is shown unless it is Invisible: the packages answer Enabled or
			// Disabled alone (the command state of the first commit had no Visible member); one no target
			// answered (Undefined) stays hidden.
			bool visible = status.State != CommandState.Undefined && (status.State & CommandState.Invisible) != CommandState.Invisible;

			foreach (Invoker invoker in m_Invokers)
			{
				ToolBase tool = invoker.Target as ToolBase;
				if (tool != null)
				{
					tool.SharedProps.Enabled = enabled;
					tool.SharedProps.Visible = visible;
					StateButtonTool state = tool as StateButtonTool;
					if (state != null)
						state.Checked = status.Checked;
					if (!string.IsNullOrEmpty(status.Text))
						tool.SharedProps.Caption = status.Text;
					continue;
				}

				Control control = invoker.Target as Control;
				if (control != null)
				{
					control.Enabled = enabled;
					control.Visible = visible;
				}
			}
		}
	}
}
