using System;
using Jalnora.Architecture.UI.Framework.Controls;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// The tool windows of the main window, docked or shown as documents, by id.
	/// </summary>
	public interface IToolWindowsService
	{
		/// <summary>
		/// Creates the tool window registered under the id.
		/// </summary>
		IToolWindow CreateToolWindow(Guid id);

		void AddToolWindow(IToolWindow toolWindow, ToolWindowDockLocation location);

		void AddMdiToolWindow(IToolWindow toolWindow);

		void AddMdiToolWindow(IToolWindow toolWindow, bool activate);

		/// <summary>
		/// Shows the tool window; false when none with the id was added.
		/// </summary>
		bool ShowToolWindow(Guid id);

		void FocusToolWindow(Guid id);

		void SelectToolWindow(Guid id);

		void CloseToolWindow(Guid id);

		bool TryGet(Guid id, out IToolWindow toolWindow);
	}
}
