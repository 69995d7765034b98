/*
 * Turns query expressions and filters written as text into a normalized string and a validated
 * token list for one query structure. The text is split into string tokens and rejoined with
 * canonical spellings, and then square brackets, IN ranges, NOT IN, IS NULL, NOT LIKE, IsEmpty and
 * some IN lists are rewritten into forms the language parser engine accepts. Where, By and
 * WeightedBy clauses, aggregation calls and IN subqueries are cut out and replaced by Replacements
 * constants. The rest is validated through a procedure whose variables mirror the query
 * parameters, each cut-out piece is validated on its own, and the pieces' tokens are spliced back
 * where the constants stand. Expression parsing and condition parsing call each other recursively
 * for nested where clauses and subqueries.
 */
using System;
using System.Collections.Generic;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.GXplorer.Common.Helpers;

namespace Jalnora.GXplorer.Common.Parser
{
    /// <summary>
    /// Parses text against the QueryStructurePart it was built with and holds no other state; every
    /// validation call builds a new parser engine and a new procedure.
    /// </summary>
    public class TokensBasedParser
    {
        /// <summary>
        /// Object-kind identifier passed to Model.Objects.GetAll; SomeAttName takes its name from
        /// the first object returned for it.
        /// </summary>
        static Guid ATTGUID = new Guid("ADBB33C9-0906-4971-833C-998DE27E0676");

        /// <summary>
        /// Supplies the model, the owning KBObject and the parameter list used for normalization,
        /// procedure creation and collection checks.
        /// </summary>
        readonly QueryStructurePart m_Structure;

        public TokensBasedParser(QueryStructurePart structure)
        {
            m_Structure = structure;
        }

        /// <summary>
        /// Builds a QueryElement from the normalized text; the parsed token list only serves as a
        /// check and is then discarded, and isorderby sets IsOrderNode.
        /// </summary>
        public QueryElement ParseQueryElement(string token, bool isorderby)
        {
            string normalizedExpression;
            List<string> gxExpression;
            // PrimaryParse sits outside the try block, so an exception from tokenizing or from the
            // rewrites reaches the caller unchanged rather than as the InvalidFormulaExpression
            // message.
            PrimaryParse(token, out normalizedExpression, out gxExpression);
            try
            {
                // Throws on any invalid part: the main expression, a where condition, a By list or
                // a WeightedBy attribute. The returned list is ignored because only the check
                // matters here.
                GetTokensForExpresionWithWhereWeightedByOrBy(gxExpression);
                QueryElement e = new QueryElement(m_Structure, false, normalizedExpression);
                // The picture comes from the element's own default, which needs the element to
                // exist first.
                e.Format.Picture = e.DefaultPicture();
                e.IsOrderNode = isorderby;
                return e;
            }
            catch (Exception)
            {
                // Every validation or construction failure becomes one message quoting the text
                // the caller passed, not the normalized form.
                throw new Exception(string.Format(Resources.Messages.InvalidFormulaExpression, token));
            }
        }

        /// <summary>
        /// Same flow as ParseQueryElement, but the text is validated as a condition, so
        /// aggregations and IN subqueries are allowed. The QueryElement is built with true where
        /// the element path passes false, and no picture or order flag is set.
        /// </summary>
        public QueryElement ParseQueryFilter(string condition)
        {
            string normalizedExpression;
            List<string> gxCondition;
            PrimaryParse(condition, out normalizedExpression, out gxCondition);
            try
            {
                GetTokensForConditionWithAggregationsAndSubqueries(gxCondition);
                QueryElement f = new QueryElement(m_Structure, true, normalizedExpression);
                return f;
            }
            catch (Exception)
            {
                throw new Exception(string.Format(Resources.Messages.InvalidFormulaExpression, condition));
            }
        }

        /// <summary>
        /// Makes a where clause parsable as a stand-alone condition. The sub-list arrives starting
        /// with the where keyword, which is dropped, and a clause containing when whose first and
        /// last tokens are parentheses loses that pair. A comparison with no left operand (at the
        /// start, after "(" or after and/or) gets the SomeAttName name inserted before its
        /// operator. The final positions of these insertions are returned so the caller can swap
        /// those tokens for the self token.
        /// </summary>
        private void PrepareFilterToParse(List<string> filter, out bool hasFilterSelf, out List<int> selfTokenPositions)
        {
            if (filter.Count > 0)
                filter.RemoveAt(0);
            if (filter.Count > 0 && filter.Contains("when") && filter[0] == "(" && filter[filter.Count - 1] == ")")
            {
                filter.RemoveAt(0);
                filter.RemoveAt(filter.Count - 1);
            }
            hasFilterSelf = false;
            selfTokenPositions = new List<int>();
            // The loop stops at Count - 2, so an operator in the last position, which has no right
            // operand, is never marked.
            for (int i = 0; i <= filter.Count - 2; i++)
			{
                // Example: for "= 1 or = 2" positions 0 and 3 are marked: position 0 is at the
                // start and position 3 follows or.
                if ((i == 0 && TokenMatchOperator(filter[i])) || (i == 1 && filter[i - 1] == "(" && TokenMatchOperator(filter[i])) || (i > 1 && (filter[i - 1] == "and" || filter[i - 1] == "or") && TokenMatchOperator(filter[i])))
                    selfTokenPositions.Add(i);
			}
            // The same name is used for every insertion; it only has to be a name the condition
            // parser accepts on the left of an operator.
            string someAttName = SomeAttName();
            for (int i = 0; i < selfTokenPositions.Count; i++)
            {
                // Each earlier insertion shifts later positions right by one, so the i-th position
                // grows by i. Continuing the example, 0 and 3 become 0 and 4, giving "A = 1 or A =
                // 2" with A the inserted name.
                selfTokenPositions[i] = selfTokenPositions[i] + i;
                filter.Insert(selfTokenPositions[i], someAttName);
            }
            hasFilterSelf = (selfTokenPositions.Count > 0);
        }

        /// <summary>
        /// Reduces a sub-list such as "By ( A , B )" to "A , B" by dropping the keyword, the
        /// opening parenthesis and the last token, then rebuilds the text. Each removal is guarded,
        /// so short lists shrink to empty instead of throwing.
        /// </summary>
        private string prepareAttributeListToParse(List<string> attList)
        {
            if (attList.Count > 0)
                attList.RemoveAt(0);
            if (attList.Count > 0)
                attList.RemoveAt(0);
            if (attList.Count > 0)
                attList.RemoveAt(attList.Count - 1);
            return TokensToString(attList);
        }

        /// <summary>
        /// Recognizes the operators that can open a where comparison with no left operand; symbols
        /// match exactly, while LIKE, IN and IS match in any case.
        /// </summary>
        private bool TokenMatchOperator(string token)
        {
            return (token == "=" || token == ">" || token == "<" || token == ">=" || token == "<=" ||
                    token == "<>" || token.ToUpper() == "LIKE" || token.ToUpper() == "IN" || token.ToUpper() == "IS");
        }

        /// <summary>
        /// Returns the name of the first object that GetAll yields for ATTGUID, or an empty string
        /// if there is none. The where and aggregation rewrites insert it where the parser needs an
        /// operand name, and its token is replaced or skipped when the tokens are merged back.
        /// </summary>
        private string SomeAttName()
        {
            string attName = "";
            foreach (KBObject att in m_Structure.Model.Objects.GetAll(ATTGUID))
            {
                attName = att.Name;
                break;
            }
            return attName;
        }

        /// <summary>
        /// Returns the model's own spelling of the attribute name, or an empty string when
        /// Attribute.Get finds nothing.
        /// </summary>
        private string GetAttributeByName(string name)
        {
            CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(m_Structure.Model, name);
            if (att != null)
                return att.Name;
            return "";
        }

        /// <summary>
        /// Joins the tokens back into text and has a new engine validate it as an expression
        /// against a procedure built for this call. Tokens are fetched only after validation
        /// passes; otherwise the out value is null and false is returned.
        /// </summary>
        private bool GetTokensForSimpleExpression(List<string> expressionTokens, out System.Collections.Generic.IEnumerable<TokenData> tokens)
        {
            string expression = TokensToString(expressionTokens);
            Procedure p = CreateDummyObjectForParser();
            IParserEngine engine = CalroRaServices.Language.CreateEngine();
            ParserInfo info = new ParserInfo(p, Jalnora.Architecture.Language.Parser.ParserType.Expression);
            bool validated = engine.Validate(info, expression);
            tokens = null;
            if (validated)
                tokens = engine.GetTokens(validated, info, expression);
            return validated;
        }

