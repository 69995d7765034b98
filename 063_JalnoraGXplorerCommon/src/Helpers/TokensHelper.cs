/*
 * Builds expression token lists as text, where each token has the form t(word,id), and compares
 * TokenData records. The small get*Token methods format single tokens using the numbers in Ids.
 * The make* methods and the enum and IN builders join those tokens through addToken into
 * comma-separated lists, converting literals first with SQLHelper.sqlMakeConstant. The TokenData
 * methods build fixed records for keywords and aggregate functions and search lists for them,
 * comparing id and token exactly and the word ignoring case.
 */
using System.Collections;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Common.Transactions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using System.Collections.Generic;

namespace Jalnora.GXplorer.Common.Helpers
{
    internal static class TokensHelper
    {
        #region Ids
        /// <summary>
        /// These numbers serve as the id part of t(word,id) and as TokenData.Token. In the code
        /// here the negative ones appear only in TokenData records, never in text tokens.
        /// </summary>
        public static class Ids
        {
            public const int OpenParenthesis = 0;
            public const int Function = 1;
            public const int Attribute = 2;
            public const int Constant = 3;
            public const int CloseParenthesis = 4;
            public const int SumAndSubtract = 5;
            public const int MultiplyAndDivide = 6;
            public const int Comma = 7;
            public const int Not = 8;
            public const int AndOr = 9;
            public const int RelationalOperator = 10;
            public const int If = 17;
            public const int Semicolon = 18;
            public const int Otherwise = 19;
            public const int Variable = 23;
            public const int ContinuationLine = 25;
            public const int ControlId = 29;
            public const int Period = 30;
            public const int DateConstant = 33;
            public const int When = 35;
            public const int True = 40;
            public const int False = 41;
            public const int In = 49;
            public const int Sign = 71;
            public const int Where = -1;
            public const int IAgg = -2;
            public const int WeightedBy = -3;
            public const int By = -4;
            public const int Reference = -5;
        }
        #endregion

