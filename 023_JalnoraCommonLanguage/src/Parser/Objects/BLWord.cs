/*
 * A parser node carrying a single word's text; it serializes as that text, emits it as one token,
 * and offers it for value-range comparisons.
 */
using System;
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Architecture.Language.Messages;
using Jalnora.Architecture.Language.Exceptions;
using Jalnora.Architecture.Language.Helpers;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLWord : BLObjectBase, IParserWord, IValueRangeValue
	{
		public BLWord()
		{
		}

		public BLWord(Word word)
			: base(word)
		{
			this.Text = word.Text;
		}

        internal BLWord(IParserWord word)
            : base(word)
        {
            this.Text = word.Text;
        }

		private String m_Text;
		public String Text
		{
			get { return this.m_Text; }
			set { this.m_Text = value; }
		}

        #region IValueRangeValue Members

        /// <summary>
        /// The raw Text, not the normalized token, is what range checks compare.
        /// </summary>
        public virtual object GetValueToCompare()
        {
            return this.Text;
        }

        #endregion

		#region IParserSerializable Members


        public override String SerializeToText(IParserData validationdata)
		{
			// The base text is null, which StringBuilder takes as empty, so the result is Text or
			// an empty string.
			StringBuilder lSB = new StringBuilder(base.SerializeToText(validationdata));
			if (Text != null)
				lSB.Append(Text);
			return lSB.ToString();
		}

		#endregion

		#region IParserTokenizable Members

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// Normalization is skipped when the parent BLObjectPEM has NormalizeExpression off or
			// the context sets TOKENIZE_NO_NORMALIZATION to true; otherwise the text passes
			// through TokenNormalizer together with the token and Code.
			bool noNormalization = ((this.Parent is BLObjectPEM) && ((BLObjectPEM)this.Parent).NormalizeExpression == false) ||
				(validationdata.Context.ContainsKey("TOKENIZE_NO_NORMALIZATION") && (bool)validationdata.Context["TOKENIZE_NO_NORMALIZATION"]);
            tokenhandler.SetToken(Token, Row, CharPosition, noNormalization ? Text : TokenNormalizer.Normalize(tokenhandler, Text, Token, Code), 0);
		}

		#endregion

		#region IParserValidable Members

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.Unknown);
		}

		/// <summary>
		/// Adds nothing to the base check, which always succeeds.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			return base.Validate(validationdata, expectedtype);
		}

		#endregion

		#region IParserTypable Members

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Any numeric expectation passes regardless of Code, so a word is accepted wherever a
			// number is allowed; any other expectation needs a flag shared with Code.
			return ((typeinfo.ExpectedType & ExpressionType.Numeric) != ExpressionType.Unknown || base.ValidateType(typeinfo, currentlevel, maxlevel));
		}

		#endregion
	}
}