        /// <summary>
        /// Creates a procedure in the structure's model and declares one variable per query
        /// parameter with the same name, type and collection flag, so references such as &amp;Name
        /// in the text validate. A fresh procedure is built on every call.
        /// </summary>
        private Procedure CreateDummyObjectForParser()
        {
            Procedure p = Procedure.Create(m_Structure.KBObject.Model);
            Variable v;
            foreach (QueryParameter qp in m_Structure.Parameters)
            {
                v = new Variable(qp.Name, p.Variables);
                v.Type = qp.Type;
                v.IsCollection = qp.IsCollection;
                p.Variables.Add(v);
            }
            return p;
        }

        /// <summary>
        /// Condition counterpart of GetTokensForSimpleExpression: the same steps with
        /// ParserType.Condition.
        /// </summary>
        public bool GetTokensForSimpleCondition(List<string> conditionTokens, out System.Collections.Generic.IEnumerable<TokenData> tokens)
        {
            string condition = TokensToString(conditionTokens);
            Procedure p = CreateDummyObjectForParser();
            IParserEngine engine = CalroRaServices.Language.CreateEngine();
            ParserInfo info = new ParserInfo(p, Jalnora.Architecture.Language.Parser.ParserType.Condition);
            bool validated = engine.Validate(info, condition);
            tokens = null;
            if (validated)
                tokens = engine.GetTokens(validated, info, condition);
            return validated;
        }

        /// <summary>
        /// Validates text as an attribute list. With singleAttribute set, the list is rejected when
        /// a second KBObjectName token appears; first records that one name has already been seen.
        /// A list with no KBObjectName token still passes this check.
        /// </summary>
        public bool GetTokensForAttributeList(string list, bool singleAttribute, out System.Collections.Generic.IEnumerable<TokenData> tokens)
        {
            Procedure p = CreateDummyObjectForParser();
            IParserEngine engine = CalroRaServices.Language.CreateEngine();
            ParserInfo info = new ParserInfo(p, Jalnora.Architecture.Language.Parser.ParserType.AttributesList);
            bool validated = engine.Validate(info, list);
            tokens = null;
            if (validated)
            {
                tokens = engine.GetTokens(validated, info, list);
                if (singleAttribute)
                {
                    bool first = false;
                    foreach (TokenData td in tokens)
                    {
                        if (td.Token == Token.KBObjectName)
                        {
                            if (first)
                            {
                                validated = false;
                                break;
                            }
                            first = true;
                        }
                    }
                }
            }
            return validated;
        }

        /// <summary>
        /// Validates an expression that may contain where, By and WeightedBy clauses and returns
        /// its full token list. Each clause is cut out and replaced by "+" and a Replacements
        /// constant, the remainder is validated as a plain expression and each clause is validated
        /// by its kind. The merge loop then swaps each such pair for the clause's marker token and
        /// tokens. Any invalid part raises an exception, so the method never returns null.
        /// </summary>
        public List<TokenData> GetTokensForExpresionWithWhereWeightedByOrBy(List<string> expression)
        {
            List<TokenData> lstTokens = new List<TokenData>();
            List <List<string>> lstBy;
            List<List<string>> lstWeightedBy;
            List<List<string>> lstWhere;
            List<System.Collections.Generic.IEnumerable<TokenData>> completedExpressionWhere = new List<System.Collections.Generic.IEnumerable<TokenData>>();
            List<System.Collections.Generic.IEnumerable<TokenData>> completedExpressionBy = new List<System.Collections.Generic.IEnumerable<TokenData>>();
            List<System.Collections.Generic.IEnumerable<TokenData>> completedExpressionWeightedBy = new List<System.Collections.Generic.IEnumerable<TokenData>>();

            // Order matters: a where clause scanned with keepReading stops at a "+" followed by a
            // By or WeightedBy constant, so those must already be in place. Example: "sum ( Price
            // ) where Qty > 1 By ( Cust )" first becomes "sum ( Price ) where Qty > 1 +
            // '%dummyBy%'", then "sum ( Price ) + '%dummyWhere%' + '%dummyBy%'".
            expression = replaceWeightedByWithDummy(expression, out lstWeightedBy);
            expression = replaceByWithDummy(expression, out lstBy);
            expression = replaceConditionsWithDummy(expression, out lstWhere);
            System.Collections.Generic.IEnumerable<TokenData> tokens;
            // The constants are quoted strings, so the engine reads "+ constant" as ordinary
            // addition and validates the rest of the expression around them.
            bool validated = GetTokensForSimpleExpression(expression, out tokens);
            if (validated)
            {
                List<string> condition;
                bool hasFilterSelf;
                List<int> selfTokenPositions;
                System.Collections.Generic.IEnumerable<TokenData> subExpWhere;
                List<TokenData> lstSubExpWhere;
                int j;
                // Clauses come in left-to-right order, because each search restarts from the
                // beginning of the list already rewritten.
                for (int i = 0; i < lstWhere.Count; i++)
                {
                    condition = lstWhere[i];
                    PrepareFilterToParse(condition, out hasFilterSelf, out selfTokenPositions);
                    try
                    {
                        // The clause is parsed as a condition, so it may itself contain
                        // aggregations and IN subqueries; any exception is caught and turned into
                        // the Invalid Expression exception below.
                        subExpWhere = GetTokensForConditionWithAggregationsAndSubqueries(condition);
                        validated = true;
                    }
                    catch (Exception)
                    {
                        validated = false;
                        subExpWhere = null;
                    }
                    if (validated)
                    {
                        lstSubExpWhere = new List<TokenData>();
                        j = 0;
                        // Tokens that TokensHelper.IsDummyToken flags are dropped and not counted
                        // in j, so j numbers the same positions PrepareFilterToParse counted,
                        // provided each string token yields one TokenData. At a marked position
                        // the inserted name's token becomes the self token.
                        foreach (TokenData t in subExpWhere)
                        {
                            if (!TokensHelper.IsDummyToken(t))
                            {
                                if (hasFilterSelf && selfTokenPositions.Contains(j))
                                    lstSubExpWhere.Add(TokensHelper.getSelfTokenData());
                                else
                                    lstSubExpWhere.Add(t);
                                j++;
                            }
                        }

                        completedExpressionWhere.Add(lstSubExpWhere);
                    }
                    else
                        throw new Exception("Invalid Expression");
                }

                System.Collections.Generic.IEnumerable<TokenData> subExpBy;
                System.Collections.Generic.IEnumerable<TokenData> subExpWeightedBy;
                for (int i = 0; i < lstBy.Count; i++)
                {
                    // Each By list is validated as an attribute list holding any number of names.
                    validated = GetTokensForAttributeList(prepareAttributeListToParse(lstBy[i]), false, out subExpBy);
                    if (validated)
                        completedExpressionBy.Add(subExpBy);
                    else
                        throw new Exception("Invalid Expression");
                }

                CaldaTro.Common.Objects.Attribute att;
                for (int i = 0; i < lstWeightedBy.Count; i++)
                {
                    // A WeightedBy list must hold a single attribute, and that attribute must be
                    // NUMERIC or INTEGER; anything else is rejected.
                    validated = GetTokensForAttributeList(prepareAttributeListToParse(lstWeightedBy[i]), true, out subExpWeightedBy);
                    if (validated)
                    {
                        att = null;
                        foreach (TokenData td in subExpWeightedBy)
                        {
                            // Only the first token's Id is read, which is enough because the
                            // single-attribute check allows at most one name.
                            att = CaldaTro.Common.Objects.Attribute.Get(m_Structure.KBObject.Model, td.Id);
                            break;
                        }
                        if (att.Type == eDBType.NUMERIC || att.Type == eDBType.INTEGER)
                            completedExpressionWeightedBy.Add(subExpWeightedBy);
                        else
                            throw new Exception("Invalid Expression");
                    }
                    else
                        throw new Exception("Invalid Expression");
                }

                // Merge loop: a "+" operator is held in plusTk rather than emitted. If the next
                // token is a where, WeightedBy or By constant, the pair is replaced by the
                // clause's marker token and tokens; otherwise the held "+" and the current token
                // are both emitted.
                TokenData plusTk = null;
                TokenData specialTk = null;
                System.Collections.Generic.IEnumerable<TokenData> toBeAdded = null;
                bool addPars = false;
                // i1, i2 and i3 point at the next unused where, By and WeightedBy entries; each
                // constant of a kind uses one entry in order of appearance, matching the
                // left-to-right order in which they were recorded.
                int i1 = 0, i2 = 0, i3 = 0;
                foreach (TokenData t in tokens)
                {
                    if (plusTk != null)
                    {
                        if (t.Token == Token.Constant)
                        {
                            if (t.Word == Replacements.Where || t.Word == Replacements.WeightedBy || t.Word == Replacements.By)
                            {
                                specialTk = null;
                                toBeAdded = null;
                                addPars = false;
                                if (t.Word == Replacements.Where)
                                {
                                    specialTk = TokensHelper.getWhereTokenData();
                                    toBeAdded = completedExpressionWhere[i1];
                                    addPars = false;
                                    i1++;
                                }
                                else if (t.Word == Replacements.WeightedBy)
                                {
                                    specialTk = TokensHelper.getWeightedByTokenData();
                                    toBeAdded = completedExpressionWeightedBy[i3];
                                    // By and WeightedBy lists lost their parentheses in
                                    // prepareAttributeListToParse, so they are wrapped again here;
                                    // where tokens are added without parentheses.
                                    addPars = true;
                                    i3++;
                                }
                                else if (t.Word == Replacements.By)
                                {
                                    specialTk = TokensHelper.getByTokenData();
                                    toBeAdded = completedExpressionBy[i2];
                                    addPars = true;
                                    i2++;
                                }
                                lstTokens.Add(specialTk);
                                if (addPars)
                                    lstTokens.Add(TokensHelper.getOpenParTokenData());
                                foreach (TokenData tk in toBeAdded)
                                    lstTokens.Add(tk);
                                if (addPars)
                                    lstTokens.Add(TokensHelper.getCloseParTokenData());
                                plusTk = null;
                                continue;
                            }
                        }
                        // The next token is not a clause constant, so the held "+" was real
                        // addition and goes out just before the current token.
                        lstTokens.Add(plusTk);
                        lstTokens.Add(t);
                        plusTk = null;
                    }
                    else
                    {
                        // Whether a "+" belongs in the output is known only from the token after
                        // it, so it is held until then.
                        plusTk = (t.Token == Token.Operator && t.Word == "+") ? t : null;
                        if (plusTk == null)
                            lstTokens.Add(t);
                    }
                }

                return lstTokens;
            }
            // Reached when the remainder with the constants in place fails validation.
            throw new Exception("Invalid Expression");
        }

