/*
 * CommandType supplies fixed type strings for CommandDefinition.Type, and CommandDefinition holds
 * a command's text, icon and state flags plus its child definitions, so menus can nest.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.WebIdeProxy.ContextualCommands
{
    public class CommandType
    {
        public static string Fill { get { return "Fill"; } }
        public static string Edit { get { return "Edit"; } }
        public static string Separator { get { return "Separator"; } }
        public static string Button { get { return "Button"; } }
        public static string Menu { get { return "Menu"; } }

    }
    public class CommandDefinition
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public string Icon { get; set; }
        public bool EnableTogle { get; set; }
        public bool Pressed { get; set; }
        public bool Disabled { get; set; }
        /// <summary>
        /// Expected to hold one of the CommandType strings, but nothing here enforces that.
        /// </summary>
        public string Type { get; set; }
        private List<CommandDefinition> m_items = new List<CommandDefinition>();
        /// <summary>
        /// Created with each instance and has no setter, so it is never null.
        /// </summary>
        public List<CommandDefinition> Items { get { return m_items; }}
    }

}
