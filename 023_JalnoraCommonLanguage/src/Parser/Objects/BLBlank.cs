/*
 * Represents a blank between words, reusing the base word's behaviour. Validation never fails
 * whatever type is expected; it only sets the node's token to the blank token.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Serialization;
using Jalnora.Architecture.Language.Parser.Helpers;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLBlank : BLWord, IParserBlank
	{
		#region IParserObjectBase Members

		#region Validations methods

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.None);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
            // The token is set during validation, so a blank built by any constructor carries the
            // blank token only after Validate has run.
            this.Token = (int)TokensIds.BLANK;
            return true;
		}

		#endregion

		#endregion

        #region Constructors
        public BLBlank()
            : base()
        {
        }

        public BLBlank(Blank blank)
            : base(blank)
        {
        }

        internal BLBlank(IParserBlank blank)
            : base(blank)
        {
        }
        #endregion
	}
}