        /// <summary>
        /// Validates a condition that may contain sum, average, count, max or min calls and an IN
        /// subquery with a where, and returns its token list. Each aggregation call becomes
        /// "'%dummyExpression%' + name" and the subquery body becomes a Replacements constant. The
        /// rest is validated as a plain condition, each piece is validated on its own, and the
        /// constants are swapped back for the pieces' tokens.
        /// </summary>
        public List<TokenData> GetTokensForConditionWithAggregationsAndSubqueries(List<string> condition)
        {
            List<TokenData> lstTokens = new List<TokenData>();
            List<List<string>> lstReplaces;
            List<System.Collections.Generic.IEnumerable<TokenData>> completedExpression = new List<System.Collections.Generic.IEnumerable<TokenData>>();

            condition = replaceAggregationsAndSubqueriesWithDummy(condition, out lstReplaces);
            System.Collections.Generic.IEnumerable<TokenData> tokens;
            bool validated = GetTokensForSimpleCondition(condition, out tokens);
            if (validated)
            {                
                // Pieces keep the order in which replaceAggregationsAndSubqueriesWithDummy
                // recorded them: every sum call first, then average, count, max and min, and the
                // subquery last.
                for (int i = 0; i < lstReplaces.Count; i++)
                {
                    List<TokenData> subExp = new List<TokenData>();
                    // A piece that starts with "in (" and has where before its first ")" is a
                    // subquery body. The in, the "(" and the last token are stripped, the rest is
                    // split at top-level commas, and each part is parsed recursively as an
                    // expression with where, By or WeightedBy; the parts are joined again with
                    // comma tokens.
                    if (IsInSubqueryCondition(lstReplaces[i], 0))
                    {
                        lstReplaces[i].RemoveAt(0);
                        lstReplaces[i].RemoveAt(0);
                        lstReplaces[i].RemoveAt(lstReplaces[i].Count - 1);
                        subExp = new List<TokenData>();
                        try
                        {
                            List<List<string>> subSelectQueryStructure = SplitTokenList(lstReplaces[i], ",");
                            List<TokenData> subExpAux = new List<TokenData>();
                            foreach (List<string> sqs in subSelectQueryStructure)
                            {
                                if (subExpAux.Count > 0)
                                    subExpAux.Add(TokensHelper.getCommaTokenData());
                                // subExp is overwritten for each part; only subExpAux collects the
                                // joined result.
                                subExp = GetTokensForExpresionWithWhereWeightedByOrBy(sqs);
                                subExpAux.AddRange(subExp);
                            }
                            completedExpression.Add(subExpAux);
                        }
                        catch(Exception)
                        {
                            throw new Exception("Invalid Expression");
                        }
                    }
                    else
                    {
                        System.Collections.Generic.IEnumerable<TokenData> subTokens;
                        // Any other piece is an aggregation call such as "sum ( Price )" and is
                        // validated as a plain expression.
                        validated = GetTokensForSimpleExpression(lstReplaces[i], out subTokens);
                        if (validated)
                        {
                            List<TokenData> lstExp = new List<TokenData>();
                            foreach (TokenData t in subTokens)
                                lstExp.Add(t);
                            completedExpression.Add(lstExp);
                        }
                        else
                            throw new Exception("Invalid Expression");
                    }
                }
                // replaceIndex moves through completedExpression one entry per constant met in the
                // stream; c counts the tokens still to be skipped.
                int replaceIndex = 0, c = 0;
                foreach (TokenData t in tokens)
                {
                    if (c > 0)
                    {
                        c--;
                        continue;
                    }
                    if (t.Token == Token.Constant)
                    {
                        if (t.Word == Replacements.Expression || t.Word == Replacements.Subquery)
                        {
                            foreach (TokenData newT in completedExpression[replaceIndex])
                                lstTokens.Add(newT);
                            replaceIndex++;
                            // An aggregation constant was followed in the text by "+" and the
                            // inserted name, so the next two tokens are skipped. A subquery
                            // constant sits between "in (" and ")", which stay, so nothing is
                            // skipped. Example: "sum ( Price ) > 10" was validated as
                            // "'%dummyExpression%' + A > 10" and is emitted as the sum tokens
                            // followed by "> 10".
                            if (t.Word == Replacements.Expression)
                                c = 2;
                            else
                                c = 0;
                            continue;
                        }
                    }
                    lstTokens.Add(t);
                }

                return lstTokens;
            }
            // Reached when the condition with the constants in place fails validation.
            throw new Exception("Invalid Expression");
        }

        /// <summary>
        /// Splits at delimiter tokens outside any parentheses and drops the delimiters. Example: "a
        /// , ( b , c ) , d" gives [a], [( b , c )] and [d]. An empty part left at the end is not
        /// added.
        /// </summary>
        private List<List<string>> SplitTokenList(List<string> tokens, string delimiter)
        {
            List<List<string>> results = new List<List<string>>();
            List<string> partitionOfTokens = new List<string>();
            int level = 0;
            foreach (string tk in tokens)
            {
                if (tk == "(")
                    level++;
                if (tk == ")")
                    level--;
                if (level == 0 && tk == delimiter)
                {
                    results.Add(partitionOfTokens);
                    partitionOfTokens = new List<string>();
                }
                else
                    partitionOfTokens.Add(tk);
            }
            if (partitionOfTokens.Count > 0)
                results.Add(partitionOfTokens);
            return results;
        }

        private bool IsInSubqueryCondition(List<string> expression, int inPos)
        {
            // IndexOf finds only the first where and the first ")"; both are -1 when absent, which
            // fails the test below.
            int whereTokenPos = expression.IndexOf("where");
            int closePar = expression.IndexOf(")");
            // Requires lowercase in at inPos followed by "(", a where after position 0 and the
            // first ")" after that where. The exact lowercase matches rely on NormalizeToken
            // having lowercased these keywords.
            if (inPos + 1 < expression.Count && expression[inPos] == "in" && expression[inPos + 1] == "(" && whereTokenPos > 0 && closePar > whereTokenPos)
                return true;
            return false;
        }

