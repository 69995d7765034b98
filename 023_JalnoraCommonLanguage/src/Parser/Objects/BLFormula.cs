/*
 * Represents a formula as an expression paired with an optional condition, both held as child
 * parser objects. The constructors build the children either from a Formula data object through
 * the factory's CreateObject or from another IParserFormula through the factory's Clone, and they
 * make this node the Parent of each non-null child. Serialization, tokenizing and validation each
 * pass the same parser data to the expression first and then to the condition when one is present.
 */
using System.Text;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Objects
{
    internal class BLFormula : BLObjectBase, IParserFormula 
    {
        #region Private Functions
        IParserObjectBase m_Expression;
        IParserObjectBase m_Condition;
        #endregion
        #region Public Functions

        /// <summary>
        /// The expression text is followed directly by the condition text, with no separator; a
        /// null part is skipped, so a formula with neither part serializes to an empty string.
        /// </summary>
        public override string SerializeToText(IParserData validationdata)
        {
            //Serializa la expresión y la condición.
            StringBuilder str = new StringBuilder();
            if (Expression != null)
            {
                str.Append(Expression.SerializeToText(validationdata));
            }
            if (Condition != null)
            {
                str.Append(Condition.SerializeToText(validationdata));
            }
            return str.ToString();
        }
        public override void  Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
        {
            Expression.Tokenize(tokenhandler, validationdata);
            if (Condition != null)
            {
                Condition.Tokenize(tokenhandler, validationdata);
            }
        }


        public override bool Validate(IParserData validationdata)
        {
            // NotSupported is passed only to satisfy the overload, which ignores the expected
            // type.
            return Validate(validationdata, ExpressionType.NotSupported);
        }
        public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
        {
            bool ok = Expression.Validate(validationdata);
            if (Condition != null)
            {
                // The condition is validated even when the expression already failed, and a false
                // result is never turned back to true.
                ok = (Condition.Validate(validationdata) == false) ? false : ok;
            }
            return ok;
        }

        public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
        {
            // Always reports false, whatever type info or nesting level is given.
            return false;
        }
        #endregion
        #region Contructors
        public BLFormula() {}
        public BLFormula(Formula formula) : base(formula)
        {
            // The factory result may be null, so Parent is set only when a child was produced.
            Expression = FactoryManager.Factory.CreateObject(formula.Expression);
            if (Expression != null)
                Expression.Parent = this;

            Condition = FactoryManager.Factory.CreateObject(formula.Condition);
            if (Condition != null)
                Condition.Parent = this;
        }

        internal BLFormula(IParserFormula formula)
            : base(formula)
        {
            // The source formula's parts are copied through the factory's Clone, and each non-null
            // result is given this node as its Parent.
            Expression = FactoryManager.Factory.Clone(formula.Expression);
            if (Expression != null)
                Expression.Parent = this;

            Condition = FactoryManager.Factory.Clone(formula.Condition);
            if (Condition != null)
                Condition.Parent = this;
        }

        #endregion
        public IParserObjectBase Expression
        {
            get { return m_Expression; }
            set { m_Expression = value; }
        }
        public IParserObjectBase Condition
        {
            get { return m_Condition; }
            set { m_Condition = value; }
        }

    }
}
