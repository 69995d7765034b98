/*
 * An operation node that is typed as a module reference once validated; before validation its type
 * check also accepts a module-reference expectation.
 */
using Jalnora.Architecture.Language;
using Jalnora.Common.Language.Parser;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLArithmeticOperation : BLOperation, IParserArithmeticOperation
	{
		private static ExpressionType VALID_TYPE = ExpressionType.ModuleRef;

		public BLArithmeticOperation()
		{
		}

		public BLArithmeticOperation(ArithmeticOperation arithmeticoperation)
			: base(arithmeticoperation)
		{
		}

        internal BLArithmeticOperation(IParserArithmeticOperation arithmeticoperation)
            : base(arithmeticoperation)
        {
        }

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool lResult = base.Validate(validationdata, expectedtype);

			// Code is set even when operand validation failed.
			Code = VALID_TYPE;

			return lResult;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
            // While Code is still Unknown, as it is before Validate, the VALID_TYPE flag stands in
            // for it.
            return base.ValidateType(typeinfo, currentlevel, maxlevel) || (this.Code == ExpressionType.Unknown && (typeinfo.ExpectedType & BLArithmeticOperation.VALID_TYPE) != ExpressionType.Unknown);
		}
	}
}
