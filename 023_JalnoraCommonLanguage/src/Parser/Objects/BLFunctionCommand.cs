/*
 * Represents a command call in the parser tree: a name, optionally followed by parentheses and
 * parameters. Its signature comes from the model's language manager, keyed by the node's own
 * token. Validation runs the base function checks with no expected type and then copies the
 * command's token onto its name, so tokenizing the name emits the command token instead of a
 * generic function-name token. A command never passes a type check, and program items are resolved
 * against the EXECUTE command definition.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Parser;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Summary description for BLFunctionCommand.
	/// </summary>
	internal class BLFunctionCommand : BLFunction, IParserFunctionCommand
	{
		protected override IOverloadMethodInfo GetDefinition(IParserData validationdata)
		{
			// The node's Token is cast to TokensIds, so the command's token id selects which
			// command definition is returned.
			return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetCommandDefinition((TokensIds)Token);
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// Parts are emitted in source order, and each absent part is skipped, so a command
			// written without parentheses or parameters still tokenizes.
			Name.Tokenize(tokenhandler, validationdata);
			if (OpenParenthesis != null)
			{
				OpenParenthesis.Tokenize(tokenhandler, validationdata);
			}
			if (Parameters != null)
			{
				Parameters.Tokenize(tokenhandler, validationdata);
			}
			if (CloseParenthesis != null)
			{
				CloseParenthesis.Tokenize(tokenhandler, validationdata);
			}
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// The caller's expected type is ignored and UnDefined is always passed on.
			bool valid = base.Validate(validationdata, ExpressionType.UnDefined);
			// This runs after base validation, so the name carries the token the command holds
			// once validated; BLFunctionName.Tokenize relies on this to emit a command id.
			this.Name.Token = this.Token;
			return valid;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return false;
		}

		protected override IOverloadMethodInfo GetProgramDefinition(IParserData validationdata, string itemName)
		{
			// The itemName argument is not used; every item gets the EXECUTE command definition.
			return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetCommandDefinition(TokensIds.EXECUTE);
		}

		public BLFunctionCommand()
		{}

		public BLFunctionCommand(Jalnora.Architecture.Language.Parser.Data.FunctionCommand functioncommand) : base(functioncommand)
		{}

		internal BLFunctionCommand(IParserFunctionCommand functioncommand) : base(functioncommand)
		{}
	}
}
