/*
 * Decides, for a query element or filter text, whether it is an expression, and hands it to one of
 * two parsers built from the same QueryStructurePart. ParseQueryElement and ParseQueryFilter run
 * TokenIsExpression first. Text with a listed function, a method call, an arithmetic sign, a
 * top-level OR/AND, WHEN or WEIGHTEDBY goes to TokensBasedParser, and anything else goes to
 * StructureBasedParser. The Parse overloads and the two static operator helpers always go to
 * StructureBasedParser, and the token methods always go to TokensBasedParser. The detection
 * helpers keep no state of their own between calls.
 */
#region Using directives

using System;
using System.Collections.Generic; // need it for list

// system
using System.Data.SqlClient;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Debug;

// UDM
using Jalnora.Architecture.Common;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Models;
using Jalnora.Architecture.Common.Errors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

// GX for Attribute on demand
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CoreTypes;
using RectangleOrg = System.Drawing.Rectangle;
using CaldaTro.Common.Parts.SQL;
using CaldaTro.Common.Parts.Attribute;
using Jalnora.GXplorer.Common.Parts;
using EldeRen.Utils;
using Jalnora.ReverseEngineering.Data;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Runtime;

using System.Data.Odbc;
using EldeRen.Programs;
using System.Collections;
using Jalnora.Architecture.Language.ComponentModel;
using GudusoftSql = gudusoft.gsqlparser;
using Jalnora.GXplorer.Parser;

#endregion

namespace Jalnora.GXplorer.Common.Parser
{
	/// <summary>
	/// Holds one parser of each kind for the lifetime of the instance; only the constructors assign
	/// them.
	/// </summary>
	public class QueryLanguageParser
	{
        // Structure parser
		StructureBasedParser m_structureBasedParser;

        // tokens parser
		TokensBasedParser m_tokensBasedParser;

        /// <summary>
        /// The four constructors differ only in which StructureBasedParser overload they call.
        /// TokensBasedParser always gets just the structure, so the flags and the parent element
        /// never reach the expression path.
        /// </summary>
        public QueryLanguageParser(QueryStructurePart structure, ParserType parsertype, bool ischildfiltergroup, bool ischildofaggitemorvalues, QueryElement parentElement)
		{
            m_structureBasedParser = new StructureBasedParser(structure, parsertype, ischildfiltergroup, ischildofaggitemorvalues, parentElement);
			m_tokensBasedParser = new TokensBasedParser(structure);
        }

        public QueryLanguageParser(QueryStructurePart structure, ParserType parsertype, bool ischildfiltergroup, bool ischildofaggitemorvalues)
        {
            m_structureBasedParser = new StructureBasedParser(structure, parsertype, ischildfiltergroup, ischildofaggitemorvalues);
			m_tokensBasedParser = new TokensBasedParser(structure);
        }

        public QueryLanguageParser(QueryStructurePart structure, ParserType parsertype)
        {
            m_structureBasedParser = new StructureBasedParser(structure, parsertype);
			m_tokensBasedParser = new TokensBasedParser(structure);
        }
  
        public QueryLanguageParser(QueryStructurePart structure,ParserType parsertype, QueryElement qelement)
        {
          m_structureBasedParser = new StructureBasedParser(structure, parsertype, qelement);
          m_tokensBasedParser = new TokensBasedParser(structure); 
        }

        #region Methods(public)

        #region ParseQueryElement

        /// <summary>
        /// returns query element from token
        /// </summary>
        /// <param name="token"></param>
        /// <param name="isorderby"></param>
        /// <returns></returns>
        public QueryElement ParseQueryElement(string token, bool isorderby)
        {
            // The expression check comes first. A token like "Price * 2" or "Name.ToUpper()" goes
            // to the tokens parser, while a plain column such as "Price" falls through to the
            // structure parser. isorderby is passed on unchanged either way.
            if (TokenIsExpression(token))
            { return m_tokensBasedParser.ParseQueryElement(token, isorderby); }

            return m_structureBasedParser.ParseQueryElement(token, isorderby);

        }
        #endregion

        #region ParseQueryFilter

        /// <summary>
        /// returns filter for supplied condition
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public QueryElement ParseQueryFilter(string condition)
        {
            // Same routing as ParseQueryElement. For example, "A = 1 AND B = 2" has a top-level
            // AND and goes to the tokens parser, while "A = 1" matches no check and goes to the
            // structure parser.
            if (TokenIsExpression(condition))
            { return m_tokensBasedParser.ParseQueryFilter(condition); }

            return m_structureBasedParser.ParseQueryFilter(condition);
           
        }
        #endregion

