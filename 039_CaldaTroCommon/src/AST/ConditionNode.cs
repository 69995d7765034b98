/*
 * AST node for a parser condition: its expression is child 0, its type is always Boolean, and its
 * type check never reports errors.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.AST
{
	public class ConditionNode : ASTNode<IParserCondition>, ITypedASTNode, ITypeCheckASTNode
	{
		internal ConditionNode(IParserCondition p) : base(p)
		{

		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();
			// The condition's expression is put in slot 0, which the Expression property reads and
			// replaces.
			AddChild(Element.Expression, 0);
		}

		public AbstractNode Expression
		{
			get { return GetChild(0); }
			set { AddChild(value, 0); }
		}

		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			type = new ElderenType(new Jalnora.Common.Properties.PropertiesObject());
			type.DataType = eDBType.Boolean;
			return true;
		}


		IList<TypeError> ITypeCheckASTNode.GetTypeErrors()
		{
			return new List<TypeError>();
		}
	}
}
