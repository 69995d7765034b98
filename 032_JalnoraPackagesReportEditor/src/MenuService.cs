/*
 * Wraps the host's IMenuCommandService, forwarding command and verb calls to it when one exists.
 * Designer context-menu requests are sent to the application's menu service with one fixed report
 * context-menu key. Without an underlying service, adds and removes do nothing, FindCommand
 * returns null, GlobalInvoke returns false and Verbs is an empty collection.
 */
using System;
using System.ComponentModel.Design;

using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Controls;
using Guids=Jalnora.Architecture.UI.Framework.Services.Guids;

using Jalnora.Common.Helpers.Controls;
using System.Drawing;

namespace Jalnora.Packages.ReportEditor
{
    public class MenuService : IMenuCommandService
    {
        IMenuCommandService originalService;
        /// <summary>
        /// Starts as Empty and is filled the first time the ContextMenu getter is read.
        /// </summary>
        static CommandKey contextMenu = CommandKey.Empty;
        static Guid ReportGuid = new Guid("27a96957-db13-4857-b7ac-e1b558b15655");

        public MenuService(IServiceProvider provider)
        {
            // Captured once at construction. It is null when the provider has no such service, and
            // each member below checks for that.
            originalService = (IMenuCommandService)provider.GetService(typeof(IMenuCommandService));
        }

        public static CommandKey ContextMenu
        {
            get
            {
                // The first read creates the key from ReportGuid and "ReportContextMenu". Later
                // reads return the same instance.
                if (contextMenu == CommandKey.Empty)
                    contextMenu = new CommandKey(ReportGuid, "ReportContextMenu");

                return contextMenu;
            }
        }

        #region IMenuCommandService Members

        public void AddCommand(MenuCommand command)
        {
            if (originalService != null)
                originalService.AddCommand(command);
        }

        public void AddVerb(DesignerVerb verb)
        {
            if (originalService != null)
                originalService.AddVerb(verb);
        }

        public MenuCommand FindCommand(CommandID commandID)
        {
            if (originalService != null)
                return originalService.FindCommand(commandID);
            return null;
        }

        public bool GlobalInvoke(CommandID commandID)
        {
            return originalService != null && originalService.GlobalInvoke(commandID);
        }

        public void RemoveCommand(MenuCommand command)
        {
            if (originalService != null)
                originalService.RemoveCommand(command);
        }

        public void RemoveVerb(DesignerVerb verb)
        {
            if (originalService != null)
                originalService.RemoveVerb(verb);
        }

        /// <summary>
        /// menuID is not consulted: every request opens the report context menu, at the given
        /// coordinates, through the key's package and name.
        /// </summary>
        public void ShowContextMenu(CommandID menuID, int x, int y)
        {
            UIServices.Menu.ShowContextMenu(
                MenuService.ContextMenu.Package,
                MenuService.ContextMenu.Name,
                new Point(x,y));
        }

        public DesignerVerbCollection Verbs
        {
            get
            {
                if (originalService != null)
                    return originalService.Verbs;
                // Without an underlying service, each read returns a new empty collection rather
                // than null.
                return new DesignerVerbCollection();
            }
        }

        #endregion

    }
}
