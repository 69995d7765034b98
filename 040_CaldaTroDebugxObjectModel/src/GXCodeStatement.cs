/*
 * Converts statements of a procedural source language between token lists held in FactListArgument
 * values and typed statement objects. GXCodeStatement.FromFact reads the numeric command code from
 * the second argument of the first token and hands the whole list to one nested subclass's
 * FromFact. That method checks the code again, reads its operands from the following tokens, and
 * resolves names against the owner's Variables and Attributes dictionaries or
 * GXKnowledgeBase.Instance; a null result falls back to UnknownStatement, and the input list is
 * stored on whatever is returned. The subclasses' ToFact overrides go the other way, mostly
 * writing a command token followed by operand tokens, each a "t" fact of a value, a code and two
 * "0" arguments. Expressions are read with GXExpression.ParseExpression and written with
 * GXExpression.ToFacts, and several writers drop one outer pair of parentheses from the value or
 * condition they write.
 */
using System;
using CaldaTro.Debugx.SpcParser;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Debugx.ObjectModel
{
    /// <summary>
    /// Abstract base of every statement kind. The nested classes each fix CommandClass and
    /// CommandType and provide a static FromFact that returns null when the tokens do not carry its
    /// command code. The static FromFact here chooses among them. Statements built through the
    /// public constructors hold parsed objects rather than tokens, and ToFact turns them back into
    /// tokens.
    /// </summary>
    public abstract class GXCodeStatement
    {
        /// <summary>
        /// Owner handed to every constructor. The base constructor rejects null, so every
        /// statement, including those built by FromFact, has one.
        /// </summary>
        private GXObject m_owner;

        /// <summary>
        /// Token list this statement was read from. FromFact sets it on the statement it returns.
        /// It stays null for statements built through the public constructors, which rely on their
        /// own ToFact overrides instead.
        /// </summary>
        private FactListArgument m_innerFact = null;

        /// <summary>
        /// Broad class of the statement. Every subclass in this file returns Command except
        /// UnknownStatement, which returns Unknown, so callers can test this value to find tokens
        /// that were not understood.
        /// </summary>
        public abstract GXSourceCodeLine.GXCommandClass CommandClass
        {
            get;
        }

        /// <summary>
        /// Specific command kind. Assign is reported by AssignVariable, AssignAttribute, both
        /// property-assignment classes and both method-call classes, so code that must tell those
        /// apart has to check the runtime type rather than this value.
        /// </summary>
        public abstract GXSourceCodeLine.GXCommandType CommandType
        {
            get;
        }

        /// <summary>
        /// Runs before every subclass constructor body, so a null owner throws
        /// ArgumentNullException before any operand is checked or stored.
        /// </summary>
        public GXCodeStatement(GXObject owner)
        {
            // The explicit cast to Object selects the single-reference overload rather than the
            // array overload.
            CheckNotNullArgument((Object)owner, "owner");
            m_owner = owner;
        }

        /// <summary>
        /// Throws ArgumentNullException naming argumentName when the reference is null. The
        /// subclasses' public constructors use it for their required operands, while their private
        /// constructors, used by FromFact, skip it.
        /// </summary>
        private void CheckNotNullArgument(Object argumentReference, String argumentName)
        {
            if (argumentReference == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        /// <summary>
        /// Checks the references pairwise by index and stops at the first null. argumentName needs
        /// at least as many entries as argumentReference, because the name is read at the same
        /// index as each reference.
        /// </summary>
        private void CheckNotNullArgument(Object[] argumentReference, String[] argumentName)
        {
            for (int i = 0; i < argumentReference.Length; i++)
            {
                // The single-reference overload throws on the first null found, so later entries
                // are not checked once one fails.
                CheckNotNullArgument(argumentReference[i], argumentName[i]);
            }
        }

        /// <summary>
        /// Default serialization returns the stored token list as it was read. Every concrete
        /// subclass in this file overrides it: most rebuild tokens from their fields,
        /// UnknownStatement returns the same list, and EmptyLine returns an empty one.
        /// </summary>
        public virtual FactListArgument ToFact()
        {
            return this.m_innerFact;
        }

        /// <summary>
        /// Precondition: the first element is a Fact whose second argument is a FactSimpleArgument
        /// holding the numeric command code. The Assign branch also reads the second Fact and, for
        /// compound targets, the first element of its inner list. A cast failure on a differently
        /// shaped list propagates to the caller.
        /// </summary>
        public static GXCodeStatement FromFact(FactListArgument codeStatementFacts, GXObject owner)
        {
            GXCodeStatement codeStatement = null;
            // The command token comes first; its value is not used here, only its code in argument
            // 1.
            Fact firstFact = (Fact)codeStatementFacts.Arguments[0];
            // first, check if it matches a specific statement command
            int statementTypeId = Util.ToNumber(((FactSimpleArgument)firstFact.Arguments[1]).Value);
            // Enum.IsDefined tests the numeric value, so a code with no GXCommandType member skips
            // the switch and becomes UnknownStatement. A defined code can still yield null when
            // the chosen subclass's own code or shape checks fail, and that also leads to
            // UnknownStatement.
            if (Enum.IsDefined(typeof(GXSourceCodeLine.GXCommandType), statementTypeId))
            {
                // The cast is safe after IsDefined. Each case passes the complete token list,
                // command token included, so every subclass reads its operands by absolute index.
                switch ((GXSourceCodeLine.GXCommandType)statementTypeId)
                {
                    // Assign covers six shapes, told apart by the second token. A simple target is
                    // an attribute number or a variable name. A compound target, whose first
                    // argument is a list, carries a code that selects property assignment or
                    // method call, and the code of the list's first component selects variable or
                    // attribute.
                    case GXSourceCodeLine.GXCommandType.Assign:
                        // assign can be:
                        // - AssignVariable
                        if (((Fact)codeStatementFacts.Arguments[1]).Arguments[0] is FactSimpleArgument)
                        {
                            // A numeric target is an attribute number, the form
                            // AssignAttribute.ToFact writes with code 2. Any other simple value is
                            // taken as a variable name. For example, a target value of 12 goes to
                            // AssignAttribute, and a non-numeric name goes to AssignVariable.
                            if (Util.IsNumeric(((FactSimpleArgument)((Fact)codeStatementFacts.Arguments[1]).Arguments[0]).Value))
                                codeStatement = AssignAttribute.FromFact(codeStatementFacts, owner);
                            else
                                codeStatement = AssignVariable.FromFact(codeStatementFacts, owner);
                        }
                        // - AssignAttribute
                        // - AssignProperty
                        else if (((Fact)codeStatementFacts.Arguments[1]).Arguments[0] is FactListArgument)
                        {
                            // Code of the compound target token itself. 29 and 31 are the codes
                            // the property-assignment writers and the method-call writers give
                            // this token. Any other code leaves codeStatement null.
                            int firstComponentPrefix = Util.ToNumber(((FactSimpleArgument)((Fact)codeStatementFacts.Arguments[1]).Arguments[1]).Value);

                            // prefix '.' means property of an object.
                            if (firstComponentPrefix == 29)
                            {
                                // Code of the first component inside the compound list. The
                                // writers use 23 for a variable token and 2 for an attribute
                                // token, so those two values pick the variable or attribute form.
                                // Any other code leaves codeStatement null.
                                int secondComponentPrefix = Util.ToNumber(((FactSimpleArgument)((Fact)((FactListArgument)((Fact)codeStatementFacts.Arguments[1]).Arguments[0]).Arguments[0]).Arguments[1]).Value);

                                // ok, it's a property of a variable
                                if (secondComponentPrefix == 23)
                                    codeStatement = AssignVariableProperty.FromFact(codeStatementFacts, owner);
                                // ok, it's a property of an attribute
                                if (secondComponentPrefix == 2)
                                    codeStatement = AssignAttributeProperty.FromFact(codeStatementFacts, owner);
                            }
                            // prefix identifier called function.
                            if (firstComponentPrefix == 31)
                            {
                                // Same component lookup as the property branch, here choosing
                                // between a method call on a variable and one on an attribute.
                                int secondComponentPrefix = Util.ToNumber(((FactSimpleArgument)((Fact)((FactListArgument)((Fact)codeStatementFacts.Arguments[1]).Arguments[0]).Arguments[0]).Arguments[1]).Value);

                                // ok, it's a function call over a variable
                                if (secondComponentPrefix == 23)
                                    codeStatement = VariableMethodCall.FromFact(codeStatementFacts, owner);
                                // With neither 23 nor 2 matched, codeStatement stays null and the
                                // list falls through to UnknownStatement.
                                if (secondComponentPrefix == 2)
                                    codeStatement = AttributeMethodCall.FromFact(codeStatementFacts, owner);
                            }
                        }
                        break;
                    case GXSourceCodeLine.GXCommandType.Call:
                        // Call reads an "o" fact of type number and name from the second token.
                        // The other single-class cases below map one command kind to one FromFact
                        // each.
                        codeStatement = Call.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Case:
                        codeStatement = Case.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Commit:
                        codeStatement = Commit.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Confirm:
                        codeStatement = Confirm.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.CSharpCode:
                        // The five native-code kinds share NativeCode.ToFact and differ only in
                        // the constant code their FromFact compares.
                        codeStatement = CSharpCode.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Delete:
                        codeStatement = Delete.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Do:
                        codeStatement = Do.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.DoWhile:
                        codeStatement = DoWhile.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Else:
                        codeStatement = Else.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.EndCase:
                        codeStatement = EndCase.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.EndDo:
                        codeStatement = EndDo.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.EndEvent:
                        codeStatement = EndEvent.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.EndFor:
                        codeStatement = EndFor.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.EndIf:
                        codeStatement = EndIf.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.EndNew:
                        codeStatement = EndNew.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.EndSub:
                        codeStatement = EndSub.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Event:
                        codeStatement = Event.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Exit:
                        codeStatement = Exit.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.ForEach:
                        codeStatement = ForEach.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.If:
                        codeStatement = If.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.JavaCode:
                        codeStatement = JavaCode.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Level:
                        codeStatement = Level.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Load:
                        codeStatement = Load.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Message:
                        codeStatement = Message.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.New:
                        codeStatement = New.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Otherwise:
                        codeStatement = Otherwise.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Refresh:
                        codeStatement = Refresh.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Return:
                        codeStatement = Return.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Rollback:
                        codeStatement = Rollback.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.SQLCode:
                        codeStatement = SQLCode.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.Sub:
                        codeStatement = Sub.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.VisualBasicCode:
                        codeStatement = VisualBasicCode.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.VisualFoxProCode:
                        codeStatement = VisualFoxProCode.FromFact(codeStatementFacts, owner);
                        break;
                    case GXSourceCodeLine.GXCommandType.WhenDuplicate:
                        codeStatement = WhenDuplicate.FromFact(codeStatementFacts, owner);
                        break;
                }
            }
            // any other case, it's unknown statement
            if (codeStatement == null)
            {
                // Reached for undefined codes, for a defined code the switch has no case for, and
                // for any subclass FromFact that returned null because a nested check failed.
                codeStatement = UnknownStatement.FromFact(codeStatementFacts, owner);
            }

            // Stored on every result, whichever subclass built it. UnknownStatement already set it
            // in its FromFact, and the assignment here repeats it.
            codeStatement.m_innerFact = codeStatementFacts;
            return codeStatement;
        }

        #region AssignVariable

        /// <summary>
        /// Assignment to a variable, either as a whole or at one vector index or one matrix
        /// position. The tokens it writes and reads place any index tokens between the variable
        /// token and the '=' token.
        /// </summary>
        public sealed class AssignVariable : GXCodeStatement
        {
            /// <summary>
            /// Target variable. FromFact leaves it null when the name is not among owner.Variables.
            /// </summary>
            private GXVariable m_variable;
            /// <summary>
            /// Value expression. The public constructors require it, and FromFact always parses one
            /// when the code and target test pass.
            /// </summary>
            private GXExpression m_expressionToAssign;
            /// <summary>
            /// Index expressions. x is set for vectors and matrices, y only for matrices, and both
            /// stay null for scalars or when FromFact finds no index tokens.
            /// </summary>
            private GXExpression m_MatrixPos_x = null;
            private GXExpression m_MatrixPos_y = null;

            /// <summary>
            /// Used by FromFact, which fills the fields directly and so bypasses the null checks of
            /// the public constructors.
            /// </summary>
            private AssignVariable(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Scalar form. Both operands are required, and the index fields stay null.
            /// </summary>
            public AssignVariable(GXObject owner, GXVariable variable, GXExpression expressionToAssign)
                : base(owner)
            {
                // Array overload: variable is checked first, then expressionToAssign, and the
                // first null throws.
                CheckNotNullArgument(new Object[] { variable, expressionToAssign }, new String[] { "variable", "expressionToAssign" });

                m_variable = variable;
                m_expressionToAssign = expressionToAssign;
            }

            /// <summary>
            /// Indexed form. Gx_x is stored only when the variable reports vector or matrix, and
            /// Gx_y only for a matrix; for a scalar variable both are ignored.
            /// </summary>
            public AssignVariable(GXObject owner, GXVariable variable, GXExpression Gx_x, GXExpression Gx_y, GXExpression expressionToAssign)
                : base(owner)
            {

                m_variable = variable;
                m_expressionToAssign = expressionToAssign;

                // A matrix satisfies both this test and the next one. It stores x here and y
                // below, and the second check repeats the first with y added.
                if (variable.isVector() || variable.isMatrix())
                {
                    m_MatrixPos_x = Gx_x;
                    CheckNotNullArgument(new Object[] { variable, Gx_x, expressionToAssign }, new String[] { "variable", "x", "expressionToAssign" });
                }
                // For a vector only x is stored, so ToFact writes one index and no ',' separator.
                if (variable.isMatrix())
                {
                    m_MatrixPos_y = Gx_y;
                    CheckNotNullArgument(new Object[] { variable, Gx_x, Gx_y, expressionToAssign }, new String[] { "variable", "x", "y", "expressionToAssign" });
                }
            }

            /// <summary>
            /// Reports Command like the other recognised statements.
            /// </summary>
            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Assign;
                }
            }

            /// <summary>
            /// Writes the command token (code 107), the variable name (code 23), for vectors and
            /// matrices the index tokens and a ')' token, the '=' token (code 10), then the value
            /// tokens. Example for a vector v with index i and value 1: [107] [v 23] [i] [')' 4]
            /// ['=' 10] [1]. FromFact reads this layout back by searching for the name, the ',' and
            /// the '='.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                // The command token's value is the two-quote literal, and its code in argument 1
                // is what FromFact compares.
                Fact factAssign = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((107).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAssign);
                // m_variable must be set here, since its Name is read.
                Fact factVariable = new Fact("t", new FactSimpleArgument(this.m_variable.Name), new FactSimpleArgument("23"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factVariable);

                // Rows != 0 marks a vector or matrix, as in FromFact. No '(' token is written
                // here, so the list holds only the closing ')' of the index part.
                if (this.m_variable.Dimensions.Rows != 0)
                { // matrix or vector
                    // With no stored x index, only the ')' below is written for an indexed
                    // variable.
                    if (this.m_MatrixPos_x != null)
                    { // Facts for Position x
                        Fact[] BeginGx_x = this.m_MatrixPos_x.ToFacts();
                        foreach (Fact fact in BeginGx_x)
                        {
                            // Drops every '(' and ')' token of the index expression, not only an
                            // outer pair. The remaining tokens are rebuilt with their first two
                            // arguments converted to strings and two "0" arguments added.
                            if (fact.Arguments[0].ToString().CompareTo("'('") != 0 && fact.Arguments[0].ToString().CompareTo("')'") != 0)
                            {
                                Fact _fact = new Fact("t",
                                    new FactSimpleArgument(fact.Arguments[0].ToString()),
                                    new FactSimpleArgument(fact.Arguments[1].ToString()),
                                    new FactSimpleArgument("0"), new FactSimpleArgument("0")
                                );
                                list.Arguments.Add(_fact);
                            }
                        }

                        // Only a matrix assignment reaches this with a y index, and y is written
                        // only when x exists.
                        if (this.m_MatrixPos_y != null)
                        {
                            // A ',' token (code 7) separates x from y. FromFact searches for this
                            // value to find where x ends and y begins.
                            Fact comma = new Fact("t", new FactSimpleArgument("\',\'"), new FactSimpleArgument("7"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                            list.Arguments.Add(comma);
                            Fact[] BeginGx_y = this.m_MatrixPos_y.ToFacts();
                            foreach (Fact fact in BeginGx_y)
                            {
                                if (fact.Arguments[0].ToString().CompareTo("'('") != 0 && fact.Arguments[0].ToString().CompareTo("')'") != 0)
                                {
                                    Fact _fact = new Fact("t",
                                        new FactSimpleArgument(fact.Arguments[0].ToString()),
                                        new FactSimpleArgument(fact.Arguments[1].ToString()),
                                        new FactSimpleArgument("0"), new FactSimpleArgument("0")
                                    );
                                    list.Arguments.Add(_fact);
                                }
                            }
                        }
                    }

                    // Written for every vector or matrix, even when no index expression is stored,
                    // and always before the '=' token.
                    Fact closeParenthesis = new Fact("t", new FactSimpleArgument("\')\'"), new FactSimpleArgument("4"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(closeParenthesis);
                }

                // '=' with code 10. FromFact finds it by value, not by position, because the
                // number of index tokens varies.
                Fact assign = new Fact("t", new FactSimpleArgument("="), new FactSimpleArgument((10).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(assign);

                // Value tokens come from the expression. One outer pair of parentheses may be
                // removed below before they are copied.
                Fact[] BeginGXExpression = this.m_expressionToAssign.ToFacts();
                if (BeginGXExpression.Length > 0)
                {
                    Fact first = BeginGXExpression[0];
                    Fact last = BeginGXExpression[BeginGXExpression.Length - 1];
                    bool startWithParenthesis = false;
                    bool endWithParenthesis = false;
                    // Only a simple first argument is compared. When the first value token carries
                    // a list, both flags stay false and nothing is stripped.
                    if (first.Arguments[0] is FactSimpleArgument)
                    {
                        startWithParenthesis = ((FactSimpleArgument)first.Arguments[0]).Value == ("'('");
                        endWithParenthesis = ((FactSimpleArgument)last.Arguments[0]).Value == ("')'");
                    }

                    // Example: tokens ( a + b ) give a three-element array holding a + b. Tokens (
                    // ) give an empty array. A single-token value cannot match, since one value
                    // cannot be both '(' and ')'.
                    if (startWithParenthesis)
                        if (endWithParenthesis)
                        {
                            // The new length is two less than before, and the copy starts after
                            // the first token, which drops both the first and the last.
                            Fact[] BeginGXExpressionWithoutParenthesis = new Fact[BeginGXExpression.Length - 2];
                            Array.Copy(BeginGXExpression, 1, BeginGXExpressionWithoutParenthesis, 0, BeginGXExpressionWithoutParenthesis.Length);
                            BeginGXExpression = BeginGXExpressionWithoutParenthesis;
                        }
                }

                // Each value token is rebuilt as a "t" fact that shares its first two argument
                // objects with the expression's fact and gets two new "0" arguments.
                foreach (Fact fact in BeginGXExpression)
                {
                    Fact _fact = new Fact("t",
                        fact.Arguments[0],
                        fact.Arguments[1],
                        new FactSimpleArgument("0"),
                        new FactSimpleArgument("0")
                    );
                    list.Arguments.Add(_fact);
                }


                return list;
            }

            /// <summary>
            /// Returns null unless the command code is 107 and the target value is non-numeric, so
            /// the dispatcher can fall back to UnknownStatement. The value expression is parsed
            /// even when the variable name is not found.
            /// </summary>
            public static AssignVariable FromFact(FactListArgument facts, GXObject owner)
            {
                AssignVariable assignVariable = null;
                // The code is compared as text against "107", the same string ToFact writes.
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (107).ToString())
                {
                    // Check that it is not an attribute. The command type attribute is 2.
                    if (!Util.IsNumeric(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value))
                    {
                        // Build an AssignVariable.
                        assignVariable = new AssignVariable(owner);

                        // Get the variable
                        string variableName = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                        // A name missing from owner.Variables leaves m_variable null and skips
                        // index parsing, but the value is still parsed below.
                        if (owner.Variables.ContainsKey(variableName))
                        {
                            // Dimensions decides whether index tokens are expected: Rows != 0 for
                            // vector or matrix, and Columns != 0 in addition for a matrix.
                            assignVariable.m_variable = owner.Variables[variableName];
                            // Check if the variable is a Matrix or a Vector
                            if (assignVariable.m_variable.Dimensions.Rows != 0)
                            {
                                // x_start is the index after the variable token, x_end the index
                                // of the ',' between the two positions, and y the index of the '='
                                // token. A value of 0 means not found.
                                int x_start = 0;
                                int x_end = 0;
                                int y = 0;
                                // Look for variable begin.
                                for (int j = 0; j < facts.Arguments.Count; j++)
                                {
                                    // Every simple argument of every token is compared, including
                                    // the code arguments, and a later match of the same kind
                                    // overwrites an earlier one.
                                    foreach (FactSimpleArgument arg in ((Fact)facts.Arguments[j]).Arguments.OfType<FactSimpleArgument>())
                                    {
                                        if (arg.Value.CompareTo(assignVariable.m_variable.Name) == 0)
                                            x_start = j + 1;
                                        else if (arg.Value.CompareTo("','") == 0)
                                            x_end = j;
                                        else if (arg.Value.CompareTo("=") == 0)
                                            y = j;
                                    }
                                }
                                //x_data
                                int end = x_end;
                                // Chooses where the x range ends. Vector (Columns == 0): the token
                                // before '=', which excludes the ')'. Matrix with ',': the comma.
                                // Matrix without ',': x_start, giving an empty range. Example
                                // matrix [107][m][i][','][j][')']['='][v]: x_start 2, x_end 3, y
                                // 6, so x is [i].
                                if (x_end <= 0 && assignVariable.m_variable.Dimensions.Columns != 0)
                                    end = x_start;
                                else if (assignVariable.m_variable.Dimensions.Columns == 0)
                                    end = y - 1;

                                // Index tokens are copied as they stand. The ')' that ToFact adds
                                // is outside both ranges.
                                List<Fact> expression = new List<Fact>();
                                // Begin Gx_x
                                for (int i = x_start; i < end; i++)
                                {
                                    FactArgument argument = facts.Arguments[i];
                                    expression.Add((Fact)argument);
                                }
                                // An empty range leaves m_MatrixPos_x null instead of parsing an
                                // empty list.
                                if (expression.Count > 0)
                                    assignVariable.m_MatrixPos_x = GXExpression.ParseExpression(expression, owner);

                                // The same list is reused for y after clearing, so the x
                                // expression must already be parsed at this point.
                                expression.Clear();

                                // Begin Gx_y
                                if (x_end > 0)
                                {
                                    // y runs from after the ',' up to, but not including, the ')'
                                    // just before '='. In the example above that is index 4 only,
                                    // giving [j].
                                    for (int i = x_end + 1; i < (y - 1); i++)
                                    {
                                        FactArgument argument = facts.Arguments[i];
                                        expression.Add((Fact)argument);
                                    }
                                    // Unlike x, y is parsed whatever the number of collected
                                    // tokens.
                                    assignVariable.m_MatrixPos_y = GXExpression.ParseExpression(expression, owner);
                                }
                            }

                        }
                        // Look for the assignment operator.
                        int assignPosition = 2;
                        // Finds the first token whose first argument is the simple value "=". The
                        // default 2 is its place in a scalar assignment:
                        // [command][variable]['='][value...].
                        for (int i = 0; i < facts.Arguments.Count; i++)
                        {
                            FactArgument argument = ((Fact)facts.Arguments[i]).Arguments[0];
                            if (argument is FactSimpleArgument && ((FactSimpleArgument)argument).Value == "=")
                            {
                                assignPosition = i;
                                break;
                            }
                        }

                        // Collects the value tokens for ParseExpression, which takes a list of
                        // Fact.
                        List<Fact> beginGXExpression = new List<Fact>();
                        // The value is taken from the fact after the assignment operator, so any
                        // index tokens and the ')' that precede it are skipped.
                        foreach (FactArgument argument in facts.Arguments.GetRange(assignPosition + 1, facts.Arguments.Count - assignPosition - 1))
                        {
                            beginGXExpression.Add((Fact)argument);
                        }
                        // Build the begin for the expression.
                        assignVariable.m_expressionToAssign = GXExpression.ParseExpression(beginGXExpression, owner);
                    }
                }

                // Null when the code or target test failed. Otherwise it holds the parsed value,
                // and m_variable may be null if the name was unknown.
                return assignVariable;
            }
        }

        #endregion

        #region AssignAttribute

        /// <summary>
        /// Assignment of a value to an attribute that is identified by its number. The tokens are
        /// [107][attribute number, code 2]['='][value...].
        /// </summary>
        public sealed class AssignAttribute : GXCodeStatement
        {
            /// <summary>
            /// Looked up by number in owner.Attributes. FromFact leaves it null when the number is
            /// not present.
            /// </summary>
            private GXAttribute m_attribute;
            private GXExpression m_expressionToAssign;

            /// <summary>
            /// Used by FromFact, which fills both fields without the constructor checks.
            /// </summary>
            private AssignAttribute(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Both operands are required, and they are checked one after the other.
            /// </summary>
            public AssignAttribute(GXObject owner, GXAttribute attribute, GXExpression expressionToAssign)
                : base(owner)
            {
                CheckNotNullArgument(attribute, "attribute");
                CheckNotNullArgument(expressionToAssign, "expressionToAssign");

                m_attribute = attribute;
                m_expressionToAssign = expressionToAssign;
            }            

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Assign;
                }
            }

            /// <summary>
            /// Writes [107][attribute number, code 2]['=' code 10], then the value tokens with one
            /// outer pair of parentheses dropped. This three-token prefix is what FromFact skips by
            /// position.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factAssign = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((107).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAssign);
                // The attribute number is written in text form, which the dispatcher later
                // recognizes as numeric and routes back to this class.
                Fact factAttribute = new Fact("t", new FactSimpleArgument((this.m_attribute.Number).ToString()), new FactSimpleArgument("2"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAttribute);
                Fact factEquals = new Fact("t", new FactSimpleArgument("="), new FactSimpleArgument((10).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEquals);

                // Value tokens to be copied after '=', possibly without an outer pair of
                // parentheses.
                Fact[] BeginGXExpression = this.m_expressionToAssign.ToFacts();

                if (BeginGXExpression.Length > 0)
                {
                    Fact first = BeginGXExpression[0];
                    Fact last = BeginGXExpression[BeginGXExpression.Length - 1];
                    // These casts assume the first and last value tokens carry simple first
                    // arguments. A list there throws InvalidCastException, unlike the type test in
                    // AssignVariable.ToFact.
                    bool startWithParenthesis = ((FactSimpleArgument)first.Arguments[0]).Value == ("'('");
                    bool endWithParenthesis = ((FactSimpleArgument)last.Arguments[0]).Value == ("')'");

                    if (startWithParenthesis)
                        if (endWithParenthesis)
                        {
                            Fact[] beginGXExpressionWithoutParenthesis = new Fact[BeginGXExpression.Length - 2];
                            Array.Copy(BeginGXExpression, 1, beginGXExpressionWithoutParenthesis, 0, beginGXExpressionWithoutParenthesis.Length);
                            BeginGXExpression = beginGXExpressionWithoutParenthesis;
                        }
                }

                foreach (Fact fact in BeginGXExpression)
                {
                    Fact _fact = new Fact("t",
                        fact.Arguments[0],
                        fact.Arguments[1],
                        new FactSimpleArgument("0"),
                        new FactSimpleArgument("0")
                    );
                    list.Arguments.Add(_fact);
                }


                return list;
            }

            /// <summary>
            /// Returns null unless the code is 107 and the target is numeric, which is the opposite
            /// test from AssignVariable.FromFact. The value is parsed even when the attribute
            /// number is unknown.
            /// </summary>
            public static AssignAttribute FromFact(FactListArgument facts, GXObject owner)
            {
                AssignAttribute assignAttribute = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (107).ToString())
                {
                    // Check if it is an attribute. The command type attribute is 2.
                    if (Util.IsNumeric(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value))
                    {
                        // Build an AssignAttribute.
                        assignAttribute = new AssignAttribute(owner);

                        // Util.ToNumber converts the same text that IsNumeric has just accepted.
                        int attributeId = Util.ToNumber(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value);
                        // A number missing from owner.Attributes leaves m_attribute null.
                        if (owner.Attributes.ContainsKey(attributeId))
                        {
                            assignAttribute.m_attribute = owner.Attributes[attributeId];
                        }

                        // Remove three first Fact arguments.
                        List<Fact> beginGXExpression = new List<Fact>();
                        // Assumes '=' is the third token, whereas AssignVariable.FromFact searches
                        // for it. With exactly three tokens the value list is empty, and with
                        // fewer GetRange throws ArgumentOutOfRangeException.
                        foreach (FactArgument argument in facts.Arguments.GetRange(3, facts.Arguments.Count - 3))
                        {
                            beginGXExpression.Add((Fact)argument);
                        }
                        // Build the begin for the expression.
                        assignAttribute.m_expressionToAssign = GXExpression.ParseExpression(beginGXExpression, owner);
                    }
                }

                return assignAttribute;
            }
        }

        #endregion

        #region UnknownStatement

        /// <summary>
        /// Holds a token list the dispatcher could not map to a known statement, so it can be
        /// written back exactly as it was read.
        /// </summary>
        public sealed class UnknownStatement : GXCodeStatement
        {
            /// <summary>
            /// Private. Instances are created only through FromFact, which also stores the tokens.
            /// </summary>
            private UnknownStatement(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Unknown;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Unknown;
                }
            }

            /// <summary>
            /// Returns the stored list, the same object passed to FromFact, so changes made through
            /// it are seen by both holders.
            /// </summary>
            public override FactListArgument ToFact()
            {
                return this.m_innerFact;
            }

            /// <summary>
            /// Internal, unlike the other subclasses' public FromFact methods. It accepts any list
            /// without checking a code.
            /// </summary>
            static internal UnknownStatement FromFact(FactListArgument facts, GXObject owner)
            {
                UnknownStatement codeStatement = new UnknownStatement(owner);
                // Set here and again by the base FromFact, so the stored list is present even when
                // this method is called directly.
                codeStatement.m_innerFact = facts;
                return codeStatement;
            }
        }

        #endregion

        #region Call

        /// <summary>
        /// Call of another object, held either as a resolved GXObject or as a name to be resolved
        /// later through the knowledge base, with optional argument expressions.
        /// </summary>
        public sealed class Call : GXCodeStatement
        {
            /// <summary>
            /// Resolved target. It can be null when only a name is known, for example right after
            /// FromFact.
            /// </summary>
            private GXObject m_objectToCall;
            /// <summary>
            /// Name including the type prefix that FromFact inserts. The ObjectToCall setter keeps
            /// it in step with the object, but Init does not.
            /// </summary>
            private string m_objectToCallName;
            /// <summary>
            /// Argument expressions in order. Null means no arguments are written.
            /// </summary>
            private GXExpression[] m_parameters;

            /// <summary>
            /// Used by FromFact, which fills the name and parameters directly.
            /// </summary>
            private Call(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Call without arguments. m_parameters stays null, so ToFact writes no argument
            /// tokens.
            /// </summary>
            public Call(GXObject owner, GXObject objectToCall)
                : base(owner)
            {
                CheckNotNullArgument(objectToCall, "objectToCall");
                Init(objectToCall, null);
            }

            public Call(GXObject owner, GXObject objectToCall, GXExpression[] parameters)
                : base(owner)
            {
                CheckNotNullArgument(objectToCall, "objectToCall");
                Init(objectToCall, parameters);
            }

            /// <summary>
            /// Shared by both public constructors. It sets the object but not m_objectToCallName,
            /// so ToFact takes the name from the object.
            /// </summary>
            private void Init(GXObject objectToCall, GXExpression[] parameters)
            {
                m_objectToCall = objectToCall;
                m_parameters = parameters;
            }

            /// <summary>
            /// Resolves lazily: while the object is null and a name is known, each read asks
            /// GXKnowledgeBase.Instance again and caches the object once one is found. An
            /// unresolvable name keeps returning null without throwing.
            /// </summary>
            public GXObject ObjectToCall
            {
                get
                {
                    // check if the object has no been resolved yet
                    if (m_objectToCall == null && !String.IsNullOrEmpty(m_objectToCallName))
                    {
                        // try to resolve the object name in Elderen KnowledgeBase
                        GXObject objectToCall = GXKnowledgeBase.Instance.GetObject(m_objectToCallName);
                        if (objectToCall != null)
                        {
                            m_objectToCall = objectToCall;
                        }
                    }
                    return m_objectToCall;
                }
                // Setting null stores an empty name, which stops the getter from trying to resolve
                // anything later.
                set
                {
                    m_objectToCall = value;
                    if (m_objectToCall != null)
                    {
                        m_objectToCallName = m_objectToCall.Name;
                    }
                    else
                    {
                        m_objectToCallName = "";
                    }
                }
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Call;
                }
            }

            /// <summary>
            /// Writes [104], one token whose first argument is an "o" fact of (type number, name)
            /// and whose code is 28, then the argument tokens separated by ',' tokens. No closing
            /// ')' is written, which matches FromFact adding its own.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                // The command code 104 is what Call.FromFact compares.
                Fact factCall = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument("104"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factCall);
                // Stays 0 when no object can be resolved, which FromFact reads back as the
                // transaction prefix.
                int resultType = 0;
                string resultObject;
                // With no object set, the stored name is looked up in the knowledge base and the
                // result is kept in m_objectToCall, so calling this method can change the
                // statement's state.
                if (m_objectToCall != null)
                {
                    resultObject = m_objectToCall.Name;
                }
                else
                {
                    resultObject = m_objectToCallName;
                    m_objectToCall = GXKnowledgeBase.Instance.GetObject(resultObject);
                }
                // Removes the one character at index 1, the position where FromFact inserts the
                // type prefix. The name needs at least two characters, or Remove throws
                // ArgumentOutOfRangeException.
                resultObject = resultObject.Remove(1, 1);
                // Maps the object type back to the number FromFact reads: procedure 1, report 2,
                // web panel 13, work panel 4. Any other type gives 0, as does an object that could
                // not be resolved.
                if (m_objectToCall != null)
                {
                    if (m_objectToCall.Type == GXObject.GXObjectType.GXProcedure)
                    {
                        resultType = 1;
                    }
                    else if (m_objectToCall.Type == GXObject.GXObjectType.GXReport)
                    {
                        resultType = 2;
                    }
                    else if (m_objectToCall.Type == GXObject.GXObjectType.GXWebPanel)
                    {
                        resultType = 13;
                    }
                    else if (m_objectToCall.Type == GXObject.GXObjectType.GXWorkPanel)
                    {
                        resultType = 4;
                    }
                    else
                    {
                        resultType = 0;
                    }
                }
                // The inner fact is named "o" rather than "t". FromFact reads its two arguments as
                // type number and name.
                Fact factResult = new Fact("t",
                    new Fact("o", new FactSimpleArgument(resultType.ToString()), new FactSimpleArgument(resultObject)),
                    new FactSimpleArgument("28"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factResult);
                // A null array writes no arguments. An empty array also writes none, since the
                // loop does not run.
                if (m_parameters != null)
                {
                    List<Fact> BeginGXExpression = new List<Fact>();
                    // One comma fact is created, and that same instance is added between every
                    // pair of arguments.
                    Fact comma = new Fact("t", new FactSimpleArgument("\',\'"), new FactSimpleArgument("7"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    for (int i = 0; i < m_parameters.Length; i++)
                    {
                        GXExpression expression = m_parameters[i];
                        Fact[] expressionFacts = expression.ToFacts();
                        foreach (Fact fact in expressionFacts)
                        {
                            // Argument tokens keep their original fact name rather than being
                            // renamed to "t". They share their first two argument objects with the
                            // expression's facts and get two new "0" arguments.
                            Fact _fact = new Fact(fact.Name,
                                fact.Arguments[0],
                                fact.Arguments[1],
                                new FactSimpleArgument("0"),
                                new FactSimpleArgument("0")
                            );
                            BeginGXExpression.Add(_fact);
                        }
                        // A comma goes after every argument except the last, so n arguments
                        // produce n - 1 commas.
                        if (i < m_parameters.Length - 1)
                        {
                            BeginGXExpression.Add(comma);
                        }
                    }
                    // All argument tokens are appended at once after the name token.
                    list.Arguments.AddRange((FactArgument[])BeginGXExpression.ToArray());
                }
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 104. The second token's first argument has to be an
            /// "o" fact holding the type number and then the name, the shape ToFact writes.
            /// </summary>
            public static Call FromFact(FactListArgument facts, GXObject owner)
            {
                Call codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (104).ToString())
                {
                    codeStatement = new Call(owner);

                    // The cast to Fact throws InvalidCastException if the second token's first
                    // argument is a simple value.
                    Fact callNameArgument = (Fact)((Fact)facts.Arguments[1]).Arguments[0];

                    // Type numbers match those ToFact writes: 1, 2, 13 and 4 select specific
                    // prefixes.
                    int objectType = Util.ToNumber(((FactSimpleArgument)callNameArgument.Arguments[0]).Value);
                    string objectName = ((FactSimpleArgument)callNameArgument.Arguments[1]).Value;

                    // Inserts the type's prefix after the first character of the name, giving the
                    // form later passed to GXKnowledgeBase.GetObject. Unlisted numbers, including
                    // 0, get the transaction prefix.
                    if (objectType == 1)
                    {
                        objectName = objectName.Insert(1, GXObject.GXObjectType.GXProcedure.Prefix);
                    }
                    else if (objectType == 2)
                    {
                        objectName = objectName.Insert(1, GXObject.GXObjectType.GXReport.Prefix);
                    }
                    else if (objectType == 13)
                    {
                        objectName = objectName.Insert(1, GXObject.GXObjectType.GXWebPanel.Prefix);
                    }
                    else if (objectType == 4)
                    {
                        objectName = objectName.Insert(1, GXObject.GXObjectType.GXWorkPanel.Prefix);
                    }
                    else
                    {
                        // default is transaction
                        objectName = objectName.Insert(1, GXObject.GXObjectType.GXTransaction.Prefix);
                    }

                    // Only the name is stored. The object is resolved later, on first read of
                    // ObjectToCall or inside ToFact.
                    codeStatement.m_objectToCallName = objectName;

                    // More than two tokens means arguments follow. They are wrapped between a
                    // 'concat(' token (code 1) and a ')' token (code 4), so ParseExpression
                    // returns a function expression whose Arguments become m_parameters.
                    if (facts.Arguments.Count > 2)
                    {
                        List<Fact> beginGXExpression = new List<Fact>();
                        // These two synthetic tokens carry only a value and a code, without the
                        // two "0" arguments the written tokens have.
                        Fact concatParen = new Fact("t", new FactSimpleArgument("\'concat(\'"), new FactSimpleArgument("1"));
                        beginGXExpression.Add(concatParen);
                        foreach (FactArgument argument in facts.Arguments.GetRange(2, facts.Arguments.Count - 2))
                        {
                            beginGXExpression.Add((Fact)argument);
                        }
                        Fact closeParen = new Fact("t", new FactSimpleArgument("\')\'"), new FactSimpleArgument("4"));
                        beginGXExpression.Add(closeParen);

                        // The cast throws InvalidCastException if the parser returns any
                        // expression type other than GXFunctionExpression for this wrapped list.
                        GXFunctionExpression expression = (GXFunctionExpression)GXExpression.ParseExpression(beginGXExpression, owner);
                        // ToArray copies the argument list, so m_parameters is a separate array
                        // from the parsed expression's list.
                        codeStatement.m_parameters = expression.Arguments.ToArray();
                    }
                }
                return codeStatement;
            }
        }

        #endregion

        #region Commit

        /// <summary>
        /// Statement with no operands, written and recognized as code 132.
        /// </summary>
        public sealed class Commit : GXCodeStatement
        {
            public Commit(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Commit;
                }
            }

            /// <summary>
            /// Like the other statements, this returns a list holding one "t" fact built from the
            /// four simple arguments.
            /// </summary>
            public override FactListArgument ToFact()
            {
                // Argument order matches the other writers: value, code, then two "0" arguments.
                FactArgument[] factArguments = new FactArgument[]{
                    new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((132).ToString()),
                    new FactSimpleArgument("0"),
                    new FactSimpleArgument("0")
                };
                Fact factCommit = new Fact("t", factArguments[0], factArguments[1], factArguments[2], factArguments[3]);
                return new FactListArgument(new FactArgument[] { factCommit });
            }

            /// <summary>
            /// Only the command token is examined, and any tokens after it are ignored.
            /// </summary>
            public static Commit FromFact(FactListArgument facts, GXObject owner)
            {
                Commit codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (132).ToString())
                {
                    codeStatement = new Commit(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Confirm

        /// <summary>
        /// Confirmation prompt whose text is either a literal message or a variable, with an
        /// optional default answer. Each public constructor sets exactly one of m_message and
        /// m_variable.
        /// </summary>
        public sealed class Confirm : GXCodeStatement
        {
            /// <summary>
            /// Literal prompt text, stored quotes and all when read by FromFact. It is null when
            /// the prompt is a variable.
            /// </summary>
            private string m_message;
            /// <summary>
            /// Variable holding the prompt. ToFact gives it priority over m_message when both are
            /// set.
            /// </summary>
            private GXVariable m_variable;
            /// <summary>
            /// Null when no default answer is given. ToFact then writes no ',' and no answer token.
            /// </summary>
            private DefaultAnswer? m_defaultAnswer;

            /// <summary>
            /// Used by FromFact. It can leave both message and variable null when the prompt token
            /// has another code, and ToFact would then reach a null message.
            /// </summary>
            private Confirm(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Message prompt with no default answer. The variable and the answer are passed as
            /// null to Init.
            /// </summary>
            public Confirm(GXObject owner, string message)
                : base(owner)
            {
                CheckNotNullArgument(message, "message");
                Init(message, null, null);
            }

            public Confirm(GXObject owner, string message, DefaultAnswer defaultAnswer)
                : base(owner)
            {
                CheckNotNullArgument(message, "message");
                Init(message, null, defaultAnswer);
            }

            public Confirm(GXObject owner, GXVariable variable)
                : base(owner)
            {
                CheckNotNullArgument(variable, "variable");
                Init(null, variable, null);
            }

            public Confirm(GXObject owner, GXVariable variable, DefaultAnswer defaultAnswer)
                : base(owner)
            {
                CheckNotNullArgument(variable, "variable");
                Init(null, variable, defaultAnswer);
            }

            /// <summary>
            /// Single assignment point for the three optional parts, shared by all four public
            /// constructors.
            /// </summary>
            private void Init(string message, GXVariable variable, DefaultAnswer? defaultAnswer)
            {
                m_message = message;
                m_variable = variable;
                m_defaultAnswer = defaultAnswer;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Confirm;
                }
            }

            /// <summary>
            /// Written as: the command fact, then the prompt (a variable with code 23 or a literal
            /// with code 3), then the optional ',' and default answer, then a closing ')'.
            /// </summary>
            public override FactListArgument ToFact()
            {
                // Starts with [151]; the prompt token, any default answer and the ')' follow in
                // that order.
                FactListArgument list = new FactListArgument();
                Fact factConfirm = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((151).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factConfirm);
                // The variable token carries code 23, the same code FromFact uses to tell a
                // variable prompt from a literal.
                if (m_variable != null)
                {
                    Fact factVariable = new Fact("t",
                        new FactSimpleArgument(this.m_variable.Name),
                        new FactSimpleArgument("23"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(factVariable);
                }
                else
                {
                    // m_message must be non-null here, which the message constructors guarantee.
                    string messageText = m_message;

                    // Adds ''' at the start unless the text already starts with ''' or with a
                    // single quote followed by a double quote, and adds ''' at the end likewise.
                    // For example, Save? becomes '''Save?'''. A message read from ToFact output
                    // already has these and is not wrapped again.
                    if (!messageText.StartsWith("'''") && !messageText.StartsWith("'\""))
                    {
                        messageText = "'''" + messageText;
                    }
                    if (!messageText.EndsWith("'''") && !messageText.EndsWith("\"'"))
                    {
                        messageText = messageText + "'''";
                    }
                    Fact factMessage = new Fact("t", new FactSimpleArgument(messageText),
                        new FactSimpleArgument((3).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(factMessage);
                }
                // For the two defined members the answer is 'Y' or 'N'. Any other value would keep
                // answer as the empty string.
                if (m_defaultAnswer != null)
                {
                    string answer = "";
                    switch (m_defaultAnswer)
                    {
                        case DefaultAnswer.Y:
                            answer = "\'Y\'";
                            break;
                        case DefaultAnswer.N:
                            answer = "\'N\'";
                            break;
                    }
                    // The comma (code 7) and the answer literal (code 3) are written only when a
                    // default answer is set, giving the five-token shape FromFact tests for.
                    Fact comma = new Fact("t", new FactSimpleArgument("\',\'"), new FactSimpleArgument("7"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(comma);
                    Fact factYes = new Fact("t", new FactSimpleArgument(answer),
                        new FactSimpleArgument((3).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(factYes);
                }
                // The closing ')' is always written, so a Confirm without a default answer has
                // three tokens and one with a default answer has five.
                Fact factCloseParen = new Fact("t", new FactSimpleArgument("\')\'"),
                    new FactSimpleArgument((4).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factCloseParen);
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 151. The prompt token's code in the second position
            /// decides how its value is read.
            /// </summary>
            public static Confirm FromFact(FactListArgument facts, GXObject owner)
            {
                Confirm codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (151).ToString())
                {
                    codeStatement = new Confirm(owner);

                    // Codes other than 3 and 23 leave both message and variable null, and the
                    // statement is still returned.
                    int expType = Util.ToNumber(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[1]).Value);

                    switch (expType)
                    {
                        case 3: // message
                            string message = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                            codeStatement.m_message = message;
                            break;
                        case 23: // variable
                            string variable = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                            // An unknown variable name leaves m_variable null.
                            if (owner.Variables.ContainsKey(variable))
                            {
                                codeStatement.m_variable = owner.Variables[variable];
                            }
                            break;
                    }

                    // default answer
                    if (facts.Arguments.Count == 5)
                    {
                        // Exactly five tokens means [151][prompt][','][answer][')'], so the answer
                        // is at index 3. Any other count, or an answer other than 'Y' or 'N',
                        // leaves m_defaultAnswer null. The comparison is case-sensitive.
                        string answer = ((FactSimpleArgument)((Fact)facts.Arguments[3]).Arguments[0]).Value;
                        switch (answer)
                        {
                            case "\'Y\'":
                                codeStatement.m_defaultAnswer = DefaultAnswer.Y;
                                break;
                            case "\'N\'":
                                codeStatement.m_defaultAnswer = DefaultAnswer.N;
                                break;
                        }
                    }
                }
                return codeStatement;
            }

            #region DefaultAnswer Enumeration

            /// <summary>
            /// Y starts at 1, so the enum's default value 0 matches no member. An absent answer is
            /// expressed by the nullable field instead.
            /// </summary>
            public enum DefaultAnswer
            {
                Y = 1,
                N
            };

            #endregion
        }

        #endregion

        #region Delete

        /// <summary>
        /// Statement with no operands, written and recognized as code 113.
        /// </summary>
        public sealed class Delete : GXCodeStatement
        {
            public Delete(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Delete;
                }
            }

            /// <summary>
            /// A single command token. FromFact accepts any list whose first token carries the
            /// code.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factDelete = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((113).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factDelete);
                return list;
            }

            /// <summary>
            /// Only the command token is examined, and tokens after it are ignored.
            /// </summary>
            public static Delete FromFact(FactListArgument facts, GXObject owner)
            {
                Delete codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (113).ToString())
                {
                    codeStatement = new Delete(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region DoWhile

        /// <summary>
        /// Loop header holding one condition expression, written and recognized as code 114.
        /// </summary>
        public sealed class DoWhile : GXCodeStatement
        {
            /// <summary>
            /// Condition expression. The public constructor requires it, and FromFact parses it
            /// from every token after the command.
            /// </summary>
            private GXExpression m_condition;

            /// <summary>
            /// Used by FromFact, which sets the condition without the null check.
            /// </summary>
            private DoWhile(GXObject owner)
                : base(owner)
            { }

            public DoWhile(GXObject owner, GXExpression condition)
                : base(owner)
            {
                CheckNotNullArgument(condition, "condition");
                m_condition = condition;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.DoWhile;
                }
            }

            /// <summary>
            /// Writes [114], then the condition tokens with one outer pair of parentheses removed.
            /// Reading back parses everything after the command token, so the stripped form is what
            /// FromFact sees on a second pass.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factIf = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((114).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factIf);

                // These casts assume simple first arguments on the first and last condition
                // tokens. A list there throws InvalidCastException.
                Fact[] BeginGXExpression = this.m_condition.ToFacts();
                if (BeginGXExpression.Length > 0)
                {
                    Fact first = BeginGXExpression[0];
                    Fact last = BeginGXExpression[BeginGXExpression.Length - 1];
                    bool startWithParenthesis = ((FactSimpleArgument)first.Arguments[0]).Value == ("'('");
                    bool endWithParenthesis = ((FactSimpleArgument)last.Arguments[0]).Value == ("')'");

                    if (startWithParenthesis)
                        if (endWithParenthesis)
                        {
                            Fact[] BeginGXExpressionWithoutParenthesis = new Fact[BeginGXExpression.Length - 2];
                            Array.Copy(BeginGXExpression, 1, BeginGXExpressionWithoutParenthesis, 0, BeginGXExpressionWithoutParenthesis.Length);
                            BeginGXExpression = BeginGXExpressionWithoutParenthesis;
                        }
                }

                foreach (Fact fact in BeginGXExpression)
                {
                    Fact _fact = new Fact("t",
                        fact.Arguments[0],
                        fact.Arguments[1],
                        new FactSimpleArgument("0"),
                        new FactSimpleArgument("0")
                    );
                    list.Arguments.Add(_fact);
                }
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 114. All following tokens form the condition,
            /// without any parenthesis handling.
            /// </summary>
            public static DoWhile FromFact(FactListArgument facts, GXObject owner)
            {
                DoWhile codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (114).ToString())
                {
                    codeStatement = new DoWhile(owner);

                    // Remove first Fact
                    List<Fact> beginGXExpression = new List<Fact>();
                    // Starting at 1 skips the command token. With no further tokens,
                    // ParseExpression receives an empty list.
                    for (int i = 1; i < facts.Arguments.Count; i++)
                    {
                        beginGXExpression.Add((Fact)facts.Arguments[i]);
                    }

                    // Build the begin for the expression.
                    codeStatement.m_condition = GXExpression.ParseExpression(beginGXExpression, owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Do

        /// <summary>
        /// Call of a subroutine by name, written and recognized as code 145.
        /// </summary>
        public sealed class Do : GXCodeStatement
        {
            /// <summary>
            /// Subroutine name, kept by FromFact exactly as it appears in the token, quotes
            /// included.
            /// </summary>
            private string m_subroutineName;

            private Do(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// The name is required. Its case and quoting are adjusted only when ToFact writes it.
            /// </summary>
            public Do(GXObject owner, string subroutineName)
                : base(owner)
            {
                CheckNotNullArgument(subroutineName, "subroutineName");
                m_subroutineName = subroutineName;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Do;
                }
            }

            /// <summary>
            /// Writes [145] and the quoted, upper-cased name as a code-3 token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factDo = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((145).ToString()),
                    new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factDo);
                // Upper-casing comes before quoting, so Foo and FOO write the same token. Quotes
                // are then added as for Confirm messages: Foo becomes '''FOO'''.
                string subroutineName = m_subroutineName.ToUpper();
                if (!subroutineName.StartsWith("'''") && !subroutineName.StartsWith("'\""))
                {
                    subroutineName = "'''" + subroutineName;
                }
                if (!subroutineName.EndsWith("'''") && !subroutineName.EndsWith("\"'"))
                {
                    subroutineName = subroutineName + "'''";
                }
                Fact factSubroutineName = new Fact("t", new FactSimpleArgument(subroutineName),
                    new FactSimpleArgument((3).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factSubroutineName);
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 145. The name is kept exactly as in the second
            /// token, so a name read from ToFact output keeps its quotes and is not wrapped twice.
            /// </summary>
            public static Do FromFact(FactListArgument facts, GXObject owner)
            {
                Do codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (145).ToString())
                {
                    codeStatement = new Do(owner);
                    // Reads the second token without a count check; a one-token list throws
                    // ArgumentOutOfRangeException from the argument list's indexer.
                    string name = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    codeStatement.m_subroutineName = name;
                }
                return codeStatement;
            }
        }

        #endregion

        #region EndDo

        /// <summary>
        /// Statement with no operands, written and recognized as code 115.
        /// </summary>
        public sealed class EndDo : GXCodeStatement
        {
            public EndDo(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EndDo;
                }
            }

            /// <summary>
            /// The code is written as the literal "115" here, and FromFact compares the same text
            /// built from 115.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEndDo = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument("115"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEndDo);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static EndDo FromFact(FactListArgument facts, GXObject owner)
            {
                EndDo codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (115).ToString())
                {
                    codeStatement = new EndDo(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region DoCase

        /// <summary>
        /// Statement with no operands, written and recognized as code 152.
        /// </summary>
        public sealed class DoCase : GXCodeStatement
        {
            public DoCase(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.DoCase;
                }
            }

            #region ToFact

            /// <summary>
            /// The single command token, with the code given as the string "152".
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factDoCase = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument("152"),
                    new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factDoCase);
                return list;
            }

            #endregion

            #region FromFact

            /// <summary>
            /// Compares the code as the literal string "152", the same text ToFact writes.
            /// </summary>
            public static DoCase FromFact(FactListArgument facts, GXObject owner)
            {
                DoCase codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == "152")
                {
                    codeStatement = new DoCase(owner);
                }
                return codeStatement;
            }

            #endregion
        }

        #endregion

        #region Case

        /// <summary>
        /// One branch of a multi-way choice, holding a condition expression and written and
        /// recognized as code 153.
        /// </summary>
        public sealed class Case : GXCodeStatement
        {
            /// <summary>
            /// Condition expression. FromFact parses it from all tokens after the command.
            /// </summary>
            private GXExpression m_condition;

            private Case(GXObject owner)
                : base(owner)
            { }

            public Case(GXObject owner, GXExpression condition)
                : base(owner)
            {
                CheckNotNullArgument(condition, "condition");
                m_condition = condition;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Case;
                }
            }

            /// <summary>
            /// Same layout as If and DoWhile: the command token, then the condition with one outer
            /// pair of parentheses removed.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factCase = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument("153"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factCase);

                // The first and last condition tokens must carry simple first arguments for the
                // casts below.
                Fact[] BeginGXExpression = this.m_condition.ToFacts();
                if (BeginGXExpression.Length > 0)
                {
                    Fact first = BeginGXExpression[0];
                    Fact last = BeginGXExpression[BeginGXExpression.Length - 1];
                    bool startWithParenthesis = ((FactSimpleArgument)first.Arguments[0]).Value == ("'('");
                    bool endWithParenthesis = ((FactSimpleArgument)last.Arguments[0]).Value == ("')'");

                    if (startWithParenthesis)
                        if (endWithParenthesis)
                        {
                            Fact[] BeginGXExpressionWithoutParenthesis = new Fact[BeginGXExpression.Length - 2];
                            Array.Copy(BeginGXExpression, 1, BeginGXExpressionWithoutParenthesis, 0, BeginGXExpressionWithoutParenthesis.Length);
                            BeginGXExpression = BeginGXExpressionWithoutParenthesis;
                        }
                }

                foreach (Fact fact in BeginGXExpression)
                {
                    Fact _fact = new Fact("t",
                        fact.Arguments[0],
                        fact.Arguments[1],
                        new FactSimpleArgument("0"),
                        new FactSimpleArgument("0")
                    );
                    list.Arguments.Add(_fact);
                }

                return list;
            }

            /// <summary>
            /// Returns null unless the code is 153. All following tokens form the condition.
            /// </summary>
            public static Case FromFact(FactListArgument facts, GXObject owner)
            {
                Case codeStatement = null;

                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (153).ToString())
                {
                    codeStatement = new Case(owner);
                    // Remove first Fact
                    List<Fact> beginGXExpression = new List<Fact>();
                    for (int i = 1; i < facts.Arguments.Count; i++)
                    {
                        beginGXExpression.Add((Fact)facts.Arguments[i]);
                    }

                    // Build the begin for the expression.
                    codeStatement.m_condition = GXExpression.ParseExpression(beginGXExpression, owner);
                }

                return codeStatement;
            }
        }

        #endregion

        #region Otherwise

        /// <summary>
        /// Statement with no operands, written and recognized as code 164.
        /// </summary>
        public sealed class Otherwise : GXCodeStatement
        {
            public Otherwise(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Otherwise;
                }
            }

            /// <summary>
            /// A single command token; FromFact reads nothing else.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factOtherwise = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((164).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factOtherwise);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static Otherwise FromFact(FactListArgument facts, GXObject owner)
            {
                Otherwise codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (164).ToString())
                {
                    codeStatement = new Otherwise(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region EndCase

        /// <summary>
        /// Statement with no operands, written and recognized as code 154.
        /// </summary>
        public sealed class EndCase : GXCodeStatement
        {
            public EndCase(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EndCase;
                }
            }

            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEndCase = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((154).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEndCase);
                return list;
            }

            /// <summary>
            /// Only the command token is examined, and further tokens are ignored.
            /// </summary>
            public static EndCase FromFact(FactListArgument facts, GXObject owner)
            {
                EndCase codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (154).ToString())
                {
                    codeStatement = new EndCase(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region EmptyLine
        /*
         * This class stands for a line in a source code that only has spaces.
         * */
        public sealed class EmptyLine : GXCodeStatement
        {
            /// <summary>
            /// Built only through this constructor, since the class has no FromFact of its own.
            /// </summary>
            public EmptyLine(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EmptyLine;
                }
            }

            /// <summary>
            /// Returns an empty token list, so writing an empty line adds no tokens at all, not
            /// even a command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                return new FactListArgument();
            }
        }
        #endregion

        #region Exit

        /// <summary>
        /// Statement with no operands, written and recognized as code 139.
        /// </summary>
        public sealed class Exit : GXCodeStatement
        {
            public Exit(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Exit;
                }
            }

            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factExit = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((139).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factExit);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static Exit FromFact(FactListArgument facts, GXObject owner)
            {
                Exit codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (139).ToString())
                {
                    codeStatement = new Exit(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Event

        /// <summary>
        /// Event header naming either a built-in object event or a user event, the latter with an
        /// optional shortcut key. It is written and recognized as code 146.
        /// </summary>
        public sealed class Event : GXCodeStatement
        {
            /// <summary>
            /// Set for built-in events. When it is non-null, ToFact writes it and ignores the user
            /// event and shortcut fields.
            /// </summary>
            private GXObjectEvents? m_objectEvent = null;
            /// <summary>
            /// User event name, stored verbatim by FromFact for qualified names and literals.
            /// </summary>
            private string m_userEvent = null;
            /// <summary>
            /// Written only together with a user event, as a quoted number.
            /// </summary>
            private int? m_shortcutKey = null;

            /// <summary>
            /// Used by FromFact, which may leave both event fields null when a name cannot be
            /// parsed.
            /// </summary>
            private Event(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Takes a non-nullable enum value, so no null check is needed.
            /// </summary>
            public Event(GXObject owner, GXObjectEvents availableEvent)
                : base(owner)
            {
                Init(availableEvent, null, null);
            }

            /// <summary>
            /// The name is required. Quotes are added when written if missing.
            /// </summary>
            public Event(GXObject owner, string userEvent)
                : base(owner)
            {
                CheckNotNullArgument(userEvent, "userEvent");
                Init(null, userEvent, null);
            }

            public Event(GXObject owner, string userEvent, int shortcutKey)
                : base(owner)
            {
                CheckNotNullArgument(userEvent, "userEvent");
                Init(null, userEvent, shortcutKey);
            }

            /// <summary>
            /// All three public constructors pass nulls for the parts they do not use, so exactly
            /// one of the two event fields is set after construction.
            /// </summary>
            private void Init(GXObjectEvents? objectEvent, string userEvent, int? shortcutKey)
            {
                m_objectEvent = objectEvent;
                m_userEvent = userEvent;
                m_shortcutKey = shortcutKey;
            }

            /// <summary>
            /// The setters do not validate. If both ObjectEvent and UserEvent are set, ToFact
            /// writes only the object event.
            /// </summary>
            public GXObjectEvents? ObjectEvent
            {
                get
                {
                    return m_objectEvent;
                }
                set
                {
                    m_objectEvent = value;
                }
            }
            /// <summary>
            /// Setting a name while ObjectEvent is non-null has no effect on ToFact output.
            /// </summary>
            public string UserEvent
            {
                get
                {
                    return m_userEvent;
                }
                set
                {
                    m_userEvent = value;
                }
            }
            /// <summary>
            /// Setting a key has no effect on ToFact output while ObjectEvent is non-null.
            /// </summary>
            public int? ShortcutKey
            {
                get
                {
                    return m_shortcutKey;
                }
                set
                {
                    m_shortcutKey = value;
                }
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Event;
                }
            }

            /// <summary>
            /// Writes [146], one code-3 token with the event name, and for user events an optional
            /// shortcut token after it.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEvent = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((146).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEvent);
                // A built-in event takes precedence over any user event name.
                if (m_objectEvent != null)
                {
                    // Maps each handled member to its written name, spaced as in 'After Trn'. A
                    // member not listed keeps the initial two-quote literal.
                    string eventName = "\'\'";
                    if (m_objectEvent == GXObjectEvents.AfterTrn)
                    {
                        eventName = "\'After Trn\'";
                    }
                    else if (m_objectEvent == GXObjectEvents.Enter)
                    {
                        eventName = "\'Enter\'";
                    }
                    else if (m_objectEvent == GXObjectEvents.Exit)
                    {
                        eventName = "\'Exit\'";
                    }
                    else if (m_objectEvent == GXObjectEvents.Load)
                    {
                        eventName = "\'Load\'";
                    }
                    else if (m_objectEvent == GXObjectEvents.Refresh)
                    {
                        eventName = "\'Refresh\'";
                    }
                    else if (m_objectEvent == GXObjectEvents.Start)
                    {
                        eventName = "\'Start\'";
                    }
                    Fact factEvenType = new Fact("t", new FactSimpleArgument(eventName),
                        new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(factEvenType);
                }
                else
                {
                    // User event names get the same ''' quoting as Confirm messages unless they
                    // already have it; a null name would throw here.
                    string eventName = m_userEvent;

                    // Names starting with ''' or with a single quote followed by a double quote
                    // are left as they are.
                    if (!eventName.StartsWith("'''") && !eventName.StartsWith("'\""))
                    {
                        eventName = "'''" + eventName;
                    }
                    if (!eventName.EndsWith("'''") && !eventName.EndsWith("\"'"))
                    {
                        eventName = eventName + "'''";
                    }
                    Fact factEventName = new Fact("t",
                        new FactSimpleArgument(eventName),
                        new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(factEventName);
                    // The shortcut is written only for user events, and only when a key is set.
                    if (m_shortcutKey != null)
                    {
                        // The key is written between single quotes, so 5 becomes '5'.
                        Fact factShortcutKey = new Fact("t",
                            new FactSimpleArgument("\'" + m_shortcutKey.ToString() + "\'"),
                            new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                        list.Arguments.Add(factShortcutKey);
                    }
                }

                return list;
            }

            /// <summary>
            /// Returns null unless the code is 146. A built-in event name that fails to parse still
            /// yields an Event, with both event fields null.
            /// </summary>
            public static Event FromFact(FactListArgument facts, GXObject owner)
            {
                Event codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (146).ToString())
                {
                    codeStatement = new Event(owner);
                    string eventName;
                    // A simple argument is the name itself. A list argument is a qualified name
                    // whose parts are joined with '.'; for example, parts a and b give a.b.
                    if (((Fact)facts.Arguments[1]).Arguments[0] is FactSimpleArgument)
                    {
                        eventName = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    }
                    else
                    {
                        // Each element of the list must be a Fact whose first argument is simple;
                        // its value becomes one name part.
                        List<string> eventNameComponents = new List<string>();
                        FactListArgument listArgument = (FactListArgument)((Fact)facts.Arguments[1]).Arguments[0];
                        foreach (FactArgument argument in listArgument.Arguments)
                        {
                            eventNameComponents.Add(((FactSimpleArgument)((Fact)argument).Arguments[0]).Value);
                        }
                        // Joining always produces a '.' when there are two or more parts, which
                        // sends the name to the user-event path below.
                        eventName = String.Join(".", eventNameComponents.ToArray());
                    }

                    // if qualified or literal, it's a user event.
                    if (eventName.Contains(".") || Util.IsLiteral(eventName))
                    {
                        // Qualified names and names Util.IsLiteral accepts are stored verbatim as
                        // user events, quotes included.
                        codeStatement.m_userEvent = eventName;
                    }
                    else
                    {
                        // Try to convert the text into an event value.
                        eventName = eventName.Substring(1, eventName.Length - 2);
                        try
                        {
                            // Enum.Parse is case-sensitive in this overload. An unknown name, or
                            // an empty one, throws ArgumentException, which is caught and leaves
                            // m_objectEvent null.
                            codeStatement.m_objectEvent = (GXObjectEvents)Enum.Parse(typeof(GXObjectEvents), eventName.Replace(" ", ""));
                        }
                        catch (ArgumentException) { }

                    }

                    // Exactly three tokens means a shortcut key follows the name. Other counts
                    // leave m_shortcutKey null.
                    if (facts.Arguments.Count == 3)
                    {
                        // The key is read as text from the third token and converted with
                        // Util.ToNumber.
                        string shortcutKeyText = ((FactSimpleArgument)((Fact)facts.Arguments[2]).Arguments[0]).Value;
                        codeStatement.m_shortcutKey = Util.ToNumber(shortcutKeyText);
                    }
                }
                return codeStatement;
            }
        }

        #endregion

        #region EndEvent

        /// <summary>
        /// Statement with no operands, written and recognized as code 147.
        /// </summary>
        public sealed class EndEvent : GXCodeStatement
        {
            public EndEvent(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EndEvent;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEndEvent = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((147).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEndEvent);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static EndEvent FromFact(FactListArgument facts, GXObject owner)
            {
                EndEvent codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (147).ToString())
                {
                    codeStatement = new EndEvent(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// Statement with no operands, written and recognized as code 155.
        /// </summary>
        public sealed class Load : GXCodeStatement
        {
            public Load(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Load;
                }
            }

            #region ToFact

            /// <summary>
            /// A single command token; nothing else is written.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factLoad = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((155).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factLoad);
                return list;
            }

            #endregion

            #region FromFact

            /// <summary>
            /// Only the command token is examined, and further tokens are ignored.
            /// </summary>
            public static Load FromFact(FactListArgument facts, GXObject owner)
            {
                Load codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (155).ToString())
                {
                    codeStatement = new Load(owner);
                }
                return codeStatement;
            }

            #endregion
        }

        #endregion

        #region Level

        /// <summary>
        /// Statement naming one attribute, written and recognized as code 156.
        /// </summary>
        public sealed class Level : GXCodeStatement
        {
            /// <summary>
            /// Attribute looked up by number in owner.Attributes. It stays null when FromFact
            /// cannot find the number.
            /// </summary>
            private GXAttribute m_attribute;

            /// <summary>
            /// Used by FromFact, which sets the attribute without the null check.
            /// </summary>
            private Level(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// The attribute is required, since ToFact reads its Number.
            /// </summary>
            public Level(GXObject owner, GXAttribute attribute)
                : base(owner)
            {
                CheckNotNullArgument(attribute, "attribute");
                m_attribute = attribute;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Level;
                }
            }

            #region ToFact

            /// <summary>
            /// Writes [156] and the attribute number as a code-2 token, the same pair shape that
            /// AssignAttribute uses for its target.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factLevel = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((156).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factLevel);

                // Reads m_attribute.Number, so a Level whose attribute FromFact could not find
                // cannot be written.
                Fact factAttribute = new Fact("t", new FactSimpleArgument(this.m_attribute.Number.ToString()),
                    new FactSimpleArgument("2"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAttribute);

                return list;
            }

            #endregion

            #region FromFact

            /// <summary>
            /// Returns null unless the code is 156. The second token's value is converted to a
            /// number and looked up.
            /// </summary>
            public static Level FromFact(FactListArgument facts, GXObject owner)
            {
                Level codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (156).ToString())
                {
                    codeStatement = new Level(owner);
                    // The attribute number is read from the second token's first argument.
                    int attNumber = Util.ToNumber(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value);
                    // A number missing from owner.Attributes leaves m_attribute null, and the
                    // statement is still returned.
                    if (owner.Attributes.ContainsKey(attNumber))
                    {
                        codeStatement.m_attribute = owner.Attributes[attNumber];
                    }
                }
                return codeStatement;
            }

            #endregion
        }

        #endregion

        #region EndFor

        /// <summary>
        /// Statement with no operands, written and recognized as code 128.
        /// </summary>
        public sealed class EndFor : GXCodeStatement
        {
            public EndFor(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EndFor;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEndFor = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((128).ToString()),
                    new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEndFor);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static EndFor FromFact(FactListArgument facts, GXObject owner)
            {
                EndFor codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (128).ToString())
                {
                    codeStatement = new EndFor(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region If

        /// <summary>
        /// Conditional header holding one condition expression, written and recognized as code 109.
        /// </summary>
        public sealed class If : GXCodeStatement
        {
            /// <summary>
            /// Exposed through Condition. FromFact parses it from all tokens after the command.
            /// </summary>
            private GXExpression m_condition;

            /// <summary>
            /// The setter accepts null, unlike the public constructor, and ToFact reads the
            /// expression without a null check.
            /// </summary>
            public GXExpression Condition
            {
                get
                {
                    return m_condition;
                }
                set
                {
                    m_condition = value;
                }
            }
            
            /// <summary>
            /// Used by FromFact, which parses the condition itself.
            /// </summary>
            private If(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// The condition is required and stored as given.
            /// </summary>
            public If(GXObject owner, GXExpression condition)
                : base(owner)
            {
                CheckNotNullArgument(condition, "condition");
                m_condition = condition;
            }            

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.If;
                }
            }

            /// <summary>
            /// Writes [109], then the condition tokens with one outer pair of parentheses removed,
            /// the same way as DoWhile and Case.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();               
                Fact factIf = new Fact("t", new FactSimpleArgument("\'\'"), 
                    new FactSimpleArgument("109"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factIf);
                
                // Requires a condition. Its first and last tokens must carry simple first
                // arguments for the casts below.
                Fact[] BeginGXExpression = this.m_condition.ToFacts();
                if (BeginGXExpression.Length > 0)
                {
                    Fact first = BeginGXExpression[0];
                    Fact last = BeginGXExpression[BeginGXExpression.Length - 1];
                    bool startWithParenthesis = ((FactSimpleArgument)first.Arguments[0]).Value == ("'('");
                    bool endWithParenthesis = ((FactSimpleArgument)last.Arguments[0]).Value == ("')'");

                    if (startWithParenthesis)
                        if (endWithParenthesis)
                        {
                            Fact[] BeginGXExpressionWithoutParenthesis = new Fact[BeginGXExpression.Length - 2];
                            Array.Copy(BeginGXExpression, 1, BeginGXExpressionWithoutParenthesis, 0, BeginGXExpressionWithoutParenthesis.Length);
                            BeginGXExpression = BeginGXExpressionWithoutParenthesis;
                        }
                }

                foreach (Fact fact in BeginGXExpression)
                {
                    Fact _fact = new Fact("t",
                        fact.Arguments[0],
                        fact.Arguments[1],
                        new FactSimpleArgument("0"),
                        new FactSimpleArgument("0")
                    );
                    list.Arguments.Add(_fact);
                }
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 109. Every token after the command is handed to
            /// ParseExpression as the condition.
            /// </summary>
            public static If FromFact(FactListArgument facts, GXObject owner)
            {
                If codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (109).ToString())
                {
                    codeStatement = new If(owner);
                    // Remove first Fact
                    List<Fact> beginGXExpression = new List<Fact>();
                    // Starting at 1 skips the command token. With no further tokens the parser
                    // receives an empty list.
                    for (int i = 1; i < facts.Arguments.Count; i++)
                    {
                        beginGXExpression.Add((Fact)facts.Arguments[i]);
                    }
                    // Build the begin for the expression.
                    codeStatement.m_condition = GXExpression.ParseExpression(beginGXExpression, owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Else

        /// <summary>
        /// Statement with no operands, written and recognized as code 110.
        /// </summary>
        public sealed class Else : GXCodeStatement
        {
            public Else(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Else;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factElse = new Fact("t", new FactSimpleArgument("\'\'"), 
                    new FactSimpleArgument((110).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factElse);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static Else FromFact(FactListArgument facts, GXObject owner)
            {
                Else codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (110).ToString())
                {
                    codeStatement = new Else(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region EndIf

        /// <summary>
        /// Statement with no operands, written and recognized as code 111.
        /// </summary>
        public sealed class EndIf : GXCodeStatement
        {
            public EndIf(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EndIf;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEndIf = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((111).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEndIf);
                return list;
            }

            /// <summary>
            /// Only the command token is examined, and further tokens are ignored.
            /// </summary>
            public static EndIf FromFact(FactListArgument facts, GXObject owner)
            {
                EndIf codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (111).ToString())
                {
                    codeStatement = new EndIf(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Message

        /// <summary>
        /// Message display holding a text expression and an optional NoWait or Status option,
        /// written and recognized as code 141.
        /// </summary>
        public sealed class Message : GXCodeStatement
        {
            /// <summary>
            /// Text expression. The public constructors require it, and FromFact parses it from the
            /// tokens between the command and the option.
            /// </summary>
            private GXExpression m_messageText;
            /// <summary>
            /// Null when no option was given. ToFact then writes neither the ',' nor the option
            /// token.
            /// </summary>
            private MessageOptions? m_options;

            /// <summary>
            /// Used by FromFact, which sets the text and option directly.
            /// </summary>
            private Message(GXObject owner)
                : base(owner)
            {
            }

            /// <summary>
            /// Message with no option. The option is passed as null to Init.
            /// </summary>
            public Message(GXObject owner, GXExpression messageText)
                : base(owner)
            {
                CheckNotNullArgument(messageText, "messageText");
                Init(messageText, null);
            }

            /// <summary>
            /// The option is stored as a nullable value, so it is always written by ToFact.
            /// </summary>
            public Message(GXObject owner, GXExpression messageText, MessageOptions options)
                : base(owner)
            {
                CheckNotNullArgument(messageText, "messageText");
                Init(messageText, options);
            }
            
            /// <summary>
            /// Shared by both public constructors.
            /// </summary>
            private void Init(GXExpression messageText, MessageOptions? options)
            {
                m_messageText = messageText;
                m_options = options;
            }

            /// <summary>
            /// Values 1 and 2. An absent option is expressed by the nullable field rather than by a
            /// member.
            /// </summary>
            public enum MessageOptions
            {
                NoWait = 1,
                Status = 2
            };

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Message;
                }
            }

            /// <summary>
            /// Writes [141], the text tokens without removing parentheses, then optionally ',' and
            /// 'Nowait' or 'Status' (code 3), and always a closing ')'. FromFact removes the last
            /// token without checking it, so it relies on that ')' being present.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factMessage = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((141).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factMessage);

                // The text tokens are rebuilt as "t" facts sharing their first two argument
                // objects with the expression's facts.
                if (m_messageText != null)
                {
                    foreach (Fact fact in m_messageText.ToFacts())
                    {
                        list.Arguments.Add(new Fact("t", fact.Arguments[0], fact.Arguments[1], new FactSimpleArgument("0"), new FactSimpleArgument("0")));
                    }
                }

                // An option value outside the two defined members would keep the two-quote literal
                // as its text.
                if (m_options != null)
                {
                    Fact comma = new Fact("t", new FactSimpleArgument("\',\'"), new FactSimpleArgument("7"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(comma);
                    // The written spelling is 'Nowait', which is the exact text FromFact compares.
                    string optionText = "\'\'";
                    if (m_options == MessageOptions.NoWait)
                    {
                        optionText = "\'Nowait\'";
                    }
                    else if (m_options == MessageOptions.Status)
                    {
                        optionText = "\'Status\'";
                    }
                    Fact factOption = new Fact("t", new FactSimpleArgument(optionText),
                        new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(factOption);
                }

                // Always the last token, which FromFact drops unconditionally.
                Fact factCloseParen = new Fact("t", new FactSimpleArgument("\')\'"),
                    new FactSimpleArgument("4"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factCloseParen);
                return list;
            }

            /// <summary>
            /// Expects at least three tokens: the command, some text and the closing ')'. With
            /// fewer, reading the last remaining token throws ArgumentOutOfRangeException.
            /// </summary>
            public static Message FromFact(FactListArgument facts, GXObject owner)
            {
                Message codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (141).ToString())
                {
                    codeStatement = new Message(owner);

                    // Remove first and last Fact arguments.
                    List<Fact> allGXExpression = new List<Fact>();
                    // Every token is cast to Fact, so a list holding any other FactArgument throws
                    // InvalidCastException.
                    foreach (FactArgument argument in facts.Arguments)
                    {
                        allGXExpression.Add((Fact)argument);
                    }
                    // Drops the command token and, without checking it, the last token, which
                    // ToFact always writes as ')'.
                    allGXExpression.RemoveAt(0);
                    allGXExpression.RemoveAt(allGXExpression.Count - 1);
                    // Find NoWait or Status directive
                    Fact expression = allGXExpression[allGXExpression.Count - 1];
                    // Example: [141][text][','][Nowait][')'] is trimmed to [text][','][Nowait].
                    // The option is recognized, and the last two tokens are removed, leaving
                    // [text]. The comparison is exact and case-sensitive.
                    if ((expression.Arguments[0] is FactSimpleArgument) && ((FactSimpleArgument)expression.Arguments[0]).Value == "'Nowait'")
                    {
                        // Remove "," and option
                        codeStatement.m_options = MessageOptions.NoWait;
                        // Assumes a ',' sits just before the option and removes it together with
                        // the option.
                        allGXExpression.RemoveAt(allGXExpression.Count - 1);
                        allGXExpression.RemoveAt(allGXExpression.Count - 1);
                    }
                    // Tests the same saved token as the NoWait check, so at most one of the two
                    // options matches.
                    if ((expression.Arguments[0] is FactSimpleArgument) && ((FactSimpleArgument)expression.Arguments[0]).Value == "'Status'")
                    {
                        // Remove "," and option
                        codeStatement.m_options = MessageOptions.Status;
                        // Removes the option and the ',' before it, as in the NoWait case.
                        allGXExpression.RemoveAt(allGXExpression.Count - 1);
                        allGXExpression.RemoveAt(allGXExpression.Count - 1);
                    }
                    // Build the expression to message
                    codeStatement.m_messageText = GXExpression.ParseExpression(allGXExpression, owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region New

        /// <summary>
        /// Statement with no operands, written and recognized as code 117.
        /// </summary>
        public sealed class New : GXCodeStatement
        {
            public New(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.New;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factNew = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((117).ToString()),
                    new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factNew);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static New FromFact(FactListArgument facts, GXObject owner)
            {
                New codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (117).ToString())
                {
                    codeStatement = new New(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region WhenDuplicate

        /// <summary>
        /// Statement with no operands, written and recognized as code 129.
        /// </summary>
        public sealed class WhenDuplicate : GXCodeStatement
        {
            public WhenDuplicate(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.WhenDuplicate;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factWhenDuplicate = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((129).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factWhenDuplicate);
                return list;
            }

            /// <summary>
            /// Only the command token is examined, and further tokens are ignored.
            /// </summary>
            public static WhenDuplicate FromFact(FactListArgument facts, GXObject owner)
            {
                WhenDuplicate codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (129).ToString())
                {
                    codeStatement = new WhenDuplicate(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region EndNew

        /// <summary>
        /// Statement with no operands, written and recognized as code 127.
        /// </summary>
        public sealed class EndNew : GXCodeStatement
        {
            public EndNew(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EndNew;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEndNew = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((127).ToString()),
                    new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEndNew);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static EndNew FromFact(FactListArgument facts, GXObject owner)
            {
                EndNew codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (127).ToString())
                {
                    codeStatement = new EndNew(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Refresh command with an optional Keep flag, written and recognized as code 148.
        /// </summary>
        public sealed class Refresh : GXCodeStatement
        {
            /// <summary>
            /// Null and false both result in no 'Keep' token being written. FromFact sets it only
            /// to true or leaves it null.
            /// </summary>
            private bool? m_keep;

            /// <summary>
            /// Leaves the flag null, which writes the same tokens as passing false.
            /// </summary>
            public Refresh(GXObject owner)
                : base(owner)
            {
                Init(null);
            }

            /// <summary>
            /// The flag is stored as given, but only true changes what ToFact writes.
            /// </summary>
            public Refresh(GXObject owner, bool keep)
                : base(owner)
            {
                Init(keep);
            }

            private void Init(bool? keep)
            {
                m_keep = keep;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Refresh;
                }
            }

            /// <summary>
            /// Writes [148] and, when the flag is true, a 'Keep' literal with code 3.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factRefresh = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((148).ToString()),
                    new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factRefresh);
                // A true value writes the 'Keep' literal. Null and false write nothing more.
                if (m_keep != null && m_keep == true)
                {
                    Fact factKeep = new Fact("t", new FactSimpleArgument("\'Keep\'"),
                        new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    list.Arguments.Add(factKeep);
                }
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 148. Only exactly two tokens with the second one
            /// 'Keep' set the flag; anything else leaves it null.
            /// </summary>
            public static Refresh FromFact(FactListArgument facts, GXObject owner)
            {
                Refresh codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (148).ToString())
                {
                    codeStatement = new Refresh(owner);
                    // The comparison is exact and case-sensitive, and a third token prevents the
                    // check from running at all.
                    if (facts.Arguments.Count == 2)
                        if (((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value == "'Keep'")
                        {
                            codeStatement.m_keep = true;
                        }
                }
                return codeStatement;
            }
        }

        #endregion

        #region Return

        /// <summary>
        /// Statement with no operands, written and recognized as code 118.
        /// </summary>
        public sealed class Return : GXCodeStatement
        {
            public Return(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Return;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factReturn = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((118).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factReturn);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static Return FromFact(FactListArgument facts, GXObject owner)
            {
                Return codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (118).ToString())
                {
                    codeStatement = new Return(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region Rollback

        /// <summary>
        /// Statement with no operands, written and recognized as code 157.
        /// </summary>
        public sealed class Rollback : GXCodeStatement
        {
            public Rollback(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Rollback;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factRollback = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((157).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factRollback);
                return list;
            }

            /// <summary>
            /// Only the command token is examined, and further tokens are ignored.
            /// </summary>
            public static Rollback FromFact(FactListArgument facts, GXObject owner)
            {
                Rollback codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (157).ToString())
                {
                    codeStatement = new Rollback(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region NativeCode

        /// <summary>
        /// Base of the statements that carry a piece of code in another language as one string.
        /// Subclasses supply their command code through m_codeNumber, and all of them share the
        /// ToFact below.
        /// </summary>
        public abstract class NativeCode : GXCodeStatement
        {
            /// <summary>
            /// Set by each subclass constructor after this base constructor has run, so it is 0
            /// while the base constructor is executing.
            /// </summary>
            protected int m_codeNumber;
            /// <summary>
            /// Code text. FromFact in the subclasses stores it as read from the second token,
            /// without removing quotes.
            /// </summary>
            protected string m_code;

            /// <summary>
            /// Leaves the code null. The subclasses in this file use the other constructor.
            /// </summary>
            public NativeCode(GXObject owner)
                : base(owner)
            {
            }

            /// <summary>
            /// Null code is rejected. The empty string passed by the subclasses' private
            /// constructors is accepted.
            /// </summary>
            public NativeCode(GXObject owner, string code)
                : base(owner)
            {
                CheckNotNullArgument(code, "code");
                m_code = code;
            }

            /// <summary>
            /// The setter accepts null, and ToFact then writes two quotes around nothing.
            /// </summary>
            public string Code
            {
                get
                {
                    return m_code;
                }
                set
                {
                    m_code = value;
                }
            }

            /// <summary>
            /// Writes [m_codeNumber] and the code with one single quote added on each side and code
            /// 3, without checking for existing quotes. For example, SELECT 1 becomes 'SELECT 1'.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factSQLCode = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument(m_codeNumber.ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factSQLCode);
                // String concatenation treats a null code as empty, so this line does not throw on
                // null.
                Fact factSQL = new Fact("t", new FactSimpleArgument("\'" + m_code + "\'"),
                    new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factSQL);
                return list;
            }
        }

        #endregion

        #region Sub

        /// <summary>
        /// Start of a subroutine with a name, written and recognized as code 143.
        /// </summary>
        public sealed class Sub : GXCodeStatement
        {
            /// <summary>
            /// Subroutine name as read from the token, quotes included. It is upper-cased only when
            /// written.
            /// </summary>
            private string m_subroutineName;

            private Sub(GXObject owner)
                : base(owner)
            { }

            public Sub(GXObject owner, string subroutineName)
                : base(owner)
            {
                CheckNotNullArgument(subroutineName, "subroutineName");
                m_subroutineName = subroutineName;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Sub;
                }
            }

            /// <summary>
            /// Writes [143] and the quoted, upper-cased name as a code-3 token, the same form Do
            /// writes for its target.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factSub = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((143).ToString()),
                    new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factSub);
                // Requires a name; null throws at the first quote test.
                string subroutineName = m_subroutineName;
                if (!subroutineName.StartsWith("'''") && !subroutineName.StartsWith("'\""))
                {
                    subroutineName = "'''" + subroutineName;
                }
                if (!subroutineName.EndsWith("'''") && !subroutineName.EndsWith("\"'"))
                {
                    subroutineName = subroutineName + "'''";
                }
                // Upper-casing after quoting gives the same result as Do's order, because ToUpper
                // leaves the quote characters unchanged.
                subroutineName = subroutineName.ToUpper();
                Fact factSubroutineName = new Fact("t", new FactSimpleArgument(subroutineName),
                    new FactSimpleArgument((3).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factSubroutineName);
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 143. The name is kept verbatim, so quotes from
            /// ToFact output are recognized and not doubled when written again.
            /// </summary>
            public static Sub FromFact(FactListArgument facts, GXObject owner)
            {
                Sub codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (143).ToString())
                {
                    codeStatement = new Sub(owner);
                    // Reads the second token without a count check.
                    string name = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    codeStatement.m_subroutineName = name;
                }
                return codeStatement;
            }
        }

        #endregion

        #region EndSub

        /// <summary>
        /// Statement with no operands, written and recognized as code 144.
        /// </summary>
        public sealed class EndSub : GXCodeStatement
        {
            public EndSub(GXObject owner)
                : base(owner)
            { }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.EndSub;
                }
            }

            /// <summary>
            /// A single command token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factEndSub = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((144).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEndSub);
                return list;
            }

            /// <summary>
            /// Only the command token is examined.
            /// </summary>
            public static EndSub FromFact(FactListArgument facts, GXObject owner)
            {
                EndSub codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (144).ToString())
                {
                    codeStatement = new EndSub(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region SQLCode

        /// <summary>
        /// Native code block written and recognized as code 167.
        /// </summary>
        public sealed class SQLCode : NativeCode
        {
            /// <summary>
            /// Compared as text by FromFact and written as text by NativeCode.ToFact.
            /// </summary>
            private const int CODE_NUMBER = 167;

            /// <summary>
            /// Chains to the public constructor with an empty string, so the base null check passes
            /// and m_codeNumber is set. FromFact then replaces the code.
            /// </summary>
            private SQLCode(GXObject owner)
                : this(owner, "")
            { }

            /// <summary>
            /// The base constructor runs first and stores the code; the command number is assigned
            /// afterwards.
            /// </summary>
            public SQLCode(GXObject owner, string code)
                : base(owner, code)
            {
                m_codeNumber = CODE_NUMBER;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.SQLCode;
                }
            }

            /// <summary>
            /// Returns null unless the code matches. The second token's value becomes the code,
            /// quotes included if present.
            /// </summary>
            public static SQLCode FromFact(FactListArgument facts, GXObject owner)
            {
                SQLCode codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (CODE_NUMBER).ToString())
                {
                    codeStatement = new SQLCode(owner);
                    // Reads the second token without a count check; a one-token list throws.
                    string value = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    codeStatement.m_code = value;
                }
                return codeStatement;
            }
        }

        #endregion

        #region CSharpCode

        /// <summary>
        /// Native code block written and recognized as code 183.
        /// </summary>
        public sealed class CSharpCode : NativeCode
        {
            /// <summary>
            /// Command number shared by this class's FromFact and the inherited ToFact.
            /// </summary>
            private const int CODE_NUMBER = 183;

            /// <summary>
            /// Same empty-code chaining as SQLCode, so m_codeNumber is set before FromFact fills
            /// the code.
            /// </summary>
            private CSharpCode(GXObject owner)
                : this(owner, "")
            {
            }

            public CSharpCode(GXObject owner, string code)
                : base(owner, code)
            {
                m_codeNumber = CODE_NUMBER;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.CSharpCode;
                }
            }

            /// <summary>
            /// Returns null unless the code matches; the code text is taken verbatim from the
            /// second token.
            /// </summary>
            public static CSharpCode FromFact(FactListArgument facts, GXObject owner)
            {
                CSharpCode codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (CODE_NUMBER).ToString())
                {
                    codeStatement = new CSharpCode(owner);
                    string value = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    codeStatement.m_code = value;
                }
                return codeStatement;
            }
        }

        #endregion

        #region VisualBasicCode

        /// <summary>
        /// Native code block written and recognized as code 161.
        /// </summary>
        public sealed class VisualBasicCode : NativeCode
        {
            /// <summary>
            /// Command number shared by FromFact and the inherited ToFact.
            /// </summary>
            private const int CODE_NUMBER = 161;

            private VisualBasicCode(GXObject owner)
                : this(owner, "")
            {
            }

            public VisualBasicCode(GXObject owner, string code)
                : base(owner, code)
            {
                m_codeNumber = CODE_NUMBER;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.VisualBasicCode;
                }
            }

            /// <summary>
            /// Returns null unless the code matches; the code text is taken verbatim from the
            /// second token.
            /// </summary>
            public static VisualBasicCode FromFact(FactListArgument facts, GXObject owner)
            {
                VisualBasicCode codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (CODE_NUMBER).ToString())
                {
                    codeStatement = new VisualBasicCode(owner);
                    string value = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    codeStatement.m_code = value;
                }
                return codeStatement;
            }
        }

        #endregion

        #region JavaCode

        /// <summary>
        /// Native code block written and recognized as code 166.
        /// </summary>
        public sealed class JavaCode : NativeCode
        {
            /// <summary>
            /// Command number shared by FromFact and the inherited ToFact.
            /// </summary>
            private const int CODE_NUMBER = 166;

            private JavaCode(GXObject owner)
                : this(owner, "")
            {
            }

            public JavaCode(GXObject owner, string code)
                : base(owner, code)
            {
                m_codeNumber = CODE_NUMBER;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.JavaCode;
                }
            }

            /// <summary>
            /// Returns null unless the code matches; the code text is taken verbatim from the
            /// second token.
            /// </summary>
            public static JavaCode FromFact(FactListArgument facts, GXObject owner)
            {
                JavaCode codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (CODE_NUMBER).ToString())
                {
                    codeStatement = new JavaCode(owner);
                    string value = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    codeStatement.m_code = value;
                }
                return codeStatement;
            }
        }

        #endregion

        #region VisualFoxProCode

        /// <summary>
        /// Native code block written and recognized as code 105.
        /// </summary>
        public sealed class VisualFoxProCode : NativeCode
        {
            /// <summary>
            /// Command number shared by FromFact and the inherited ToFact.
            /// </summary>
            private const int CODE_NUMBER = 105;

            private VisualFoxProCode(GXObject owner)
                : this(owner, "")
            {
            }

            public VisualFoxProCode(GXObject owner, string code)
                : base(owner, code)
            {
                m_codeNumber = CODE_NUMBER;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.VisualFoxProCode;
                }
            }

            /// <summary>
            /// Returns null unless the code matches; the code text is taken verbatim from the
            /// second token.
            /// </summary>
            public static VisualFoxProCode FromFact(FactListArgument facts, GXObject owner)
            {
                VisualFoxProCode codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (CODE_NUMBER).ToString())
                {
                    codeStatement = new VisualFoxProCode(owner);
                    string value = ((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[0]).Value;
                    codeStatement.m_code = value;
                }
                return codeStatement;
            }
        }

        #endregion

        #region ForEach

        /// <summary>
        /// Loop header with no stored operands, written and recognized as code 121.
        /// </summary>
        public sealed class ForEach : GXCodeStatement
        {
            public ForEach(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// A single command token. Any operand tokens a read list had are not written back.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factForEach = new Fact("t", new FactSimpleArgument("\'\'"),
                    new FactSimpleArgument((121).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factForEach);
                return list;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.ForEach;
                }
            }

            /// <summary>
            /// Only the command token is examined, and tokens after it are ignored.
            /// </summary>
            public static ForEach FromFact(FactListArgument facts, GXObject owner)
            {
                ForEach codeStatement = null;
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (121).ToString())
                {
                    codeStatement = new ForEach(owner);
                }
                return codeStatement;
            }
        }

        #endregion

        #region AssignVariableProperty

        /// <summary>
        /// Assignment to a named property of a variable, written as code 107 with a compound target
        /// token of code 29 whose list holds the variable and the property name.
        /// </summary>
        public sealed class AssignVariableProperty : GXCodeStatement
        {
            private GXVariable m_variable;
            /// <summary>
            /// Property name. FromFact stores it as written, and ToFact adds single quotes only
            /// where they are missing.
            /// </summary>
            private string m_property;
            private GXExpression m_expressionToAssign;

            private AssignVariableProperty(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Checks the variable and the value but not property, which ToFact dereferences when
            /// quoting.
            /// </summary>
            public AssignVariableProperty(GXObject owner, GXVariable variable, string property, GXExpression expressionToAssign)
                : base(owner)
            {
                CheckNotNullArgument(new Object[] { variable, expressionToAssign }, new String[] { "variable", "expressionToAssign" });

                m_variable = variable;
                m_property = property;
                m_expressionToAssign = expressionToAssign;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Assign;
                }
            }

            /// <summary>
            /// Writes [107], one compound token whose first argument lists the variable token (code
            /// 23) and the property token (code 3) and whose code is 29, then the '=' token and the
            /// value. The dispatcher and FromFact read this layout back.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factAssign = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((107).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAssign);
                // Built here but added only inside the compound list below, not as a token of its
                // own.
                Fact factVariable = new Fact("t", new FactSimpleArgument(this.m_variable.Name), new FactSimpleArgument("23"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                // Adds a single quote at either end where missing, so Caption becomes 'Caption'
                // and 'Caption' is left as it is.
                string propertyName = m_property;
                if (!propertyName.StartsWith("'"))
                {
                    propertyName = "'" + propertyName;
                }
                if (!propertyName.EndsWith("'"))
                {
                    propertyName = propertyName + "'";
                }
                Fact factProperty = new Fact("t", new FactSimpleArgument(propertyName), new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                // The compound token sits at index 1, so '=' lands at index 2 and the value starts
                // at index 3, where FromFact begins reading.
                list.Arguments.Add(new Fact("t", new FactListArgument(new FactArgument[] { factVariable, factProperty }), new FactSimpleArgument("29"), new FactSimpleArgument("0"), new FactSimpleArgument("0")));
                Fact factEquals = new Fact("t", new FactSimpleArgument("="), new FactSimpleArgument((10).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEquals);

                // Value tokens, possibly with one outer pair of parentheses removed below.
                Fact[] BeginGXExpression = this.m_expressionToAssign.ToFacts();

                if (BeginGXExpression.Length > 0)
                {
                    Fact first = BeginGXExpression[0];
                    Fact last = BeginGXExpression[BeginGXExpression.Length - 1];
                    bool startWithParenthesis;
                    bool endWithParenthesis;
                    // A simple first argument is compared directly with '(' and ')'. Otherwise the
                    // first token's list is followed down through nested first elements to the
                    // innermost token, and both flags are read from that token.
                    if (first.Arguments[0] is FactSimpleArgument)
                    {
                        startWithParenthesis = ((FactSimpleArgument)first.Arguments[0]).Value == ("'('");
                        endWithParenthesis = ((FactSimpleArgument)last.Arguments[0]).Value == ("')'");
                    }
                    else
                    {
                        // The loop stops at the first list whose first element is not itself a
                        // list.
                        FactListArgument ListArgumentFirst = (FactListArgument)first.Arguments[0];
                        while (ListArgumentFirst.Arguments[0] is FactListArgument)
                            ListArgumentFirst = (FactListArgument)ListArgumentFirst.Arguments[0];
                        startWithParenthesis = ((FactSimpleArgument)((Fact)ListArgumentFirst.Arguments[0]).Arguments[0]).Value == ("'('");
                        endWithParenthesis = ((FactSimpleArgument)((Fact)ListArgumentFirst.Arguments[0]).Arguments[0]).Value == ("')'");
                    }


                    if (startWithParenthesis)
                        if (endWithParenthesis)
                        {
                            Fact[] BeginGXExpressionWithoutParenthesis = new Fact[BeginGXExpression.Length - 2];
                            Array.Copy(BeginGXExpression, 1, BeginGXExpressionWithoutParenthesis, 0, BeginGXExpressionWithoutParenthesis.Length);
                            BeginGXExpression = BeginGXExpressionWithoutParenthesis;
                        }
                }

                foreach (Fact fact in BeginGXExpression)
                {
                    Fact _fact = new Fact("t",
                        fact.Arguments[0],
                        fact.Arguments[1],
                        new FactSimpleArgument("0"),
                        new FactSimpleArgument("0")
                    );
                    list.Arguments.Add(_fact);
                }


                return list;
            }

            /// <summary>
            /// Returns null unless the code is 107 and the target is a compound token of code 29
            /// whose first component is a variable (code 23). The value is parsed from index 3
            /// onward.
            /// </summary>
            public static AssignVariableProperty FromFact(FactListArgument facts, GXObject owner)
            {
                AssignVariableProperty codeStatement = null;
                // check the first statement.
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (107).ToString())
                {
                    // check if the property is specified with the 29 code ('.' character in Elderen)
                    if (((Fact)facts.Arguments[1]).Arguments[0] is FactListArgument && Util.ToNumber(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[1]).Value) == 29)
                    {
                        // The compound list must hold at least two facts: the object at index 0
                        // and the property at index 1.
                        Fact firstComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[0];
                        Fact secondComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[1];
                        // check if the object is a variable
                        if (Util.ToNumber(((FactSimpleArgument)firstComponent.Arguments[1]).Value) == 23)
                        {
                            codeStatement = new AssignVariableProperty(owner);

                            // An unknown variable name leaves m_variable null, and the property
                            // and value are still read.
                            string variableName = ((FactSimpleArgument)firstComponent.Arguments[0]).Value;
                            if (owner.Variables.ContainsKey(variableName))
                            {
                                codeStatement.m_variable = owner.Variables[variableName];
                            }

                            // The property name is kept as written, with any quotes, which ToFact
                            // then leaves as they are.
                            string propertyName = ((FactSimpleArgument)secondComponent.Arguments[0]).Value;
                            codeStatement.m_property = propertyName;

                            // Remove three first Fact arguments.
                            List<Fact> beginGXExpression = new List<Fact>();
                            // Value tokens start at index 3, after [107][compound]['=']. With
                            // exactly three tokens the parser receives an empty list.
                            for (int i = 3; i < facts.Arguments.Count; i++)
                            {
                                beginGXExpression.Add((Fact)facts.Arguments[i]);
                            }

                            // Build the begin for the expression.
                            codeStatement.m_expressionToAssign = GXExpression.ParseExpression(beginGXExpression, owner);
                        }
                    }
                }

                return codeStatement;
            }
        }

        #endregion

        #region AssignAttributeProperty

        /// <summary>
        /// Assignment to a named property of an attribute, with the same token layout as
        /// AssignVariableProperty except that the first component is the attribute number with code
        /// 2.
        /// </summary>
        public sealed class AssignAttributeProperty : GXCodeStatement
        {
            private GXAttribute m_attribute;
            private string m_property;
            private GXExpression m_expressionToAssign;

            private AssignAttributeProperty(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Checks the attribute and the value but not property, which ToFact reads when
            /// quoting.
            /// </summary>
            public AssignAttributeProperty(GXObject owner, GXAttribute attribute, string property, GXExpression expressionToAssign)
                : base(owner)
            {
                CheckNotNullArgument(new Object[] { attribute, expressionToAssign }, new String[] { "attribute", "expressionToAssign" });

                m_attribute = attribute;
                m_property = property;
                m_expressionToAssign = expressionToAssign;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Assign;
                }
            }

            /// <summary>
            /// Same layout as AssignVariableProperty.ToFact, with the attribute number (code 2) as
            /// the first component of the compound token.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factAssign = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((107).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAssign);
                // Requires m_attribute, whose Number is written as text.
                Fact factAttribute = new Fact("t", new FactSimpleArgument((this.m_attribute.Number).ToString()), new FactSimpleArgument("2"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                string propertyName = m_property;
                if (!propertyName.StartsWith("'"))
                {
                    propertyName = "'" + propertyName;
                }
                if (!propertyName.EndsWith("'"))
                {
                    propertyName = propertyName + "'";
                }
                Fact factProperty = new Fact("t", new FactSimpleArgument(propertyName), new FactSimpleArgument("3"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                // The compound token carries code 29, which is what routes it back to the property
                // branch of the dispatcher.
                list.Arguments.Add(new Fact("t", new FactListArgument(new FactArgument[] { factAttribute, factProperty }), new FactSimpleArgument("29"), new FactSimpleArgument("0"), new FactSimpleArgument("0")));
                Fact factEquals = new Fact("t", new FactSimpleArgument("="), new FactSimpleArgument((10).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factEquals);

                // The first and last value tokens must carry simple first arguments for the casts
                // below.
                Fact[] BeginGXExpression = this.m_expressionToAssign.ToFacts();

                if (BeginGXExpression.Length > 0)
                {
                    Fact first = BeginGXExpression[0];
                    Fact last = BeginGXExpression[BeginGXExpression.Length - 1];
                    bool startWithParenthesis = ((FactSimpleArgument)first.Arguments[0]).Value == ("'('");
                    bool endWithParenthesis = ((FactSimpleArgument)last.Arguments[0]).Value == ("')'");

                    if (startWithParenthesis)
                        if (endWithParenthesis)
                        {
                            Fact[] BeginGXExpressionWithoutParenthesis = new Fact[BeginGXExpression.Length - 2];
                            Array.Copy(BeginGXExpression, 1, BeginGXExpressionWithoutParenthesis, 0, BeginGXExpressionWithoutParenthesis.Length);
                            BeginGXExpression = BeginGXExpressionWithoutParenthesis;
                        }
                }

                foreach (Fact fact in BeginGXExpression)
                {
                    Fact _fact = new Fact("t",
                        fact.Arguments[0],
                        fact.Arguments[1],
                        new FactSimpleArgument("0"),
                        new FactSimpleArgument("0")
                    );
                    list.Arguments.Add(_fact);
                }


                return list;
            }

            /// <summary>
            /// Returns null unless the code is 107, the target is a compound token of code 29, and
            /// its first component is an attribute (code 2).
            /// </summary>
            public static AssignAttributeProperty FromFact(FactListArgument facts, GXObject owner)
            {
                AssignAttributeProperty codeStatement = null;
                // check the first statement.
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (107).ToString())
                {
                    // check if the property is specified with the 29 code ('.' character in Elderen)
                    if (((Fact)facts.Arguments[1]).Arguments[0] is FactListArgument && Util.ToNumber(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[1]).Value) == 29)
                    {
                        Fact firstComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[0];
                        Fact secondComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[1];
                        // check if the object is an attribute
                        if (Util.ToNumber(((FactSimpleArgument)firstComponent.Arguments[1]).Value) == 2)
                        {
                            codeStatement = new AssignAttributeProperty(owner);

                            // The attribute number is read as text from the first component and
                            // converted.
                            int attributeId = Util.ToNumber(((FactSimpleArgument)firstComponent.Arguments[0]).Value);
                            if (owner.Attributes.ContainsKey(attributeId))
                            {
                                codeStatement.m_attribute = owner.Attributes[attributeId];
                            }

                            // Kept verbatim, quotes included.
                            string propertyName = ((FactSimpleArgument)secondComponent.Arguments[0]).Value;
                            codeStatement.m_property = propertyName;

                            // Remove three first Fact arguments.
                            List<Fact> beginGXExpression = new List<Fact>();
                            // Value tokens start at index 3, after the command, the compound
                            // target and '='.
                            for (int i = 3; i < facts.Arguments.Count; i++)
                            {
                                beginGXExpression.Add((Fact)facts.Arguments[i]);
                            }

                            // Build the begin for the expression.
                            codeStatement.m_expressionToAssign = GXExpression.ParseExpression(beginGXExpression, owner);
                        }
                    }
                }

                return codeStatement;
            }
        }

        #endregion

        #region VariableMethodCall

        /// <summary>
        /// Call of a method on a variable, written as an Assign command (code 107) whose target is
        /// a compound token of code 31, followed by argument tokens and a closing ')'.
        /// </summary>
        public sealed class VariableMethodCall : GXCodeStatement
        {
            private GXVariable m_variable;
            /// <summary>
            /// Bare method name. ToFact wraps it as 'Name(' and FromFact strips that wrapping.
            /// </summary>
            private string m_method;
            /// <summary>
            /// Argument expressions. Null writes no argument tokens, and FromFact does not set this
            /// field.
            /// </summary>
            private GXExpression[] m_parameters;

            private VariableMethodCall(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Call without arguments. Only the variable is checked; a null method name is stored
            /// as given.
            /// </summary>
            public VariableMethodCall(GXObject owner, GXVariable variable, string method)
                : base(owner)
            {
                CheckNotNullArgument(new Object[] { variable }, new String[] { "variable" });

                m_variable = variable;
                m_method = method;
            }

            /// <summary>
            /// Call with arguments. The array is stored as given.
            /// </summary>
            public VariableMethodCall(GXObject owner, GXVariable variable, string method, GXExpression[] parameters)
                : base(owner)
            {
                CheckNotNullArgument(new Object[] { variable }, new String[] { "variable" });

                m_variable = variable;
                m_method = method;
                m_parameters = parameters;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            /// <summary>
            /// Reports Assign because it is written with code 107 and read through the Assign
            /// branch of the dispatcher.
            /// </summary>
            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Assign;
                }
            }

            /// <summary>
            /// Writes [107], a compound token (code 31) holding the variable token and a method
            /// token 'Name(' with code 1, then the arguments separated by ',' tokens, then ')'. For
            /// example, method Add gives the token 'Add('.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factAssign = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((107).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAssign);
                Fact factVariable = new Fact("t", new FactSimpleArgument(this.m_variable.Name), new FactSimpleArgument("23"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                // The method token carries code 1, the same code Call.FromFact gives its synthetic
                // 'concat(' token.
                Fact factMethod = new Fact("t", new FactSimpleArgument("\'" + m_method + "(\'"), new FactSimpleArgument("1"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                // The compound token's code, 31, is what sends it to the method-call branch of the
                // dispatcher.
                list.Arguments.Add(new Fact("t", new FactListArgument(new FactArgument[] { factVariable, factMethod }), new FactSimpleArgument("31"), new FactSimpleArgument("0"), new FactSimpleArgument("0")));
                // With arguments present, the ',' tokens come between the argument groups and not
                // after the last one.
                if (m_parameters != null)
                {
                    Fact comma = new Fact("t", new FactSimpleArgument("\',\'"), new FactSimpleArgument("7"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                    for (int i = 0; i < m_parameters.Length; i++)
                    {
                        GXExpression expression = m_parameters[i];
                        Fact[] expressionFacts = expression.ToFacts();
                        // The two "0" arguments are added to the facts that ToFacts returned
                        // rather than to copies, and those same facts are then appended to the
                        // list.
                        foreach (Fact fact in expressionFacts)
                        {
                            fact.Arguments.Add(new FactSimpleArgument("0"));
                            fact.Arguments.Add(new FactSimpleArgument("0"));
                        }
                        list.Arguments.AddRange(expressionFacts);
                        if (i < m_parameters.Length - 1)
                        {
                            list.Arguments.Add(comma);
                        }
                    }
                }
                // Written whether or not there are arguments, so a call without arguments ends
                // right after the compound token.
                Fact factCloseParen = new Fact("t", new FactSimpleArgument("\')\'"),
                    new FactSimpleArgument((4).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factCloseParen);
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 107, the compound token has code 31, and its first
            /// component is a variable (code 23). Argument tokens after the compound token are not
            /// read.
            /// </summary>
            public static VariableMethodCall FromFact(FactListArgument facts, GXObject owner)
            {
                VariableMethodCall codeStatement = null;
                // check the first statement.
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (107).ToString())
                {
                    // check if the method is specified with the 31 code ('(.)' terminal in Elderen)
                    if (((Fact)facts.Arguments[1]).Arguments[0] is FactListArgument && Util.ToNumber(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[1]).Value) == 31)
                    {
                        // The compound list must hold the object at index 0 and the method token
                        // at index 1.
                        Fact firstComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[0];
                        Fact secondComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[1];
                        // check if the object is a variable
                        if (Util.ToNumber(((FactSimpleArgument)firstComponent.Arguments[1]).Value) == 23)
                        {
                            codeStatement = new VariableMethodCall(owner);

                            // An unknown variable name leaves m_variable null, while the method
                            // name is still read.
                            string variableName = ((FactSimpleArgument)firstComponent.Arguments[0]).Value;
                            if (owner.Variables.ContainsKey(variableName))
                            {
                                codeStatement.m_variable = owner.Variables[variableName];
                            }

                            // Method token as written by ToFact, with a leading quote and a
                            // trailing "(" and quote.
                            string methodName = ((FactSimpleArgument)secondComponent.Arguments[0]).Value;
                            // Strips the leading quote and the trailing "('" that ToFact writes:
                            // 'Add(' has length 6, so Substring(1, 3) gives Add. A token shorter
                            // than three characters throws ArgumentOutOfRangeException.
                            methodName = methodName.Substring(1, methodName.Length - 3);
                            codeStatement.m_method = methodName;
                        }
                    }
                }

                return codeStatement;
            }
        }

        #endregion

        #region AttributeMethodCall

        /// <summary>
        /// Call of a method on an attribute. The token layout is the same as VariableMethodCall,
        /// with the attribute number (code 2) as the first component and no arguments.
        /// </summary>
        public sealed class AttributeMethodCall : GXCodeStatement
        {
            /// <summary>
            /// Attribute looked up by number in owner.Attributes. It stays null when FromFact
            /// cannot find the number.
            /// </summary>
            private GXAttribute m_attribute;
            /// <summary>
            /// Bare method name, wrapped as 'Name(' when written.
            /// </summary>
            private string m_method;

            private AttributeMethodCall(GXObject owner)
                : base(owner)
            { }

            /// <summary>
            /// Only the attribute is checked; the method name is stored as given.
            /// </summary>
            public AttributeMethodCall(GXObject owner, GXAttribute attribute, string method)
                : base(owner)
            {
                CheckNotNullArgument(new Object[] { attribute }, new String[] { "attribute" });

                m_attribute = attribute;
                m_method = method;
            }

            public override GXSourceCodeLine.GXCommandClass CommandClass
            {
                get
                {
                    return GXSourceCodeLine.GXCommandClass.Command;
                }
            }

            /// <summary>
            /// Reports Assign for the same reason as VariableMethodCall: it is written with code
            /// 107 and read through the Assign branch.
            /// </summary>
            public override GXSourceCodeLine.GXCommandType CommandType
            {
                get
                {
                    return GXSourceCodeLine.GXCommandType.Assign;
                }
            }

            /// <summary>
            /// Writes [107], the compound token (code 31) holding the attribute number and the
            /// method token, then the closing ')' directly after it, since this class stores no
            /// arguments.
            /// </summary>
            public override FactListArgument ToFact()
            {
                FactListArgument list = new FactListArgument();
                Fact factAssign = new Fact("t", new FactSimpleArgument("\'\'"), new FactSimpleArgument((107).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factAssign);
                Fact factAttribute = new Fact("t", new FactSimpleArgument((this.m_attribute.Number).ToString()), new FactSimpleArgument("2"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                // Same 'Name(' form with code 1 that VariableMethodCall writes.
                Fact factMethod = new Fact("t", new FactSimpleArgument("\'" + m_method + "(\'"), new FactSimpleArgument("1"), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                // Compound token with code 31, built in the same way as the variable form.
                list.Arguments.Add(new Fact("t", new FactListArgument(new FactArgument[] { factAttribute, factMethod }), new FactSimpleArgument("31"), new FactSimpleArgument("0"), new FactSimpleArgument("0")));
                Fact factCloseParen = new Fact("t", new FactSimpleArgument("\')\'"),
                    new FactSimpleArgument((4).ToString()), new FactSimpleArgument("0"), new FactSimpleArgument("0"));
                list.Arguments.Add(factCloseParen);
                return list;
            }

            /// <summary>
            /// Returns null unless the code is 107, the compound token has code 31, and its first
            /// component is an attribute (code 2).
            /// </summary>
            public static AttributeMethodCall FromFact(FactListArgument facts, GXObject owner)
            {
                AttributeMethodCall codeStatement = null;
                // check the first statement.
                if (((FactSimpleArgument)((Fact)facts.Arguments[0]).Arguments[1]).Value == (107).ToString())
                {
                    // check if the method is specified with the 31 code ('(.)' terminal in Elderen)
                    if (((Fact)facts.Arguments[1]).Arguments[0] is FactListArgument && Util.ToNumber(((FactSimpleArgument)((Fact)facts.Arguments[1]).Arguments[1]).Value) == 31)
                    {
                        Fact firstComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[0];
                        Fact secondComponent = (Fact)((FactListArgument)((Fact)facts.Arguments[1]).Arguments[0]).Arguments[1];
                        // check if the object is an attribute
                        if (Util.ToNumber(((FactSimpleArgument)firstComponent.Arguments[1]).Value) == 2)
                        {
                            codeStatement = new AttributeMethodCall(owner);

                            // The attribute number comes from the first component's value. An
                            // unknown number leaves m_attribute null.
                            int attributeId = Util.ToNumber(((FactSimpleArgument)firstComponent.Arguments[0]).Value);
                            if (owner.Attributes.ContainsKey(attributeId))
                            {
                                codeStatement.m_attribute = owner.Attributes[attributeId];
                            }

                            // Method token in the 'Name(' form.
                            string methodName = ((FactSimpleArgument)secondComponent.Arguments[0]).Value;
                            // Removes one character in front and three at the end: 'Add(' gives
                            // Add. A token shorter than three characters throws
                            // ArgumentOutOfRangeException.
                            methodName = methodName.Substring(1, methodName.Length - 3);
                            codeStatement.m_method = methodName;
                        }
                    }
                }

                // Null when any of the code, compound or component checks failed, which leads the
                // dispatcher to UnknownStatement.
                return codeStatement;
            }
        }

        #endregion
    }
}