        #region GetTokens
        public static string getOpenParToken()
        {
            return @"t('('," + Ids.OpenParenthesis.ToString().Trim() + @")";
        }
        /// <summary>
        /// The word includes the opening parenthesis: getFuncToken("ISNULL") gives t('isnull(',1).
        /// Callers therefore close the call with a separate getCloseParToken and add no
        /// open-parenthesis token.
        /// </summary>
        public static string getFuncToken(string func)
        {
            return @"t('" + func.ToLower() + @"(',"  + Ids.Function.ToString().Trim() + @")";
        }
        public static string getAttToken(int attId)
        {
            return @"t(" + attId.ToString() + @","  + Ids.Attribute.ToString().Trim() + @")";
        }
        /// <summary>
        /// Single quotes inside c are doubled so that the word stays one quoted string: it's
        /// becomes t('it''s',3).
        /// </summary>
        public static string getConstToken(string c)
        {
            return @"t('" + c.Replace("'","''") + @"'," + Ids.Constant.ToString().Trim() + @")";
        }
        public static string getCloseParToken()
        {
            return @"t(')'," + Ids.CloseParenthesis.ToString().Trim() + @")";
        }
        public static string getPlusMinusToken(string op)
        {
            return @"t('" + op + @"'," + Ids.SumAndSubtract.ToString().Trim() + @")";
        }
        public static string getMultDivToken(string op)
        {
            return @"t('" + op + @"'," + Ids.MultiplyAndDivide.ToString().Trim() + @")";
        }
        public static string getCommaToken()
        {
            return @"t(','," + Ids.Comma.ToString().Trim() + @")";
        }
        public static string getNotToken()
        {
            return @"t('.NOT.'," + Ids.Not.ToString().Trim() + @")";
        }
        /// <summary>
        /// The operator is upper-cased and wrapped in periods, so getAndOrToken("and") gives
        /// t('.AND.',9).
        /// </summary>
        public static string getAndOrToken(string logOp)
        {
            return @"t('." + logOp.ToUpper() + @".'," + Ids.AndOr.ToString().Trim() +  @")";
        }
        /// <summary>
        /// relOp is inserted unquoted, so = gives t(=,10). LIKE and NOT LIKE both become the same
        /// quoted '.LIKE.' word. Negation has to come from a separate NOT token, which
        /// makeAttRelOpCteExpr adds when isNotExpr is set.
        /// </summary>
        public static string getRelOpToken(string relOp)
        {
            if (relOp.ToUpper() == @"LIKE" || relOp.ToUpper() == @"NOT LIKE")
            {
                relOp = @"'.LIKE.'";
            }
            return @"t(" + relOp + @"," + Ids.RelationalOperator.ToString().Trim() + @")";
        }
        public static string getIfToken()
        {
            return @"t('IF'," + Ids.If.ToString().Trim() + @")";
        }
        public static string getSemicolonToken()
        {
            return @"t(';'," + Ids.Semicolon.ToString().Trim() + @")";
        }
        public static string getOtherwiseToken()
        {
            return @"t('OTHERWISE'," + Ids.Otherwise.ToString().Trim() + @")";
        }
        /// <summary>
        /// The variable name goes in quotes as given; unlike in getConstToken, embedded quotes are
        /// not doubled.
        /// </summary>
        public static string getVarToken(string c)
        {
            return @"t('" + c + @"'," + Ids.Variable.ToString().Trim() + @")";
        }
        /// <summary>
        /// c is inserted unquoted because sqlMakeConstant already produces a bracketed part list,
        /// giving for example t(['2020','1','15'],33).
        /// </summary>
        public static string getDateConstToken(string c)
        {
            return @"t(" + c + @"," + Ids.DateConstant.ToString().Trim() + @")";
        }
        public static string getWhenToken()
        {
            return @"t('WHEN'," + Ids.When.ToString().Trim() + @")";
        }
        public static string getTrueToken()
        {
            return @"t('TRUE'," + Ids.True.ToString().Trim() + @")";
        }
        public static string getFalseToken()
        {
            return @"t('FALSE'," + Ids.False.ToString().Trim() + @")";
        }
        /// <summary>
        /// Builds one In token whose word pairs the attribute token with a c(...) list of
        /// constants. For attribute 7 of a character type and the non-parameter values a and b, it
        /// gives t([t(7,2),c([[t('"a"',3)],[t('"b"',3)]])],49). isPar must hold a boxed bool for
        /// each index of values. A null att gives id 0 and the NUMERIC type, so the values pass
        /// through unconverted.
        /// </summary>
        public static string getINToken(CaldaTro.Common.Objects.Attribute att, ArrayList values, ArrayList isPar)
        {
            string constantsCommaListStr = "";
            int attId;
            if (att == null)
            {
                attId = 0;
            }
            else
            {
                attId = att.Id;
            }
            string attToken = getAttToken(attId);
            eDBType attType;
            if (att == null)
            {
                attType = eDBType.NUMERIC;
            }
            else
            {
                attType = att.Type;
            }
            for (int i = 0; i < values.Count; i++)
            {
                string cte = values[i] as string;
                bool isParameter = (bool)isPar[i];
                // Each value is treated as a parameter or a literal according to its own isPar
                // entry, and never as an attribute id.
                cte = SQLHelper.sqlMakeConstant(attType, cte, false, isParameter);
                string constantsToken = TokensHelper.getConstToken(cte);

                constantsToken = "[" + constantsToken + "]";

                GenericHelper.addToCommaSeparatedList(ref constantsCommaListStr, constantsToken);

            }

            
            constantsCommaListStr = "c([" + constantsCommaListStr + "])";
            string INExprToken = "[" + attToken + "," + constantsCommaListStr + "]";
            string tokenData = @"t(" + INExprToken + "," + Ids.In.ToString().Trim() + @")";

            return tokenData;
        }
        /// <summary>
        /// Builds a list of description IF condition ; groups that ends with an empty-string
        /// OTHERWISE branch. For values 1 Red and 2 Blue it gives "Red" IF att=1 ; "Blue" IF att=2
        /// ; "" OTHERWISE. A non-enumerated attribute, or one with an empty value list, gives just
        /// the attribute token.
        /// </summary>
        public static string getEnumValueListTokensWithCase(CaldaTro.Common.Objects.Attribute att)
        {
            if (!GenericHelper.IsEnumeratedDomain(att))
            {
                return getAttToken(att.Id);
            }
            EnumValues enumValues = att.DomainBasedOn.GetPropertyValue<EnumValues>("IDEnumDefinedValues");

            if (enumValues.Values.Count == 0)
            {
                return TokensHelper.getAttToken(att.Id);
            }

            string valueListTokens = "";
            for (int i = 0; i < enumValues.Values.Count; i++)
            {
                EnumValue enumValue = enumValues.Values[i];
                // The description is quoted as a character constant whatever the attribute's type.
                // The compared value goes through makeAttRelOpCteExprAdvanced, so it is converted
                // by the attribute's own type.
                TokensHelper.addToken(ref valueListTokens, TokensHelper.getConstToken(SQLHelper.sqlMakeConstant(eDBType.CHARACTER, enumValue.Description, false, false)));
                TokensHelper.addToken(ref valueListTokens, TokensHelper.getIfToken());
                TokensHelper.addToken(ref valueListTokens, TokensHelper.makeAttRelOpCteExprAdvanced(false, att, "=", enumValue.Value, false, false));
                TokensHelper.addToken(ref valueListTokens, TokensHelper.getSemicolonToken());
            }
            TokensHelper.addToken(ref valueListTokens, TokensHelper.getConstToken(SQLHelper.sqlMakeConstant(eDBType.CHARACTER, "", false, false)));
            TokensHelper.addToken(ref valueListTokens, TokensHelper.getOtherwiseToken());

            return valueListTokens;
        }
        /// <summary>
        /// Builds nested iif(att=v1,"d1",iif(att=v2,"d2","d3"))). The last description is the
        /// fallback, and n values produce n-1 iif calls, each closed at the end. With a single
        /// value, its description alone is returned as a constant.
        /// </summary>
        public static string getEnumValueListTokensWithIIF(CaldaTro.Common.Objects.Attribute att)
        {
            if (!GenericHelper.IsEnumeratedDomain(att))
            {
                return TokensHelper.getAttToken(att.Id);
            }
            EnumValues enumValues = att.DomainBasedOn.GetPropertyValue<EnumValues>("IDEnumDefinedValues");

            // A single value needs no comparison, so its description alone is returned. With no
            // values, the loop below never runs and the result is an empty list.
            if (enumValues.Values.Count == 1)
            {
                return TokensHelper.getConstToken(SQLHelper.sqlMakeConstant(eDBType.CHARACTER, enumValues.Values[0].Description, false, false));
            }

            string valueListTokens = "";
            for (int i = 0; i < enumValues.Values.Count - 1; i++)
            {
                EnumValue enumValue = enumValues.Values[i];
                TokensHelper.addToken(ref valueListTokens, TokensHelper.getFuncToken("iif"));
                TokensHelper.addToken(ref valueListTokens, TokensHelper.makeAttRelOpCteExprAdvanced(false, att, "=", enumValue.Value, false, false));
                TokensHelper.addToken(ref valueListTokens, TokensHelper.getCommaToken());
                TokensHelper.addToken(ref valueListTokens, TokensHelper.getConstToken(SQLHelper.sqlMakeConstant(eDBType.CHARACTER, enumValue.Description, false, false)));
                TokensHelper.addToken(ref valueListTokens, TokensHelper.getCommaToken());

                // This branch runs only on the last loop pass, where i is Count-2. For three
                // values it appends "d3" followed by two closing parentheses, one for each iif
                // opened.
                if (i == enumValues.Values.Count - 2)
                {
                    EnumValue lastEnumValue = enumValues.Values[i + 1];
                    TokensHelper.addToken(ref valueListTokens, TokensHelper.getConstToken(SQLHelper.sqlMakeConstant(eDBType.CHARACTER, lastEnumValue.Description, false, false)));
                    for (int j = 0; j < enumValues.Values.Count - 1; j++)
                        TokensHelper.addToken(ref valueListTokens, TokensHelper.getCloseParToken());
                }
            } 

            return valueListTokens;
        }
        #endregion

