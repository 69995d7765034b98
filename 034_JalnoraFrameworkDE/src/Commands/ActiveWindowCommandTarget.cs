using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE.Commands
{
	/// <summary>
	/// The active editor as the first target of the command chain (PackageCommandTargetManager's targets before the
	/// packages): the main window's active document window, which hands each command to its active view, so the
	/// commands an editor registers (its context menus' entries) reach it.
	/// </summary>
	internal sealed class ActiveWindowCommandTarget : ICommandTarget
	{
		private readonly Form m_MainWindow;

		public ActiveWindowCommandTarget(Form mainWindow)
		{
			m_MainWindow = mainWindow;
		}

		private ICommandTarget Active
		{
			get { return m_MainWindow.ActiveMdiChild as ICommandTarget; }
		}

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			ICommandTarget active = Active;
			return active != null && active.Exec(cmdKey, commandData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			ICommandTarget active = Active;
			return active != null && active.QueryState(cmdKey, commandData, ref status);
		}
	}
}
