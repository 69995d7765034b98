/*
 * Parses condition expressions into expression nodes and resolves every name through the resolver
 * while the tree is built. Expressions can combine comparisons, arithmetic and and/or/not over
 * attributes, relevant data, enum domain values and literals. GetTokenText keeps the text of
 * operators, keywords, identifiers and literals, so CreateSyntaxNode can read them by child
 * position on each untrimmed reduction. A name that resolves to nothing, or a bare attribute
 * reached from more than one transaction, stops the parse at once. That failure is a
 * ParseException carrying one of the codes 21 to 26.
 */
using System;
using System.Linq;

using GoldParser;


using Jalnora.Aldanix.Parser.Resources;
using Jalnora.Aldanix.Parser.Data;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Aldanix.Parser
{
    public class ConditionalRuleParser : AbstractParser
    {
        /// <summary>
        /// AbstractParser resolves this name against this assembly's name, so the .cgt file must be
        /// embedded under Grammars with exactly this name.
        /// </summary>
        private const string GRAMMAR_FILE_NAME = @"Grammars.ConditionExpression.cgt";
        
        #region Error Codes

        public const int UNDEFINED_RELEVANT_DATA_ERROR = 21;
        public const int INVALID_ATTRIBUTE_ERROR       = 22;
        public const int INVALID_OBJECT_ERROR          = 23;
        public const int INVALID_PROPERTY_ERROR        = 24;
        public const int INVALID_TRN_ATTRIBUTE_ERROR   = 25;
        public const int AMBIGUOUS_ATTR_REF_ERROR      = 26;
        #endregion

        /// <summary>
        /// Members take implicit values from 0 in grammar rule order, because ReductionRule.Index
        /// is cast straight to this enum. Reordering or inserting a member breaks the mapping
        /// unless the compiled grammar matches.
        /// </summary>
        private enum RuleConstants : int
        {
            RULE_EXPROREMPTY  /* <Expr or empty> ::= Empty */
            ,RULE_EXPROREMPTY2  /* <Expr or empty> ::= <Expression> */
            ,RULE_EXPRESSION  /* <Expression> ::= <OrExp> */
            ,RULE_OREXP_OR    /* <OrExp> ::= <OrExp> or <AndExp> */
            ,RULE_OREXP       /* <OrExp> ::= <AndExp> */
            ,RULE_ANDEXP_AND  /* <AndExp> ::= <AndExp> and <NotExp> */
            ,RULE_ANDEXP      /* <AndExp> ::= <NotExp> */
            ,RULE_NOTEXP_NOT  /* <NotExp> ::= not <NotExp> */
            ,RULE_NOTEXP      /* <NotExp> ::= <CompareExp> */
            ,RULE_COMPAREEXP_EQ  /* <CompareExp> ::= <CompareExp> '=' <AddExp> */
            ,RULE_COMPAREEXP_LT  /* <CompareExp> ::= <CompareExp> '<' <AddExp> */
            ,RULE_COMPAREEXP_LTEQ  /* <CompareExp> ::= <CompareExp> '<=' <AddExp> */
            ,RULE_COMPAREEXP_GT  /* <CompareExp> ::= <CompareExp> '>' <AddExp> */
            ,RULE_COMPAREEXP_GTEQ  /* <CompareExp> ::= <CompareExp> '>=' <AddExp> */
            ,RULE_COMPAREEXP_LTGT  /* <CompareExp> ::= <CompareExp> '<>' <AddExp> */
            ,RULE_COMPAREEXP  /* <CompareExp> ::= <AddExp> */
            ,RULE_ADDEXP_PLUS  /* <AddExp> ::= <AddExp> '+' <MultExp> */
            ,RULE_ADDEXP_MINUS  /* <AddExp> ::= <AddExp> '-' <MultExp> */
            ,RULE_ADDEXP      /* <AddExp> ::= <MultExp> */
            ,RULE_MULTEXP_TIMES  /* <MultExp> ::= <MultExp> '*' <NegateExp> */
            ,RULE_MULTEXP_DIV  /* <MultExp> ::= <MultExp> '/' <NegateExp> */
            ,RULE_MULTEXP     /* <MultExp> ::= <NegateExp> */
            ,RULE_NEGATEEXP_MINUS  /* <NegateExp> ::= '-' <NegateExp> */
            ,RULE_NEGATEEXP   /* <NegateExp> ::= <Value> */
            ,RULE_VALUE_IDENTIFIER  /* <Value> ::= identifier */
            ,RULE_VALUE_VARID  /* <Value> ::= variableidentifier */
            ,RULE_VALUE_STRINGLITERAL  /* <Value> ::= stringliteral */
            ,RULE_VALUE_NUMERICCONST  /* <Value> ::= numericconst */
            ,RULE_VALUE_LPAREN_RPAREN  /* <Value> ::= '(' <Expression> ')' */
        }
        
        
        /// <summary>
        /// The explicit values must equal the symbol indices in the compiled grammar, because
        /// TokenSymbol.Index is cast straight to this enum.
        /// </summary>
        private enum SymbolConstants : int
        {
            SYMBOL_EOF                =  0  // (EOF)
            ,SYMBOL_ERROR              =  1  // (Error)
            ,SYMBOL_COMMENT            =  2  // Comment
            ,SYMBOL_NEWLINE            =  3  // NewLine
            ,SYMBOL_WHITESPACE         =  4  // Whitespace
            ,SYMBOL_TIMESDIV           =  5  // '*/'
            ,SYMBOL_DIVTIMES           =  6  // '/*'
            ,SYMBOL_DIVDIV             =  7  // '//'
            ,SYMBOL_MINUS              =  8  // '-'
            ,SYMBOL_LPAREN             =  9  // '('
            ,SYMBOL_RPAREN             =  10  // ')'
            ,SYMBOL_TIMES              =  11  // '*'
            ,SYMBOL_DIV                =  12  // '/'
            ,SYMBOL_PLUS               =  13  // '+'
            ,SYMBOL_LT                 =  14  // '<'
            ,SYMBOL_LTEQ               =  15  // '<='
            ,SYMBOL_LTGT               =  16  // '<>'
            ,SYMBOL_EQ                 =  17  // '='
            ,SYMBOL_GT                 =  18  // '>'
            ,SYMBOL_GTEQ               =  19  // '>='
            ,SYMBOL_AND                =  20  // and
            ,SYMBOL_IDENTIFIER         =  21  // identifier
            ,SYMBOL_NOT                =  22  // not
            ,SYMBOL_NUMERICCONST       =  23  // numericconst
            ,SYMBOL_OR                 =  24  // or
            ,SYMBOL_STRINGLITERAL      =  25  // stringliteral
            ,SYMBOL_VARID              =  26  // variableidentifier
            ,SYMBOL_ADDEXP             =  27  // <AddExp>
            ,SYMBOL_ANDEXP             =  28  // <AndExp>
            ,SYMBOL_COMPAREEXP         =  29  // <CompareExp>
            ,SYMBOL_EXPRESSION         =  30  // <Expression>
            ,SYMBOL_EXPROREMPTY        =  31  // <Expr or empty>
            ,SYMBOL_MULTEXP            =  32  // <MultExp>
            ,SYMBOL_NEGATEEXP          =  33  // <NegateExp>
            ,SYMBOL_NOTEXP             =  34  // <NotExp>
            ,SYMBOL_OREXP              =  35  // <OrExp>
            ,SYMBOL_VALUE              =  36  // <Value>
        }

        protected override string GrammarFileName
        {
            get { return GRAMMAR_FILE_NAME; }
        }

        protected override SyntaxNode CreateSyntaxNode()
        {
            SyntaxNode retVal = null;

            // Rules with no case here, such as the Empty alternative, leave retVal null, and that
            // null is what the parent reduction or Accept receives.
            switch ((RuleConstants)Parser.ReductionRule.Index)
            {
                #region Operators
                case RuleConstants.RULE_OREXP_OR:
                case RuleConstants.RULE_ANDEXP_AND:
                case RuleConstants.RULE_COMPAREEXP_EQ:
                case RuleConstants.RULE_COMPAREEXP_LT:
                case RuleConstants.RULE_COMPAREEXP_LTEQ:
                case RuleConstants.RULE_COMPAREEXP_GT:
                case RuleConstants.RULE_COMPAREEXP_GTEQ:
                case RuleConstants.RULE_COMPAREEXP_LTGT:
                case RuleConstants.RULE_ADDEXP_PLUS:
                case RuleConstants.RULE_ADDEXP_MINUS:
                case RuleConstants.RULE_MULTEXP_TIMES:
                case RuleConstants.RULE_MULTEXP_DIV:
                    {
                        // Child 1 is the operator text stored by GetTokenText, and children 0 and
                        // 2 are operand nodes from earlier reductions. For "a + b * c" the "*"
                        // reduction runs first, so the right operand here is already a
                        // BinaryExprNode.
                        string op = (string)Parser.GetReductionSyntaxNode(1);
                        ExpressionNode leftOp = (ExpressionNode)Parser.GetReductionSyntaxNode(0);
                        ExpressionNode rightOp = (ExpressionNode)Parser.GetReductionSyntaxNode(2);

                        retVal = new BinaryExprNode(leftOp, op, rightOp);
                        break;
                    }
                #endregion
                #region Logical unary operators
                case RuleConstants.RULE_NEGATEEXP_MINUS:
                    {
                        // Child 0 is the "-" token text and child 1 the operand node, built into
                        // UnaryExprNode("-", operand).
                        string op = (string)Parser.GetReductionSyntaxNode(0);
                        ExpressionNode leftOp = (ExpressionNode)Parser.GetReductionSyntaxNode(1);

                        retVal = new UnaryExprNode(op, leftOp);
                        break;
                    }
                case RuleConstants.RULE_NOTEXP_NOT:
                    {
                        // The keyword is kept as typed, for example "NOT", because GetTokenText
                        // stores raw token text.
                        string op = (string)Parser.GetReductionSyntaxNode(0);
                        ExpressionNode leftOp = (ExpressionNode)Parser.GetReductionSyntaxNode(1);

                        retVal = new UnaryExprNode(op, leftOp);
                        break;
                    }
                #endregion                
                case RuleConstants.RULE_VALUE_LPAREN_RPAREN:
                    {
                        // Returns the inner expression itself and drops the parentheses. Grouping
                        // still shows in output because BinaryExprNode.ToGxCode wraps every binary
                        // node in its own parentheses.
                        retVal = (ExpressionNode)Parser.GetReductionSyntaxNode(1);
                        break;
                    }
                case RuleConstants.RULE_VALUE_VARID:
                    {
                        //ATENCION: no estoy mirando el separador '@' sino q lo saco desde el principio
                        string varName = (string)Parser.GetReductionSyntaxNode(0);
                        // Strips exactly one leading character, so the relevant-data lookup uses
                        // the name without its prefix.
                        varName = varName.Substring(1);

                        // The lookup ignores case; an unknown name aborts the whole parse with
                        // code 21.
                        RelevantData relevantData = Resolver.GetRelevantDataByName(varName);
                        if (relevantData != null)
                            retVal = new VarNode(relevantData);
                        else
                        {
                            throw new ParseException(UNDEFINED_RELEVANT_DATA_ERROR, string.Format(ParserMessages.UndefinedRelevantData, varName));
                        }
                        break;
                    }
                case RuleConstants.RULE_VALUE_NUMERICCONST:
                    {
                        // InvariantCulture makes "3.5" read as 3.5 whatever the thread's culture.
                        double value = Convert.ToDouble(Parser.GetReductionSyntaxNode(0), System.Globalization.CultureInfo.InvariantCulture);
                        retVal = new NumericValueNode(value);
                        break;
                    }
                case RuleConstants.RULE_VALUE_IDENTIFIER:
                    {
                        string identifier = (string)Parser.GetReductionSyntaxNode(0);
                        // LastIndexOf splits at the final dot, so "A.B.C" gives qualifier "A.B"
                        // and name "C". A dot at position 0 is not taken as a qualifier, and the
                        // identifier falls through to the unqualified branches.
                        int dotIndex = identifier.LastIndexOf('.');
                        if (dotIndex > 0)
                        {
                            // Puede venir <objOrTrnName>.<objPropertyOrTrnAttribute>
                            string objOrTrnName = identifier.Substring(0, dotIndex);
                            string propName = identifier.Substring(dotIndex + 1);

                            // Puede ser un enum domain
                            Domain domain = Domain.Get(Resolver.Model, objOrTrnName);
                            // Enum domains are checked before transactions, so a domain and a
                            // transaction sharing a name always resolve to the domain.
                            if (domain != null)
                            {
                                // The suffix must match one of the domain's defined enum values,
                                // ignoring case. The node keeps the name as written, not the
                                // defined spelling.
                                EnumValues enumValuesProp = domain.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
                                EnumValue enumValueProp = null;
                                if (enumValuesProp != null)
                                    enumValueProp = enumValuesProp.Values.FirstOrDefault(ev => ev.Name.Equals(propName, StringComparison.OrdinalIgnoreCase));
                                if (enumValueProp != null)
                                    retVal = new EnumDomainValueNode(domain, propName);
                                else
                                {
                                    throw new ParseException(INVALID_PROPERTY_ERROR, ParserMessages.FormatInvalidProperty(propName));
                                }
                            }
                            else
                            {
                                // Puede ser <TransactionName>.<attributeName>
                                Transaction trn = Resolver.GetTransactionByName(objOrTrnName);
                                // Otherwise the qualifier must name a transaction and the suffix
                                // one of its extended attributes. The node records that base
                                // transaction, so its FullName reads "Trn.Attr".
                                if (trn != null)
                                {
                                    CaldaTro.Common.Objects.Attribute attr = Resolver.GetAttributeByName(trn, propName);
                                    if (attr != null)
                                        retVal = new AttributeNode(trn, attr);
                                    else
                                        throw new ParseException(INVALID_TRN_ATTRIBUTE_ERROR, 
                                            ParserMessages.FormatInvalidTrnAttribute(propName, objOrTrnName));
                                }
                                else
                                    throw new ParseException(INVALID_OBJECT_ERROR, ParserMessages.FormatInvalidObject(objOrTrnName));
                            }
                        }
                        else if (identifier.ToLower() == "true")
                            retVal = new BooleanLiteralNode(true);
                        else if (identifier.ToLower() == "false")
                            retVal = new BooleanLiteralNode(false);
                        else
                        {
                            // Reached only for dotless identifiers other than true or false in any
                            // letter case, so an attribute named True cannot be referenced bare.
                            // The lookup ignores case and takes the first match.
                            CaldaTro.Common.Objects.Attribute attr = Resolver.GetAttributeByName(identifier);

                            if(attr != null)
                            {
                                var baseTrnList = Resolver.GetAttributeBaseTrns(attr);
                                // An attribute reached from more than one base transaction is
                                // ambiguous and must be qualified; with one or none, the node gets
                                // no base transaction. The message lists the names quoted and
                                // comma-joined, for example "'A', 'B'". Count() and Select each
                                // enumerate the lazy sequence, so each calls GetBaseTransactions
                                // again.
                                if(baseTrnList.Count() > 1)
                                {
                                    throw new ParseException(AMBIGUOUS_ATTR_REF_ERROR, ParserMessages.FormatAmbiguousAttributeReference(attr.Name, string.Join(", ", baseTrnList.Select(t => "'" + t.Name + "'").ToArray())));
                                }

                                retVal = new AttributeNode(attr);
                            }
                            else
                                throw new ParseException(INVALID_ATTRIBUTE_ERROR, string.Format(ParserMessages.InvalidAttribute, identifier));
                        }
                        break;
                    }
                case RuleConstants.RULE_VALUE_STRINGLITERAL:
                    {
                        string strValue = (string)Parser.GetReductionSyntaxNode(0);
                        retVal = new StringValueNode(strValue);
                        break;
                    }
                
            }

            return retVal;
        }
        
        
        /// <summary>
        /// Returns token text for operators, keywords, identifiers and literals, and null for every
        /// other symbol such as parentheses. Those positions therefore hold null in reductions, and
        /// CreateSyntaxNode never reads them.
        /// </summary>
        protected override string GetTokenText()
        {
            string retVal = null;
            switch ((SymbolConstants)Parser.TokenSymbol.Index)
            {
                // Aritmethic binary operators
                case SymbolConstants.SYMBOL_MINUS:
                case SymbolConstants.SYMBOL_TIMES:
                case SymbolConstants.SYMBOL_DIV:
                case SymbolConstants.SYMBOL_PLUS:
                // Aritmethic comparison operators
                case SymbolConstants.SYMBOL_LT:
                case SymbolConstants.SYMBOL_LTEQ:
                case SymbolConstants.SYMBOL_LTGT:
                case SymbolConstants.SYMBOL_EQ:
                case SymbolConstants.SYMBOL_GT:
                case SymbolConstants.SYMBOL_GTEQ:
                // Logical operators
                case SymbolConstants.SYMBOL_AND:
                case SymbolConstants.SYMBOL_NOT:
                case SymbolConstants.SYMBOL_OR:
                case SymbolConstants.SYMBOL_IDENTIFIER:
                case SymbolConstants.SYMBOL_NUMERICCONST:
                case SymbolConstants.SYMBOL_STRINGLITERAL:
                case SymbolConstants.SYMBOL_VARID:
                    {
                        // Text is kept as typed, for example "AND"; BinaryExprNode.Operator
                        // lowercases it when nodes are compared.
                        retVal = Parser.TokenText;
                        break;
                    }
            }

            return retVal;
        }
    }
}
