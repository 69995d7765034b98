using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Common.Language.Resources;


namespace Jalnora.Common.Language.Parser.Objects
{
    using Jalnora.Architecture.Language;
    using Jalnora.Architecture.Language.Parser;
    using Jalnora.Architecture.Language.Parser.Data;
    using Jalnora.Architecture.Language.Parser.Factories;
    using Jalnora.Architecture.Language.Parser.Objects;
    using valdata = Jalnora.Architecture.Language.Parser.IParserData;
    using tkobject = Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase;

    /// <summary>
    /// Treats a reserved word as a control: validation always succeeds and sets Code to Control
    /// whatever type is expected. Tokenizing writes the text with its first letter upper-cased
    /// unless Code is RootObject or the tokenizer does not normalize.
    /// </summary>
    internal class BLReservedWord : BLAttributeName, IParserReservedWord
    {
        #region Override Methods

        public override void Tokenize(IParserTokenizer tokenhandler, valdata validationdata)
        {
            // The token length argument is 0, and Blanks, when present, are tokenized right after
            // the word.
            string textToTokenize = MustNormalize(tokenhandler, validationdata) ? TokenNormalizer.NormalizeToFirstLetterUpper(Text) : Text;
            tokenhandler.SetToken(Token, Row, CharPosition, textToTokenize, 0 /*NO CALCULABLE*/);
            if (Blanks != null) Blanks.Tokenize(tokenhandler, validationdata);
        }

        /// <summary>
        /// Method that validates the reserved word.
        /// Calls the BLReservedWord.Validate.
        /// </summary>
        /// <returns>Returns true if the ReservedWord can be Validate properly.</returns>
        public override bool Validate(valdata validationdata)
        {
            // The one-argument overload defaults the expected type to Control, although the
            // two-argument overload ignores it.
            return Validate(validationdata, ExpressionType.Control);
        }

        /// <summary>
        /// Method that validates the reserved word.
        /// </summary>
        /// <returns>Returns true if the ReservedWord can be Validate properly.</returns>
        public override bool Validate(valdata validationdata, ExpressionType expectedtype)
        {
            // Code is overwritten on every call, so subclasses that set Code before calling this
            // method end up with Control.
            Code = VALID_TYPE;
            return true;
        }

        private static ExpressionType VALID_TYPE = ExpressionType.Control;

        /// <summary>
        /// Accepted when the attribute-name check of the base passes, or when Code is still Unknown
        /// and the expected type includes Control; for example, expected Control|Attribute with
        /// Code Unknown gives true.
        /// </summary>
        public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
        {
            // Can have conversion
            return base.ValidateType(typeinfo, currentlevel, maxlevel) ||
                (Code == ExpressionType.Unknown && (typeinfo.ExpectedType & VALID_TYPE) != 0);
        }

        private bool MustNormalize(IParserTokenizer tokenhandler, valdata context)
        {
            // The validation data argument is not used; only Code and the tokenizer setting
            // decide.
            return (Code != ExpressionType.RootObject && tokenhandler.NormalizeText);
        }
        #endregion

        #region Construction/Destruction
        public BLReservedWord() { }

        public BLReservedWord(ReservedWord reservedword)
            : base(reservedword)
        {
        }

        internal BLReservedWord(IParserReservedWord reservedword)
            : base(reservedword)
        {
        }

        #endregion
    }
}
