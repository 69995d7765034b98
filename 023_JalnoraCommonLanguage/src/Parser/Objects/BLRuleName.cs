/*
 * Rule name node built on the word-with-blanks base. It adds only constructors and validation
 * overrides, and both Validate overloads and ValidateType return false.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Validators;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.Properties;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLRuleName : BLWordWithBlanks, IParserRuleName
	{
		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.None);
		}

		/// <summary>
		/// Returns false without writing any error message, so a caller receives no text explaining
		/// the failure.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			return false;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return false;
		}

		public BLRuleName()
		{
		}

		public BLRuleName(RuleName rulename) : base(rulename)
		{
		}

		internal BLRuleName(IParserRuleName rulename) : base(rulename)
		{
		}
	}
}
