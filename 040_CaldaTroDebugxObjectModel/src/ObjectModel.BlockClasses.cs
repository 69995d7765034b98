/*
 * Turns expression trees into flat lists of "t" facts, each holding one token and a numeric code.
 * The six expression classes cover a literal value, a sequence, a named function call, a "udp("
 * call, a unary operation and a binary operation. ToFacts on a composite node calls ToFacts on
 * each child in order and splices the results between its own token facts, so the output reads
 * left to right like the source text. Each constructor sets ExpressionType, and the unary and
 * binary classes also store their operator there. ToFacts checks the fields it needs before
 * building anything.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
    /// <summary>
    /// A leaf node whose text is emitted as a single fact.
    /// </summary>
    public sealed class GXPrimitiveExpression : GXExpression
    {
        private string m_data;

        public GXPrimitiveExpression()
        {
            this.ExpressionType = GXExpressionType.DATA;
        }

        public GXPrimitiveExpression(string data)
            : this()
        {
            // An empty string is passed on as null, so it is reported through the same null check
            // as a missing value.
            if (string.IsNullOrEmpty(data))
                this.CheckNotNullArgument(null, "data");

            m_data = data;
        }

        public string Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        /// <summary>
        /// The Data setter does no checking, so the value is checked again here at emit time.
        /// </summary>
        public override Fact[] ToFacts()
        {
            if (string.IsNullOrEmpty(m_data))
                this.CheckNotNullArgument(null, "Data");

            List<Fact> facts = new List<Fact>();

            // The text goes into the fact as it is, with no quoting, unlike the fixed tokens the
            // other classes emit.
            Fact fact1 = new Fact("t", new FactSimpleArgument(m_data), new FactSimpleArgument("3"));

            facts.Add(fact1);

            return facts.ToArray();
        }
    }

    /// <summary>
    /// A sequence node that adds no tokens of its own: its facts are its parts' facts joined in
    /// array order.
    /// </summary>
    public sealed class GXStringExpression : GXExpression
    {
        private GXExpression[] m_data;

        public GXStringExpression()
        {
            this.ExpressionType = GXExpressionType.STRING;
        }

        public GXStringExpression(params GXExpression[] data)
            : this()
        {
            this.CheckNotNullArgument(data, "data");

            m_data = data;
        }

        public GXExpression[] Data
        {
            get { return m_data; }
            set { m_data = value; }
        }

        public override Fact[] ToFacts()
        {
            this.CheckNotNullArgument(m_data, "Data");

            List<Fact> facts = new List<Fact>();

            // An empty array gives an empty result, and a null element fails when its ToFacts is
            // called.
            foreach (GXExpression ge in m_data)
                facts.AddRange(ge.ToFacts());

            return facts.ToArray();
        }

    }

    /// <summary>
    /// Emits a function call as the name with its opening parenthesis, the arguments separated by
    /// commas, then a closing parenthesis.
    /// </summary>
    public sealed class GXFunctionExpression : GXExpression
    {
        private string m_name;
        private List<GXExpression> m_arguments = new List<GXExpression>();

        public GXFunctionExpression()
        {
            this.ExpressionType = GXExpressionType.FUNCTION;
        }

        public GXFunctionExpression(string name)
            : this()
        {
            if (string.IsNullOrEmpty(name))
                this.CheckNotNullArgument(null, "name");

            m_name = name;
        }

        /// <summary>
        /// The caller's list is stored as it is, so later changes to that list show up in this
        /// expression.
        /// </summary>
        public GXFunctionExpression(string name, List<GXExpression> arguments)
            : this()
        {
            if (string.IsNullOrEmpty(name))
                this.CheckNotNullArgument(null, "name");
            this.CheckNotNullArgument(arguments, "arguments");

            m_name = name;
            m_arguments = arguments;
        }

        /// <summary>
        /// Unlike the list overload, this copies the params array into a new list, so the
        /// expression does not share storage with the caller.
        /// </summary>
        public GXFunctionExpression(string name, params GXExpression[] arguments)
            : this(name)
        {
            this.CheckNotNullArgument(arguments, "arguments");

            m_arguments = new List<GXExpression>(arguments);
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public List<GXExpression> Arguments
        {
            get { return m_arguments; }
            set { m_arguments = value; }
        }

        public override Fact[] ToFacts()
        {
            if (string.IsNullOrEmpty(m_name))
                this.CheckNotNullArgument(m_name, "Name");

            this.CheckNotNullArgument(m_arguments, "Arguments");

            List<Fact> facts = new List<Fact>();

            // The name and the opening parenthesis form one quoted token; for example, Name "f"
            // gives the token 'f('.
            Fact fact1 = new Fact("t", new FactSimpleArgument("'" + m_name + "('"), new FactSimpleArgument("1"));
            facts.Add(fact1);

            // One separator fact is built once and added between arguments. For arguments a and b
            // the output is 'f(', facts of a, ',', facts of b, ')', and with no arguments it is
            // just 'f(' then ')'.
            Fact fact2 = new Fact("t", new FactSimpleArgument("','"), new FactSimpleArgument("7"));
            for (int i = 0; i < m_arguments.Count; i++)
            {
                facts.AddRange(m_arguments[i].ToFacts());
                if (i < m_arguments.Count - 1)
                    facts.Add(fact2);
            }
            Fact fact3 = new Fact("t", new FactSimpleArgument("')'"), new FactSimpleArgument("4"));
            facts.Add(fact3);

            return facts.ToArray();

        }
    }

    /// <summary>
    /// Emits a "udp(" call made of a number token, a function-number token and comma-separated
    /// arguments. The number token comes from an attribute, a variable or ComplexAssign, in that
    /// order.
    /// </summary>
    public sealed class GXUdpExpression : GXExpression
    {
        /// <summary>
        /// Number is set by every numbered constructor but is not read by ToFacts.
        /// </summary>
        private int m_number;
        private GXAttribute m_attribute;
        private FactListArgument m_complexAssign;
        private GXVariable m_variable;
        private GXFunction m_function;
        /// <summary>
        /// Starts as an empty list, so the constructors without an arguments parameter give a call
        /// with no arguments.
        /// </summary>
        private List<GXExpression> m_arguments = new List<GXExpression>();

        public GXUdpExpression()
        {
            this.ExpressionType = GXExpressionType.UDP;
        }

        public GXUdpExpression(int number)
            : this()
        {
            m_number = number;
        }

        public GXUdpExpression(int number, GXAttribute attribute)
            : this()
        {
            this.CheckNotNullArgument(attribute, "attribute");

            m_number = number;
            m_attribute = attribute;
        }

        public GXUdpExpression(int number, GXVariable variable)
            : this()
        {
            this.CheckNotNullArgument(variable, "variable");

            m_number = number;
            m_variable = variable;
        }

        public GXUdpExpression(int number, GXAttribute attribute, GXFunction function)
            : this()
        {
            this.CheckNotNullArgument(attribute, "attribute");
            this.CheckNotNullArgument(function, "function");

            m_number = number;
            m_attribute = attribute;
            m_function = function;
        }

        public GXUdpExpression(int number, GXVariable variable, GXFunction function)
            : this()
        {
            this.CheckNotNullArgument(variable, "variable");
            this.CheckNotNullArgument(function, "function");

            m_number = number;
            m_variable = variable;
            m_function = function;
        }

        public GXUdpExpression(int number, GXAttribute attribute, GXFunction function, List<GXExpression> arguments)
            : this()
        {
            this.CheckNotNullArgument(attribute, "attribute");
            this.CheckNotNullArgument(function, "function");
            this.CheckNotNullArgument(arguments, "arguments");

            m_number = number;
            m_attribute = attribute;
            m_function = function;
            m_arguments = arguments;
        }

        public GXUdpExpression(int number, GXVariable variable, GXFunction function, List<GXExpression> arguments)
            : this()
        {
            this.CheckNotNullArgument(variable, "variable");
            this.CheckNotNullArgument(function, "function");
            this.CheckNotNullArgument(arguments, "arguments");

            m_number = number;
            m_variable = variable;
            m_function = function;
            m_arguments = arguments;
        }

        public int Number
        {
            get { return m_number; }
            set { m_number = value; }
        }

        public GXAttribute Attribute
        {
            get { return m_attribute; }
            set { m_attribute = value; }
        }

        public GXVariable Variable
        {
            get { return m_variable; }
            set { m_variable = value; }
        }

        public FactListArgument ComplexAssign
        {
            get { return m_complexAssign; }
            set { m_complexAssign = value; }
        }

        public GXFunction Function
        {
            get { return m_function; }
            set { m_function = value; }
        }

        public List<GXExpression> Arguments
        {
            get { return m_arguments; }
            set { m_arguments = value; }
        }

        /// <summary>
        /// Function is required, but none of the attribute, variable or complex-assign sources is
        /// checked here.
        /// </summary>
        public override Fact[] ToFacts()
        {
            this.CheckNotNullArgument(m_function, "Function");
            this.CheckNotNullArgument(m_arguments, "Arguments");

            List<Fact> facts = new List<Fact>();

            Fact fact1 = new Fact("t", new FactSimpleArgument("'udp('"), new FactSimpleArgument("1"));
            facts.Add(fact1);

            // If Attribute and Variable are both set, Attribute wins and Variable is ignored.
            // ComplexAssign is used only when both are null.
            if (m_attribute != null)
            {
                // The attribute's number goes in as text, so attribute number 12 gives the token
                // "12".
                Fact fact2 = new Fact("t", new FactArgument[] { new FactSimpleArgument(m_attribute.Number.ToString()), new FactSimpleArgument("3") });
                facts.Add(fact2);
            }
            else if (m_variable != null)
            {
                Fact fact3 = new Fact("t", new FactSimpleArgument(m_variable.Name), new FactSimpleArgument("3"));
                facts.Add(fact3);
            }
            else
            {
                Fact fact4 = new Fact("t", m_complexAssign, new FactSimpleArgument("3"));
                facts.Add(fact4);
            }

            // The function number follows the first token directly, with no comma between them;
            // commas appear only between the call arguments.
            Fact fact5 = new Fact("t", new FactArgument[] { new FactSimpleArgument(m_function.Number.ToString()), new FactSimpleArgument("3") });
            facts.Add(fact5);

            Fact fact6 = new Fact("t", new FactSimpleArgument("','"), new FactSimpleArgument("7"));
            for (int i = 0; i < m_arguments.Count; i++)
            {
                facts.AddRange(m_arguments[i].ToFacts());
                if (i < m_arguments.Count - 1)
                    facts.Add(fact6);
            }
            Fact fact7 = new Fact("t", new FactSimpleArgument("')'"), new FactSimpleArgument("4"));
            facts.Add(fact7);
            return facts.ToArray();
        }
    }

    /// <summary>
    /// Wraps one operand in parentheses and adds a NOT token when the operator is NOT.
    /// </summary>
    public sealed class GXUnaryOperationExpression : GXExpression
    {
        private GXExpression m_expression;

        public GXUnaryOperationExpression()
        {
            // The operator is not a field. It is stored by casting its integer value into
            // ExpressionType, so operator values and expression-type values must line up.
            this.ExpressionType = (GXExpressionType)(int)GXUnaryOperator.UNKNOWN;
        }

        public GXUnaryOperationExpression(GXUnaryOperator unaryOperator)
        {
            if (unaryOperator == GXUnaryOperator.UNKNOWN)
                throw new ArgumentException("Invalid parameter", "unaryOperator");

            this.ExpressionType = (GXExpressionType)(int)unaryOperator;
        }

        public GXUnaryOperationExpression(GXUnaryOperator unaryOperator, GXExpression expression)
        {
            if (unaryOperator == GXUnaryOperator.UNKNOWN)
                throw new ArgumentException("Invalid parameter", "unaryOperator");

            this.CheckNotNullArgument(expression, "expression");

            this.ExpressionType = (GXExpressionType)(int)unaryOperator;
            m_expression = expression;
        }

        public GXUnaryOperator UnaryOperator
        {
            // Reads and writes the same ExpressionType storage with casts, so setting
            // UnaryOperator also changes ExpressionType.
            get { return (GXUnaryOperator)(int)this.ExpressionType; }
            set { this.ExpressionType = (GXExpressionType)(int)value; }
        }

        public GXExpression Expression
        {
            get { return m_expression; }
            set { m_expression = value; }
        }

        public override Fact[] ToFacts()
        {
            // The default constructor and the UnaryOperator setter can leave UNKNOWN in place, so
            // it is checked again before emitting.
            if ((GXUnaryOperator)(int)this.ExpressionType == GXUnaryOperator.UNKNOWN)
                throw new ArgumentException("Invalid property value", "UnaryOperator");

            this.CheckNotNullArgument(m_expression, "Expression");

            List<Fact> facts = new List<Fact>();

            // The opening and closing parenthesis facts are each built once and can be added more
            // than once.
            Fact fact1 = new Fact("t", new FactSimpleArgument("'('"), new FactSimpleArgument("0"));

            Fact fact2 = new Fact("t", new FactSimpleArgument("')'"), new FactSimpleArgument("4"));

            facts.Add(fact1);

            // NOT adds its keyword and a second opening parenthesis. Operand x gives '(' '.NOT.'
            // '(' x ')' ')', while any other operator gives just '(' x ')'.
            if (this.ExpressionType == GXExpressionType.NOT)
            {
                Fact fact3 = new Fact("t", new FactSimpleArgument("'.NOT.'"), new FactSimpleArgument("8"));
                facts.Add(fact3);
                facts.Add(fact1);
            }

            facts.AddRange(m_expression.ToFacts());

            // This closes the inner parenthesis opened for NOT; the outer one is closed on the
            // next line in every case.
            if (this.ExpressionType == GXExpressionType.NOT)
                facts.Add(fact2);

            facts.Add(fact2);

            return facts.ToArray();
        }
    }

    /// <summary>
    /// Emits an infix operation inside one pair of parentheses; the operator is stored in
    /// ExpressionType in the same way as the unary class.
    /// </summary>
    public sealed class GXBinaryOperationExpression : GXExpression
    {
        private GXExpression m_leftExpression;
        private GXExpression m_rightExpression;

        public GXBinaryOperationExpression()
        {
        }

        public GXBinaryOperationExpression(GXBinaryOperator binaryOperator)
        {
            this.ExpressionType = (GXExpressionType)(int)binaryOperator;
        }

        public GXBinaryOperationExpression(GXExpression leftExpression, GXBinaryOperator binaryOperator, GXExpression rightExpression)
        {
            this.ExpressionType = (GXExpressionType)(int)binaryOperator;

            m_leftExpression = leftExpression;
            m_rightExpression = rightExpression;
        }

        public GXExpression LeftExpression
        {
            get { return m_leftExpression; }
            set { m_leftExpression = value; }
        }

        public GXBinaryOperator BinaryOperator
        {
            get { return (GXBinaryOperator)(int)this.ExpressionType; }
            set { this.ExpressionType = (GXExpressionType)(int)value; }
        }

        public GXExpression RightExpression
        {
            get { return m_rightExpression; }
            set { m_rightExpression = value; }
        }

        /// <summary>
        /// Nothing is checked here; both operands must be set before this is called.
        /// </summary>
        public override Fact[] ToFacts()
        {
            List<Fact> facts = new List<Fact>();

            Fact fact1 = new Fact("t", new FactSimpleArgument("'('"), new FactSimpleArgument("0"));

            Fact fact2 = new Fact("t", new FactSimpleArgument("')'"), new FactSimpleArgument("4"));

            facts.Add(fact1);
            facts.AddRange(m_leftExpression.ToFacts());
            // The operator adds its own facts through its ToFacts, so L + R gives '(' then facts
            // of L, the operator's facts, facts of R, then ')'.
            facts.AddRange(this.BinaryOperator.ToFacts());
            facts.AddRange(m_rightExpression.ToFacts());
            facts.Add(fact2);

            return facts.ToArray();
        }
    }
}
