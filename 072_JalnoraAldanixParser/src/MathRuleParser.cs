/*
 * Turns the reductions of a GOLD-generated math grammar into syntax nodes, resolving names against
 * the parser's Resolver as it goes. GetTokenText decides which tokens carry their text into
 * reductions, and CreateSyntaxNode reads those texts, along with the child nodes already built, by
 * position to build binary, unary, value, variable, enum, attribute and boolean nodes. Names that
 * cannot be resolved raise a ParseException carrying one of the custom error numbers.
 * RuleAfterSetHandler subclasses create the parser and call Parse, treating any ParseException as
 * an invalid rule.
 */
using System;
using System.Globalization;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Parser.Data;
using Jalnora.Aldanix.Parser.Resources;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using System.Linq;
using Jalnora.Udm.Framework;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Aldanix.Parser
{
	/// <summary>
	/// Management parser to analyzes a mathematical rule.
	/// A mathematical rule is used in SDT Rules and others within an mathematical rule.
	/// </summary>
	public class MathRuleParser : AbstractParser
	{
		/// <summary>
		/// Resource name of the compiled grammar, returned through GrammarFileName.
		/// </summary>
		const string GRAMMAR_FILE_NAME = @"Grammars.MathExpression.cgt";

		#region Constants

		#region Rule constants - These are defined by the GOLD Parser
		/// <summary>
		/// Cast from Parser.ReductionRule.Index, so each value must match the rule's position in
		/// the compiled grammar table.
		/// </summary>
		private enum RuleConstants : int
		{
			RULE_EXPROREMPTY			 = 0,	//<ExprOrEmpty> ::= <Expression>
			RULE_EXPROREMPTY2			 = 1,	//<ExprOrEmpty> ::= 
			RULE_EXPRESSION_PLUS		 = 2,	//<Expression> ::= <MultExp> '+' <MultExp>
			RULE_EXPRESSION_MINUS		 = 3,	//<Expression> ::= <MultExp> '-' <MultExp>
			RULE_EXPRESSION				 = 4,	//<Expression> ::= <MultExp>
			RULE_MULTEXP_TIMES			 = 5,	//<MultExp> ::= <NegateExp> '*' <NegateExp>
			RULE_MULTEXP_DIV			 = 6,	//<MultExp> ::= <NegateExp> '/' <NegateExp>
			RULE_MULTEXP				 = 7,	//<MultExp> ::= <NegateExp>
			RULE_NEGATEEXP_MINUS		 = 8,	//<NegateExp> ::= '-' <NegateExp>
			RULE_NEGATEEXP				 = 9,	//<NegateExp> ::= <Value>
			RULE_VALUE_IDENTIFIER		 = 10,	//<Value> ::= identifier [. identifier]
			RULE_VALUE_VARID			 = 11,	//<Value> ::= Var
			RULE_VALUE_STRINGLITERAL	 = 12,	//<Value> ::= StringLiteral
			RULE_VALUE_NUMERICCONST		 = 13,  //<Value> ::= NumericConstant
            RULE_VALUE_LPAREN_RPAREN     = 14,  //<Value> ::= '(' <Expression> ')'
		}
		#endregion

		#region Symbol constants - These are defined by the GOLD Parser
		/// <summary>
		/// Cast from Parser.TokenSymbol.Index in GetTokenText, so the values must match the
		/// grammar's symbol table.
		/// </summary>
		private enum SymbolConstants: int
		{
			SYMBOL_EOF				 = 0,	// (EOF)
			SYMBOL_ERROR			 = 1,	// (Error)
			SYMBOL_COMMENT			 = 2,	// Comment
			SYMBOL_NEWLINE			 = 3,	// newline
			SYMBOL_WHITESPACE		 = 4,	// whitespace
			SYMBOL_TIMESDIV			 = 5,	// '*/'
			SYMBOL_DIVTIMES			 = 6,	// '/*'
			SYMBOL_DIVDIV			 = 7,	// '//'
			SYMBOL_MINUS			 = 8,	// '-'
			SYMBOL_LPAREN			 = 9,	// '('
			SYMBOL_RPAREN			 = 10,	// ')'
			SYMBOL_TIMES			 = 11,	// '*'
			SYMBOL_DIV				 = 12,	// '/'
			SYMBOL_PLUS				 = 13,	// '+'
			SYMBOL_IDENTIFIER		 = 14,	// identifier
			SYMBOL_NUMERICCONST		 = 15,	// NumericConstant
			SYMBOL_STRINGLITERAL	 = 16,	// StringLiteral
			SYMBOL_VARID			 = 17,	// Var
			SYMBOL_EXPRESSION		 = 18,	// <Expression>
			SYMBOL_EXPROREMPTY		 = 19,	// <ExprOrEmpty>
			SYMBOL_MULTEXP			 = 20,	//<MultExp>
			SYMBOL_NEGATEEXP		 = 21,	// <NegateExp>
			SYMBOL_VALUE			 = 22,	// <Value>
		}
		#endregion

		#region Custom Error Number Constants
		/// <summary>
		/// Error numbers passed to ParseException, public so callers can tell the failures apart.
		/// </summary>
		public const int UNDEFINED_RELEVANT_DATA_ERROR = 21;
        public const int INVALID_ATTRIBUTE_ERROR = 22;
        public const int INVALID_OBJECT_ERROR = 23;
        public const int INVALID_PROPERTY_ERROR = 24;
        public const int INVALID_TRN_ATTRIBUTE_ERROR = 25;
        public const int AMBIGUOUS_ATTR_REF_ERROR = 26;
		#endregion

		#endregion

		/// <summary>
		/// Creates the nodes acording with the expected value.
		/// </summary>
		/// <returns></returns>
		protected override SyntaxNode CreateSyntaxNode()
		{
			// Rules with no case below, such as the single-child and empty productions, return
			// null.
			SyntaxNode result = null;

			//Accordy the rule, create a node.
			switch ((RuleConstants)this.Parser.ReductionRule.Index)
			{
				// The four binary productions share a shape: left operand, operator, right operand
				// at positions 0, 1 and 2.
				case RuleConstants.RULE_EXPRESSION_PLUS:
				case RuleConstants.RULE_EXPRESSION_MINUS:
				case RuleConstants.RULE_MULTEXP_TIMES:
				case RuleConstants.RULE_MULTEXP_DIV:
					// The operator child is a plain string because GetTokenText keeps the text of
					// the operator tokens.
					String op = (String)this.Parser.GetReductionSyntaxNode(1);
					ExpressionNode left = (ExpressionNode)this.Parser.GetReductionSyntaxNode(0);
					ExpressionNode right = (ExpressionNode)this.Parser.GetReductionSyntaxNode(2);
					result = new BinaryExprNode(left, op, right);
					break;

				case RuleConstants.RULE_NEGATEEXP_MINUS: //'-' <NegateExp>
					String op2 = (String)this.Parser.GetReductionSyntaxNode(0);
					ExpressionNode operand = (ExpressionNode)this.Parser.GetReductionSyntaxNode(1);
					result = new UnaryExprNode(op2, operand);
					break;

                // No node is created for parentheses; the inner expression is passed up, so
                // grouping survives only in the shape of the tree.
                case RuleConstants.RULE_VALUE_LPAREN_RPAREN:  //<Value> ::= '(' <Expression> ')'
		   			result = (ExpressionNode)this.Parser.GetReductionSyntaxNode(1);
				    break;
					
				case RuleConstants.RULE_VALUE_VARID:
					String var = (String)this.Parser.GetReductionSyntaxNode(0);
					// Drops the first character of the token before lookup, so a token of length n
					// becomes a name of n-1 characters.
					var = var.Substring(1);

					// An unknown name stops the parse here rather than yielding a node.
					RelevantData relevantData = Resolver.GetRelevantDataByName(var);
					if (relevantData != null)
					{
						result = new VarNode(relevantData);
					}
					else
						throw new ParseException(MathRuleParser.UNDEFINED_RELEVANT_DATA_ERROR,
							String.Format( ParserMessages.UndefinedRelevantData, var ));
					break;

				case RuleConstants.RULE_VALUE_NUMERICCONST: //<Value> ::= NumericConstant
					// The token text is read with the invariant culture.
					Double value = Convert.ToDouble(this.Parser.GetReductionSyntaxNode(0), CultureInfo.InvariantCulture);
					result = new NumericValueNode(value);
					break;

				case RuleConstants.RULE_VALUE_STRINGLITERAL: //<Value> ::= StringLiteral
					// The raw token is passed with its delimiters; the StringValueNode constructor
					// removes the first and last characters.
					result = new StringValueNode((String)this.Parser.GetReductionSyntaxNode(0));
					break;

				case RuleConstants.RULE_VALUE_IDENTIFIER: // identifier |  identifier '.' identifier
                    string identifier = (String)this.Parser.GetReductionSyntaxNode(0);
                            
                    // The last dot splits the text, so "A.B.C" gives className "A.B" and propName
                    // "C".
                    int index = identifier.LastIndexOf('.'); 
                    // A dot at position 0 or no dot at all (-1) falls through to the boolean and
                    // plain attribute branches below.
                    if (index > 0) // identifier.identifier
					{
					    string className = identifier.Substring(0, index );
					    string propName = identifier.Substring(index + 1);
                        // Look for an enumerated domain value
					    Domain dom = Domain.Get(Resolver.Model, className);
					    if (dom != null)
					    {
					        // Enum value names are matched ignoring case, so "Status.active" finds
					        // a value named "Active".
					        EnumValues eValues = dom.GetPropertyValue<EnumValues>("IDEnumDefinedValues");
					        EnumValue enumVal = eValues == null ? null :
					            eValues.Values.FirstOrDefault(ev => ev.Name.Equals(propName, StringComparison.OrdinalIgnoreCase));
					        if (enumVal != null)
					        {
					            result = new EnumDomainValueNode(dom, propName);
					        }
					        else
					        {
							    throw new ParseException(INVALID_PROPERTY_ERROR,
									ParserMessages.FormatInvalidProperty(propName));
					        }
					        // Leaves the switch so the transaction lookup is skipped; a domain
					        // wins over a transaction with the same name.
					        break;
					    }
                        // See if it is a transaction attribute
                        Transaction trn = Resolver.GetTransactionByName( className );
                        // Reached only when no domain matched className.
                        if (trn != null)
                        {
                            Attribute attribute = Resolver.GetAttributeByName( trn, propName );
                            if ( attribute != null )
                            {
						        result = new AttributeNode( trn, attribute );
					        }
					        else				
                            {
							    throw new ParseException( INVALID_TRN_ATTRIBUTE_ERROR,
									    ParserMessages.FormatInvalidTrnAttribute( propName , className ));
                            }
                        }
                        else
                        {
						// Neither a domain nor a transaction is named className.
						throw new ParseException(INVALID_OBJECT_ERROR,
									ParserMessages.FormatInvalidObject(className ));
			            }			
					}
                    else if (identifier.ToLower() == "true")
                    {
                        // Matched after ToLower, so "TRUE" and "True" also give a boolean literal,
                        // and such names are never looked up as attributes.
                        result = new BooleanLiteralNode(true);
                    }
                    else if (identifier.ToLower() == "false")
                    {
                        result = new BooleanLiteralNode(false);
                    }
					else
					{
                        // see if the identifier is a transaction attribute                                   
                        Attribute attribute = Resolver.GetAttributeByName( identifier );
                        if (attribute != null)
                        {
                            // Counts the transactions the attribute belongs to; zero or one is
                            // accepted, more than one is ambiguous.
                            var baseTrns = Resolver.GetAttributeBaseTrns(attribute);
                            // The message lists each transaction name in single quotes, separated
                            // by commas.
                            if (baseTrns.Count() > 1)
                                throw new ParseException(AMBIGUOUS_ATTR_REF_ERROR,
                                    ParserMessages.FormatAmbiguousAttributeReference(attribute.Name, string.Join(", ", baseTrns.Select(t => "'" + t.Name + "'").ToArray())));
                            // Built without a transaction, unlike the qualified form above.
                            result = new AttributeNode(attribute);
                        }
                        else
                            throw new ParseException(INVALID_ATTRIBUTE_ERROR,
						            String.Format( ParserMessages.InvalidAttribute, identifier));
					}
					break;
			}

			return result;
		}

		/// <summary>
		/// Gets the text of the token.
		/// </summary>
		/// <returns></returns>
		protected override string GetTokenText()
		{
			string result = null;

			// Only operators and value terminals keep their text; parentheses, comments and
			// whitespace yield null, so reductions see strings only at those positions.
			switch ((SymbolConstants)this.Parser.TokenSymbol.Index)
			{
				case SymbolConstants.SYMBOL_MINUS:
				case SymbolConstants.SYMBOL_TIMES:
				case SymbolConstants.SYMBOL_DIV:
				case SymbolConstants.SYMBOL_PLUS:
				case SymbolConstants.SYMBOL_IDENTIFIER:
				case SymbolConstants.SYMBOL_NUMERICCONST:
				case SymbolConstants.SYMBOL_STRINGLITERAL:
				case SymbolConstants.SYMBOL_VARID://Id
					result = this.Parser.TokenText;
					break;
			}

			return result;
		}

		/// <summary>
		/// Gets the grammar resource file name.
		/// </summary>
		/// <value></value>
		protected override string GrammarFileName
		{
			// Read by the base class to load the grammar before parsing.
			get { return GRAMMAR_FILE_NAME; }
		}
	}
}
