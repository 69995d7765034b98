/*
 * Represents a numeric constant with an optional, separate sign object. Serialization writes the
 * sign's text before the number's, and comparison uses that same text. When the tokenizer supports
 * redundancy, a signed number is tokenized as one unsigned copy whose text already includes the
 * sign; otherwise the sign and the number are emitted as separate tokens. Validation always
 * succeeds and fixes the token to NUMERIC and the code to Numeric.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLNumber : BLConstant, IParserNumber
	{
		private static ExpressionType VALID_TYPE = ExpressionType.Numeric;
		
		private IParserObjectBase m_Sign;

		public override object GetValueToCompare()
		{
			// Comparison is by serialized text, so a number with sign text "-" and text "5"
			// compares as "-5".
			return this.SerializeToText(null);
		}

		//################################################

		public override string SerializeToText(IParserData validationdata)
		{
			// string.Format renders a null argument as empty, so an unsigned number yields only
			// the base text.
			return string.Format("{0}{1}", Sign == null ? null : Sign.SerializeToText(validationdata),
					base.SerializeToText(validationdata));
		}

		//################################################

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			if (Sign != null && tokenhandler.SupportsRedundancy)
			{
				// A temporary copy built from the same data node carries the merged text, so this
				// node's own Text and Sign are left unchanged.
				BLNumber tokenNumber = new BLNumber((Jalnora.Architecture.Language.Parser.Data.Number)(object)this.Data);
				// Clearing the copy's sign sends the recursive Tokenize into the else branch,
				// which stops further recursion.
				tokenNumber.Sign = null;
				// The sign must be an IParserWord here, or the cast throws. For example, "-" and
				// "12" give one token with text "-12".
				tokenNumber.Text = ((IParserWord)this.Sign).Text + this.Text;
				tokenNumber.Tokenize(tokenhandler, validationdata);
			}
			else
			{
				if (Sign != null)
					Sign.Tokenize(tokenhandler, validationdata);

				base.Tokenize(tokenhandler, validationdata);
			}
		}

		//################################################

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		//################################################

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Both values are set regardless of the expected type, and the result is always true.
			Token = (int)TokensIds.NUMERIC;
			Code = BLNumber.VALID_TYPE;
			return true;
		}

		//################################################

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// The fallback applies only while Code is still UnDefined, which is the case before
			// Validate has run.
			return base.ValidateType(typeinfo, currentlevel, maxlevel) ||
				(this.Code == ExpressionType.UnDefined && ((typeinfo.ExpectedType & BLNumber.VALID_TYPE) != ExpressionType.UnDefined));
		}

		//################################################

		public BLNumber()
		{}

		//################################################

		public BLNumber(Jalnora.Architecture.Language.Parser.Data.Number number) : base(number)
		{
			Sign = FactoryManager.Factory.CreateObject(number.Sign);
			if (Sign != null)
				Sign.Parent = this;
		}

		//################################################

		internal BLNumber(IParserNumber number) : base(number)
		{ 
			Sign = FactoryManager.Factory.Clone(number.Sign);
			if (Sign != null)
				Sign.Parent = this;
		}

		//################################################

		/// <summary>
		/// Returns or sets the sign.
		/// </summary>
		public IParserObjectBase Sign
		{
			get { return m_Sign; }
			set { m_Sign = value; }
		}
	}
}