        /// <summary>
        /// Replaces each where clause with "+ '%dummyWhere%'". With keepReading, the clause runs
        /// until the parenthesis around it closes, until a By or WeightedBy constant follows at its
        /// own level, or until the list ends. Example: "sum ( Price where Qty &gt; 1 )" becomes
        /// "sum ( Price + '%dummyWhere%' )" and "where Qty &gt; 1" is recorded.
        /// </summary>
        private List<string> replaceConditionsWithDummy(List<string> expression, out List<List<string>> lstReplacements)
        {
            List<string> replaceSubList = new List<string>() { "+", Replacements.Where };
            lstReplacements = new List<List<string>>();

            expression = ReplaceSubListOfTokens(expression, "where", "", true, replaceSubList, ref lstReplacements);

            return expression;
        }

        /// <summary>
        /// Replaces each WeightedBy keyword, with the parenthesized group or the single token after
        /// it, by "+ '%dummyWeightedBy%'".
        /// </summary>
        private List<string> replaceWeightedByWithDummy(List<string> expression, out List<List<string>> lstReplacements)
        {
            List<string> replaceSubList = new List<string>() { "+", Replacements.WeightedBy };
            lstReplacements = new List<List<string>>();

            expression = ReplaceSubListOfTokens(expression, "WeightedBy", "", false, replaceSubList, ref lstReplacements);

            return expression;
        }

        /// <summary>
        /// Same for By. The match compares whole tokens in any case, so a WeightedBy token is never
        /// taken for By.
        /// </summary>
        private List<string> replaceByWithDummy(List<string> expression, out List<List<string>> lstReplacements)
        {
            List<string> replaceSubList = new List<string>() { "+", Replacements.By };
            lstReplacements = new List<List<string>>();

            expression = ReplaceSubListOfTokens(expression, "By", "", false, replaceSubList, ref lstReplacements);

            return expression;
        }

        private List<string> replaceAggregationsAndSubqueriesWithDummy(List<string> condition, out List<List<string>> lstReplacements)
        {
            lstReplacements = new List<List<string>>();

            // Every aggregation call, a name directly followed by "(" through its matching ")", is
            // replaced by these three tokens. The condition parser accepts them as an operand
            // where the call stood. The list is shared by the five calls below; InsertRange copies
            // its items, so the shared list itself never changes.
            List<string> replaceSubList = new List<string>() { Replacements.Expression, "+", SomeAttName() };
            condition = ReplaceSubListOfTokens(condition, "sum", "(", false, replaceSubList, ref lstReplacements);
            condition = ReplaceSubListOfTokens(condition, "average", "(", false, replaceSubList, ref lstReplacements);
            condition = ReplaceSubListOfTokens(condition, "count", "(", false, replaceSubList, ref lstReplacements);
            condition = ReplaceSubListOfTokens(condition, "max", "(", false, replaceSubList, ref lstReplacements);
            condition = ReplaceSubListOfTokens(condition, "min", "(", false, replaceSubList, ref lstReplacements);

            // Only an IN whose left operand is the single token at position 0 is checked, as in "X
            // in ( ... where ... )".
            if (IsInSubqueryCondition(condition, 1))
            {
                // The replacement keeps "in (" and ")" and leaves only the body as a constant.
                // Because it starts with "in (" again, the next search finds the same position and
                // ReplaceSubListOfTokens stops after one replacement.
                List<string> replaceSubList2 = new List<string>() { "in", "(", Replacements.Subquery, ")" };
                condition = ReplaceSubListOfTokens(condition, "in", "(", false, replaceSubList2, ref lstReplacements);
            }

            return condition;
        }

        /// <summary>
        /// Finds the first token equal to firstToken in any case, optionally followed by
        /// secondToken, and collects it with the tokens after it; returns its index or -1. Without
        /// keepReading, collecting stops once parentheses balance again after at least one token,
        /// so "sum ( a ( b ) )" yields the whole call and "By X" yields two tokens. With
        /// keepReading it runs until a ")" closes a parenthesis opened before the keyword, or until
        /// a "+" at the keyword's level precedes a By or WeightedBy constant; the stop token is not
        /// collected.
        /// </summary>
        private int SearchSubListOfTokens(List<string> tokens, string firstToken, string secondToken, bool keepReading, out List<string> subList)
        {
            int firstTokenPos = -1;
            string currentToken, nextToken;
            int level = 0;
            subList = new List<string>();
            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                // Past the end nextToken is empty, so a match that needs a secondToken cannot be
                // the last token.
                nextToken = i + 1 < tokens.Count ? tokens[i + 1] : "";

                if (firstTokenPos < 0)
                {
                    if (currentToken.ToUpper() == firstToken.ToUpper())
                    {
                        if (secondToken == "" || nextToken.ToUpper() == secondToken.ToUpper())
                        {
                            firstTokenPos = i;
                            subList.Add(currentToken);
                        }
                    }
                }
                else
                {
                    if (currentToken == "(")
                        level++;
                    if (currentToken == ")")
                        level--;

                    if ((level == -1 && keepReading != false) || (level == 0 && keepReading != false && currentToken == "+" && (nextToken == Replacements.By || nextToken == Replacements.WeightedBy)))
                        break;
                    else
                    {
                        subList.Add(currentToken);

                        if (level == 0 && !keepReading)
                            break;
                    }
                }
            }
            return firstTokenPos;
        }

        /// <summary>
        /// Replaces the first match with replaceSubList again and again, recording each removed
        /// sub-list in lstReplacements in the order replaced. The tokens list is changed in place
        /// and also returned. When a search returns the same position as the one before, the loop
        /// stops, which ends it when replaceSubList itself starts with a match, as the IN subquery
        /// replacement does.
        /// </summary>
        private List<string> ReplaceSubListOfTokens(List<string> tokens, string firstToken, string secondToken, bool keepReading, List<string> replaceSubList, ref List<List<string>> lstReplacements)
        {
            bool finish = false;
            int firstTokenPos, oldFirstTokenPos = -1;
            List<string> subList;
            while (!finish)
            {
                firstTokenPos = SearchSubListOfTokens(tokens, firstToken, secondToken, keepReading, out subList);
                if (firstTokenPos != oldFirstTokenPos)
                {
                    if (firstTokenPos < 0)
                        finish = true;
                    else
                    {
                        tokens.RemoveRange(firstTokenPos, subList.Count);
                        tokens.InsertRange(firstTokenPos, replaceSubList);
                        lstReplacements.Add(subList);
                    }
                    oldFirstTokenPos = firstTokenPos;
                }
                else
                    finish = true;
            }
            return tokens;
        }

        /// <summary>
        /// Public entry that returns tokens instead of a QueryElement: after PrimaryParse, filters
        /// take the condition path and everything else the expression path. Failures surface as the
        /// Invalid Expression exception, not wrapped.
        /// </summary>
        public IEnumerable<TokenData> GetQueryElementExpressionTokens(string token, bool isFilter)
        {
            string normalizedExpression;
            List<string> gxExpression;
            PrimaryParse(token, out normalizedExpression, out gxExpression);
            IEnumerable<TokenData> tokens = isFilter ? GetTokensForConditionWithAggregationsAndSubqueries(gxExpression) : GetTokensForExpresionWithWhereWeightedByOrBy(gxExpression);
            return tokens;
        }

        /// <summary>
        /// The steps run in a fixed order: brackets first, so the later steps find "("; ranges
        /// before FixNotInList, so NOT still sits next to IN when a range is detected.
        /// </summary>
        private void FixOldSyntax(ref List<string> tokens)
        {
            //Replacing squared brackets with round parenthesis
            //            in case of using IN SET Operator
            FixSquareBrackets(ref tokens);

            //Replacing INTERVAL like IN ( 0 TO 2 ) or NOT IN ( 0 TO 2 ) with (att >= 0 AND att <= 2) and (att < 0 OR att > 2)
            FixIntervals(ref tokens);

            //Replacing Attr NOT IN with NOT Attr IN
            FixNotInList(ref tokens);

            //Replacing Attr IS [NOT] NULL with [NOT] ISNULL(Attr)
            FixIsNull(ref tokens);

            //Replacing NOT LIKE  with NOT ...
            FixNotLike(ref tokens);

            // Rewrites "&P . IsEmpty ( )" on a collection parameter into "&P . Count = 0".
            FixCollectionIsEmpty(ref tokens);
        }

