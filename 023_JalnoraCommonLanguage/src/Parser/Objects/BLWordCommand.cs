/*
 * Common base for keyword commands. Tokenize emits the command word, normalized for the token
 * handler, and then its trailing blanks. Validate asks the model's language manager whether this
 * command is allowed where it stands, and writes an out-of-scope error if not. A word command
 * never matches an expected type.
 */
#region

using System;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Analysis;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Outputs;
using Jalnora.Architecture.Language.Parser.Resolvers;
using Jalnora.Architecture.Language.Parser.Utilities;
using Jalnora.Architecture.Language.Properties;
using Jalnora.Architecture.Language.Providers;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.UI.Framework.Services.WizardNTab;
using Jalnora.Common.Helpers.Collections;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Serialization;
using Jalnora.Common.Language.TypeInfo;
using CaldaTro.Common;
using CaldaTro.Common.Packages;
using CaldaTro.Common.Types;

#endregion

namespace Jalnora.Common.Language.Parser.Objects
{
	///<summary>
	///Command
	///</summary>
	
	internal class BLWordCommand : BLWordWithBlanks, IParserWordCommand
	{
		#region Methods

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// The text length is reported only for tokens that TokensIdsManager recognizes as
			// command ids; other tokens report 0.
			int textlength = TokensIdsManager.IsCommandId((TokensIds)Token) ? Text.Length : 0;
			// TokenNormalizer receives the handler, text, token and Code, so the emitted text need
			// not equal Text.
			tokenhandler.SetToken(Token, Row, CharPosition, Jalnora.Architecture.Language.Helpers.TokenNormalizer.Normalize(tokenhandler, Text, Token, Code), textlength); 
			// Blanks are emitted after the word, keeping their place in the token stream.
			if (Blanks != null)
			{
				Blanks.Tokenize(tokenhandler, validationdata);
			}
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, 0); 
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// The scope check receives this whole node, including any Token a subclass set before
			// calling, as the exit command does.
			bool success = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.IsCommandInScope(this, validationdata); 

			if (!success) 
			{
				validationdata.WriteError(Messages.FormatSRC0206_CommandOutOfScope(Text));
			}

			// A Token of -1 fails validation even when the command is in scope, and no error is
			// written for that case here.
			return success && Token != -1; 
		}

		public override bool ValidateType(Jalnora.Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return false;
		}

		#endregion

		#region Constructors

		///<summary>
		///Constructor.
		///</summary>
		public BLWordCommand()
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		public BLWordCommand(WordCommand wordcommand) : base(wordcommand) 
		{
		}

		///<summary>
		///Constructor.
		///</summary>
		internal BLWordCommand(IParserWordCommand wordcommand) : base(wordcommand)
		{
		}

		#endregion

	}
}
