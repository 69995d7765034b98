/*
 * Wraps a parsed rule's root node and finds the distinct attribute and variable nodes it refers to
 * by walking the tree with a visitor. Each query builds a fresh collector and walks the whole tree
 * again. A null root yields an empty sequence.
 */
using System.Collections.Generic;
using Jalnora.Aldanix.Parser.Data;

namespace Jalnora.Aldanix.Parser
{
	/// <summary>
	/// A parsed rule: its root node (null for an empty rule) and the attributes and relevant data it
	/// refers to.
	/// </summary>
	public class SyntaxTree
	{
		public SyntaxTree(SyntaxNode rootNode)
		{
			RootNode = rootNode;
		}

		public SyntaxNode RootNode { get; private set; }

		public IEnumerable<AttributeNode> GetReferencedAttributes()
		{
			ReferencesCollector collector = new ReferencesCollector();
			if (RootNode != null)
				RootNode.Accept(collector);
			return collector.Attributes;
		}

		public IEnumerable<VarNode> GetReferencedRelevantData()
		{
			ReferencesCollector collector = new ReferencesCollector();
			if (RootNode != null)
				RootNode.Accept(collector);
			return collector.Variables;
		}

		private class ReferencesCollector : SyntaxNodeVisitor
		{
			public readonly List<AttributeNode> Attributes = new List<AttributeNode>();
			public readonly List<VarNode> Variables = new List<VarNode>();

			public override void Visit(AttributeNode node)
			{
				// List.Contains uses the node type's equality, so nodes equal by that test are
				// kept once, in first-visit order.
				if (!Attributes.Contains(node))
					Attributes.Add(node);
			}

			public override void Visit(VarNode node)
			{
				if (!Variables.Contains(node))
					Variables.Add(node);
			}
		}
	}
}
