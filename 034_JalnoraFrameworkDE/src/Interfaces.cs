/*
 * Contracts shared across the framework: tool name and icon change notifications, per-package
 * chains of menu updaters, form enumeration, tool values, a form editor's focus, menu and
 * selection services for key handling, XML state save and restore, and tool window creation by
 * GUID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.ComponentModel.Design;
using System.Drawing;
using System.Xml;


using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.FrameworkDE.Commands;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Helpers;

namespace Jalnora.FrameworkDE
{
    /// <summary>
    /// Handlers receive the name the sender had before the change, not the new one.
    /// </summary>
    public delegate void ToolNameChangeHandler(object sender, string oldName);
    /// <summary>
    /// Handlers receive the icon held before the change, not the new one.
    /// </summary>
    public delegate void IconChangeHandler(object sender, Icon oldIcon);
    public delegate void ToolWindowEventHandler(IToolWindow toolWindow);


    public interface IToolChange
    {
        event ToolNameChangeHandler ToolNameChanged;
        event IconChangeHandler IconChanged;
    }

    public interface IVirtualDocument : IToolChange
    {
		bool Closing();
    }

    public interface IDynamicMenuUpdaterManager
    {
        IEnumerable<IDynamicMenuUpdater> CurrentChainOfUpdaters(Guid package);
    }

    public interface IFormContainer
    {
        IEnumerable<Form> Forms
        {
            get;
        }
    }

    public interface IGxTool : IMenuItem
    {
        object Value
        {
            get;
            set;
        }

        /// <summary>
        /// Options can only be set; the contract gives no way to read it back.
        /// </summary>
        string Options
        {
            set;
        }
    }

    public interface IFormEditor_ForKeyHandler
    {
        bool ContainsFocus
        {
            get;
        }

        IMenuCommandService MenuService
        {
            get;
        }

        ISelectionService SelectionService
        {
            get;
        }
    }

    public interface IMemento
    {
        /// <summary>
        /// State is written into an already open XmlTextWriter but restored from a whole loaded
        /// XmlDocument, so the two calls do not share a stream type.
        /// </summary>
        void CreateMemento(XmlTextWriter writer);
        void SetMemento(XmlDocument memento);
    }

    public interface IToolWindowFactory
    {
        IToolWindow CreateTool(Guid toolWindow);
    }
}
