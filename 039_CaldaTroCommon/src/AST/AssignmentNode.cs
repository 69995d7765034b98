/*
 * Represents an assignment in the syntax tree, with its target at child slot 0 and its expression
 * at slot 1. The type check runs only when both sides report a type. It converts each side to a
 * custom type and compares them. If either side has no type, it returns an empty list.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.AST
{
	public class AssignmentNode : ASTNode<IParserAssignment>, ITypeCheckASTNode
	{
		internal AssignmentNode(IParserAssignment p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();
			// Left and Right read these children by index, so the slots must stay 0 for the target
			// and 1 for the expression.
			AddChild(Element.Target, 0);
			AddChild(Element.Expression, 1);
		}

		#region Properties
		public bool IsVoidAssigment
		{
			// True when the parsed assignment has no target, so there is no parser element from
			// which to build the left child.
			get { return Element.Target == null; }
		}

		public AbstractNode Left
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return GetChild(0); }

			[System.Diagnostics.DebuggerStepThrough]
			set { AddChild(value, 0); }
		}

		public AbstractNode Right
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return GetChild(1); }

			[System.Diagnostics.DebuggerStepThrough]
			set { AddChild(value, 1); }
		}
		#endregion

		#region ITypeCheckASTNode implementation
		IList<TypeError> ITypeCheckASTNode.GetTypeErrors()
		{
			IList<TypeError> list = new List<TypeError>();

			ElderenType leftType;
			ElderenType rightType;

			if (Left != null && Left is ITypedASTNode &&
				Right is ITypedASTNode &&
				((ITypedASTNode)Left).TryGetType(out leftType) &&
				((ITypedASTNode)Right).TryGetType(out rightType))
			{
				AttCustomType leftAtt = DataTypeProvider.CreateAttCustomType(leftType);
				AttCustomType rightAtt = DataTypeProvider.CreateAttCustomType(rightType);

				// An incompatible pair gives a single error on this node, with a message such as
				// Invalid Assignment 'A' = 'B', where A and B are the descriptions of each side's
				// type from the model.
				if (!ASTNodesHelpers.CompatibleTypes(leftAtt, rightAtt))
				{
					TypeError error = new TypeError();
					error.Message = string.Format("Invalid Assignment '{0}' = '{1}'", leftAtt.GetDescription(Part.Model), rightAtt.GetDescription(Part.Model));
					error.Node = this;

					list.Add(error);
				}
			}

			return list;
		}
		#endregion
	}
}