        #region Parse
        /// <summary>
        /// Unlike ParseQueryElement and ParseQueryFilter, the Parse overloads skip the expression
        /// check and always use the structure parser, even for text that TokenIsExpression would
        /// accept.
        /// </summary>
        public IList<object> Parse(string condition, CaldaTro.Common.Objects.Attribute attribute)
        {
            return m_structureBasedParser.Parse(condition, attribute);
        }

        //parse a select condition or filter
        public IList<object> Parse(string condition)
        {
            return m_structureBasedParser.Parse(condition);
        }

        public IList<object> Parse(string condition, bool isorderbynode)
        {
            return m_structureBasedParser.Parse(condition, isorderbynode);
        }
        #endregion

        #region ContainsOperatorEqualQuot
        /// <summary>
        /// Static pass-through to StructureBasedParser, so it can be called without building any
        /// parser instance.
        /// </summary>
        public static bool ContainsOperatorEqualQuot(string condition, string stroperator, bool curvequot)
        {
            return StructureBasedParser.ContainsOperatorEqualQuot(condition, stroperator, curvequot);
        }
        #endregion

        #region GetPositionOperatorEqualQuot
        public static int GetPositionOperatorEqualQuot(string condition, string stroperator, bool curvequot)
        {
            return StructureBasedParser.GetPositionOperatorEqualQuot(condition, stroperator, curvequot);
        }
        #endregion

        #region Tokens

        /// <summary>
        /// These members forward to the tokens parser with no expression check, so any text can be
        /// tokenized. The out values are whatever TokensBasedParser.PrimaryParse sets.
        /// </summary>
        public void PrimaryParse(string expression, out string normalizedExpression, out List<string> validGXExpression)
        {
          m_tokensBasedParser.PrimaryParse(expression, out normalizedExpression, out validGXExpression);
        }

        public List<TokenData> GetTokensForExpresionWithWhereWeightedByOrBy(List<string> expression)
        {
          return m_tokensBasedParser.GetTokensForExpresionWithWhereWeightedByOrBy(expression);
        }

        public List<TokenData> GetTokensForConditionWithAggregationsAndSubqueries(List<string> condition)
        {
          return m_tokensBasedParser.GetTokensForConditionWithAggregationsAndSubqueries(condition);
        }

        public IEnumerable<TokenData> GetQueryElementExpressionTokens(string token, bool isFilter)
        {
          return m_tokensBasedParser.GetQueryElementExpressionTokens(token, isFilter);
        }

        public List<string> StringToTokens(string expression)
        {
          return m_tokensBasedParser.StringToTokens(expression);
        }

        /// <summary>
        /// TokensToString and TokenDatasToString are internal, so only this assembly can turn token
        /// lists back into text through this class.
        /// </summary>
        internal string TokensToString(List<string> tokens)
        {
          return m_tokensBasedParser.TokensToString(tokens);
        }

        internal string TokenDatasToString(List<TokenData> tokens)
        {
          return m_tokensBasedParser.TokenDatasToString(tokens);
        }

        #endregion

        #endregion

        #region Methods(Private)

        #region SelectTokensByEvaluation
        /// <summary>
        /// Any one matching check makes the text an expression, and evaluation stops at the first
        /// check that returns true.
        /// </summary>
        private bool TokenIsExpression(string token)
        {
            return TokenHasFunction(token) || TokenHasMethod(token) || TokenHasArithmeticOperator(token) || TokenHasLogicalOperator(token) || TokenHasWhen(token) || TokenHasWeightedBy(token);
        }

        private bool TokenHasFunction(string token)
        {
            // The name search runs on the text after GenericHelper.DeleteDelimitedCharacters, and
            // each name in validFunctions is tried until one matches.
            string tokenwithoutdelimitedcharacters = GenericHelper.DeleteDelimitedCharacters(token);
			foreach (string function in validFunctions)
            {
                if (SearchFunction(tokenwithoutdelimitedcharacters, function))
                { return true; }
            }
            return false;
        }

        private bool TokenHasMethod(string token)
        {
            string tokenwithoutdelimitedcharacters = GenericHelper.DeleteDelimitedCharacters(token);
            // Methods need a leading dot, as in "Name.Trim(". Unlike functions, no check is made
            // on the character before the dot, so any text before it is accepted.
            foreach (string method in validMethods)
            {
                if (SearchMethod(tokenwithoutdelimitedcharacters, method))
                { return true; }
            }
            return false;
        }

