/*
 * AST node for a binary logic operation. It holds the first operand, the operator symbol and the
 * second operand as children 0, 1 and 2, and the properties read and replace those fixed slots.
 * Its type is always Boolean, its type check reports no errors, and visitors are sent to
 * VisitLogicOperator.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.AST
{
	public class LogicOperationNode : ASTNode<IParserLogicOperation>, ITypedASTNode, ITypeCheckASTNode
	{
		internal LogicOperationNode(IParserLogicOperation p) : base(p)
		{

		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();
			AddChild(Element.FirstOper, 0);
			AddChild(Element.SymOper, 1);
			AddChild(Element.SecondOper, 2);
		}

		public AbstractNode FirstOperator
		{
			get { return GetChild(0); }
			set { AddChild(value, 0); }
		}
		public AbstractNode SymbolOperator
		{
			get { return GetChild(1); }
			set { AddChild(value, 1); }
		}
		public AbstractNode SecondOperator
		{
			get { return GetChild(2); }
			set { AddChild(value, 2); }
		}

		/// <summary>
		/// Reads the trimmed operator text straight from the parser element, not from the child
		/// node in slot 1.
		/// </summary>
		public string Operator
		{
			get { return Element.SymOper.ToString().Trim(); }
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

		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitLogicOperator(parm, this);
		}
	}
}