        #region Token data

        /// <summary>
        /// TokenData is built here as (Token, Word, Id), the same order CloneTokenData uses, so the
        /// Ids constant goes into Token and Id is 0 in every record this region builds.
        /// </summary>
        public static TokenData getIAggTokenData(string iAggStr)
        {
            return new TokenData(TokensHelper.Ids.IAgg, iAggStr, 0);
        }

        public static TokenData getWhereTokenData()
        {
            return new TokenData(TokensHelper.Ids.Where, "where", 0);
        }

        public static TokenData getWhenTokenData()
        {
            return new TokenData(TokensHelper.Ids.When, "when", 0);
        }

        public static TokenData getSelfTokenData()
        {
            return new TokenData(TokensHelper.Ids.Attribute, "SELF", 0);
        }

        public static TokenData getAndTokenData()
        {
            return new TokenData(TokensHelper.Ids.AndOr, "AND", 0);
        }

        public static TokenData getOrTokenData()
        {
            return new TokenData(TokensHelper.Ids.AndOr, "OR", 0);
        }

        public static TokenData getOpenParTokenData()
        {
            return new TokenData(TokensHelper.Ids.OpenParenthesis, "(", 0);
        }

        public static TokenData getCloseParTokenData()
        {
            return new TokenData(TokensHelper.Ids.CloseParenthesis, ")", 0);
        }