        private bool TokenHasArithmeticOperator(string token)
        {
            // The first operator found decides the result, tried in this order. When every '-'
            // is only a sign, the search goes on to '*' and '/'.
            string[] arithmeticoperators = new string[] { "+", "-", "*", "/" };
            string tokenwithoutdelimitedcharacters = GenericHelper.DeleteDelimitedCharacters(token);
            foreach (string op in arithmeticoperators)
            {
                if (tokenwithoutdelimitedcharacters.ToUpper().Contains(op))
                {
                    if (op == "-")
                    {
                        string tokenwithoutdelimitedcharacterstoupper = tokenwithoutdelimitedcharacters.ToUpper();
                        bool searchishavingarithmetic = false;
                        // Each pass cuts the text at the first remaining '-' and keeps only what
                        // follows, so preindex is the text between the previous '-' (or the start)
                        // and this one. For "X = -5 - 3" it is first "X =", which ends in '=' and
                        // so marks a sign, then "5", which is arithmetic, so the result is true.
                        // For "-5" preindex is empty and the loop ends false.
                        while (tokenwithoutdelimitedcharacterstoupper.Contains("-") && !searchishavingarithmetic)
                        {
                            int indexofminus = tokenwithoutdelimitedcharacterstoupper.IndexOf("-");
                            string preindex = tokenwithoutdelimitedcharacterstoupper.Substring(0, indexofminus).Trim();
                            tokenwithoutdelimitedcharacterstoupper = tokenwithoutdelimitedcharacterstoupper.Substring(indexofminus + 1, tokenwithoutdelimitedcharacterstoupper.Length - indexofminus - 1);
                            // A '-' counts as subtraction only when non-blank text precedes it and
                            // that text does not end in '='. For example, "X < -5" counts as
                            // arithmetic, since '<' is not '='.
                            if (preindex.Length > 0 && preindex.Substring(preindex.Length - 1, 1) != "=")
                            {
                                searchishavingarithmetic = true;
                            }
                        }
                        if (searchishavingarithmetic)
                        { return true; }
                        // For "-5*2" the only '-' is a sign, so the result comes from '*' on a
                        // later pass.
                        continue;
                    }
                    // Any '+', '*' or '/' anywhere in the stripped text is enough, with no sign or
                    // boundary test for them.
                    return true;
                }
            }
            return false;
        }

        private bool TokenHasLogicalOperator(string token)
        {
            // The token is searched as received, without DeleteDelimitedCharacters, and each
            // operator must have a space on both sides. So "A=1 OR(B=2)" is not matched by this
            // check.
            return SearchLogicalOperatorforExpression(token, " OR ")
                || SearchLogicalOperatorforExpression(token, " AND ");
        }

        private static bool TokenHasWhen(string token)
        {
            string tokenwithoutdelimitedcharacters = GenericHelper.DeleteDelimitedCharacters(token);
            // The leading space is required, so stripped text that begins with WHEN is not
            // matched. After the keyword either a space or '(' is accepted.
            if (tokenwithoutdelimitedcharacters.ToUpper().Contains(" WHEN ") || tokenwithoutdelimitedcharacters.ToUpper().Contains(" WHEN("))
            {
                return true;
            }
            return false;
        }
        #endregion

        private bool TokenHasWeightedBy(string token)
        {
            string tokenwithoutdelimitedcharacters = GenericHelper.DeleteDelimitedCharacters(token);
            // Same pattern as TokenHasWhen, for the WEIGHTEDBY keyword: a space before it, then a
            // space or '(' after it.
            if (tokenwithoutdelimitedcharacters.ToUpper().Contains(" WEIGHTEDBY ") || tokenwithoutdelimitedcharacters.ToUpper().Contains(" WEIGHTEDBY("))
            {
                return true;
            }
            return false;
        }

        private bool SearchFunction(string token, string function)
        {
            // Both spacings are tried, so a name may sit directly before '(' or one space before
            // it. Two or more spaces are not matched.
            if (SearchFunctionBase(token, function + "("))
            { return true; }
            return SearchFunctionBase(token, function + " (");
        }

        private bool SearchMethod(string token, string method)
        {
            if (SearchMethodBase(token, "." + method + "("))
            { return true; }
            return SearchMethodBase(token, "." + method + " (");
        }

        private bool SearchFunctionBase(string token, string function)
        {
            // Only the first case-insensitive occurrence is examined, and a match at index 0 needs
            // no boundary check. Otherwise the preceding character must not be an ASCII letter,
            // digit or '_'. So "Print(x)" does not match "Int(" because 'r' precedes it, while "x
            // + Int(y)" does because a space precedes it.
            int index = token.ToUpper().IndexOf(function.ToUpper());
            if (index < 0)
            { return false; }
            if (index == 0)
            { return true; }
            char preChar = token.ToCharArray()[index - 1];

            if (preChar >= 'A' && preChar <= 'Z')
            { return false; }
            if (preChar >= 'a' && preChar <= 'z')
            { return false; }
            if (preChar >= '0' && preChar <= '9')
            { return false; }
            if (preChar == '_')
            { return false; }
            return true;
        }