        /// <summary>
        /// Runs after FixOldSyntax, so it sees round parentheses and NOT already moved in front of
        /// the operand.
        /// </summary>
        private void FixShouldBeValidSyntax(ref List<string> tokens)
        {
            //Replacing XX IN (a, b, c, ..., d) with ( XX = a OR XX = b OR XX = .... OR XX = d ) 
            //            for attributes of date, time or boolean type, or when the list holds a parameter
            FixNotValidINByDataType(ref tokens);
        }

        /// <summary>
        /// Replaces each "[" with "(" and each "]" with ")" in place; the pairs are not checked
        /// against each other.
        /// </summary>
        private void FixSquareBrackets(ref List<string> tokens)
        {
            string currentToken;
            int i;
            for (i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                if (currentToken == "[")
                {
                    tokens.RemoveAt(i);
                    tokens.Insert(i, "(");
                }
                else if (currentToken == "]")
                {
                    tokens.RemoveAt(i);
                    tokens.Insert(i, ")");
                }
            }
        }

        /// <summary>
        /// For "X in ( a TO b )" builds "( X &gt;= a and X &lt;= b )", and for "X not in ( a TO b
        /// )" builds "( X &lt; a or X &gt; b )". Each bound must be a single token, so the pattern
        /// spans exactly the tokens from the one before IN through ")".
        /// </summary>
        private void FixIntervals(ref List<string> tokens)
        {
            string currentToken, lastToken1, lastToken2, nextToken1, nextToken2, nextToken3, nextToken4, nextToken5;
            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                if (currentToken.ToUpper() == "IN")
                {
                    lastToken1 = i - 1 >= 0 ? tokens[i - 1] : "";
                    lastToken2 = i - 2 >= 0 ? tokens[i - 2] : "";
                    nextToken1 = i + 1 < tokens.Count ? tokens[i + 1] : "";
                    nextToken2 = i + 2 < tokens.Count ? tokens[i + 2] : "";
                    nextToken3 = i + 3 < tokens.Count ? tokens[i + 3] : "";
                    nextToken4 = i + 4 < tokens.Count ? tokens[i + 4] : "";
                    nextToken5 = i + 5 < tokens.Count ? tokens[i + 5] : "";
                    if (nextToken1 == "(" && nextToken3.ToUpper() == "TO" && nextToken5 == ")")
                    {
                        string att = lastToken1.ToUpper() == "NOT" ? lastToken2 : lastToken1;
                        bool isNot = lastToken1.ToUpper() == "NOT";
                        List<string> AttCriteria = new List<string>();
                        if (isNot)
                        {
                            AttCriteria.Add("(");
                            AttCriteria.Add(att);
                            AttCriteria.Add("<");
                            AttCriteria.Add(nextToken2);
                            AttCriteria.Add("or");
                            AttCriteria.Add(att);
                            AttCriteria.Add(">");
                            AttCriteria.Add(nextToken4);
                            AttCriteria.Add(")");
                        }
                        else
                        {
                            AttCriteria.Add("(");
                            AttCriteria.Add(att);
                            AttCriteria.Add(">=");
                            AttCriteria.Add(nextToken2);
                            AttCriteria.Add("and");
                            AttCriteria.Add(att);
                            AttCriteria.Add("<=");
                            AttCriteria.Add(nextToken4);
                            AttCriteria.Add(")");
                        }

                        // RemoveRange takes seven tokens starting just before IN: X or NOT, in,
                        // "(", a, TO, b and ")". With NOT the attribute at i - 2 is removed too
                        // and the new tokens go in at i - 2. Example: "Age not in ( 18 TO 65 )"
                        // becomes "( Age < 18 or Age > 65 )".
                        tokens.RemoveRange(i - 1, 7);
                        if (isNot)
                            tokens.RemoveAt(i - 2);
                        if (isNot)
                            tokens.InsertRange(i - 2, AttCriteria);
                        else
                            tokens.InsertRange(i - 1, AttCriteria);
                    }
                }
            }
        }

        /// <summary>
        /// Moves NOT in front of the operand: "X not in ( ... )" becomes "not X in ( ... )". This
        /// needs a non-empty token two places before IN.
        /// </summary>
        private void FixNotInList(ref List<string> tokens)
        {
            string currentToken, lastToken1, lastToken2;
            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                if (currentToken.ToUpper() == "IN")
                {
                    lastToken1 = i - 1 >= 0 ? tokens[i - 1] : "";
                    lastToken2 = i - 2 >= 0 ? tokens[i - 2] : "";
                    if (lastToken1.ToUpper() == "NOT" && lastToken2 != "")
                    {
                        List<string> AttCriteria = new List<string>();
                        AttCriteria.Add("not");
                        AttCriteria.Add(lastToken2);

                        tokens.RemoveRange(i - 2, 2);
                        tokens.InsertRange(i - 2, AttCriteria);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites "X is null" into "isnull ( X )" and "X is not null" into "not isnull ( X )".
        /// </summary>
        private void FixIsNull(ref List<string> tokens)
        {
            string currentToken, lastToken1, nextToken1, nextToken2;
            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                if (currentToken.ToUpper() == "IS")
                {
                    lastToken1 = i - 1 >= 0 ? tokens[i - 1] : "";
                    nextToken1 = i + 1 < tokens.Count ? tokens[i + 1] : "";
                    nextToken2 = i + 2 < tokens.Count ? tokens[i + 2] : "";
                    if (nextToken1.ToUpper() == "NULL" || nextToken2.ToUpper() == "NULL")
                    {
                        bool isNot = nextToken1.ToUpper() == "NOT";
                        List<string> NullCriteria = new List<string>();
                        if (isNot)
                            NullCriteria.Add("not");
                        NullCriteria.Add("isnull");
                        NullCriteria.Add("(");
                        NullCriteria.Add(lastToken1);
                        NullCriteria.Add(")");

                        // With NOT, the null at i + 2 is removed first, so the RemoveRange that
                        // follows, which takes X, is and not from i - 1, still finds them at the
                        // same indices. Without NOT the three tokens removed are X, is and null.
                        if (isNot)
                            tokens.RemoveAt(i + 2);
                        tokens.RemoveRange(i - 1, 3);
                        tokens.InsertRange(i - 1, NullCriteria);
                    }
                }
            }
        }

        /// <summary>
        /// Moves NOT in front of the operand: "X not like 'a%'" becomes "not X like 'a%'". The four
        /// tokens from X through the pattern are removed and rebuilt.
        /// </summary>
        private void FixNotLike(ref List<string> tokens)
        {
            string currentToken, lastToken1, lastToken2, nextToken1;
            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                if (currentToken.ToUpper() == "LIKE")
                {
                    lastToken1 = i - 1 >= 0 ? tokens[i - 1] : "";
                    lastToken2 = i - 2 >= 0 ? tokens[i - 2] : "";
                    nextToken1 = i + 1 < tokens.Count ? tokens[i + 1] : "";
                    if (lastToken1.ToUpper() == "NOT")
                    {
                        List<string> NotLikeCriteria = new List<string>();
                        NotLikeCriteria.Add("not");
                        NotLikeCriteria.Add(lastToken2);
                        NotLikeCriteria.Add("like");
                        NotLikeCriteria.Add(nextToken1);

                        tokens.RemoveRange(i - 2, 4);
                        tokens.InsertRange(i - 2, NotLikeCriteria);
                    }
                }
            }
        }

        private void FixCollectionIsEmpty(ref List<string> tokens)
        {
            string currentToken, lastToken1, lastToken2, nextToken1, nextToken2;
            QueryParameter param;
            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                if (currentToken.ToUpper() == "ISEMPTY")
                {
                    lastToken1 = i - 1 >= 0 ? tokens[i - 1] : "";
                    lastToken2 = i - 2 >= 0 ? tokens[i - 2] : "";
                    nextToken1 = i + 1 < tokens.Count ? tokens[i + 1] : "";
                    nextToken2 = i + 2 < tokens.Count ? tokens[i + 2] : "";

                    if (lastToken1 == "." && nextToken1 == "(" && nextToken2 == ")")
                    {
                        // The parameter is looked up with "&" removed; other names and parameters
                        // that are not collections are left as they are. Example: "&Ids . IsEmpty
                        // ( )" becomes "&Ids . Count = 0".
                        param = m_Structure.GetParameter(lastToken2.Replace("&", ""));
                        if (param != null && param.IsCollection)
                        {
                            List<string> CollCriteria = new List<string>();
                            CollCriteria.Add(".");
                            CollCriteria.Add("Count");
                            CollCriteria.Add("=");
                            CollCriteria.Add("0");
                            // The four tokens replaced are ".", IsEmpty, "(" and ")"; the
                            // parameter token before them stays.
                            tokens.RemoveRange(i - 1, 4);
                            tokens.InsertRange(i - 1, CollCriteria);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Items are gathered from the token after "(" up to the first ")", skipping commas, and
        /// the attribute's type is checked only after the list has been read.
        /// </summary>
        private void FixNotValidINByDataType(ref List<string> tokens)
        {
            string currentToken, lastToken1, nextToken1, validName;
            for (int i = 0; i < tokens.Count; i++)
            {
                currentToken = tokens[i];
                if (currentToken.ToUpper() == "IN")
                {
                    lastToken1 = i - 1 >= 0 ? tokens[i - 1] : "";
                    nextToken1 = i + 1 < tokens.Count ? tokens[i + 1] : "";
                    if (nextToken1 == "(")
                    {
                        int j = i + 2;
                        bool finish = false;
                        List<string> lstSets = new List<string>();
                        bool isCollection = false;
                        // The list must be closed by a ")" before the tokens end, because this
                        // loop reads until it finds one.
                        while (!finish)
                        {
                            string currentInternalToken = tokens[j];
                            // isCollection becomes true as soon as any item names a query
                            // parameter, whatever that parameter's type.
                            if (IsValidParameter(currentInternalToken, out validName))
                                isCollection = true;
                            if (currentInternalToken != "," && currentInternalToken != ")")
                            {                                
                                lstSets.Add(currentInternalToken);
                            }
                            if (currentInternalToken == ")")
                                finish = true;
                            j++;
                        }
                        if (IsValidAttribute(lastToken1, out validName))
                        {
                            CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(m_Structure.Model, lastToken1);
                            if (att.Type == eDBType.DATETIME || att.Type == eDBType.BOOLEAN || att.Type == eDBType.DATE || att.Type == eDBType.TIME || isCollection)
                            {
                                List<string> newTokens = new List<string>();
                                newTokens.Add("(");
                                foreach (string newSetItem in lstSets)
                                {
                                    // "or" goes before every item but the first, which is known
                                    // because newTokens then holds more than the opening "(".
                                    if (newTokens.Count > 1)
                                        newTokens.Add("or");
                                    newTokens.Add(lastToken1);
                                    newTokens.Add("=");
                                    newTokens.Add(newSetItem);
                                }
                                newTokens.Add(")");
                                // The count assumes single-token items separated by commas: X, in,
                                // "(", n items, n - 1 commas and ")" make 2n + 3 tokens. Example:
                                // "Birth in ( d1 , d2 )" has 7 tokens and becomes "( Birth = d1 or
                                // Birth = d2 )".
                                tokens.RemoveRange(i - 1, 2 * lstSets.Count + 3);
                                tokens.InsertRange(i - 1, newTokens);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two passes then rework the SplitInTokens output. The first joins ". and .", ". or ." and
        /// ". not ." triples into one token such as ".and."; the second joins a decimal point with
        /// the digits after it and a unary minus with its number.
        /// </summary>
        public List<string> StringToTokens(String expression)
        {
            //Separates in tokens considering relational
            //      operators, parenthesis and commas as tokens also
            List<string> expressionTokens = SplitInTokens(expression);
            for (int i = 0; i < expressionTokens.Count; i++)
            {
                string lastToken = i - 1 >= 0 ? expressionTokens[i - 1] : "";
                string currentToken = expressionTokens[i];
                string nextToken = i + 1 < expressionTokens.Count ? expressionTokens[i + 1] : "";
                if (lastToken == ".")
                {
                    if ((currentToken.ToUpper() == "AND" || currentToken.ToUpper() == "OR" || currentToken.ToUpper() == "NOT"))
                    {
                        if (nextToken == ".")
                        {
                            List<string> newTokens = JoinTokensByLogicalOperator(lastToken, currentToken, nextToken);

                            // JoinTokensByLogicalOperator always returns one token, so this branch
                            // always runs. The three source tokens are removed from the right end
                            // first so lower indices stay valid, and the joined token goes where
                            // the first one was.
                            if (newTokens.Count < 3)
                            {
                                if (i + 1 < expressionTokens.Count)
                                    expressionTokens.RemoveAt(i + 1);
                                expressionTokens.RemoveAt(i);
                                if (i - 1 >= 0)
                                    expressionTokens.RemoveAt(i - 1);
                                expressionTokens.InsertRange(i - 1 > 0 ? i - 1 : 0, newTokens);
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < expressionTokens.Count; i++)
            {
                string lastToken = i - 1 >= 0 ? expressionTokens[i - 1] : "";
                string currentToken = expressionTokens[i];
                string nextToken = i + 1 < expressionTokens.Count ? expressionTokens[i + 1] : "";
                // Together with the test below, this acts only where the current token is "." or
                // "-" and the next one is neither. Example: "3" "." "14" becomes "3.14"; ">" "-"
                // "5" becomes ">" "-5"; "A" "-" "5" stays three tokens.
                if (currentToken == "." || currentToken == "-" || nextToken == "." || nextToken == "-")
                {
                    if (nextToken != "." && nextToken != "-")
                    {
                        List<string> newTokens;
                        if (currentToken == ".")
                            newTokens = JoinTokensByDecimalPoint(lastToken, currentToken, nextToken);
                        else
                            newTokens = JoinTokensByMinusSign(lastToken, currentToken, nextToken);

                        // A result with fewer than three tokens means something was joined; a
                        // three-token result is the input unchanged and is left in place.
                        if (newTokens.Count < 3)
                        {
                            if (i + 1 < expressionTokens.Count)
                                expressionTokens.RemoveAt(i + 1);
                            expressionTokens.RemoveAt(i);
                            if (i - 1 >= 0)
                                expressionTokens.RemoveAt(i - 1);
                            expressionTokens.InsertRange(i - 1 > 0 ? i - 1 : 0, newTokens);
                        }
                    }
                }
            }
            return expressionTokens;
        }

        /// <summary>
        /// Splits text into tokens character by character. Spaces separate tokens and are dropped;
        /// text from ", ' or # through the same character is one token, quotes included; a run of
        /// digits is one token. A name starts with a letter, _ or &amp; and goes on with letters,
        /// digits and _, and a relational operator starts with &gt; or &lt; and takes any further
        /// &gt;, &lt; or =. Every other character is a token by itself. Example: "Price&gt;=10 and
        /// &amp;Cust='A'" gives Price, &gt;=, 10, and, &amp;Cust, =, 'A'.
        /// </summary>
        private List<string> SplitInTokens(String expression)
        {
            List<string> expressionTokens = new List<string>();
            bool withinConstant = false;
            bool withinNumber = false;
            bool withinName = false;
            bool withinSpace = false;
            bool withinRelationalOperator = false;
            char currentDelimiter = ' ';
            string currentToken = "";

            foreach (char c in expression.ToCharArray())
            {
                //If I am whithin space, I need to finish before I start reading something else...
                if (withinSpace)
                {
                    if (c != ' ')
                    {
                        withinSpace = false;
                        currentToken = c.ToString();
                        setFlags(c, out withinSpace, out withinConstant, out withinName, out withinNumber, out withinRelationalOperator, out currentDelimiter);
                    }
                }
                //If I was reading an actual constant, I need to finish before I start reading something else...
                else if (withinConstant)
                {
                    // Only the character that opened the constant closes it; other quote
                    // characters inside are kept as text.
                    if (c == currentDelimiter)
                    {
                        withinConstant = false;
                        currentToken += c;
                        if (currentToken != "")
                            expressionTokens.Add(currentToken);
                        currentToken = "";
                        // '\0' falls into the last branch of setFlags and clears every flag, so
                        // the next character starts a new token.
                        setFlags('\0', out withinSpace, out withinConstant, out withinName, out withinNumber, out withinRelationalOperator, out currentDelimiter);
                    }
                    else
                    {
                        currentToken += c;
                    }
                }
                //If I was reading a number from user, I need to finish before I start reading something else...
                else if (withinNumber)
                {
                    if (Char.IsDigit(c))
                    {
                        currentToken += c;
                    }
                    else
                    {
                        withinNumber = false;
                        if (currentToken != "")
                            expressionTokens.Add(currentToken);
                        currentToken = c.ToString();
                        setFlags(c, out withinSpace, out withinConstant, out withinName, out withinNumber, out withinRelationalOperator, out currentDelimiter);
                    }
                }
                //If I was reading a name from user, I need to finish before I start reading something else...
                else if (withinName)
                {
                    if (Char.IsLetter(c) || Char.IsNumber(c) || c == '_')
                    {
                        currentToken += c;
                    }
                    else
                    {
                        withinName = false;
                        if (currentToken != "")
                            expressionTokens.Add(currentToken);
                        currentToken = c.ToString();
                        setFlags(c, out withinSpace, out withinConstant, out withinName, out withinNumber, out withinRelationalOperator, out currentDelimiter);
                    }
                }
                //If I was reading a relational operator, I need to finish before I start reading something else...
                else if (withinRelationalOperator)
                {
                    if (c == '>' || c == '<' || c == '=')
                    {
                        currentToken += c;
                    }
                    else
                    {
                        withinRelationalOperator = false;
                        if (currentToken != "")
                            expressionTokens.Add(currentToken);
                        currentToken = c.ToString();
                        setFlags(c, out withinSpace, out withinConstant, out withinName, out withinNumber, out withinRelationalOperator, out currentDelimiter);
                    }
                }
                else
                {
                    // No mode is active after a single-character token or a closed constant, so
                    // the pending token, if any, is emitted and the character starts the next one.
                    if (currentToken != "")
                        expressionTokens.Add(currentToken);
                    currentToken = c.ToString();
                    setFlags(c, out withinSpace, out withinConstant, out withinName, out withinNumber, out withinRelationalOperator, out currentDelimiter);
                }
            }

            // Flushes the token still being built when the text ends, such as a trailing name or
            // number.
            if (currentToken != "")
                expressionTokens.Add(currentToken);
            return expressionTokens;
        }

        /// <summary>
        /// Maps the first character of a new token to a scanning mode: one flag, or none for
        /// single-character tokens, is set, and currentDelimiter holds the opening quote only for
        /// constants.
        /// </summary>
        private void setFlags(char c, out bool withinSpace, out bool withinConstant, out bool withinName, out bool withinNumber, out bool withinRelationalOperator, out char currentDelimiter)
        {
            //Based on the current character, I will update flags to read it based on it's correct type of char
            if (c == ' ')
            {
                //If I am a space, I just turn on the space flag
                withinSpace = true;
                withinConstant = false;
                withinName = false;
                withinNumber = false;
                withinRelationalOperator = false;
                currentDelimiter = '\0';
            }
            else if (c == '\"' || c == '\'' || c == '#')
            {
                //If I find a " or ' or #, I turn on the constant flag
                withinSpace = false;
                withinConstant = true;
                withinName = false;
                withinNumber = false;
                withinRelationalOperator = false;
                currentDelimiter = c;
            }
            else if (Char.IsLetter(c) || c == '_' || c == '&')
            {
                //If I find a letter or _ or &, I turn on the name flag
                withinSpace = false;
                withinConstant = false;
                withinName = true;
                withinNumber = false;
                withinRelationalOperator = false;
                currentDelimiter = '\0';
            }
            else if (Char.IsNumber(c))
            {
                //If I find a number, I turn on the number flag
                withinSpace = false;
                withinConstant = false;
                withinName = false;
                withinNumber = true;
                withinRelationalOperator = false;
                currentDelimiter = '\0';
            }
            else if (c == '>' || c == '<')
            {
                //If I find a relational operator, I turn on the relational operator flag
                withinSpace = false;
                withinConstant = false;
                withinName = false;
                withinNumber = false;
                withinRelationalOperator = true;
                currentDelimiter = '\0';
            }
            else
            {
                //If it is a different char, then I add it directly as a token
                withinSpace = false;
                withinConstant = false;
                withinName = false;
                withinNumber = false;
                withinRelationalOperator = false;
                currentDelimiter = '\0';
            }
        }

        /// <summary>
        /// Concatenates the three parts into one token, so ".", "and", "." gives ".and.".
        /// </summary>
        private List<string> JoinTokensByLogicalOperator(string tokenLeft, string tokenMiddle, string tokenRight)
        {
            List<string> newTokens = new List<string>();
            newTokens.Add(tokenLeft + tokenMiddle + tokenRight);
            return newTokens;
        }

        /// <summary>
        /// Returns one or two tokens when a point joins digits, and the same parts otherwise. With
        /// an integer or nothing on the left the whole number is joined ("3" "." "14" gives "3.14",
        /// "" "." "5" gives ".5"). With any other left token the point goes with the digits ("A"
        /// "." "5" gives "A", ".5"). If the right side is not an integer, as in "&amp;P" "."
        /// "Count", the parts come back as they were.
        /// </summary>
        private List<string> JoinTokensByDecimalPoint(string tokenLeft, string tokenMiddle, string tokenRight)
        {
            List<string> newTokens = new List<string>();
            bool isDecimalPointInNumber = false;
            if (tokenMiddle == ".")
            {
                long d;
                isDecimalPointInNumber = long.TryParse(tokenRight, out d);
            }
            if (isDecimalPointInNumber)
            {
                long d;
                // Example: "(" "-" "3" "." "14" first becomes "(" "-3"; when the point is reached,
                // long.TryParse accepts "-3", so the result is "-3.14".
                if (long.TryParse(tokenLeft, out d) || tokenLeft == "")
                {
                    newTokens.Add(tokenLeft + tokenMiddle + tokenRight);
                }
                else
                {
                    if (tokenLeft != "")
                        newTokens.Add(tokenLeft);
                    newTokens.Add(tokenMiddle + tokenRight);
                }
            }
            else
            {
                if (tokenLeft != "")
                    newTokens.Add(tokenLeft);
                newTokens.Add(tokenMiddle);
                if (tokenRight != "")
                    newTokens.Add(tokenRight);
            }
            return newTokens;
        }

        /// <summary>
        /// Treats the minus as a sign only before an integer and after nothing, a comparison
        /// operator, a comma or "(", returning for instance "&gt;" and "-5". In every other case
        /// the same tokens come back, so "A - 5" keeps its subtraction.
        /// </summary>
        private List<string> JoinTokensByMinusSign(string tokenLeft, string tokenMiddle, string tokenRight)
        {
            List<string> newTokens = new List<string>();
            bool isMinusInNumber = false;
            if (tokenMiddle == "-")
            {
                long d;
                isMinusInNumber = long.TryParse(tokenRight, out d);
            }
            if (isMinusInNumber)
            {
                if (tokenLeft == "" || tokenLeft == "=" || tokenLeft == ">" || tokenLeft == "<" || tokenLeft == ">=" || tokenLeft == "<=" || tokenLeft == "<>" || tokenLeft == "," || tokenLeft == "(")
                {
                    if (tokenLeft != "")
                        newTokens.Add(tokenLeft);
                    newTokens.Add(tokenMiddle + tokenRight);
                }
                else
                {
                    if (tokenLeft != "")
                        newTokens.Add(tokenLeft);
                    newTokens.Add(tokenMiddle);
                    if (tokenRight != "")
                        newTokens.Add(tokenRight);
                }
            }
            else
            {
                if (tokenLeft != "")
                    newTokens.Add(tokenLeft);
                newTokens.Add(tokenMiddle);
                if (tokenRight != "")
                    newTokens.Add(tokenRight);
            }
            return newTokens;
        }

        /// <summary>
        /// Rebuilds text with the spacing and normalization of TokensToStringMain and discards the
        /// normalized token list.
        /// </summary>
        internal string TokensToString(List<string> tokens)
        {
            List<string> ntokens;
            return TokensToStringMain(tokens, out ntokens);
        }

        internal string TokensToStringAndNormalize(List<string> tokens, out List<string> normalizedTokens)
        {
            return TokensToStringMain(tokens, out normalizedTokens);
        }

        /// <summary>
        /// Joins tokens into text, normalizing each one and adding a space only between two
        /// operands (numbers, names, parameters, constants), around not, and and or, after ")" or
        /// "]" before an operand, and after in, where or when before "(" or "[". Example: Price,
        /// &gt;, 10, AND, Qty, &lt;, 5 gives "Price&gt;10 and Qty&lt;5". The spacing test reads the
        /// tokens as given, not their normalized forms.
        /// </summary>
        private string TokensToStringMain(List<string> tokens, out List<string> normalizedTokens)
        {
            string expression = "";
            string lastToken = "";
            string normalizedToken = "";
            normalizedTokens = new List<string>();

            //Joins tokens with a space, except in these cases, words followed by parenthesis, NOT, AND or OR
            for (int i = 0; i < tokens.Count; i++)
            {
                string token = tokens[i];
                if (expression != "")
                {
                    // && binds tighter than ||, so the first two tests form one operand-operand
                    // pair and each later test alone is enough for a space.
                    if ((IsValidNumber(token) || IsValidNameOrParameter(token) || IsValidConstant(token)) &&
                            (IsValidNumber(lastToken) || IsValidNameOrParameter(lastToken) || IsValidConstant(lastToken)) ||
                        token.ToUpper() == "NOT" || token.ToUpper() == "AND" || token.ToUpper() == "OR" ||
                            lastToken.ToUpper() == "NOT" || lastToken.ToUpper() == "AND" || lastToken.ToUpper() == "OR" ||
                            (((lastToken == ")" || lastToken == "]") && (IsValidNameOrParameter(token) || IsValidNumber(token) || IsValidConstant(token))) ||
                                ((lastToken.ToUpper() == "IN" || lastToken.ToUpper() == "WHERE" || lastToken.ToUpper() == "WHEN") && (token == "(" || token == "["))))
                    {
                        expression += " ";
                    }
                    // Every token is normalized, so each one may lead to attribute and parameter
                    // lookups in the model.
                    normalizedToken = NormalizeToken(token);
                    expression += normalizedToken;
                    normalizedTokens.Add(normalizedToken);
                }
                else
                {
                    normalizedToken = NormalizeToken(token);
                    expression = normalizedToken;
                    normalizedTokens.Add(normalizedToken);
                }
                lastToken = token;
            }
            return expression;
        }

        /// <summary>
        /// Rebuilds text from the Word of each TokenData through TokensToString.
        /// </summary>
        internal string TokenDatasToString(List<TokenData> tokenDatas)
        {
            List<string> gxTokens = new List<string>();
            foreach (TokenData td in tokenDatas)
                gxTokens.Add(td.Word);
            return TokensToString(gxTokens);
        }

        /// <summary>
        /// decimal.TryParse with the current culture, so both integers and decimals count as
        /// numbers.
        /// </summary>
        private bool IsValidNumber(string s)
        {
            decimal d;
            return decimal.TryParse(s, out d);
        }

        /// <summary>
        /// True only for a non-empty string made of letters, digits and underscores.
        /// </summary>
        private bool IsValidName(string s)
        {
            if (s != "")
            {
                foreach (char c in s.ToCharArray())
                {
                    if (!Char.IsLetter(c) && !Char.IsNumber(c) && c != '_')
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Allows one leading "&amp;"; "&amp;" alone is rejected because the rest is empty.
        /// </summary>
        private bool IsValidNameOrParameter(string s)
        {
            if (s != "")
            {
                if (s.Substring(0, 1) == "&")
                {
                    return IsValidName(s.Substring(1, s.Length - 1));
                }
                return IsValidName(s);
            }
            return false;
        }

        /// <summary>
        /// Drops the first character, expected to be "&amp;", and looks the rest up among the
        /// structure's parameters; on success returns "&amp;" followed by the parameter's own name.
        /// </summary>
        private bool IsValidParameter(string s, out string normalizedName)
        {
            if (s != "")
            {
                QueryParameter param = m_Structure.GetParameter(s.Substring(1, s.Length - 1));
                if (param != null)
                {
                    normalizedName = "&" + param.Name;
                    return true;
                }
                normalizedName = "";
                return false;
            }
            else
            {
                normalizedName = "";
                return false;
            }
        }

        /// <summary>
        /// Tests the first and last characters separately against ", ' and #; the string must not
        /// be empty.
        /// </summary>
        private bool IsValidConstant(string s)
        {
            return (s.Substring(0, 1) == "\"" || s.Substring(0, 1) == "'" || s.Substring(0, 1) == "#") &&
                       (s.Substring(s.Length - 1, 1) == "\"" || s.Substring(s.Length - 1, 1) == "'" || s.Substring(s.Length - 1, 1) == "#");
        }

        /// <summary>
        /// Case-insensitive lookup in QueryLanguageParser.validFunctions that returns the list's
        /// own spelling.
        /// </summary>
        private bool IsValidFunction(string s, out string normalizedName)
        {
            foreach (string f in QueryLanguageParser.validFunctions)
            {
                if (f.ToUpper() == s.ToUpper())
                {
                    normalizedName = f;
                    return true;
                }
            }
            normalizedName = "";
            return false;
        }

        /// <summary>
        /// Spellings used only by normalization; the aggregation rewrite in
        /// replaceAggregationsAndSubqueriesWithDummy matches the names by its own strings.
        /// </summary>
        private static string[] validAggregations = { "Sum", "Average", "Count", "Max", "Min" };

        private bool IsValidAggregation(string s, out string normalizedName)
        {
            foreach (string f in validAggregations)
            {
                if (f.ToUpper() == s.ToUpper())
                {
                    normalizedName = f;
                    return true;
                }
            }
            normalizedName = "";
            return false;
        }

        /// <summary>
        /// Case-insensitive lookup in QueryLanguageParser.validMethods that returns the list's own
        /// spelling.
        /// </summary>
        private bool IsValidMethod(string s, out string normalizedName)
        {
            foreach (string f in QueryLanguageParser.validMethods)
            {
                if (f.ToUpper() == s.ToUpper())
                {
                    normalizedName = f;
                    return true;
                }
            }
            normalizedName = "";
            return false;
        }

        private bool IsValidAttribute(string s, out string normalizedName)
        {
            string att = GetAttributeByName(s);
            if (att != "")
            {
                normalizedName = att;
                return true;
            }
            normalizedName = "";
            return false;
        }

        /// <summary>
        /// Chooses one spelling per token, tried in order: keywords in lower case, constants and
        /// numbers unchanged, then function, aggregation, method, attribute and parameter names.
        /// The first match wins, so a name that is both a function and an attribute takes the
        /// function spelling. Tokens that match nothing come back as given.
        /// </summary>
        private string NormalizeToken(string token)
        {
            if (token.ToUpper() == "WHERE" || token.ToUpper() == "WHEN" || token.ToUpper() == "IN" || token.ToUpper() == "IS" ||
                    token.ToUpper() == "NULL" || token.ToUpper() == "LIKE" || token.ToUpper() == "NOT" || token.ToUpper() == "AND" ||
                        token.ToUpper() == "OR")
                return token.ToLower();
            else if (IsValidConstant(token) || IsValidNumber(token))
                return token;
            else
            {
                string normalizedExpression;
                bool valid = IsValidFunction(token, out normalizedExpression);
                if (valid)
                    return normalizedExpression;
                bool valid2 = IsValidAggregation(token, out normalizedExpression);
                if (valid2)
                    return normalizedExpression;
                bool valid3 = IsValidMethod(token, out normalizedExpression);
                if (valid3)
                    return normalizedExpression;
                bool valid4 = IsValidAttribute(token, out normalizedExpression);
                if (valid4)
                    return normalizedExpression;
                bool valid5 = IsValidParameter(token, out normalizedExpression);
                if (valid5)
                    return normalizedExpression;
            }
            return token;
        }

        /// <summary>
        /// normalizedExpression is the text rebuilt right after normalization, before any rewrite,
        /// while validGXExpression is the rewritten token list that the validation methods consume.
        /// </summary>
        public void PrimaryParse(string expression, out string normalizedExpression, out List<string> validGXExpression)
        {
            List<string> tokens = StringToTokens(expression);
            // The out argument replaces tokens with the normalized list, so the later exact
            // comparisons with in, where, when, and and or see lowercase keywords and model
            // spellings.
            normalizedExpression = TokensToStringAndNormalize(tokens, out tokens);
            FixOldSyntax(ref tokens);
            FixShouldBeValidSyntax(ref tokens);
            validGXExpression = tokens;
        }

        /// <summary>
        /// Quoted texts that take the place of cut-out clauses. Being quoted, each stays one token
        /// through tokenizing and normalization, and the engine returns it as a Constant whose Word
        /// is this exact text, which is how the merge loops find it.
        /// </summary>
        private class Replacements
        {
            public const string Where = "'%dummyWhere%'";
            public const string Expression = "'%dummyExpression%'";
            public const string WeightedBy = "'%dummyWeightedBy%'";
            public const string By = "'%dummyBy%'";
            public const string Subquery = "'%dummySubquery%'";
        }
    }
}