        public static TokenData getCommaTokenData()
        {
            return new TokenData(TokensHelper.Ids.Comma, ",", 0);
        }

        public static TokenData getWeightedByTokenData()
        {
            return new TokenData(TokensHelper.Ids.WeightedBy, "WeightedBy", 0);
        }

        public static TokenData getByTokenData()
        {
            return new TokenData(TokensHelper.Ids.By, "By", 0);
        }

        public static TokenData getSumTokenData()
        {
            return new TokenData(TokensHelper.Ids.Function, "Sum", 0);
        }

        public static TokenData getAverageTokenData()
        {
            return new TokenData(TokensHelper.Ids.Function, "Average", 0);
        }

        public static TokenData getCountTokenData()
        {
            return new TokenData(TokensHelper.Ids.Function, "Count", 0);
        }

        public static TokenData getMaxTokenData()
        {
            return new TokenData(TokensHelper.Ids.Function, "Max", 0);
        }

        public static TokenData getMinTokenData()
        {
            return new TokenData(TokensHelper.Ids.Function, "Min", 0);
        }

        #endregion // Token data

        #region make ExprC expressions (logical, arithmetic, etc)

        public static string makeOrExpr(string left, string right, bool parenthesis)
        {
            return makeLogicalExpr(left, "or", right, parenthesis);
        }

        public static string makeOrExpr(string left, string right)
        {
            return makeOrExpr(left, right, false);
        }

        public static string makeAndExpr(string left, string right)
        {
            return makeAndExpr(left, right, false);
        }

        public static string makeAndExpr(string left, string right, bool parenthesis)
        {
            return makeLogicalExpr(left, "and", right, parenthesis);
        }

        /// <summary>
        /// An empty expression is left empty, so no bare ( ) pair is produced.
        /// </summary>
        public static void encloseWithPar(ref string expr)
        {
            if (expr != "")
            {
                string newExpr = "";
                TokensHelper.addToken(ref newExpr, TokensHelper.getOpenParToken());
                TokensHelper.addToken(ref newExpr, expr);
                TokensHelper.addToken(ref newExpr, TokensHelper.getCloseParToken());
                expr = newExpr;
            }
        }

