/*
 * Represents a method call on an object: a PEM node whose expression child is a FunctionNode. The
 * method's name and parameters are read from that function, and visitors go to VisitMethod.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.AST
{
	public class ObjectMethodNode : ObjectPEMNode
	{
		internal ObjectMethodNode(IParserObjectPEM p)
			: base(p)
		{
		}

		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitMethod(parm, this);
		}

		public string MethodName
		{
			get
			{
				return Function.FunctionName;
			}
		}

		public IList<AbstractNode> Parameters
		{
			get
			{
				return Function.Parameters;
			}
		}

		public FunctionNode Function
		{
			get
			{
				// The cast throws if the expression child is not a FunctionNode.
				return (FunctionNode)Expression;
			}
		}
	}
}
