/*
 * Wraps the menu command service that the given provider already offers, forwarding command, verb
 * and lookup calls to it and answering with null, false or an empty verb list when there is none.
 * Context menus are the exception: they bypass the wrapped service and show this package's own
 * menu, picked from the editor's current selection.
 */
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.FrameworkDE.Controls;
using System;
using System.ComponentModel.Design;
using System.Drawing;

namespace Jalnora.Packages.Editors.Win
{
	internal class MenuCommandService: IMenuCommandService, IDisposable
	{
		/// <summary>
		/// Read once in the constructor and null if the provider has no such service, which is why
		/// each member checks it first.
		/// </summary>
		private IMenuCommandService originalService;
		private WinFormEditor m_Editor;

		public MenuCommandService(IServiceProvider provider, WinFormEditor editor)
		{
			originalService = (IMenuCommandService)provider.GetService(typeof(IMenuCommandService));
			m_Editor = editor;
		}

		#region IMenuCommandService Members

		public void AddCommand(MenuCommand command)
		{
			if (originalService != null)
			{
				originalService.AddCommand(command);
			}
		}

		public void AddVerb(DesignerVerb verb)
		{
			if (originalService != null)
			{
				originalService.AddVerb(verb);
			}
		}

		public MenuCommand FindCommand(CommandID commandID)
		{
			if (originalService != null)
				return originalService.FindCommand(commandID);

			return null;
		}

		public bool GlobalInvoke(CommandID commandID)
		{
			return (originalService != null) && originalService.GlobalInvoke(commandID);
		}

		public void RemoveCommand(MenuCommand command)
		{
			if (originalService != null)
			{
				originalService.RemoveCommand(command);
			}
		}

		public void RemoveVerb(DesignerVerb verb)
		{
			if (originalService != null)
			{
				originalService.RemoveVerb(verb);
			}
		}

		public void ShowContextMenu(CommandID menuID, int x, int y)
		{
			// The requested menuID is not used; a selection implementing IGridControl gets the
			// grid menu, any other selection the general one.
			string contextMenu = (m_Editor.SelectedControlProperties is IGridControl) ? "WinGridContextMenu" : "WinContextMenu";
			UIServices.Menu.ShowContextMenu(Package.Guid, contextMenu, new Point(x, y));
		}

		public DesignerVerbCollection Verbs
		{
			get
			{
				if (originalService != null)
					return originalService.Verbs;
				return new DesignerVerbCollection();
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			if (originalService is IDisposable)
				(originalService as IDisposable).Dispose();
		}

		#endregion
	}
}