        /// <summary>
        /// Converts c by the attribute's type and then builds att relOp c. IS NULL and IS NOT NULL
        /// skip the conversion because no constant is used. A null att is treated as attribute id 0
        /// of type NUMERIC, so the constant passes through unconverted.
        /// </summary>
        public static string makeAttRelOpCteExprAdvanced(bool isNotExpr, CaldaTro.Common.Objects.Attribute att, string relOp, string c, bool isAttributeId, bool isParameter)
        {
            string relOpExpr = "";
            if (att != null)
            {
                if (relOp.ToUpper() != "IS NULL" && relOp.ToUpper() != "IS NOT NULL")
                {
                    c = SQLHelper.sqlMakeConstant(att.Type, c, isAttributeId, isParameter);
                }
                relOpExpr = TokensHelper.makeAttRelOpCteExpr(att.Type, isNotExpr, att.Id, relOp, c, isAttributeId, isParameter);
            }
            else
            {
                if (relOp.ToUpper() != "IS NULL" && relOp.ToUpper() != "IS NOT NULL")
                {
                    c = SQLHelper.sqlMakeConstant(eDBType.NUMERIC, c, isAttributeId, isParameter);
                }
                relOpExpr = TokensHelper.makeAttRelOpCteExpr(eDBType.NUMERIC, isNotExpr, 0, relOp, c, isAttributeId, isParameter);
            }
            return relOpExpr;
        }
        #endregion

        #region add a token to a token-list

        /// <summary>
        /// Every list in this class is built through this method, so the joining format of all
        /// token lists rests on GenericHelper.addToCommaSeparatedList.
        /// </summary>
        private static void addToken(ref string tokenList, string token)
        {
            GenericHelper.addToCommaSeparatedList(ref tokenList, token);
        }

        #endregion

        #region make logical expressions of token-lists

        /// <summary>
        /// If one side is empty, the other side is returned unchanged, without parentheses even
        /// when they were requested; two empty sides give an empty list. makeAndExpr(A, B, true)
        /// gives ( A ) .AND. ( B ), with each parenthesis and the operator as separate tokens.
        /// </summary>
        private static string makeLogicalExpr(string left, string logOp, string right, bool parenthesis)
        {
            if (left == "")
            {
                return right;
            }

            if (right == "")
            {
                return left;
            }
            string logicalExpr = "";
            if (parenthesis)
            {
                TokensHelper.encloseWithPar(ref left);
            }

            TokensHelper.addToken(ref logicalExpr, left);
            TokensHelper.addToken(ref logicalExpr, TokensHelper.getAndOrToken(logOp));

            if (parenthesis)
            {
                TokensHelper.encloseWithPar(ref right);
            }

            TokensHelper.addToken(ref logicalExpr, right);

            return logicalExpr;
        }
        #endregion

        #region private - make ExprC expressions (logical, arithmetic, etc)

        /// <summary>
        /// IS NULL and IS NOT NULL both become isnull(att), with a NOT token in front only when
        /// isNotExpr is set; the operator text itself does not choose between them. For other
        /// operators, isNotExpr matters only with LIKE or NOT LIKE, where the whole comparison is
        /// wrapped as NOT ( ... ). For attribute 5, operator = and constant 3 of a numeric type,
        /// the result is t(5,2),t(=,10),t('3',3).
        /// </summary>
        private static string makeAttRelOpCteExpr(eDBType attType, bool isNotExpr, int attId, string relOp, string c, bool isAttributeId, bool isParameter)
        {
            string relOpExpr = "";
            if (relOp.ToUpper() == "IS NULL" || relOp.ToUpper() == "IS NOT NULL")
            {
                if (isNotExpr)
                {
                    TokensHelper.addToken(ref relOpExpr, TokensHelper.getNotToken());
                }
                TokensHelper.addToken(ref relOpExpr, TokensHelper.getFuncToken("isnull"));
                TokensHelper.addToken(ref relOpExpr, TokensHelper.getAttToken(attId));
                TokensHelper.addToken(ref relOpExpr, TokensHelper.getCloseParToken());
            }
            else
            {
                if (isNotExpr)
                {
                    if (relOp.ToUpper() == "LIKE" || relOp.ToUpper() == "NOT LIKE")
                    {
                        TokensHelper.addToken(ref relOpExpr, TokensHelper.getNotToken());
                        TokensHelper.addToken(ref relOpExpr, TokensHelper.getOpenParToken());
                    }
                }

                TokensHelper.addToken(ref relOpExpr, TokensHelper.getAttToken(attId));
                TokensHelper.addToken(ref relOpExpr, TokensHelper.getRelOpToken(relOp));
                // When c is an attribute id it must be integer text, since int.Parse throws
                // otherwise, and it becomes an attribute token instead of a constant.
                if (isAttributeId)
                {
                    TokensHelper.addToken(ref relOpExpr, TokensHelper.getAttToken(int.Parse(c)));
                }
                else
                {
                    TokensHelper.addToken(ref relOpExpr, TokensHelper.getAdvancedConstToken(attType, c, isParameter));
                }
                if (isNotExpr)
                {
                    if (relOp.ToUpper() == "LIKE" || relOp.ToUpper() == "NOT LIKE")
                    {
                        TokensHelper.addToken(ref relOpExpr, TokensHelper.getCloseParToken());
                    }
                }
            }
            return relOpExpr;
        }

