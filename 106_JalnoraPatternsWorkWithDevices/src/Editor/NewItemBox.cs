/*
 * Plain control that carries a PatternCustomCommand and an ILayoutItemFactory in public fields and
 * adds no behavior.
 */
using System.Windows.Forms;
using Jalnora.Common.Helpers;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
    public class NewItemBox : Control
    {
        public PatternCustomCommand InsertCommand;
        public ILayoutItemFactory Factory;
    }
}
