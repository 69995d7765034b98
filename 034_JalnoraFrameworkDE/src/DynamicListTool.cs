/*
 * Builds a popup list that is filled again by a caller-supplied updater delegate each time Items
 * is read, and whose entries are added by command key. Each entry pairs a DynamicMenuButton with a
 * ToolbarItem that holds the command key and its parameters. The button is registered as an
 * invoker with the shared command manager, and clicking the item sends the command to the UI
 * command dispatcher. Keys are the command name, an underscore and a new GUID, so the same command
 * can appear many times, and RemoveItem finds every one of them by that name prefix. The static
 * CommandManager must be set before items are added or removed for invokers to be registered and
 * unregistered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework;
using Jalnora.FrameworkDE.Commands;

using Infragistics.Win.UltraWinToolbars;

using System.Runtime.CompilerServices;

namespace Jalnora.FrameworkDE
{
    public class DynamicListTool : ListTool, IDynamicMenuList
    {
        public delegate void DynamicListUpdater(DynamicListTool dynMenu);
        /// <summary>
        /// Callback that fills this list. It receives the list itself and runs through Update on
        /// every Items read; null means no refresh.
        /// </summary>
        private DynamicListTool.DynamicListUpdater m_Updater;
        private string m_Context;
        /// <summary>
        /// Shared by every DynamicListTool; while it is null, buttons are added and removed without
        /// any invoker registration.
        /// </summary>
        internal static CommandManager m_CommandManager;
        private bool m_AutoManageVisibility;

        public DynamicListTool(string key, DynamicListTool.DynamicListUpdater updater, bool autoManageVisibility)
            : this(key, updater, string.Empty, autoManageVisibility)
        {
        }

        public DynamicListTool(string key, DynamicListTool.DynamicListUpdater updater, string context, bool autoManageVisibility)
            : base(key)
        {
            this.m_Updater = updater;
            // A null context is stored as an empty string, so Context never returns null.
            this.m_Context = context ?? string.Empty;
            this.m_AutoManageVisibility = autoManageVisibility;
        }

        public DynamicListTool(string key, CommandKey cmdKey, DynamicListTool.DynamicListUpdater updater, bool autoManageVisibility)
            : this(key, cmdKey, updater, string.Empty, autoManageVisibility)
        {
        }

        public DynamicListTool(string key, CommandKey cmdKey, DynamicListTool.DynamicListUpdater updater, string context, bool autoManageVisibility)
            : base(key, cmdKey)
        {
            this.m_Updater = updater;
            this.m_Context = context ?? string.Empty;
            this.m_AutoManageVisibility = autoManageVisibility;
        }

        public DynamicListTool(string key, CommandKey cmdKey, DynamicListTool.DynamicListUpdater updater, IAppearance appearance, bool autoManageVisibility)
            : this(key, cmdKey, updater, appearance, string.Empty, autoManageVisibility)
        {
        }

        public DynamicListTool(string key, CommandKey cmdKey, DynamicListTool.DynamicListUpdater updater, IAppearance appearance, string context, bool autoManageVisibility)
            : base(key, cmdKey, appearance)
        {
            this.m_Updater = updater;
            this.m_Context = context ?? string.Empty;
            this.m_AutoManageVisibility = autoManageVisibility;
        }

        public string Context
        {
            get { return m_Context; }
        }

        public override IEnumerable Items
        {
            get 
            {
                // The updater runs before each enumeration, so reading Items can add or remove
                // tools; BaseItems returns the current tools without this refresh.
                this.Update();
                return base.Items;
            }
        }

        //Now we can remove the 'tools' without any problems. 
        //Using DynamicListTool.items that was returning 'tools' instead of 'MenuButton'
        //was causing problems when removing a known item.
        public IEnumerable BaseItems
        {
            get 
            {
                return base.Items;
            }
        }

        internal static CommandManager CommandManager
        {
            set
            {
                m_CommandManager = value;
            }
        }

        #region IDynamicMenuList Members

        public void AddItem(CommandKey commandKey, params object[] parameters)
        {
            this.InsertItem(null, false, commandKey, null, parameters);
        }

        public void AddItem(bool isFirstInGroup, CommandKey commandKey, params object[] parameters)
        {
            this.InsertItem(null, isFirstInGroup, commandKey, null, parameters);
        }

        public void AddItem(IAppearance appearance, CommandKey commandKey, params object[] parameters)
        {
            this.InsertItem(appearance, false, commandKey, null, parameters);
        }

        public void AddItem(IAppearance appearance, bool isFirstInGroup, CommandKey commandKey, params object[] parameters)
        {
            this.InsertItem(appearance, isFirstInGroup, commandKey, null, parameters);
        }

        public void InsertItem(CommandKey commandKey, string insertBefore, params object[] parameters)
        {
            this.InsertItem(null, false, commandKey, insertBefore, parameters);
        }

        public void InsertItem(bool isFirstInGroup, CommandKey commandKey, string insertBefore, params object[] parameters)
        {
            this.InsertItem(null, isFirstInGroup, commandKey, insertBefore, parameters);
        }

        public void InsertItem(IAppearance appearance, CommandKey commandKey, string insertBefore, params object[] parameters)
        {
            this.InsertItem(appearance, false, commandKey, insertBefore, parameters);
        }

        /// <summary>
        /// Inserts a new command in the list
        /// </summary>
        /// <param name="appearance">Appearance used in the draw</param>
        /// <param name="commandKey">Command key to construct the new command tool</param>
        /// <param name="insertBefore">Indicates the key of the tool wherein the new tool will be inserted before
        /// If identifies a group, then the new tool will be inserted befor the first tool of the group. If not exist the group, then the tool is inserted in the top.
        /// If it is ended with "::" the new tool will be inserted after the group.</param>
        /// <param name="parameters">extra parameters to execute the command</param>
        public void InsertItem(IAppearance appearance, 
                               bool isFirstInGroup, CommandKey commandKey, 
                               string insertBefore, params object[] parameters)
        {
            // For command name "Open" this gives "Open_" followed by a new GUID, so every call
            // makes a distinct tool key.
            string invokerKey = string.Format("{0}_{1}",
                                                commandKey.Name,
                                                Guid.NewGuid());


            // The caption is the appearance's Text when it is set, otherwise the command name.
            string toolName = (appearance == null) || string.IsNullOrEmpty(appearance.Text)
                                   ? commandKey.Name
                                   : appearance.Text;

            DynamicMenuButton btn = new DynamicMenuButton(invokerKey, commandKey);
            ToolbarItem item = new ToolbarItem(invokerKey, toolName, parameters,
                                                commandKey, isFirstInGroup);

            Image ico = (appearance != null) ? appearance.Image : null;
            
            if (ico == null)
            {
                // When no image is given, the icon is taken from a tool registered in the manager
                // under the command's name; an image there that is not a Bitmap gives null.
                if (this.ToolbarsManager.Tools.Exists(commandKey.Name))
                {
                    ico = this.ToolbarsManager.Tools[commandKey.Name].SharedProps.AppearancesSmall.Appearance.Image as Bitmap;
                }
            }

            if (ico != null)
            {
                item.Image = ico;
            }
            
            item.ItemClick += item_ItemClick;
            // btn goes in as the prepared tool, so CreateTool wires it and stores item in its Tag
            // instead of making a ButtonTool.
            this.InsertItem(btn, item, appearance, insertBefore);
            if (m_CommandManager != null)
            {
                // The button is registered under the event name "DummyEvent", which must match the
                // event declared on DynamicMenuButton; RemoveTool unregisters it with the same
                // name.
                m_CommandManager.AddGlobalInvoker(commandKey, btn, "DummyEvent", null);
            }
        }

        //Este metodo unifica el modo de ejecutar el click de los items que se colocan de forma 
        //dinamica. El mismo va a delegar la ejecucion al nivel de dispatcher de la arquitectura.
        private static void item_ItemClick(object sender, EventArgs e)
        {
            // Handles ItemClick from the items created in InsertItem; nothing happens when the
            // sender is not a ToolbarItem or when no dispatcher service is available.
            ToolbarItem item = sender as ToolbarItem;
            ICommandDispatcherService dispatcher = UIServices.CommandDispatcher;
            if ((item == null) || (dispatcher == null))
            {
                return;
            }
            // An object array in the item's Tag becomes the command data; any other Tag sends an
            // empty CommandData.
            CommandData data = item.Tag is object[] ? new CommandData(item.Tag as object[]) : new CommandData();
            dispatcher.Dispatch(item.CommandKey, data);
        }

        public void RemoveItem(CommandKey commandKey)
        {
            // For command "Open", the prefix "Open_" matches every entry InsertItem made for it,
            // and also keys of any command whose name itself starts with "Open_".
            string keyStart = string.Format("{0}_", commandKey.Name);
            List<string> keys = new List<string>();
            foreach (ToolBase toolbar in this.Tools)
            {
                if ((toolbar.Key != null) && toolbar.Key.StartsWith(keyStart))
                {
                    keys.Add(toolbar.Key);
                }
            }

            // Keys are collected first and removed afterwards, because removing inside the first
            // loop would change this.Tools while it is being enumerated.
            foreach (string key in keys)
            {
                this.RemoveItem(key);
            }
        }

        public bool AutoManageVisibility
        {
            get { return this.m_AutoManageVisibility; }
        }

        /// <summary>
        /// Tool type used for entries added by command key; RemoveTool recognises it in order to
        /// unregister the invoker.
        /// </summary>
        private class DynamicMenuButton : MenuButton
        {
            public DynamicMenuButton(string key, CommandKey cmdKey)
                : base(key, cmdKey)
            {
            }

            /// <summary>
            /// Gives the command manager an event it can attach to by name.
            /// </summary>
            public event EventHandler DummyEvent;

            protected override ToolBase Clone(bool cloneNewInstance)
            {
                // A clone keeps this type, so RemoveTool still unregisters a copied entry;
                // InitializeFrom copies the remaining state.
                DynamicMenuButton clone = new DynamicMenuButton(this.Key, this.CommandKey);
                clone.InitializeFrom(this, cloneNewInstance);
                return clone;
            }
        }

        protected override void RemoveTool(ToolBase tool)
        {
            // Tools of any other type are removed without touching the command manager.
            DynamicMenuButton mTool = tool as DynamicMenuButton;
            if ((m_CommandManager != null) && (mTool != null))
            {
                m_CommandManager.RemoveInvoker(mTool.CommandKey, mTool, "DummyEvent");
            }
            base.RemoveTool(tool);
        }

        #endregion

        private void Update()
        {
            if (this.m_Updater != null)
            {
                this.m_Updater(this);
            }
        }

        protected override BaseMenuListAppearancePopup Clone()
        {
            // Builds a new list with this one's key, updater, context and visibility flag.
            return new DynamicListTool(this.Key, this.m_Updater, this.m_Context, this.m_AutoManageVisibility);
        }

        protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
        {
            DynamicListTool source = sourceTool as DynamicListTool;
            if (source != null)
            {
                // The same delegate is assigned, so both lists refresh through one callback; the
                // base call then copies the command key and the rest.
                this.m_Updater = source.m_Updater;
                this.m_AutoManageVisibility = source.m_AutoManageVisibility;
                this.m_Context = source.m_Context;
            }
            base.InitializeFrom(sourceTool, cloneNewInstance);
        }
    }
}
