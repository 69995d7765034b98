/*
 * Represents a string literal and types it as CHARACTER, with a length equal to its text minus any
 * surrounding double quotes.
 */
using System;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.AST
{
	public class StringConstantNode : ASTNode<IParserStringConstant>, ITypedASTNode
	{
		internal StringConstantNode(IParserStringConstant p)
			: base(p)
		{
		}

		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			type = new ElderenType(new PropertiesObject());
			type.DataType = eDBType.CHARACTER;
			type.Length = Text.Length;
			// Each quote present removes one character: a 5-character literal with quotes at both
			// ends gets length 3.
			if (Text.StartsWith("\""))
				type.Length--;

			if (Text.EndsWith("\""))
				type.Length--;

			return true;
		}

		#region IVisitableAST Members
		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitString(parm, this);
		}
		#endregion
	}
}
