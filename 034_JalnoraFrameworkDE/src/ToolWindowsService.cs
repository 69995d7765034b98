using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The tool windows service over the main window: windows are made by the package that knows
	/// the id and are added, shown, selected and closed in the main window's docking areas.
	/// </summary>
	public class ToolWindowsService : IToolWindowsService, Jalnora.Architecture.Common.Services.IGxService
	{
		private readonly MdiMainWindow m_Window;
		private readonly IEnumerable<IGxPackage> m_Packages;

		public ToolWindowsService(MdiMainWindow window, IEnumerable<IGxPackage> packages)
		{
			m_Window = window;
			m_Packages = packages;
		}

		public Guid Id
		{
			get { return UIServicesGuid.SToolWindowsService; }
		}

		public void Initialize()
		{
		}

		public void UnloadService()
		{
			if (Unload != null)
				Unload(this, EventArgs.Empty);
		}

		public event EventHandler Unload;

		/// <summary>
		/// Asks each UI package in turn; the first window made is returned, or null.
		/// </summary>
		public IToolWindow CreateToolWindow(Guid id)
		{
			foreach (IGxPackage package in m_Packages)
			{
				IGxPackageUI packageUI = package as IGxPackageUI;
				IToolWindow window = packageUI == null ? null : packageUI.CreateToolWindow(id);
				if (window != null)
					return window;
			}
			return null;
		}

		public void AddToolWindow(IToolWindow toolWindow, ToolWindowDockLocation location)
		{
			MdiMainWindow.ToolDockedLocation docked;
			switch (location)
			{
				case ToolWindowDockLocation.Left: docked = MdiMainWindow.ToolDockedLocation.DockedLeft; break;
				case ToolWindowDockLocation.Right: docked = MdiMainWindow.ToolDockedLocation.DockedRight; break;
				case ToolWindowDockLocation.Top: docked = MdiMainWindow.ToolDockedLocation.DockedTop; break;
				default: docked = MdiMainWindow.ToolDockedLocation.DockedBottom; break;
			}
			m_Window.AddToolWindow(toolWindow, docked);
		}

		public void AddMdiToolWindow(IToolWindow toolWindow)
		{
			m_Window.AddMdiToolWindow(toolWindow);
		}

		public void AddMdiToolWindow(IToolWindow toolWindow, bool activate)
		{
			m_Window.AddMdiToolWindow(toolWindow, activate);
		}

		public bool ShowToolWindow(Guid id)
		{
			AddIfUnknown(id);
			return m_Window.ShowToolWindow(id, false);
		}

		public void FocusToolWindow(Guid id)
		{
			AddIfUnknown(id);
			m_Window.ShowToolWindow(id, true);
		}

		/// <summary>
		/// A window that nothing added yet is made by the package that knows its id and joins the document area.
		/// </summary>
		private void AddIfUnknown(Guid id)
		{
			IToolWindow window;
			if (!TryGet(id, out window) && (window = CreateToolWindow(id)) != null)
				m_Window.AddMdiToolWindow(window);
		}

		public void SelectToolWindow(Guid id)
		{
			m_Window.SelectToolWindow(id);
		}

		public void CloseToolWindow(Guid id)
		{
			m_Window.CloseToolWindow(id);
		}

		public bool TryGet(Guid id, out IToolWindow toolWindow)
		{
			return m_Window.TryGetToolWindow(id, out toolWindow);
		}
	}
}
