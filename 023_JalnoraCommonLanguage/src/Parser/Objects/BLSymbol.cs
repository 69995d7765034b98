/*
 * Symbol node that uses the word-with-blanks behaviour without change; its Tokenize override only
 * calls the base method, and the class adds constructors from symbol data or another symbol.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLSymbol : BLWordWithBlanks, IParserSymbol
	{
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata);
		}

		public BLSymbol()
		{
		}

		public BLSymbol(Symbol symbol) : base(symbol)
		{
		}

		internal BLSymbol(IParserSymbol symbol) : base(symbol)
		{
		}
	}
}
