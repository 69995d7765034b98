/*
 * Static helpers for shapes: removing labels, setting the in-place edit protection flag, and
 * finding the layer that holds a node. They also find transaction, table and module shapes in a
 * document by object id through the id filters. The Get methods enumerate lazily, and each Exist
 * method stops at the first match.
 */
using System.Collections.Generic;

using Nevron.Dom;
using Nevron.Diagram;
using Nevron.Utility;
using Jalnora.Packages.Diagram.Shapes.Filters;

namespace Jalnora.Packages.Diagram.Shapes
{
	public static class ShapeUtils
	{
        public static void RemoveLabels(NShape shape)
        {
            if (shape.Labels != null)
                shape.Labels.RemoveAllChildren();
        }

        /// <summary>
        /// Protection is read, the InplaceEdit flag is set, and the whole value is assigned back to
        /// the element.
        /// </summary>
        public static void DisableInPlaceEdit(NDiagramElement shape)
        {
            NAbilities abilities = shape.Protection;
            abilities.InplaceEdit = true;
            shape.Protection = abilities;
        }

        /// <summary>
        /// Returns the first layer that has node among its descendants, or null when document is
        /// null or no layer holds it.
        /// </summary>
        public static NLayer GetLayerFromNode(NDrawingDocument document, INNode node)
        {
            if (document != null)
                foreach (NLayer l in document.Layers)
                    if (l.IsDescendant(node))
                        return l;
            return null;
        }

        /// <summary>
        /// Lazily yields each descendant matched by the id filter, cast to TransactionShape;
        /// nothing is searched until enumeration starts.
        /// </summary>
        public static IEnumerable<TransactionShape> GetTransactionShapesFromId(NDocument document, int transactionId)
        {
            foreach (TransactionShape shape in document.Descendants(new TransactionIdFilter(transactionId)))
                yield return shape;
        }

        /// <summary>
        /// True as soon as one shape is yielded, so the search ends at the first match instead of
        /// scanning the whole document.
        /// </summary>
        public static bool ExistTransactionShape(NDocument document, int transactionId)
        {
            foreach (var item in GetTransactionShapesFromId(document, transactionId))
                return true;
            return false;
        }

        public static IEnumerable<TableShape> GetTableShapesFromId(NDocument document, int tableId)
        {
            foreach (TableShape shape in document.Descendants(new TableIdFilter(tableId)))
                yield return shape;
        }

        public static bool ExistTableShape(NDocument document, int tableId)
        {
            foreach (var item in GetTableShapesFromId(document, tableId))
                return true;
            return false;
        }

        public static IEnumerable<ModuleShape> GetModuleShapesFromId(NDocument document, int moduleId)
        {
            foreach (ModuleShape shape in document.Descendants(new ModuleIdFilter(moduleId)))
                yield return shape;
        }

        public static bool ExistModuleShape(NDocument document, int moduleId)
        {
            foreach (var item in GetModuleShapesFromId(document, moduleId))
                return true;
            return false;
        }

    }
}
