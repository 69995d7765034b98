/*
 * Rebuilds a diagram shape from a serialized Node. Transaction, Table and Module nodes become
 * their matching shapes. Any other node, or a knowledge-base node whose referenced object is not
 * found in the model, yields null.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.Diagram;

namespace Jalnora.Packages.Diagram.Shapes
{
	public static class ShapeFactory
	{
		public static DiagramShape CreateShapeFromNode(KBModel model, Node node)
		{
			if (node is KBObjectNode)
			{
				KBObjectNode kboNode = (KBObjectNode)node;
				// Nodes that point to objects missing from the model return null, so callers must
				// handle null.
				if (kboNode.KBObjectReference.GetKBObject(model) == null)
					return null;
				
				if (node is TransactionNode)
				{
					return new TransactionShape(node as TransactionNode, model);
				}
				if (node is TableNode)
				{
					return new TableShape(node as TableNode, model);
				}
				if (node is ModuleNode)
				{
					return new ModuleShape(node as ModuleNode, model);
				}
			}
			return null;
		}
	}
}
