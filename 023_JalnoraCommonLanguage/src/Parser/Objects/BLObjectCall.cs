/*
 * Represents a call on an object. It is always validated as a method call, has no signature
 * definition of its own, and resolves program items against the EXECUTE command definition. While
 * an assignment that is not an exported source object is being validated, the node's token is
 * cleared to -1. Tokenizing then skips the node's own token and emits only what the base function
 * produces.
 */
using System;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Descripción breve de BLObjectCall.
	/// </summary>
	internal class BLObjectCall : BLFunction, IParserObjectCall
	{
		protected override IOverloadMethodInfo GetDefinition(IParserData validationdata) 
		{
			return null;
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// A token of -1, set during assignment validation, suppresses this node's own token.
			if (Token != -1) 
				tokenhandler.SetToken(Token, Row, CharPosition, null, 0);
			
			base.Tokenize(tokenhandler, validationdata);
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Both flags are tested as bit masks; for example, with AssignmentFlag set and
			// ExportedSourceObject clear, the token becomes -1.
			if (((validationdata.Flags & ValidateFlags.AssignmentFlag) != ValidateFlags.None) &&
				((validationdata.Flags & ValidateFlags.ExportedSourceObject) == ValidateFlags.None))
				Token = -1;

			// The caller's expected type is replaced by MethodCall.
			return base.Validate(validationdata, ExpressionType.MethodCall);
		}

		//################################################

		protected override IOverloadMethodInfo GetProgramDefinition(IParserData validationdata, string itemName)
		{
			return DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetCommandDefinition(TokensIds.EXECUTE);
		}

		public BLObjectCall()
		{}

		public BLObjectCall(Jalnora.Architecture.Language.Parser.Data.ObjectCall objectcall) : base(objectcall)
		{}

		internal BLObjectCall(IParserObjectCall objectcall) : base(objectcall)
		{}
	}
}
