/*
 * Represents an event name within an event definition: it tokenizes its text with event-specific
 * normalization and validates by resolving the name as an event member of the type resolved so
 * far. Validation first runs the reserved-word validation inherited from BLReservedWord, then
 * looks the name up through the model's data type provider and publishes any match in the
 * validation context.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Types;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Parser.Resolvers;

using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.TypeInfo;


namespace Jalnora.Common.Language.Parser.Objects
{
	using Jalnora.Architecture.Language;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using valdata = Jalnora.Architecture.Language.Parser.IParserData;
	using tkobject = Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase;

	internal class BLEventName : BLReservedWord, IParserEventName
	{
		#region Override Methods

		public override void Tokenize(IParserTokenizer tokenhandler, valdata validationdata)
		{
			// Normalization uses the event-specific normalizer, not the first-letter-upper rule of
			// BLReservedWord, and runs only when the tokenizer asks for it; the length argument is
			// passed as 0.
			string textToTokenize = (tokenhandler.NormalizeText) ? TokenNormalizer.NormalizeStandardEvent(Text) : Text;
			tokenhandler.SetToken(Token, Row, CharPosition, textToTokenize, 0 /*NO CALCULABLE*/);
			if (Blanks != null) Blanks.Tokenize(tokenhandler, validationdata);
		}

		/// <summary>
		/// Method that validates the reserved word.
		/// Calls the BLEventName.Validate.
		/// </summary>
		/// <returns>Returns true if the EventName can be Validate properly.</returns>
		public override bool Validate(valdata validationdata)
		{
			return Validate(validationdata, ExpressionType.Unknown);
		}

		/// <summary>
		/// Method that validates the event.
		/// </summary>
		/// <returns>Returns true if the EventName can be Validate properly.</returns>
		public override bool Validate(valdata validationdata, ExpressionType expectedtype)
		{
			#region Check if is valid and resolve
			// Code and Token are set before calling the base, and Token stays EVT because the base
			// only sets Code.
			this.Code = ExpressionType.Event;
			this.Token = (int)TokenType.EVT;
			bool isOK = base.Validate(validationdata, expectedtype);
			#endregion

			#region Try resolve event member

			// Base null means no type was resolved for this name, so no event lookup is possible.
			if (Base == null)
			{
				// No type available at this point
				isOK = OutputHelper.WriteErrorOrWarning(validationdata, Row, CharPosition, Messages.FormatSRC0216_InvalidProperty(this.Text)) && isOK;
			}
			else
			{
				// Without a model the lookup is skipped and isOK keeps the base result, with no
				// error written.
				if (validationdata.Info.Model != null)
				{
					// Only members of kind PEMType.Event on Base are matched; the first match
					// found is used.
					Member = DataTypeProvider.GetProvider(validationdata.Info.Model).FindFirstMember(Base, Text, PEMType.Event);
					// The error call comes before "&& isOK", so the message is always written even
					// when isOK is already false. Building it casts Parent to
					// IParserEventDefinition, so the parent must be one.
					if (Member != null)
						validationdata.Context.Add("Context_Event_Definition", Member);
					else
						isOK = OutputHelper.WriteErrorOrWarning(validationdata, Row, CharPosition, Messages.FormatSRC0233_InvalidControlEvent(Text, ((IParserEventDefinition)Parent).Target.ToString())) && isOK;
				}
			}
			#endregion

			return isOK;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Events are not attribute so it cannot be typed
			return false; ;
		}
		#endregion

		#region Construction/Destruction

		public BLEventName() { }

		public BLEventName(EventName eventname)
			: base(eventname)
		{
		}

		internal BLEventName(IParserEventName eventname)
			: base(eventname)
		{
		}

		#endregion
	}
}
