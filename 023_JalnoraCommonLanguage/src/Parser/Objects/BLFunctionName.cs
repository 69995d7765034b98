/*
 * Handles a function or procedure name inside a call. Its only real work is emitting one token for
 * the name text. That token is the command id copied onto it during validation, or the generic
 * FUNCTION_OR_PROCEDURE_NAME token otherwise. Its own validation and type checks return false
 * whatever they are given.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Summary description for BLFunctionName.
	/// </summary>
	internal class BLFunctionName : BLWordWithBlanks, IParserFunctionName
	{
		//################################################

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// A command token copied onto the name during validation is emitted as is; any other
			// name, validated or not, is emitted as a function or procedure name token.
			int token = (int)Token;
			tokenhandler.SetToken(TokensIdsManager.IsCommandId((TokensIds)token) ? token : (int)TokensIds.FUNCTION_OR_PROCEDURE_NAME, Row, CharPosition, Text, 0);
		}

		//################################################

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		//################################################

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Returns false for every expected type, so a caller that ANDs in the result of
			// validating a name directly becomes invalid.
			return false;
		}

		//################################################

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// A name alone never matches an expected type, whatever the levels passed.
			return false;
		}

		//################################################

		public BLFunctionName()
		{}

		//################################################

		public BLFunctionName(Jalnora.Architecture.Language.Parser.Data.FunctionName functionname) : base(functionname)
		{}

		//################################################

		internal BLFunctionName(IParserFunctionName functionname) : base(functionname)
		{}

		//################################################
	}
}