        private bool SearchMethodBase(string token, string method)
        {
            // Any occurrence anywhere is a match. The '.' built into the pattern by SearchMethod
            // is the only boundary.
            int index = token.ToUpper().IndexOf(method.ToUpper());
            if (index < 0)
            { return false; }

            return true;
        }

        private bool SearchLogicalOperator(string token, string Op)
        {
            int index = token.ToUpper().IndexOf(Op);
            if (index < 0)
            { return false; }
            if (index == 0)
            { return true; }
            char preChar = token.ToCharArray()[index - 1];
            char postChar = index + Op.Length < token.Length ? token.ToCharArray()[index + Op.Length] : ' ';
            if (preChar >= 'A' && preChar <= 'Z')
            { return false; }
            if (preChar >= 'a' && preChar <= 'z')
            { return false; }
            if (preChar >= '0' && preChar <= '9')
            { return false; }
            if (preChar == '_')
            { return false; }

            if (postChar >= 'A' && postChar <= 'Z')
            { return false; }
            if (postChar >= 'a' && postChar <= 'z')
            { return false; }
            if (postChar >= '0' && postChar <= '9')
            { return false; }
            if (postChar == '_')
            { return false; }


            return true;
        }
        #region IsLogicalOperatorAtExpLevel0
        /// <summary>
        /// Check if the "(" and ")" are consisten in token
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        private bool IsLogicalOperatorAtExpLevel0(string token)
        {
            // Counts come from length differences. For "F(a(b)", removing '(' leaves 4 of 6
            // characters and removing ')' leaves 5, so it is 2 against 1 and the result is false.
            // Only counts are compared, not their order, and empty text gives 0 against 0, which
            // is true.
            int totalLength = token.Length;
            int countBegin = totalLength - token.Replace("(", "").Length;
            int countEnd = totalLength - token.Replace(")", "").Length;

            return countBegin == countEnd;
        }
        #endregion

        private bool SearchLogicalOperatorforExpression(string token, string op)
        {
            // The operator strings are upper case and include their surrounding spaces, so they
            // are compared against the upper-cased token. Each occurrence is examined in turn.
            int index = token.ToUpper().IndexOf(op);
            while (index >= 0)
            {
                // An operator at index 0 is skipped. At any other position the token is split
                // there, and both halves must have as many '(' as ')'. In "A = 1 AND B = 2" both
                // halves have none, so the result is true. In "Max(A OR B)" the left half "Max(A"
                // has an unmatched '(' and that occurrence is ignored.
                if (index > 0)
                {
                    string preIndex = token.Substring(0, index);
                    string postIndex = token.Substring(index);
                    if (IsLogicalOperatorAtExpLevel0(preIndex) && IsLogicalOperatorAtExpLevel0(postIndex))
                    { return true; }
                }
                // Searching from index + 1 moves on to the next occurrence, so a nested operator
                // does not hide a later top-level one. In "F(a OR b) OR c" the second OR splits
                // into balanced halves and returns true.
                index = token.ToUpper().IndexOf(op, index + 1);
            }
            return false;
        }

        #endregion


        #region Validator

        /// <summary>
        /// Names are compared case-insensitively and must be followed by '(' or ' (' to count, so
        /// the list holds bare names. Being a public static array, any change to its contents
        /// affects every instance.
        /// </summary>
        public static string[] validFunctions = { "Max", "Min", "AddMth", "AddYr", "EoM", "YMDHMStoT", "YMDtoD", "IsNull", "Null", "Lower", "LTrim", "PadL", "PadR", "RTrim", "Str", "StrReplace", "SubStr", "Trim", "Upper", "Age", "Day", "DoW", "Hour", "Int", "Len", "Minute", "Month", "Second", "StrSearch", "StrSearchRev", "Year", "Round", "Trunc", "Val", "CMonth", "CDoW" };
        /// <summary>
        /// Method names are matched only after a '.', so a name in both lists, such as Trim, is
        /// recognised in either form: "Trim(x)" as a function and "x.Trim()" as a method.
        /// </summary>
        public static string[] validMethods = { "AddMonths", "AddYears", "EndOfMonth", "IsEmpty", "IsNull", "PadLeft", "PadRight", "Replace", "Substring", "ToLower", "ToString", "ToUpper", "Trim", "TrimEnd", "TrimStart", "Age", "Day", "DayOfWeek", "Hour", "IndexOf", "Integer", "LastIndexOf", "Length", "Minute", "Month", "Second", "Year", "Round", "RoundToEven", "Truncate", "ToNumeric" };
        #endregion
    }
}
