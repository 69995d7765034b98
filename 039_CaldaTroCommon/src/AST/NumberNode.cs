/*
 * Represents a numeric literal parsed with the invariant culture. Its NUMERIC type, decimals,
 * length and sign are all derived from the parsed value.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using System.Globalization;

namespace CaldaTro.Common.AST
{
	public class NumberNode : ASTNode<IParserNumber>, ITypedASTNode
	{
		internal NumberNode(IParserNumber p)
			: base(p)
		{
		}

		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			type = null;

			decimal number;
			if (!TryGetNumber(out number))
			{
				return false;
			}

			// Decimals is the length of the fraction's text minus its leading "0.": for 12.345 the
			// fraction is 0.345, whose text has 5 characters, which gives 3. Length is the length
			// of the whole number's text, so 12.345 gives 6.
			long m = (number - (long)number) != 0 ? (number - (long)number).ToString().Length - 2 : 0;
			type = new ElderenType(new PropertiesObject());
			type.DataType = eDBType.NUMERIC;
			type.Decimals = (int)m;
			type.Length = number.ToString().Length;
			// Marked signed only when the value itself is negative.
			type.Signed = number < 0;

			return true;
		}

		public bool TryGetNumber(out decimal number)
		{
			number = 0;

			return decimal.TryParse(this.Text, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out number);
		}


		#region IVisitableAST Members
		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitNumber(parm, this);
		}
		#endregion
	}
}
