/*
 * Declares a design-time CommandID in a private command group, which FormKeyHandler binds to the
 * Escape key.
 */
using System;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace Jalnora.FrameworkDE
{
    public class FormCommands
    {
        private static Guid s_CustomCommands = new Guid("9B938795-CAAA-4450-89D2-E00F49B3E639");

        public static readonly CommandID KeySelectParent = new CommandID(s_CustomCommands, 0x01);
    }
}
