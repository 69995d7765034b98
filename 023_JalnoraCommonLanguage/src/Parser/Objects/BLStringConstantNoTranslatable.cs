/*
 * Non-translatable string constant. Validation checks it against to-be-defined expectations, then
 * marks it as a character value with its own literal token. Type matching also accepts a character
 * expectation for as long as no type code has been set.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Common.Language.Parser.Resolvers;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.TypeInfo;

using Jalnora.Common.Language.Resources;


namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLStringConstantNoTranslatable : BLStringConstant, IParserStringConstantNoTranslatable
	{
        private static ExpressionType VALID_TYPE = ExpressionType.Character;
		
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool isvalid = true;


			// Under a ToBeDefined expectation, Varchar must also be allowed, and the enclosed name
			// must not resolve to any accessible object.
			if ((expectedtype & ExpressionType.ToBeDefined) != ExpressionType.None)
			{
				if ((expectedtype & ExpressionType.Varchar) == ExpressionType.None)
				{
					isvalid = false;
					validationdata.WriteError(Messages.SRC0271_InvalidNonTranslatableCharForToBeDefinedObject);
				}
				else
				{
					// Drops the first two characters and the last one and then trims the rest.
					// Example: a 10-character Text keeps the 7 characters at positions 2 to 8.
					// Text must be at least 3 characters long.
					string definitionName = this.Text.Substring(2,this.Text.Length - 3).Trim();

					ResolveResult resolveResult = ProgramResolver.GetAccessibleObjectByName(validationdata, definitionName);
					if (resolveResult.Matches.Count > 0)
					{
						isvalid = false;
						validationdata.WriteError(Messages.SRC0272_InvalidNonTranslatableCharForCallableObject);
					}
				}

			}


			// These values are set even when validation fails. After this, ValidateType's fallback
			// no longer applies, because Code is no longer None.
			this.Code = VALID_TYPE;
			this.Token = (int)TokensIds.STRINGLITERAL_NONTRANSLATABLE;

			return isvalid;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
            // Example: if Validate has not yet set a Code, an expectation that includes Character
            // returns true even when the base check rejects it.
            return base.ValidateType(typeinfo, currentlevel, maxlevel) || ((this.Code == ExpressionType.None) && (((typeinfo.ExpectedType & VALID_TYPE) != ExpressionType.None)) );
		}		

		public BLStringConstantNoTranslatable()
		{
		}

		public BLStringConstantNoTranslatable(StringConstantNoTranslatable stringconstantnotranslatable) : base(stringconstantnotranslatable)
		{

		}

		internal BLStringConstantNoTranslatable(IParserStringConstantNoTranslatable stringconstantnotranslatable) : base(stringconstantnotranslatable)
		{

		}
	}
}
