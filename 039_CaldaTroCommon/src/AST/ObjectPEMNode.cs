/*
 * Represents member access on an object, with the target at child slot 0 and the member expression
 * at slot 1. Its type is resolved through ASTNodesHelpers. Its own type check reports no errors.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.AST
{
	public class ObjectPEMNode : ASTNode<IParserObjectPEM>, ITypedASTNode, ITypeCheckASTNode
	{
		internal ObjectPEMNode(IParserObjectPEM p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();
			AddChild(Element.Target, 0);
			// The method and property subclasses read these slots through Target and Expression,
			// so the indices must stay 0 and 1.
			AddChild(Element.PEMExpression, 1);
		}

		public AbstractNode Target
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return GetChild(0); }

			[System.Diagnostics.DebuggerStepThrough]
			set { AddChild(value, 0); }
		}

		public AbstractNode Expression
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return GetChild(1); }

			[System.Diagnostics.DebuggerStepThrough]
			set { AddChild(value, 1); }
		}

		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			return ASTNodesHelpers.TryGetType(this, ParserInfo, out type);
		}

		IList<TypeError> ITypeCheckASTNode.GetTypeErrors()
		{
			return new List<TypeError>();
		}
	}
}
