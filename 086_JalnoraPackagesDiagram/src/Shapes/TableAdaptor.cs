/*
 * Adaptor that turns a dragged Table into a diagram shape.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Diagram.KB;
using CaldaTro.Common.Parts.Diagram;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Services;
using Jalnora.Packages.Diagram.Shapes.Filters;
using Jalnora.Packages.Diagram.Docking;
using Nevron.Dom;
using Nevron.Diagram;
using CaldaTro.Common;

namespace Jalnora.Packages.Diagram.Shapes
{
    public class TableAdaptor : KBObjectAdaptor<Table>
    {
        /// <summary>
        /// Wraps the dropped table in a new TableShape, which applies the "Table" style sheet.
        /// </summary>
        protected override KBObjectShape CreateShape(Table table)
        {
            return new TableShape(table);
        }
    }
}
