using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE.Commands
{
	/// <summary>
	/// The active window as the first target of the command chain (PackageCommandTargetManager's targets before the
	/// packages): the tool window that holds the focus (the KB explorer, for its nodes' context menu) when it answers
	/// the command, else the main window's active document window, which hands each command to its active view, so the
	/// commands an editor registers (its context menus' entries) reach it.
	/// </summary>
	internal sealed class ActiveWindowCommandTarget : ICommandTarget
	{
		private readonly Form m_MainWindow;

		public ActiveWindowCommandTarget(Form mainWindow)
		{
			m_MainWindow = mainWindow;
		}

		/// <summary>
		/// The focused tool window (found down the containers' active controls) when it answers the command, else the
		/// active document window.
		/// </summary>
		private ICommandTarget Active(CommandKey cmdKey, CommandData commandData)
		{
			Control focused = m_MainWindow.ActiveControl;
			while (focused != null && !(focused is AbstractToolWindow))
				focused = focused is ContainerControl ? ((ContainerControl)focused).ActiveControl : null;
			CommandStatus status = new CommandStatus(CommandState.Visible);
			if (focused != null && ((ICommandTarget)focused).QueryState(cmdKey, commandData, ref status))
				return (ICommandTarget)focused;
			return m_MainWindow.ActiveMdiChild as ICommandTarget;
		}

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			ICommandTarget active = Active(cmdKey, commandData);
			return active != null && active.Exec(cmdKey, commandData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			ICommandTarget active = Active(cmdKey, commandData);
			return active != null && active.QueryState(cmdKey, commandData, ref status);
		}
	}
}
