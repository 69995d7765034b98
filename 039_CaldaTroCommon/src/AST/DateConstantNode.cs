/*
 * Represents a date literal written between # delimiters. It is typed as DATETIME, with a length
 * equal to the text length minus any delimiters present. TryGetDate parses the text inside the
 * delimiters.
 */
using System;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.AST
{
	public class DateConstantNode : ASTNode<IParserDateConstant>, ITypedASTNode
	{
		internal DateConstantNode(IParserDateConstant p)
			: base(p)
		{
		}

		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			type = new ElderenType(new PropertiesObject());
			type.DataType = eDBType.DATETIME;
			// Each delimiter present takes one off the length: a 12-character literal with # at
			// both ends gets length 10.
			type.Length = Text.Length;
			if (Text.StartsWith("#"))
				type.Length--;
			if (Text.EndsWith("#"))
				type.Length--;
			return true;
		}

		public bool TryGetDate(out DateTime date)
		{
			// The surrounding # delimiters are removed first. Parses with the current culture, so
			// whether it succeeds depends on the machine's settings.
			string text = Text;
			if (text.StartsWith("#"))
				text = text.Substring(1);
			if (text.EndsWith("#"))
				text = text.Substring(0, text.Length - 1);
			return DateTime.TryParse(text, out date);
		}

		#region IVisitableAST Members
		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitDate(parm, this);
		}
		#endregion
	}
}
