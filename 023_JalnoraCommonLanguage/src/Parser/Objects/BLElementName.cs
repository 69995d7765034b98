/*
 * A name in the parse tree made of an optional dynamic symbol and a name object. Both are built
 * from a data record or cloned, then re-parented to this instance. Validation narrows the expected
 * expression type from the symbol and from the parent element's value, then hands off to the name.
 * Tokenize may emit extra tokens, one with text "=", before the name's own tokens, and Text reads
 * and writes the name as an IParserWord.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Resources;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Common.Language.Parser.Objects
{
    internal class BLElementName : BLObjectBase, IParserElementName
    {
        IParserObjectBase m_DynamicSymbol;
        IParserObjectBase m_Name;
        
        public IParserObjectBase DynamicSymbol
        {
            get { return m_DynamicSymbol; }
            set
            {
                m_DynamicSymbol = value;
            }
        }

        public IParserObjectBase Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
            }
        }

        public BLElementName() { }
        public BLElementName(NxParserData.ElementName elementname)
          : base(elementname)
        {
            DynamicSymbol = FactoryManager.Factory.CreateObject(elementname.DynamicSymbol);
            if (DynamicSymbol != null)
            { DynamicSymbol.Parent = this; }
            Name = FactoryManager.Factory.CreateObject(elementname.Name);
            if (Name != null)
            { Name.Parent = this; }
        }
        internal BLElementName(IParserElementName elementname)
          : base(elementname)
        {
            DynamicSymbol = FactoryManager.Factory.Clone(elementname.DynamicSymbol);
            if (DynamicSymbol != null)
            { DynamicSymbol.Parent = this; }
            Name = FactoryManager.Factory.Clone(elementname.Name);
            if (Name != null)
            { Name.Parent = this; }
        }

#region IParserObjectBase methods implementation
        public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
        {
            if (DynamicSymbol != null)
            { DynamicSymbol.Tokenize(tokenhandler, validationdata); }
            // The extra tokens appear only when all of these hold: the tokenizer supports
            // redundancy, the name's token is 2, the parent's token is 107, and the parent is an
            // IParserElementSimple whose Value is null. Otherwise only the symbol and name tokens
            // are written.
            if (tokenhandler.SupportsRedundancy && Name.Token == 2 &&
                Parent.Token == 107 && Parent is IParserElementSimple && 
                (Parent as IParserElementSimple).Value == null)
            {
                if (DynamicSymbol == null)
                {
                    // With no dynamic symbol, the name's word text goes out under token id 65 at
                    // this object's row and position, followed by the "=" token below.
                    tokenhandler.SetToken(65, Row, CharPosition, (Name as IParserWord).Text, 0); 
                }
                else
                {
                    Name.Tokenize(tokenhandler, validationdata);
                }
                tokenhandler.SetToken(10, Row, CharPosition, "=", 0);
            }
            Name.Tokenize(tokenhandler, validationdata);
        }

        public override bool Validate(IParserData validationdata)
        {
            // Passes ExpressionType.None, so the mask in the overload below leaves no bits set
            // before the symbol and parent checks run.
            return Validate(validationdata, ExpressionType.None);
        }

        public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
        {
            // Only the FreeStyle bits of the caller's type survive. If there is a dynamic symbol
            // and Character is among those bits, the name is validated as Character alone. Failing
            // that, a parent IParserElementSimple with a non-null Value forces Variable. Failing
            // both, the masked type passes through unchanged.
            ExpressionType choosentype = expectedtype & ExpressionType.FreeStyle;
            if (DynamicSymbol != null &&
                (choosentype & ExpressionType.Character) == ExpressionType.Character)
            { choosentype = ExpressionType.Character; }
            else if (Parent is IParserElementSimple && 
                    (Parent as IParserElementSimple).Value != null)
            { choosentype = ExpressionType.Variable; }
            return Name.Validate(validationdata, choosentype);
        }

        public override IParserObjectBase GetTipInfoObject()
        {
            return Name.GetTipInfoObject();
        }
#endregion

        public string Text
        {
            get { return (Name as IParserWord).Text; }
            set
            {
                (Name as IParserWord).Text = value;
            }
        }
    } 
}
