/*
 * Intercepts key-down messages before they reach controls and turns certain keys into designer
 * menu commands for a form editor. A fixed table maps the arrow keys, Tab, Shift+Tab and Escape to
 * command IDs. ProcessKey looks up the pressed key together with its modifiers and, while the
 * editor holds focus, invokes the command through the editor's menu service. Arrow-key commands
 * restore the earlier component selection afterwards; Tab, Shift+Tab and Escape keep whatever
 * selection the command produced.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Collections;

using Jalnora.FrameworkDE.Editors;

namespace Jalnora.FrameworkDE
{
	public class FormKeyHandler : IMessageFilter
	{
        /// <summary>
        /// Win32 WM_KEYDOWN; key-up and character messages pass through untouched.
        /// </summary>
        private const int KEY_PRESSED_MESSAGE = 0x0100;
        
        IFormEditor_ForKeyHandler baseControl;
        static bool IsSupportedCommand(MenuCommand menuCommand)
        {
            return menuCommand.Supported && menuCommand.Enabled;
        }
		/// <summary>
		/// Maps a Keys value, including modifier bits, to a CommandWrapper.
		/// </summary>
		Hashtable keyTable = new Hashtable();

        public FormKeyHandler(IFormEditor_ForKeyHandler baseControl)
        {
            this.baseControl = baseControl;
            keyTable[Keys.Left] = new CommandWrapper(MenuCommands.KeyMoveLeft);
            keyTable[Keys.Right] = new CommandWrapper(MenuCommands.KeyMoveRight);
            keyTable[Keys.Up] = new CommandWrapper(MenuCommands.KeyMoveUp);
            keyTable[Keys.Down] = new CommandWrapper(MenuCommands.KeyMoveDown);
            keyTable[Keys.Tab] = new CommandWrapper(MenuCommands.KeySelectNext, false);
            keyTable[Keys.Shift | Keys.Tab] = new CommandWrapper(MenuCommands.KeySelectPrevious, false);
            keyTable[Keys.Escape] = new CommandWrapper(FormCommands.KeySelectParent, false);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != KEY_PRESSED_MESSAGE)
                return false;

            return ProcessKey(ref m);
        }

        private bool ProcessKey(ref Message m)
        {
            // Modifier state is OR-ed into the virtual key so that combinations hit distinct
            // entries: Tab pressed with Shift yields Keys.Shift | Keys.Tab and maps to
            // KeySelectPrevious, while Ctrl+Left finds no entry.
            Keys key = (Keys)(int)m.WParam | Control.ModifierKeys;

            CommandWrapper commandWrapper = (CommandWrapper)keyTable[key];

            if(commandWrapper != null && baseControl.ContainsFocus)
            {
                IMenuCommandService menuService = baseControl.MenuService;
                ISelectionService selectionService = baseControl.SelectionService;

                // Captured before invoking, because the command may change the selection.
                ICollection selectedComponents = selectionService.GetSelectedComponents();

                MenuCommand command = menuService.FindCommand(commandWrapper.CommandID);
                // A command the service doesn't know is still sent through GlobalInvoke; a known
                // command runs only if it is supported and enabled.
                if(command == null || IsSupportedCommand(command))
                {
                    menuService.GlobalInvoke(commandWrapper.CommandID);
                    if(commandWrapper.RestoreSelection)
                        selectionService.SetSelectedComponents(selectedComponents);
                }
                // Returning true consumes the message even when a disabled command was not run, so
                // the key never reaches the focused control.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pairs a command with whether the selection from before the invoke should be put back;
        /// the single-argument constructor defaults to restoring it.
        /// </summary>
        protected class CommandWrapper
        {
            private CommandID commandID;

            public CommandID CommandID
            {
                get { return commandID;	}
            }
            
            private bool restoreSelection;

            public bool RestoreSelection
            {
                get { return restoreSelection; }
            }
            
            public CommandWrapper(CommandID commandID) : this(commandID, true)
            {
            }

            public CommandWrapper(CommandID commandID, bool restoreSelection)
            {
                this.commandID = commandID;
                this.restoreSelection = restoreSelection;
            }
        }
	}
}
