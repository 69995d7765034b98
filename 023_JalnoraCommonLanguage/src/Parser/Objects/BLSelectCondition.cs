/*
 * Select condition that reuses the conditional-condition validation. It first retags a comparisons
 * condition as a built-in function and then validates it, and it matches a type expectation only
 * when that expectation allows constants.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLSelectCondition : BLConditionalCondition, IParserSelectCondition
	{
        public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
            // The test is on flags. Example: an ExpectedType of Constant|Character leaves Constant
            // after the mask and returns true, while Character alone returns false.
            return ((typeinfo.ExpectedType & ExpressionType.Constant) != ExpressionType.None);
        }
        public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
        {
            // Validate changes the token of the condition, and of its name when the condition is a
            // command-using node, so these tokens stay changed after the call.
            if ((this.Condition != null) && (this.Condition.Token == (int)TokensIds.SDT_COMPARISONS))
            {
                this.Condition.Token = (int)TokensIds.BUILTIN_FUNCTION;
                if (this.Condition is IParserCommandUsing)
                {
                    ((IParserCommandUsing)this.Condition).Name.Token = (int)TokensIds.BUILTIN_FUNCTION;
                }
            }
            return base.Validate(validationdata, expectedtype);
        }

		public BLSelectCondition()
		{
		}

		public BLSelectCondition(SelectCondition selectcondition) : base(selectcondition)
		{
		}

		internal BLSelectCondition(IParserSelectCondition selectcondition) : base(selectcondition)
		{
		}
	}
}
