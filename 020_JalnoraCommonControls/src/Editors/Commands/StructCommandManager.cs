/*
 * Specializes the generic editor command manager for struct editors by fixing its editor, item,
 * command and macro-command types; it adds no behavior of its own, and only code in the same
 * assembly can construct it.
 */
using Jalnora.Common;
using Jalnora.Common.Controls.Editors.Commands;
using Jalnora.Common.Controls.Commands;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace Jalnora.Common.Controls.Editors.Commands
{
    public class StructCommandManager : EditorCommandManager<StructEditor, StructItem, StructCommand, StructMacroCommand>
    {
        #region Constructor

        internal StructCommandManager(StructEditor editor)
            : base(editor)
        {
        }

        #endregion Constructor
    }
}