        /// <summary>
        /// Parameters become variable tokens holding the name as given. Date and datetime values
        /// are expected in the bracketed form produced by sqlMakeConstant. For booleans, only the
        /// exact text TRUE gives a true token; any other text, including 1 or lower-case true,
        /// gives a false token.
        /// </summary>
        private static string getAdvancedConstToken(eDBType attType, string c, bool isParameter)
        {
            string constToken;
            if (isParameter)
            {
                return TokensHelper.getVarToken(c);
            }
            switch (attType)
            {
                case eDBType.DATE:
                case eDBType.DATETIME:
                    constToken = TokensHelper.getDateConstToken(c);
                    break;
                case eDBType.BOOLEAN:
                    if (c == "TRUE")
                    {
                        constToken = TokensHelper.getTrueToken();
                    }
                    else
                    {
                        constToken = TokensHelper.getFalseToken();
                    }
                    break;
                default:
                    constToken = TokensHelper.getConstToken(c);
                    break;
            }
            return constToken;
        }
        #endregion
        #region  Generic methos for TokenData

        /// <summary>
        /// A linear scan that stops at the first entry SameTokenData accepts; an empty list gives
        /// false.
        /// </summary>
        public static bool ContainsTokenData(List<TokenData> tokenList, TokenData token)
        {
            foreach (TokenData tkData in tokenList)
            {
                if (SameTokenData(tkData, token))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Because SameTokenData also compares Id, only entries with Id 0 and Token equal to
        /// Function can match. The word is matched ignoring case, so an entry with the word SUM
        /// counts.
        /// </summary>
        public static bool ContainsAggregationTokenData(List<TokenData> tokenList)
        {
            return TokensHelper.ContainsTokenData(tokenList, TokensHelper.getSumTokenData()) ||
                TokensHelper.ContainsTokenData(tokenList, TokensHelper.getAverageTokenData()) ||
                TokensHelper.ContainsTokenData(tokenList, TokensHelper.getCountTokenData()) ||
                TokensHelper.ContainsTokenData(tokenList, TokensHelper.getMaxTokenData()) ||
                TokensHelper.ContainsTokenData(tokenList, TokensHelper.getMinTokenData());
        }

        /// <summary>
        /// Words are compared after upper-casing, so Max and MAX match, while Id and Token must be
        /// exactly equal.
        /// </summary>
        public static bool SameTokenData(TokenData a, TokenData b)
        {
            return a.Id == b.Id && a.Token == b.Token && a.Word.ToUpper() == b.Word.ToUpper();
        }

        /// <summary>
        /// Only the continuation-line token counts as a dummy; every other token returns false.
        /// </summary>
        public static bool IsDummyToken(TokenData token)
        {
            switch (token.Token)
            {
                case TokensHelper.Ids.ContinuationLine:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns a new record built from the same Token, Word and Id, in the constructor's order.
        /// </summary>
        public static TokenData CloneTokenData(TokenData token)
        {
            return new TokenData(token.Token, token.Word, token.Id);
        }

        #endregion
    }
}
