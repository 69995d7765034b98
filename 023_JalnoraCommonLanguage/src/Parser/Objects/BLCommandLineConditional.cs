/*
 * A command line that adds a collection of conditions to its BLCommandLine base. Both constructors
 * let the base copy its fields first, then build the conditions, from a data record or by cloning
 * another parser object, and re-parent them to this instance. Validate, SerializeToText and
 * Tokenize each run the base step first and then the conditions step.
 */
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Common.Language.Parser.Objects
{
    internal class BLCommandLineConditional : BLCommandLine, IParserCommandLineConditional
    {
        IParserObjectBaseCollection m_Conditions;
        public IParserObjectBaseCollection Conditions
        {
            get { return m_Conditions; }
            set
            {
                m_Conditions = value;
            }
        }

        public BLCommandLineConditional() { }
        public BLCommandLineConditional(NxParserData.CommandLineConditional commandlineconditional)
          : base(commandlineconditional)
        {
            // The shared factory manager builds the conditions from the record. Setting Parent
            // afterwards makes the new collection point back to this command line.
            Conditions = FactoryManager.Factory.CreateObject(commandlineconditional.Conditions);
            if (Conditions != null)
            { Conditions.Parent = this; }
        }
        internal BLCommandLineConditional(IParserCommandLineConditional commandlineconditional)
          : base(commandlineconditional)
        {
            // The conditions come from the factory manager's Clone of the source's conditions. The
            // 'as' cast yields null when that result is not a collection, and the null check below
            // then skips re-parenting.
            Conditions = FactoryManager.Factory.Clone(commandlineconditional.Conditions) as IParserObjectBaseCollection;
            if (Conditions != null)
            { Conditions.Parent = this; }
        }

        public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
        {
            bool validated = base.Validate(validationdata, expectedtype);
            if (Conditions != null)
            {
                validated = Conditions.Validate(validationdata);
            }
            return validated;
        }

        public override string SerializeToText(IParserData validationdata)
        {
            StringBuilder serializedtext = new StringBuilder(base.SerializeToText(validationdata));
            if (Conditions != null)
            { serializedtext.Append(Conditions.SerializeToText(validationdata)); }
            return serializedtext.ToString();
        }

#region Public methods
        public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
        {
            base.Tokenize(tokenhandler, validationdata);
            if (Conditions != null)
            { Conditions.Tokenize(tokenhandler, validationdata); }
        }
#endregion
    }
}
