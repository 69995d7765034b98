/*
 * Turns query-language text into QueryElement objects. The text can be a plain attribute
 * reference, a sum, count or average aggregation with an optional BY list, or a filter condition
 * that ends up as QueryRange entries, value lists or nested QueryFilterGroup trees. The public
 * Parse overloads dispatch on the ParserType fixed at construction. ParseQueryFilter reaches
 * ParseQueryElement through GetQueryQueryElement, and ParseQueryElement reaches filter parsing
 * through the filter-tree builders, which create a fresh QueryLanguageParser for each nested
 * element or condition. Compound boolean filters are split on spaced and/or into maps of operand
 * texts, rewritten as "k=k" placeholders so ConditionParser can build a syntax tree, then mapped
 * back to parsed operands. The five fields are assigned only in the constructors and only read
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Aparser = Jalnora.GXplorer.Parser;
using Attribute = CaldaTro.Common.Objects.Attribute;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.GXplorer.Common.Support;
using System.Collections;
using Jalnora.GXplorer.Runtime.Helpers;
using Jalnora.GXplorer.Common.DataObjects;
using Jalnora.GXplorer.Common.DataAccess;
using Jalnora.Architecture.Language.QueryLanguage.InternalParsers;
using CaldaTro.Common;



namespace Jalnora.GXplorer.Common.Parser
{
	/// <summary>
	/// Parser a main class for parser all QueryElements.
	/// </summary>
	public class StructureBasedParser
	{ 
		/// <summary>
		/// Structure part to work with.
		/// </summary>
		private readonly QueryStructurePart m_Structure;
		/// <summary>
		/// Type of expression to be parsed.
		/// </summary>
		private ParserType m_parsertype;
		/// <summary>
		/// Whether the parsed element is a child of a filters node.
		/// </summary>
		private bool m_ischiildoffiltergroup;
		/// <summary>
		/// When true, elements built here get IsTreeFirstLevel set to false; the filter-oriented
		/// constructor that takes a parent element sets it to true.
		/// </summary>
		private bool m_ischildofaggitemorvalues;
		/// <summary>
		/// Element that a filter applies to when the condition has no left operand:
		/// GetQueryQueryElement returns a filter-free clone of it in that case, and the Parse
		/// overloads hand it on to the QueryLanguageParser they create.
		/// </summary>
		private QueryElement m_parent_element;

        /// <summary>
        /// Full constructor; the two flags are copied onto the element each ParseQueryElement call
        /// returns, as IsNodeChildOfFiltersNode and as the negation of IsTreeFirstLevel.
        /// </summary>
        public StructureBasedParser(QueryStructurePart structure, ParserType parsertype,bool ischildfiltergroup,bool ischildofaggitemorvalues,QueryElement parentElement)
		{
			m_Structure = structure;
			m_parsertype = parsertype; 
			m_ischiildoffiltergroup=ischildfiltergroup;
			m_ischildofaggitemorvalues=ischildofaggitemorvalues;
			m_parent_element=parentElement;
		}

		/// <summary>
		/// Same as the full constructor without a parent element, so an empty left operand in a
		/// filter cannot fall back to a cloned parent.
		/// </summary>
		public StructureBasedParser(QueryStructurePart structure, ParserType parsertype, bool ischildfiltergroup, bool ischildofaggitemorvalues)
		{
			m_Structure = structure;
			m_parsertype = parsertype;
			m_ischiildoffiltergroup = ischildfiltergroup;
			m_ischildofaggitemorvalues = ischildofaggitemorvalues;
			m_parent_element = null;
		}
		/// <summary>
		/// Both flags keep their default false, so returned elements are marked first-level and not
		/// children of a filters node.
		/// </summary>
		public StructureBasedParser(QueryStructurePart structure, ParserType parsertype)
		{
			m_Structure = structure;
			m_parsertype = parsertype;
			m_parent_element = null;
		}
        
		/// <summary>
		/// Use this constructor for creation of QueryElement with filter where for example: Customer where CustName='AC'
		/// </summary>
		/// <param name="structure">The structure part</param>
		/// <param name="parsertype">The parser type</param>
		/// <param name="qelement">The parent</param>
		public StructureBasedParser(QueryStructurePart structure, ParserType parsertype, QueryElement qelement)
		{
			m_Structure = structure;
			// The parsertype argument is not used here: this constructor always parses as Filter,
			// and its flag values mark results as non-first-level elements outside a filters node.
			m_parsertype = ParserType.Filter;
			m_ischiildoffiltergroup = false;
			m_ischildofaggitemorvalues = true;
			m_parent_element = qelement;
		}

		/// <summary>
		/// Parses one element expression: either an aggregation such as "sum(Price)" with an
		/// optional BY list and where filter, or an attribute name with an optional where filter.
		/// Unknown attributes and malformed aggregations throw. When isorderby is true, where
		/// clauses are not turned into filters.
		/// </summary>
		public QueryElement ParseQueryElement(string token, bool isorderby)
		{
			// Outer parentheses are stripped first, and the lowercased copy is taken from the
			// stripped token, which is the one parsed from here on.
			token = CorrectConditionFromQuots(token);
			string lower = token.ToLower();
			    
			// An aggregation is recognised by a function name followed by "(", with or without one
			// space, at parenthesis depth zero; a name that appears only inside parentheses does
			// not count here.
			if (ContainsOperatorEqualQuot(lower, "sum(", true) ||
				ContainsOperatorEqualQuot(lower, "count(", true) ||
				ContainsOperatorEqualQuot(lower, "average(", true) ||
				ContainsOperatorEqualQuot(lower, "sum (", true) ||
				ContainsOperatorEqualQuot(lower, "count (", true) ||
				ContainsOperatorEqualQuot(lower, "average (", true))
			{
				string head, tail, nextoken;
				// Example: for "sum(Price) by (Customer)" the scan stops after the first balanced
				// group, giving head "sum", nextoken "Price" and tail "by (Customer)"; with "sum
				// (Price)" the head is trimmed to "sum" as well.
				GetDeepToken(token, out head, out tail, out nextoken);
				string strtype = head.ToLower();

				QueryElement qelement = new QueryElement(m_Structure,
													 QueryElementType.Aggregation.ToString(), true, isorderby);
				switch (strtype)
				{
					case "sum":
						qelement.AggregationType = QueryElementAggregationType.Sum;
						break;
					case "average":
						qelement.AggregationType = QueryElementAggregationType.Average;
						break;
					case "count":
						qelement.AggregationType = QueryElementAggregationType.Count;
						break;
					default:
						// Any other head, for example extra text before the function name, makes
						// the expression invalid.
						throw new Exception(Messages.InvalidExpression);
				}

				// The argument is parsed recursively with the same settings, so it can be an
				// attribute or another aggregation; it is then marked as not first-level because
				// it sits under the aggregation.
				QueryElement aggregatedelement = ParseQueryElement(nextoken, isorderby);
	    		aggregatedelement.IsTreeFirstLevel = false;
				qelement.AggregatedQueryElement = aggregatedelement;
				// Count keeps its own picture; sum and average copy the argument's display
				// picture.
				if (strtype != "count")
				{
					qelement.Format.Picture = aggregatedelement.Format.Picture;
				}

				qelement.IsNameDefault = true;
				qelement.IsDescriptionDefault = true;
				aggregatedelement.Parent = qelement;
				qelement.IsNodeChildOfFiltersNode = m_ischiildoffiltergroup;
				qelement.IsTreeFirstLevel = !m_ischildofaggitemorvalues;
				string aggregatedby = tail; 
				
				// This matches "by" in any letter case in the tail before any where clause, so it
				// also fires for "definedby".
				string bypart = aggregatedby.ToLower().Contains("where") ? aggregatedby.Substring(0, aggregatedby.ToLower().IndexOf("where")) : aggregatedby;
				// The four spellings cover every letter case of "by".
				bool aggregatedbycontain=bypart.Contains("BY")||
					bypart.Contains("By")||
					bypart.Contains("by")||
					bypart.Contains("bY");
				if(aggregatedbycontain)
				{
					
					//Check if exists (
					if (!aggregatedby.Contains("("))
					{
						throw new Exception(Messages.InvalidExpression);
					}
					// Text before the first "(", for example "definedby " in "definedby
					// (Customer)"; it decides which BY form is in use.
					string  s=aggregatedby.Substring(0,aggregatedby.IndexOf("("));
					
					// Together with the sum check below, only two combinations get through: count
					// with DEFINEDBY and average with a plain BY. Every other pairing throws
					// InvalidExpression.
					if(s.ToUpper().Contains("DEFINEDBY"))
					{
						if(strtype=="average")
						{
							throw new Exception(Jalnora.GXplorer.Common.Resources.Messages.InvalidExpression);	
						}
					}
					else
					{
						if(strtype=="count")
						{
							throw new Exception(Jalnora.GXplorer.Common.Resources.Messages.InvalidExpression);	
						}
					}
					if(strtype=="sum")
					{
						throw new Exception(Jalnora.GXplorer.Common.Resources.Messages.InvalidExpression);	
					}
					// When a filter follows, only the text before "where" is the BY list, and it
					// must still contain "by".
					if(aggregatedby.ToLower().Contains("where"))
					{
						aggregatedby=aggregatedby.Substring(0,aggregatedby.ToLower().IndexOf("where"));
						if (!aggregatedby.ToLower().Contains("by"))
						{
							throw new Exception("Invalid Filter");
						}
					}
						
					

					// The resulting name reads like "Average (Price) BY (Customer,Region)", and
					// the description follows the same pattern with the argument's description.
					qelement.AggregatedBy= ParserAgregatedBy(aggregatedby);
					qelement.Name = qelement.AggregationType + " (" + qelement.AggregatedQueryElement.Name + ") BY (" +
								ConvertAggregatedByToString(qelement.AggregatedBy) + ")";
					qelement.Description = qelement.AggregationType + " (" + qelement.AggregatedQueryElement.Description + ") BY (" +
							   ConvertAggregatedByToString(qelement.AggregatedBy) + ")";
				}
				else
				{
					qelement.Name = qelement.AggregationType + " (" +
								qelement.AggregatedQueryElement.Name + ")";
					qelement.Description = qelement.AggregationType + " (" +
								   qelement.AggregatedQueryElement.Description + ")";
				}

				// The defaults are captured after naming, so they match the generated text.
				qelement.DefaultDescription = qelement.Description;
				qelement.DefaultName = qelement.Name;
				// Filters are ignored in order-by context. GetDeepToken on "where (cond)" returns
				// the inner condition, and on "where cond" without parentheses it returns the text
				// after the keyword; when other text lies beside the first parenthesised group,
				// all the text after the keyword is the filter.
				if(tail.ToLower().Contains("where")&& !isorderby)
				{
					// The filter text runs from "where" to the end of the tail, for example "where
					// (Country='UY')".
					string filtersofagg= tail.Substring(tail.ToLower().IndexOf("where"), tail.Length - tail.ToLower().IndexOf("where"));
					string ndiscard, ntoken, ndiscard2;
					GetDeepToken(filtersofagg, out ndiscard, out ndiscard2, out ntoken);
					if (ndiscard.ToLower() != "where" || ndiscard2 != "")
						ntoken = filtersofagg.Substring(5).Trim();

					// The aggregation is passed on as the parent element for every nested filter
					// parser built for this filter.
					qelement.FilterGroup =
						ParseBooleanConditionBinaryFilterTree(qelement, ntoken);	
				}
				return qelement;
			}
			else
			{
				QueryElement qelement = null;
				Attribute att=null;
				string temptail="";
				string temphead="";
				string temptoken="";
				bool containsfiltersintoken=false;
				// "Customer where CustName='AC'" is handled here. The head before "where" must be
				// an attribute name, and the filter text is taken from the parenthesised group
				// right after it when that group is the whole filter, or else from all the text
				// after "where".
				if (token.ToLower().Contains("where")&& !isorderby)
				{
					containsfiltersintoken = true;
					 
					 // Example: "Customer where (CustName='AC')" gives temphead "Customer where",
					 // an empty temptail and temptoken "CustName='AC'". For "Customer where
					 // CustName='AC'" there is no parenthesis, so temphead comes back empty and
					 // the fallback below takes everything after "where".
					 GetDeepToken(token, out temphead, out temptail, out temptoken);
					 if (!temphead.ToLower().EndsWith("where") || temptail != "")
					 {
						 temphead = token;
						 temptoken = token.Substring(token.ToLower().IndexOf("where") + 5).Trim();
					 }
					 // Only the text before the first "where" is the attribute name; the filter
					 // text has already been cut out above.
					 temphead = temphead.Substring(0, temphead.ToLower().IndexOf("where")).Trim();
					 att =Attribute.Get(m_Structure.Model, temphead);
				}
				else
					 att=Attribute.Get(m_Structure.Model, token);
				
				// Attribute.Get looks the name up in the structure's model; when it returns null,
				// the original token, filter included, goes into the error message.
				if (att!=null)
				{
					qelement = new QueryElement(m_Structure, att, true, isorderby);
					qelement.Name = att.Name;
					qelement.Description = att.Description;
					qelement.IsNameDefault = true;
					qelement.IsDescriptionDefault = true;
					qelement.DefaultName = att.Name;
					qelement.DefaultDescription = att.Description;
					qelement.IsNodeChildOfFiltersNode = m_ischiildoffiltergroup;
					qelement.IsTreeFirstLevel = !m_ischildofaggitemorvalues;

					// A where with nothing after it leaves the element unfiltered.
					if (containsfiltersintoken && temptoken.Trim() != "")
					{
						qelement.FilterGroup = ParseBooleanConditionBinaryFilterTree(qelement,temptoken);
					}

					return qelement;
				}
				else
				    throw new Exception(string.Format(Messages.AttNotExistInKB, token));
			}
		}

		#region Parser QueryElement

		/// <summary>
		/// Parses one simple filter condition into a QueryElement marked IsFilter, carrying either
		/// a FilterRanges entry or a FilterListValues list. Operators are tried in a fixed order
		/// and only count when found at parenthesis depth zero. A condition with no operator
		/// becomes an equality range with a default value chosen by type. Compound and/or
		/// conditions go through ParseBooleanConditionBinaryFilterTree instead.
		/// </summary>
		public QueryElement ParseQueryFilter(string condition)
		{
		   string condition1 = "";
		   string condition2 = "";

			condition = CorrectConditionFromQuots(condition);
			
			// Any comparison at depth zero becomes a range, including "<=", ">=", "<>" and "!=",
			// since each contains one of these characters.
			if (condition.Contains("<") || condition.Contains(">") || condition.Contains("="))
			{
				if (condition.Contains("<"))
				{
					if (ContainsOperatorEqualQuot(condition, "<", true))
						return ParseQueryFilterRange(condition);
				}
				if (condition.Contains(">"))
				{
					if (ContainsOperatorEqualQuot(condition, ">", true))
						return ParseQueryFilterRange(condition);
				}
				if (condition.Contains("="))
				{
					if (ContainsOperatorEqualQuot(condition, "=", true))
						return ParseQueryFilterRange(condition);
				}
			}

			// Because "not in [" contains "in [", negated lists are already caught by this branch;
			// ParseQueryFilterListValues and ParseQueryRange detect the negation themselves. A
			// bracket holding " to ", such as "in [1 to 10]", is an interval and becomes a range.
			if (condition.ToLower().Contains("in ["))
				if (ContainsOperatorEqualQuot(condition, "in [", true))
				{
					CalculateConditionFromFilter(condition, out condition1, out condition2);
					if (condition2.ToLower().Contains(" to "))
						return ParseQueryFilterRange(condition);
					else
						return ParseQueryFilterListValues(condition);
				}

			// A list given as a parameter, such as "in &Codes", is always a value list.
			if (condition.ToLower().Contains("in &"))
				if (ContainsOperatorEqualQuot(condition, "in &", true))
					return ParseQueryFilterListValues(condition);


			if (condition.ToLower().Contains("not in ["))
				if (ContainsOperatorEqualQuot(condition, "not in [", true))
				{
					CalculateConditionFromFilter(condition, out condition1, out condition2);
					if (condition2.ToLower().Contains(" to "))
						return ParseQueryFilterRange(condition);
					else
						return ParseQueryFilterListValues(condition);
				}

			if (condition.ToLower().Contains("not in &"))
				if (ContainsOperatorEqualQuot(condition, "not in &", true))
					return ParseQueryFilterListValues(condition);

			// The spaces around "like" keep it from matching inside attribute names.
			if (condition.ToLower().Contains(" not like "))
				if (ContainsOperatorEqualQuot(condition, " not like ", true))
					return ParseQueryFilterRange(condition);

			if (condition.ToLower().Contains(" like "))
				if (ContainsOperatorEqualQuot(condition, " like ", true))
					return ParseQueryFilterRange(condition);

			if (condition.ToLower().Contains("is null"))
				if (ContainsOperatorEqualQuot(condition, "is null", true))
					return ParseQueryFilterRange(condition);

			if (condition.ToLower().Contains("is not null"))
				if (ContainsOperatorEqualQuot(condition, "is not null", true))
					return ParseQueryFilterRange(condition);

			
			// A depth-zero where here means the left side is itself a filtered element, so the
			// whole text is parsed as an element.
			if (condition.ToLower().Contains("where"))
				if (ContainsOperatorEqualQuot(condition, "where", true))
				{
					var qwhere = GetQueryQueryElement(condition);
					return qwhere;
				}


			   
			// No operator at all: the condition names an element and gets an "=" range whose
			// default value depends on its type.
			QueryElement q = GetQueryQueryElement(condition);
			
			QueryRange qr = new QueryRange(m_Structure);
			qr.OperatorDescription = "=";
			
			// The numeric test comes first, so a numeric element gets 0 even when it has no
			// Attribute.
			if (q.IsNumericType())
			{
					qr.LeftValue = new QueryValue(m_Structure, "0", "0", QueryValueType.Numeric);
			}
			else if (q.Attribute != null)
			{
				switch (q.Attribute.Type)
				{
					case eDBType.DATE:
						qr.LeftValue = new QueryValue(m_Structure, DateTimeHelper.ConvertToString(DateTime.Now, true), "true", QueryValueType.DateTime);
						break;

					case eDBType.DATE_TIME:
						qr.LeftValue = new QueryValue(m_Structure, DateTimeHelper.ConvertToString(DateTime.Now, false), "true", QueryValueType.DateTime);
						break;

					case eDBType.BOOLEAN:
						qr.LeftValue = new QueryValue(m_Structure, "true", "true", QueryValueType.Boolean);
						break;

					default:
						qr.LeftValue = new QueryValue(m_Structure, "\"\"", "\"\"", QueryValueType.String);
						break;
				}
			}
			else
				throw new Exception("Invalid filter ");
			
				   
			q.FilterRanges.Ranges.Add(qr);
			return q;
		}
		
		/// <summary>
		/// Turns a BY clause such as "by (Customer, Region)" into a list of attributes. It keeps
		/// the text between the first "(" and the last character, taking that character to be the
		/// closing parenthesis, and GetNextToken then splits the result on commas. Each name must
		/// exist in the model; the first unknown one is reported.
		/// </summary>
		private IList<Attribute> ParserAgregatedBy(string condition)
		{
			string token;
			IList<Attribute> collection = new List<Attribute>();
			string temcondition = condition.Trim();

			if (temcondition.IndexOf("(") == -1)
			{
				throw new Exception(Messages.InvalidExpression);
			}

			// Example: for "by (A, B)" the first "(" is at 3, so the substring starts at 4 with
			// length 9 - 3 - 2 = 4, which is "A, B".
			temcondition = temcondition.Substring(temcondition.IndexOf("(") + 1, temcondition.Length - temcondition.IndexOf("(") - 2);
			GetNextToken(ref temcondition, out token);
			// The loop runs while either a token or unread text remains, so a last token left with
			// empty remaining text is still processed.
			while (temcondition != "" || token != "")
			{
				Attribute entity = Attribute.Get(m_Structure.Model, token);

				if (entity == null)
				{
					throw new Exception(string.Format(Messages.AttNotExistInKB, token));
				}

				collection.Add(entity);
				GetNextToken(ref temcondition, out token);
			}

			return collection;
		}

		/// <summary>
		/// Takes the next comma-separated item off the front of values and returns the rest through
		/// the ref parameter. When the text holds " where " and nothing before it opens a
		/// parenthesis or bracket, the whole remainder is one item. That way commas inside a filter
		/// such as "Customer where Code in [1,2]" do not split it.
		/// </summary>
		private void GetNextToken(ref string values, out string token)
		{
			if (values.ToLower().Contains(" where "))
			{
				int wherepos = values.ToLower().IndexOf(" where ");
				string valuesprevwhere = values.Substring(0, wherepos);
    
				if (!valuesprevwhere.Contains("(")&&!valuesprevwhere.Contains("["))
				{
					token = values;
					values = ""; 
					return;
				}
				GetNextTokenWithOutWhere(ref values, out token);
			}
			else
			   GetNextTokenWithOutWhere(ref values, out token);
			   
		}
		
		/// <summary>
		/// Splits at the first comma at square-bracket depth zero; brackets, not parentheses, are
		/// counted here. Example: "1, 2, 3" yields token "1" and leaves "2, 3". Text with no comma
		/// becomes the last token, and empty or blank text yields two empty strings, which ends the
		/// callers' loops.
		/// </summary>
		private void GetNextTokenWithOutWhere(ref string values, out string token)
		{
			int index = GetPositionOperatorEqualQuot(values, ",", false);  
	
			if (index != -1)
			{
				// textsubs drops the first character, so quote positions found in it are one less
				// than in values, and a quote opening the value at position 0 is skipped.
				string textsubs = values.Substring(1, values.Length - 1);   
				int initkey = textsubs.IndexOf('"'.ToString());
				int initkey1 = -1;
				// Double quotes are looked for first; single quotes are used only when no double
				// quote is found up to the comma's position.
				if (initkey == -1 || initkey > index)
				{
					initkey = textsubs.IndexOf("'");
				} 
				if (initkey == -1 || initkey > index)
				{
					token = values.Substring(0, index).Trim();
					values = values.Substring(index + 1, values.Length - index - 1).Trim();
				}
				else
				{
					// A quote that lies before the comma still gives a plain split; the branch
					// below is reached only for a quote found right after the comma.
					if (initkey + 1 < index)
					{
						token = values.Substring(0, index).Trim();
						values = values.Substring(index + 1, values.Length - index - 1).Trim();
					}
					else
					{
						initkey1 = textsubs.IndexOf('&'.ToString());

						if (initkey1 + 1 < index)
						{
							token = values.Substring(0, index).Trim();
							values = values.Substring(index + 1, values.Length - index - 1).Trim();
						}
						else
						{
							token = values.Substring(0, initkey + 2).Trim();
							values = values.Substring(initkey + 2, values.Length - initkey - 2).Trim();
							if (values.Contains(","))
							{
								initkey = values.IndexOf(",");
								values = values.Substring(initkey + 1, values.Length - initkey - 1);
							}
						}
					}
				}
			}
			else if (values.Trim() != "")
			{
				token = values.Trim();
				values = "";
			}
			else
			{
				token = "";
				values = "";
			}

			// A token that still has a comma at bracket depth zero keeps only the text before its
			// first comma.
			if (ContainsOperatorEqualQuot(token, ",", false))
			{
				 
				int pos = token.IndexOf(",");
				token = token.Substring(0, pos);
			}
			// Double quotes are removed, and single quotes only along with them. A token written
			// as 'AC' keeps its quotes, which is how CreateValue recognises it as a string, while
			// "AC" arrives unquoted and is tried as an element name first.
			if (token.Contains("\""))
			{
				token = token.Replace("\"", "");
				if (token.Contains("'"))
				{
					token = token.Replace("'", "");
				}
			}
		 }

		#endregion

		#region Helpers

		/// <summary>
		/// Counts the run of "(" at the very start of the text, e.g. 2 for "((A))".
		/// </summary>
		private static int OpenQuots(string condition)
		{
		   int i = 0;
		   int parcount = 0;
		   while (i < condition.Length && condition[i] == '(')
		   {
			  parcount++;
			  i++;
		   }
		   return parcount;

		}
		/// <summary>
		/// Counts the run of ")" at the very end of the text, e.g. 1 for "f(x)".
		/// </summary>
		private static int CloseQuots(string condition)
		{
			int i = condition.Length - 1;
			int parcount = 0;
			while (i >= 0 && condition[i] == ')')
			{
				parcount++;
				i--;
			}
			return parcount;
		}

		/// <summary>
		/// Removes the smaller of the leading "(" and trailing ")" counts from each end.
		/// "((Price))" becomes "Price", while "(Price" is unchanged because it has no trailing ")".
		/// </summary>
		private static string CorrectConditionFromQuots(string condition)
		{
			int open = OpenQuots(condition);
			int close = CloseQuots(condition);
			int final = 0;
			if (open > close)
			{
				final = close;
			}
			else
			{
				final = open;
			} 
			if (final > 0)
			{
				condition = condition.Substring(final, condition.Length - (2 * final));
			}

			return condition;
		}

		/// <summary>
		/// Finds the first parenthesised group and returns three parts: head is the trimmed text
		/// before its "(", nextoken is its inner text, and tail is the trimmed text after its ")".
		/// Without any parenthesis, head and tail are empty and nextoken is the whole token. The
		/// exception is a token starting with "where", which gives head "where" and the text after
		/// the keyword. Only the first group is checked for balance; if it never closes, the method
		/// throws.
		/// </summary>
		private static void GetDeepToken(string token, out string head, out string tail, out string nextoken)
		{
			int quot = 0, i = 0, indexopen = 0;
			bool isfirstcondition = true;

			// The loop runs until the first group's depth returns to zero; isfirstcondition stays
			// true until a "(" is seen.
			while ((isfirstcondition || quot != 0) && i < token.Length)
			{
				if (token[i].ToString() == "(")
				{
					if (isfirstcondition)
						indexopen = i;
					isfirstcondition = false;
					quot++;
				}
				if (token[i].ToString() == ")")
					quot--;
				i++;
			}

			if (quot == 0)
			{
				if (i == token.Length) tail = ""; else tail = token.Substring(i, token.Length - i).Trim();
				head = token.Substring(0, indexopen).Trim();

				if (!isfirstcondition)
				{
					// i is one past the closing ")", so the inner text spans indexopen + 1 to i -
					// 2. For "sum(Price)" that is 10 - 2 - 3 = 5 characters, "Price", and for "()"
					// it is 0.
					int len = i - 1 - 1 - indexopen >= 0 ? i - 1 - 1 - indexopen : 0;
					nextoken = token.Substring(indexopen + 1, len).Trim();
				}
				else
				{
					if (token.Trim().ToLower().StartsWith("where"))
					{
						head = "where";
						nextoken = token.Trim().Substring(5).Trim();
					}
					else
						nextoken = token;
				}

			}
			else
				throw new Exception("Invalid Expression");
		}

		// Check if the cnd string contains same quot number
		private static bool EqualQuotNumber(string cnd, int max, bool curvequot)
		{
			// Returns whether parentheses, or square brackets when curvequot is false, balance
			// over characters 0 to max inclusive, with max clamped to the last index. The operator
			// searches pass the index of a match's first character, so a balanced result means the
			// match is not inside a group. A max of -1 checks nothing and gives true.
			int quot = 0;
			if (max >= cnd.Length) max = cnd.Length - 1;
			for (int i = 0; i <= max; i++)
			{
				if (curvequot)
				{
					if (cnd[i] == '(') quot++;
					if (cnd[i] == ')') quot--;
				}
				else
				{
					if (cnd[i] == '[') quot++;
					if (cnd[i] == ']') quot--;
				}
			}
			return quot == 0;
		}

		// Convert AggregatedBy QueryElement collection to string
		private string ConvertAggregatedByToString(IList<Attribute> collection)
		{
			// Joins the names with commas and no spaces, e.g. Customer and Region give
			// "Customer,Region"; an empty list gives "".
			string result = "";
			foreach (Attribute entity in collection)
			{
				result += entity.Name + ",";
			}

			result = result.Trim();

			if (result != "")
			{
				result = result.Substring(0, result.Length - 1);
			}
			return result;

		}



		#endregion Helpers

		#region condition parsing

		/// <summary>
		/// Splits a condition at its first parenthesised group: condition1 is the group's content,
		/// and condition2 is what follows after a leading OR or AND, which becomes operatordsc.
		/// Example: "(A=1) OR (B=2)" gives "A=1", "OR" and "(B=2)". Text after the group that lacks
		/// both words, or does not start with one, throws. Without OR or AND anywhere, the whole
		/// condition is condition1. The word tests are plain substring checks on the uppercased
		/// text.
		/// </summary>
		private void ParseBooleanCondition(string condition, out string condition1, out string condition2, out string operatordsc)
		{
			
			if (condition.ToUpper().Contains("OR") || condition.ToUpper().Contains("AND"))
			{
				string discard;
				GetDeepToken(condition, out discard, out condition2, out condition1);
				if (condition2 == "") 
				{
					operatordsc = "";
				}
		 		else
				{
					if (condition2.ToUpper().Contains("OR") || condition2.ToUpper().Contains("AND"))
					{
						if (condition2.Substring(0, 2).ToUpper() == "OR")
						{
							operatordsc = "OR";
							condition2 = condition2.Substring(2, condition2.Length - 2);
						}
						else if (condition2.Substring(0, 3).ToUpper() == "AND")
						{
							operatordsc = "AND";
							condition2 = condition2.Substring(3, condition2.Length - 3);
						}
						else
							throw new Exception("Invalid Condition");
					}
					else
					{
						throw new Exception("Invalid Condition");
					}   
				}
			}
			else
			{
				condition1 = condition;
				condition2 = "";
				operatordsc = "";
			}
		  
			// Drops the one character separating the keyword from the next operand, the space in "
			// (B=2)".
			if (condition2.Length > 1)
				condition2 = condition2.Substring(1, condition2.Length - 1);
			condition1 = condition1.Trim();
			condition2 = condition2.Trim();

		}

		/// <summary>
		/// True when the uppercased text contains neither OR nor AND anywhere, even inside a word.
		/// </summary>
		private bool IsSimpleCondition(string condition)
		{
			return !condition.ToUpper().Contains("OR") && !condition.ToUpper().Contains("AND");
		}

		/// <summary>
		/// Replaces each occurrence of word with a placeholder test and records the replaced text
		/// in conditionsmap. The recorded text runs from just after the last "(" before the word up
		/// to the word. A where becomes "('isfilterby' = 'k') AND" and any other word becomes
		/// "('isagg' = 'k') AND", with k continuing from the map's current count. Example with
		/// "where" and an empty map: "(Customer where X=1)" becomes "( ('isfilterby' = '0') AND
		/// X=1)", and key 0 maps to "Customer".
		/// </summary>
		private void PrepareConditionFitlerBy(string word,ref string condition, ref IDictionary<int, string> conditionsmap)
		{
			int i = conditionsmap.Count;
			// The search lowercases the condition, so word must be lowercase to match; each pass
			// removes one occurrence, so the loop ends when none is left.
			while (condition.ToLower().Contains(word))
			{
				int pos = condition.ToLower().IndexOf(word);
				string prewhere = condition.Substring(0, pos);
				int opencond = 0;
				if (prewhere.Contains("("))
				    opencond = prewhere.LastIndexOf("(") + 1;

				string open = "";
				if (opencond > 0)
				   open = condition.Substring(0, opencond);
				string simcondition = condition.Substring(opencond, pos - opencond).Trim();
				string rightcondition = condition.Substring(pos + word.Length, condition.Length - pos - word.Length);
				if (word.ToLower() == "where")
				{
					condition = open + @" ('isfilterby' = '" + i.ToString() + @"') AND " + rightcondition;
				}
				else
				{
					condition = open + @" ('isagg' = '" + i.ToString() + @"') AND " + rightcondition;
				}
				conditionsmap.Add(i, simcondition);
				i++;
			}
		   
		}


		/// <summary>
		/// Replaces every simple condition found by GetFilterList with "k=k" and records k against
		/// its text, where k starts one above the map's current count. String.Replace changes every
		/// occurrence of that text, not just the first.
		/// </summary>
		private void PrepareConditionFromConditionParser( ref string condition, ref IDictionary<int, string> conditionsmap)
		{
		   IList<string> condforrep = new List<string>();
			int i = conditionsmap.Count + 1;
			GetFilterList(condition, ref  condforrep);

			foreach (string cond in   condforrep)
			{
				condition = condition.Replace(cond, i.ToString() + "=" + i.ToString());
				conditionsmap.Add(i, cond);
				i++;
			}
		   
		}

		/// <summary>
		/// Walks a ConditionParser tree whose leaves are the placeholders written by
		/// PrepareConditionFitlerBy and PrepareConditionFromConditionParser. Each placeholder leaf
		/// is turned back into a parsed element, and each AND/OR node into a QueryFilterGroup. The
		/// rol output tells the caller what kind of object came back, which decides how the two
		/// sides of an AND/OR are combined; any other node kind yields null.
		/// </summary>
		private object CreateTreeWithRealCondition(QueryElement parent, Jalnora.GXplorer.Parser.CSimpleNode tree, IDictionary<int, string> filtermap, out QueryElementRol rol)
		{

			if (tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_SIMPLECONDITION)
			{
				// An "isfilterby" leaf stands for the element text that preceded a where; its key
				// is the right operand of the placeholder comparison.
				if (tree.LeftNode.ConditionObject.ToString().Trim().ToLower() == "isfilterby")
				{
					int key = Convert.ToInt32(tree.RightNode.ConditionObject.ToString().Trim());
					string filtercondition = filtermap[key].ToString();
					rol = QueryElementRol.IsWhereNode;
					 QueryLanguageParser parserreal = new  QueryLanguageParser(m_Structure, ParserType.Filter, parent);
					
					QueryElement elementwhere = parserreal.ParseQueryElement(filtercondition, false);
					
					return elementwhere;
				}
				else if (tree.LeftNode.ConditionObject.ToString().Trim().ToLower() == "isagg")
				{
					// An "isagg" leaf yields an aggregation element whose type text is the
					// recorded word; its argument is attached by the AND node above.
					int key = Convert.ToInt32(tree.RightNode.ConditionObject.ToString().Trim());
					string aggtype = filtermap[key].ToString();
					rol = QueryElementRol.IsAgggregationNode;
					QueryElement agg = new QueryElement(m_Structure, QueryElementType.Aggregation.ToString().ToLower(), true);
					agg.AggregationTypeDescription = aggtype.Trim();
					return agg;
				}
				else
				{
					// Any other leaf is a "k=k" placeholder: its left operand is the key of the
					// real simple condition, which is parsed as a filter with parent as its parent
					// element.
					int key = Convert.ToInt32(tree.LeftNode.ConditionObject.ToString().Trim());
					string mainsimplecondition = filtermap[key].ToString();
					rol = QueryElementRol.IsNormalCondition;
					QueryLanguageParser parserreal = new QueryLanguageParser(m_Structure, ParserType.Filter, parent);
					QueryElement element = parserreal.ParseQueryFilter(mainsimplecondition);
					return element;
				}


			}
			else if (tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_B_AND || tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_B_OR)
			{
				QueryFilterGroup group = new QueryFilterGroup(m_Structure);

				if (tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_B_OR)
				{
					group.OperatorDescription = "OR";
				}
				else
				{
					group.OperatorDescription = "AND";
				}
				QueryElementRol leftrol;
				QueryElementRol rightrol;
				object lefttreereal = CreateTreeWithRealCondition(parent, tree.LeftNode, filtermap, out leftrol);

				object righttreereal = CreateTreeWithRealCondition(parent, tree.RightNode, filtermap,out rightrol);

				if (lefttreereal is QueryFilterGroup)
				{
					group.FilterGroupChilds.Add(lefttreereal as QueryFilterGroup);
				} 
				else if (lefttreereal is QueryElement)
				{
					  switch (leftrol)
					  {
						  case QueryElementRol.IsWhereNode:
							   // For a where node, the rest of the AND becomes the element's
							   // filter: a right-hand group is used as is, and a single right-hand
							   // element is put into this node's group. The element is returned
							   // instead of the group, so the where node carries its own filter.
							   if (righttreereal is QueryFilterGroup)
								   (lefttreereal as QueryElement).FilterGroup = righttreereal as QueryFilterGroup;
							   else if (righttreereal is QueryElement)
							   {
								   (lefttreereal as QueryElement).FilterGroup = group;
								   (lefttreereal as QueryElement).FilterGroup.OtherFiltersChilds.Add(righttreereal as QueryElement);
							   }
							  
							   rol = QueryElementRol.IsComplexCondition;
							  return lefttreereal;
						  case QueryElementRol.IsNormalCondition:
							  group.OtherFiltersChilds.Add(lefttreereal as QueryElement);
							  break;
						  
						  case QueryElementRol.IsAgggregationNode:
							  // An aggregation node needs a single element on its right to
							  // aggregate; a group there is rejected.
							  if(!(righttreereal is QueryElement))
							  {
								  throw new Exception("Invalid Filter Condition:");
							  }
							  (lefttreereal as QueryElement).AggregatedQueryElement = righttreereal as QueryElement;
							  rol = QueryElementRol.IsComplexCondition;
							  return lefttreereal;

						  default:
							  group.OtherFiltersChilds.Add(lefttreereal as QueryElement);
							  break;
					  }

				}
				// Reached when the left side is a group, a plain condition or null. The right side
				// joins the same group, with groups going under FilterGroupChilds and elements
				// under OtherFiltersChilds.
				if (righttreereal is QueryFilterGroup)
				{
					group.FilterGroupChilds.Add(righttreereal as QueryFilterGroup);
				}
				else if (righttreereal is QueryElement)
				{
					group.OtherFiltersChilds.Add(righttreereal as QueryElement);
				}

				rol = QueryElementRol.NotIsQueryElement;
				return group;
			}

			else
			{
				rol = QueryElementRol.NotIsQueryElement;
				return null;
			}
		}

		/// <summary>
		/// Role of the object CreateTreeWithRealCondition returns, read by its caller at the next
		/// AND/OR node up.
		/// </summary>
		private enum QueryElementRol
		{
			IsWhereNode,
			IsAgggregationNode,
			NotIsQueryElement,
			IsNormalCondition,
			IsComplexCondition
		}
		/// <summary>
		/// Collects the simple conditions of a boolean text by repeated splitting with
		/// ParseBooleanCondition. Each side that still contains OR or AND is split again, and each
		/// simple side loses one enclosing pair of parentheses before being added. Example: "(A=1)
		/// OR ((B=2) AND (C=3))" yields "A=1", "B=2" and "C=3".
		/// </summary>
		private void GetFilterList(string condition, ref IList<string> filterlist)
		{
			string condition1, condition2, operatordsc;
			ParseBooleanCondition(condition, out condition1, out condition2, out operatordsc);
			if (condition1.Trim() != "")
			{
				if (IsSimpleCondition(condition1))
				{
					if (condition1.Substring(0, 1) == "(" && condition1.Substring(condition1.Length - 1, 1) == ")")
					{
						condition1 = condition1.Substring(1, condition1.Length - 2);
					}
					
					// Placeholder leaves written by PrepareConditionFitlerBy are not collected.
					if (!condition1.Contains("isfilterby")&&!condition1.Contains("isagg"))
					{
						filterlist.Add(condition1);
					}

				}
				else
				{
					GetFilterList(condition1, ref filterlist);
				}
			}
			if (condition2.Trim() != "")
			{
				if (IsSimpleCondition(condition2))
				{
					if (condition2.Substring(0, 1) == "(" && condition2.Substring(condition2.Length - 1, 1) == ")")
					{
						condition2 = condition2.Substring(1, condition2.Length - 2);
					}
					// On this side only the where placeholder is tested.
					if (!condition2.Contains("isfilterby") )
					{
						filterlist.Add(condition2);
					} 
		 
				}
				else
				{
					GetFilterList(condition2, ref filterlist);
				}
			}
		}


		
		/// <summary>
		/// Builds a map from position to operand text for a condition, stored under the condition's
		/// own text, and recursively does the same for each operand. The condition is cut at the
		/// first depth-zero " or " or " and ", whichever comes first, and the rest is cut the same
		/// way. The last piece is added once no operator remains, and one enclosing pair of
		/// parentheses is removed from each piece. Example: "(A=1 and B=2) or C=3" maps to {0: "A=1
		/// and B=2", 1: "C=3"}, and the recursion adds "A=1 and B=2" with {0: "A=1", 1: "B=2"}.
		/// </summary>
		private void AddAllConditionstoDictionary(string condition, ref IDictionary<string,IDictionary<int,string>> conditions)
		{
			string cond = "";
			string condition1 = "";
			string condition2 = "";
			int next = 0;
			bool isagnd = false;
			bool isor = false;
			bool isconditioncontains=false;
			cond = condition;
			IDictionary<int, string> conditionsparsed=new Dictionary<int, string>();
			
			
			// Operands of a mixed chain such as "A=1 or B=2 and C=3" land in one flat map;
			// precedence is decided later by ConditionParser on the rewritten text. Matching is
			// case-insensitive.
			while (ContainsOperatorEqualQuot(cond, " or ", true) || ContainsOperatorEqualQuot(cond, " and ", true))
			{
				isagnd = false;
				isor = false;
				isconditioncontains = true;
				if (ContainsOperatorEqualQuot(cond, " or ", true) && ContainsOperatorEqualQuot(cond, " and ", true))
				{
					int p_or = GetPositionOperatorEqualQuot(cond, " or ", true);
					int p_and = GetPositionOperatorEqualQuot(cond, " and ", true);
					if (p_or < p_and)
					{
						isor = true;
					}
					else
					{
						isagnd = true;
					}
				}
				else
				{
					isor = ContainsOperatorEqualQuot(cond, " or ", true);
					isagnd = ContainsOperatorEqualQuot(cond, " and ", true);
				}
				if (isor)
				{
					// The split position comes from a search for the spaced " or " operator.
					next = GetPositionOperatorEqualQuot(cond, " or ", true);
					condition1 = cond.Substring(0, next).Trim();
					// The 4 skips the length of " or "; the 5 in the and branch skips " and ".
					condition2 = cond.Substring(next + 4, cond.Length - next - 4);
					cond = condition2;
					bool isparen=condition1.StartsWith("(")&&condition1.EndsWith(")");
					conditionsparsed.Add(conditionsparsed.Count, condition1.Trim().Substring(isparen?1:0,condition1.Trim().Length-(isparen?2:0)));

					if (!ContainsOperatorEqualQuot(cond, " or ", true) &&
						!ContainsOperatorEqualQuot(cond, " and ", true))
					{       isparen=condition2.StartsWith("(")&&condition2.EndsWith(")");
						   conditionsparsed.Add(conditionsparsed.Count, condition2.Trim().Substring(isparen?1:0,condition2.Trim().Length-(isparen?2:0)));
					}


				}
				if (isagnd)
				{
					next = GetPositionOperatorEqualQuot(cond, " and ", true);
					condition1 = cond.Substring(0, next).Trim();
					condition2 = cond.Substring(next + 5, cond.Length - next - 5);
					cond = condition2;
					bool isparen=condition1.StartsWith("(")&&condition1.EndsWith(")");
				    conditionsparsed.Add(conditionsparsed.Count, condition1.Trim().Substring(isparen?1:0,condition1.Trim().Length-(isparen?2:0)));


					if (!ContainsOperatorEqualQuot(cond, " or ", true) &&
						!ContainsOperatorEqualQuot(cond, " and ", true))
					{   isparen=condition2.StartsWith("(")&&condition2.EndsWith(")");
						conditionsparsed.Add(conditionsparsed.Count, condition2.Trim().Substring(isparen?1:0,condition2.Trim().Length-(isparen?2:0)));

					}
				}
			}
			// Only a condition that was actually split gets an entry, and a text already present
			// keeps its first map. CreateRealTree and IsValidCondition treat texts without an
			// entry as simple conditions.
			if (isconditioncontains)
			{
				if (!conditions.ContainsKey(condition))
					conditions.Add(condition, conditionsparsed);
			}
			
			   // Each operand is processed in turn, so compound operands get entries of their own.
			   foreach (var filterssimple in conditionsparsed)
			   {
				 AddAllConditionstoDictionary(filterssimple.Value, ref conditions);
			   }

		}
		
		
		/// <summary>
		/// Entry point for filter text after a where. It builds the operand map, validates the
		/// whole condition, then builds the filter tree, passing parent to every nested filter
		/// parser. A single simple condition comes back as a QueryElement and is wrapped in a new
		/// group, so the caller receives a QueryFilterGroup either way.
		/// </summary>
		private QueryFilterGroup ParseBooleanConditionBinaryFilterTree(QueryElement parent, String condition)
		{
			IDictionary<string, IDictionary<int, string>> conditions = new Dictionary<string, IDictionary<int, string>>();
			
			AddAllConditionstoDictionary(condition, ref conditions);
			
			//Check if all posible conditions are valid and if main condition is valid
			if (!IsValidCondition(parent, condition, conditions))
			{ 
				// An invalid operand, or an operator layout that ConditionParser rejects, fails
				// the whole filter before any tree is built.
				throw new Exception("Invalid Filter Condition");
			}
			
			object res=CreateRealTree(parent, condition,conditions);
			if(res is QueryFilterGroup)				
			{
				return res as QueryFilterGroup;				
			}
			else
			{
				QueryFilterGroup groupp = new QueryFilterGroup(m_Structure);
				groupp.OtherFiltersChilds.Add(res as QueryElement);
				return groupp;
			}
			
		}

		/// <summary>
		/// Checks a condition in two ways. Each simple operand must parse as a filter through a
		/// fresh QueryLanguageParser, with any exception counting as invalid, and compound operands
		/// are checked recursively. Then the condition, with every operand replaced by "k=k", must
		/// be accepted by ConditionParser; "A=1 or B=2", for example, is checked as "0=0 or 1=1;".
		/// A text with no map entry returns true at once.
		/// </summary>
		private bool IsValidCondition(QueryElement parent, string condition, IDictionary<string, IDictionary<int, string>> conditions)
		{
			string cond = condition;
			bool ispossiblevalid=true;
			if (!conditions.ContainsKey(condition))
			{
				return true;
			}
			IDictionary<int, string> filters = conditions[condition];
			 //Check if conditions are valid
			foreach (var simplefilters in filters)
			{
				cond = cond.Replace(simplefilters.Value, simplefilters.Key.ToString().Trim() + "=" + simplefilters.Key.ToString().Trim());
				// An operand containing "or" or "and" in any case is treated as compound and
				// checked recursively. After the first failure no further operand is parsed,
				// though the replacement into cond continues.
				if (simplefilters.Value.ToLower().Contains("or") || simplefilters.Value.ToLower().Contains("and"))
				{
					if (ispossiblevalid)
					{
						ispossiblevalid = IsValidCondition(parent, simplefilters.Value,conditions);  
					}
					continue;
				}

				if (ispossiblevalid)
				{
			 
					try
					{
						  QueryLanguageParser parserrealsimple = new QueryLanguageParser(m_Structure, ParserType.Filter, parent);
					        // Only whether the parse throws matters here; the resulting element is
					        // discarded.
					        QueryElement simplefilter = parserrealsimple.ParseQueryFilter(simplefilters.Value);
					    	
					}
					catch (Exception)
					{
						ispossiblevalid = false;
					}
				}

		   }
			
			OutputMessages iom = null;
			ConditionParser parserb = new ConditionParser(m_Structure.Model);  
			// The parser receives a null OutputMessages, and only its boolean result is used.
			bool isValid = parserb.Parse(cond + ";", iom);
			if (isValid)
			{
				return ispossiblevalid;
			}
			return false;
		}

		/// <summary>
		/// Mirrors the ConditionParser syntax tree of one rewritten condition. Each "k=k" leaf
		/// becomes operand k of that condition's map, expanded through CreateRealTree so that
		/// compound operands become nested groups. Each AND or OR node becomes a QueryFilterGroup
		/// with that operator, and other node kinds yield null.
		/// </summary>
		private object CreateQueryTree(QueryElement parent,Jalnora.GXplorer.Parser.CSimpleNode tree, string condition, IDictionary<string, IDictionary<int, string>> conditions)
		{

			if (tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_SIMPLECONDITION)
			{
					// The key is the left operand of the placeholder, e.g. 1 for "1=1", and
					// indexes the map of the condition being mirrored.
					int key = Convert.ToInt32(tree.LeftNode.ConditionObject.ToString().Trim());
					IDictionary<int, string> filters = conditions[condition];
					string mainsimplecondition = filters[key];

					return CreateRealTree(parent, mainsimplecondition,conditions);
					
			}
			else if (tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_B_AND || tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_B_OR)
			{
			   QueryFilterGroup group = new QueryFilterGroup(m_Structure);

				if (tree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_B_OR)
				{
					group.OperatorDescription = "OR";
				}
				else
				{
					group.OperatorDescription = "AND";
				}
				object lefttreereal = CreateQueryTree(parent,tree.LeftNode, condition, conditions);
				object righttreereal = CreateQueryTree(parent, tree.RightNode, condition, conditions);

				if (lefttreereal is QueryFilterGroup)
				{
					group.FilterGroupChilds.Add(lefttreereal as QueryFilterGroup);
				}
				else if (lefttreereal is QueryElement)
				{
					group.OtherFiltersChilds.Add(lefttreereal as QueryElement);
				}
				if (righttreereal is QueryFilterGroup)
				{
					group.FilterGroupChilds.Add(righttreereal as QueryFilterGroup);
				}
				else if (righttreereal is QueryElement)
				{
					group.OtherFiltersChilds.Add(righttreereal as QueryElement);
				}
				return group;
			}

			return null;
		}
		
		
		/// <summary>
		/// Parses a condition into either a filter element or a group. A text with no map entry is
		/// simple and goes straight to ParseQueryFilter on a fresh QueryLanguageParser. Otherwise
		/// its operands are replaced by "k=k", ConditionParser builds the syntax tree of the
		/// rewritten text, and CreateQueryTree maps that tree back. Example: "A=1 or B=2" becomes
		/// "0=0 or 1=1;", whose OR node yields a group holding the elements for A=1 and B=2.
		/// </summary>
		private object CreateRealTree(QueryElement parent, string condition, IDictionary<string, IDictionary<int, string>> conditions)
		{
			
			if (!conditions.ContainsKey(condition))
			{
			 	QueryLanguageParser parserreal=new  QueryLanguageParser(m_Structure, ParserType.Filter, parent);
			 	return parserreal.ParseQueryFilter(condition);
			}
			
			
			IDictionary<int, string> filters = conditions[condition];
			string cond = condition;
			foreach (var simplefilters in filters)
			{
				// Operands are replaced in key order, which is the order they were cut from the
				// text.
				cond = cond.Replace(simplefilters.Value, simplefilters.Key.ToString().Trim() + "=" + simplefilters.Key.ToString().Trim());
				  
			}
			OutputMessages iom = null;
			ConditionParser parserb = new ConditionParser(m_Structure.Model);  
			// ParseBooleanConditionBinaryFilterTree runs IsValidCondition on the whole condition
			// before this is reached, and that check covers nested operands recursively.
			bool isValid = parserb.Parse(cond + ";", iom);
			
			Aparser.CSimpleNode realtree = parserb.GetSyntacticTree() as Aparser.CSimpleNode;
			return CreateQueryTree(parent, realtree, condition, conditions);
			
		}

		/// <summary>
		/// Joins a one-character "&lt;", "&gt;" or "!" token with a following "=" token, so ["A",
		/// "&lt;", "=", "5"] becomes ["A", "&lt;=", "5"]. When the next token is not "=", both are
		/// kept as separate tokens and the second is trimmed.
		/// </summary>
		private List<string> JointQueryElementsTokens(List<string> tokens)
		{
			List<string> newtokens = new List<string>();
			string temp = "";
			bool joint = false;
			foreach (string token in tokens)
			{
				if (joint)
				{
					joint = false;
					if (token.Trim() == "=")
					{
						newtokens.Add(temp + token.Trim());
					}
					else
					{
						newtokens.Add(temp);
						newtokens.Add(token.Trim());
					}
					
				}
				else if(token.Trim()=="<"||token.Trim()==">"||token.Trim()=="!")
				{
				    joint=true;
				    temp=token.Trim();
				}
				else
					newtokens.Add(token);
			}

			return newtokens;

		}
		
		/// <summary>
		/// Splits an element or condition string into tokens. The regular expression splits after
		/// every space, parenthesis and comparison character, leaving each separator at the end of
		/// the piece before it. Single-character pieces are kept, longer ones are split once more
		/// by GetTokens, empty strings are dropped, and two-character operators are joined again.
		/// Example: "A&gt;=5" splits into "A&gt;", "=" and "5"; "A&gt;" becomes "A" and "&gt;", and
		/// joining gives "A", "&gt;=", "5".
		/// </summary>
		private List<string> GetQueryElementTokens(string qestr)
		{
			// Patron -> { [ptoken] }
			// Sacar tokens con separadores y luego descomponer tokens sin separadores

			string[] tokensseparators = System.Text.RegularExpressions.Regex.Split(qestr, "(?<=[( )>=>=!=><=])");
			List<string> tokens = new List<string>();
			foreach (string token in tokensseparators)
			{

				if (token.Length == 1) // Caso especial para separadores
				{
					if (token != "")
						tokens.Add(token);
				}
				else
				{
					List<string> operadores = GetTokens(token);
					foreach (string tk in operadores)
					{
						if (tk != "")
						{
							tokens.Add(tk);
						}
					}
				}

			}

			return JointQueryElementsTokens(tokens);
		}

		#endregion Condition Simple and Complex

		#region filter

		/// <summary>
		/// Splits a condition into its left operand (condition1) and the operator plus everything
		/// after it (condition2). The split is at the first depth-zero match of the first operator
		/// that matches in a fixed order. Setting condition to "" after a match makes every later
		/// test fail, so "&lt;=" wins over "&lt;", "&gt;=" over "&gt;", "not like" over "like" and
		/// "not in [" over "in [". Example: "Price&gt;=10" gives "Price" and "&gt;=10", and "Code
		/// not in [1,2]" gives "Code " and "not in [1,2]". With no operator, both outputs stay
		/// empty.
		/// </summary>
		private void CalculateConditionFromFilter(string condition, out string condition1, out string condition2)
		{
			condition1 = condition2 = "";

			if (condition.Contains("<="))
				if (ContainsOperatorEqualQuot(condition, "<=", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "<=", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains(" not like "))
				if (ContainsOperatorEqualQuot(condition, " not like ", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, " not like ", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains(" like "))
				if (ContainsOperatorEqualQuot(condition, " like ", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, " like ", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains("is null"))
				if (ContainsOperatorEqualQuot(condition, "is null", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "is null", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains("is not null"))
				if (ContainsOperatorEqualQuot(condition, "is not null", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "is not null", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.Contains(">="))
				if (ContainsOperatorEqualQuot(condition, ">=", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, ">=", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.Contains("!="))
				if (ContainsOperatorEqualQuot(condition, "!=", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "!=", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains("not in ["))
				if (ContainsOperatorEqualQuot(condition, "not in [", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "not in [", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains("in ["))
				if (ContainsOperatorEqualQuot(condition, "in [", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "in [", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains("not in &"))
				if (ContainsOperatorEqualQuot(condition, "not in &", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "not in &", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.ToLower().Contains("in &"))
				if (ContainsOperatorEqualQuot(condition, "in &", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "in &", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			// "<>" has no entry of its own and is split at its "<", so condition2 starts with
			// "<>".
			if (condition.Contains("<"))
				if (ContainsOperatorEqualQuot(condition, "<", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "<", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

			if (condition.Contains(">"))
				if (ContainsOperatorEqualQuot(condition, ">", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, ">", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}
			
			if (condition.Contains("="))
				if (ContainsOperatorEqualQuot(condition, "=", true))
				{
					int position = GetPositionOperatorEqualQuot(condition, "=", true);
					condition1 = condition.Substring(0, position);
					condition2 = condition.Substring(position, condition.Length - position);
					condition = "";
				}

		}


		/// <summary>
		/// Builds the element a filter applies to from its left operand. With a parent element and
		/// an empty operand, as in "='AC'", the parent is cloned without its filters and the
		/// condition applies to that copy. Otherwise the operand is parsed by ParseQueryElement.
		/// Either way the result is marked IsFilter.
		/// </summary>
		private QueryElement GetQueryQueryElement(string condition1)
		{
			QueryElement q = null;

			if (m_parent_element == null)
			{
				
				q = ParseQueryElement(condition1, false);
			}
			else
			{
				if (condition1.Trim() == "")
				{
					q = m_parent_element.CloneWithOutFilters();
				}
				else
				{
				   q = ParseQueryElement(condition1, false);
				}

					
			}
			q.IsFilter = true;
			return q;
		}

		/// <summary>
		/// Example: "Price&gt;=10" gives element Price, and ParseQueryRange("&gt;=10", its
		/// attribute) adds a range with operator "&gt;=" and numeric value 10.
		/// </summary>
		private QueryElement ParseQueryFilterRange(string condition)
		{
			string condition_1, condition_2;

			CalculateConditionFromFilter(condition, out condition_1, out condition_2);

			QueryElement q = GetQueryQueryElement(condition_1);

			QueryRange qr = ParseQueryRange(condition_2, q.Attribute);
			
			q.FilterRanges.Ranges.Add(qr);
			return q;
		}

		/// <summary>
		/// Example: "Code in [1,2]" gives element Code, and the operator part becomes "Values in
		/// [1,2]", the form ParseConditionForValue expects. FilterlistvaluesWithIN is cleared for
		/// the negated forms and not set otherwise.
		/// </summary>
		private QueryElement ParseQueryFilterListValues(string condition)
		{
			string condition_1, condition_2;
			CalculateConditionFromFilter(condition, out condition_1, out condition_2);

			QueryElement q = GetQueryQueryElement(condition_1);
			condition_2 = "Values " + condition_2;
			IList<object> values = ParseConditionForValue(condition_2, q.Attribute);
			q.FilterListValues = values;
			if (ContainsOperatorEqualQuot(condition_2, "not in [", true) || ContainsOperatorEqualQuot(condition_2, "not in &", true))
			{ q.FilterlistvaluesWithIN = false; }
			return q;
		}


		// Check if a condition contains operator outside of quots
		public static bool ContainsOperatorEqualQuot(string condition, string stroperator, bool curvequot)
		{
			// Case-insensitive test for an occurrence of stroperator at depth zero. Occurrences
			// are tried from left to right, and the result is true as soon as the text up to one
			// occurrence's first character balances. Example for " or " in "(A or B) or C": the
			// match at index 2 sits inside the group, while the one at index 8 balances, so the
			// result is true. With curvequot false, square brackets are counted instead of
			// parentheses.
			int pos = 0;
			string textcond = condition;
			bool equalquot = false;

			if (!condition.ToLower().Contains(stroperator.ToLower()))
			{
				return false;
			}
			else
			{
				pos = condition.ToLower().IndexOf(stroperator.ToLower());
				equalquot = EqualQuotNumber(condition, pos, curvequot);
				textcond = textcond.Substring(pos + stroperator.Length, textcond.Length - stroperator.Length - pos);

				while (textcond.ToLower().Contains(stroperator.ToLower()) && !equalquot)
				{
					int newpos = textcond.ToLower().IndexOf(stroperator.ToLower());
					pos += newpos + stroperator.Length;
					equalquot = EqualQuotNumber(condition, pos, curvequot);
					textcond = textcond.Substring(newpos + stroperator.Length, textcond.Length - stroperator.Length - newpos);
				}

				return equalquot;
			}
		}

		// Get the position of an operator outside of quots
		public static int  GetPositionOperatorEqualQuot(string condition, string stroperator, bool curvequot)
		{
			// Same walk as ContainsOperatorEqualQuot, but returns a position: the first depth-zero
			// occurrence, or the last occurrence when all are nested. For an absent one-character
			// operator such as "," it yields -1, which GetNextTokenWithOutWhere relies on.
			int pos = 0;
			string textcond = condition;
			bool equalquot = false;
			
			pos = condition.ToLower().IndexOf(stroperator.ToLower());
			equalquot = EqualQuotNumber(condition, pos, curvequot);

			textcond = textcond.Substring(pos + stroperator.Length, textcond.Length - stroperator.Length - pos);

			while (textcond.ToLower().Contains(stroperator.ToLower()) && !equalquot)
			{
				int newpos = textcond.ToLower().IndexOf(stroperator.ToLower());
				pos += newpos + stroperator.Length;
				equalquot = EqualQuotNumber(condition, pos, curvequot);
				textcond = textcond.Substring(newpos + stroperator.Length, textcond.Length - stroperator.Length - newpos);
			}

			return pos;
		}

		/// <summary>
		/// Scans from startindex while tracking parenthesis depth, and returns the index of the
		/// first ")" that closes a group opened before startindex, or the text length. The operator
		/// test compares the whole string to one character, so only a one-character cond equal to
		/// one of those characters stops at startindex.
		/// </summary>
		private static int GetNextTokenEndIndex(string cond, int startindex)
		{
			bool fin=false, token = cond == " " || cond == ">" || cond == "<" || cond == "=" || cond == "!";
			int i = startindex;
			int quot = 0;
			while (!fin && i < cond.Length)
			{
				if (cond[i] == '(') quot++;
				if (cond[i] == ')') quot--;
				token = cond == " " || cond == ">" || cond == "<" || cond == "=" || cond == "!";
				fin = token;
				if (cond[i] == ')' && quot < 0 && !fin) fin = true;
				if (!fin) i++;
			}
			return i;
		}

		/// <summary>
		/// Turns one value token into a QueryValue, or into a QueryElement for an element
		/// reference, checking it against the attribute's type when one is given. The forms tried
		/// in order are a number, a quoted string or date, a parameter starting with "&amp;" or
		/// "@", a "#" date, true or false, and finally an element expression. A token that is none
		/// of these is retried wrapped in single quotes, so a bare word becomes a string value.
		/// </summary>
		private object CreateValue(string token, Attribute att)
		{
			double dvalue;
			bool isadouleintoken = false;

			try
			{
				dvalue = Convert.ToDouble(token);
				isadouleintoken = true;
				if (att != null && att.Type != eDBType.NUMERIC && att.Type != eDBType.INTEGER)
				{
					throw new GxException(string.Format(Messages.ConstantNumericInvalid,att.Name ));

				}

				QueryValue qvalue = new QueryValue(m_Structure);
				qvalue.Id = token;
				qvalue.Name = token;
				qvalue.Type = QueryValueType.Numeric;
				return qvalue;
			}
			catch (Exception)
			{
				// A number rejected for a non-numeric attribute also lands here and is thrown
				// again with the same message, instead of falling through to the string handling.
				if (isadouleintoken)
				{
					throw new GxException(string.Format(Messages.ConstantNumericInvalid, att.Name));
				}
				if (token.Substring(0, 1) == "'" || token.Substring(0, 1) == "\"")
				{


					// A quoted token for a non-text attribute is accepted only as a date. It needs
					// at least two "-", a ":" makes it a date-time, and the attribute must be of
					// the matching kind. Its quotes are then replaced by "#", so it becomes a
					// DateTime value below.
					if (att != null && att.Type != eDBType.CHARACTER
						&& att.Type != eDBType.VARCHAR
						 && att.Type != eDBType.BLOB)
					{
						if (att.Type == eDBType.DATE || att.Type == eDBType.DATE_TIME)
						{
							if (token.Contains("-"))
							{
								if (token.IndexOf('-') != token.LastIndexOf('-'))
								{
									if (token.Contains(":"))
									{
										if (att != null && att.Type != eDBType.DATE_TIME)
										{
											throw new GxException(string.Format(Messages.ConstantDateTimeInvalid, att.Name));
										}
									}
									else
									{
										if (att != null && att.Type != eDBType.DATE)
										{
											throw new GxException(string.Format(Messages.ConstantDateInvalid, att.Name));
										}
									}
									token = "#" + token.Substring(1, token.Length - 2) + "#";
								}
								else
								{
									throw new GxException(string.Format(Messages.InvalidDateFormat));
								}
							}
							else
							{
								throw new GxException(string.Format(Messages.InvalidDateFormat));
							}

						}
						else
						{
							throw new GxException(string.Format(Messages.ConstantStringInvalid, att.Name));
						}

					}


					if (token.Length < 1) throw new Exception(Messages.InvRangeFormat);
					// Two characters are accepted only as an empty pair of quotes, normalised to
					// two double quotes; a lone quote character is treated the same way.
					if (token.Length == 2)
					{
						if (token == "''" || token == "\"\"")
						{
							token = "\"\"";
						}
						else
						{
							throw new Exception(Messages.InvRangeFormat);
						}
					}
					else
					   if (token.Length==1)
						   token = "\"\"";

					// The empty literal keeps its quotes as Id and Name and gets no Type here.
					if (token.ToLower() == "\"\"")
					{
						QueryValue qvalue = new QueryValue(m_Structure);
						qvalue.Id = "\"\"";
						qvalue.Name = "\"\"";
						return qvalue;
					}

					//String value
					QueryValue qstring = new QueryValue(m_Structure);
					// The first and last characters are dropped, so "'AC'" gives "AC"; a token
					// turned into "#...#" above is typed as DateTime.
					qstring.Id = token.Substring(1, token.Length - 2);
					qstring.Name = token.Substring(1, token.Length - 2);
					if (token.Substring(0, 1) == "#")
					{
						qstring.Type = QueryValueType.DateTime;
					}
					else
					{
						qstring.Type = QueryValueType.String;
					}
					return qstring;
				}
				else if (token.Substring(0, 1) == "&" || token.Substring(0, 1) == "@")
				{
					//Parameter
					string p = token.Substring(1, token.Length - 1);
					// A parameter such as "&Country" must be declared in the structure, and its
					// name is stored without the prefix.
					if (!m_Structure.ExistParameter(p))
					{
						throw new Exception(string.Format(Messages.QueryParamNotExist, p));
					}

					QueryValue qparameter = new QueryValue(m_Structure);
					qparameter.Id = p;
					qparameter.Name = p;
					qparameter.Type = QueryValueType.Parameter;
					return qparameter;
				}
				else if (token.Substring(0, 1) == "#")
				{
					//DateTime value
					if (DateTimeHelper.IsDateTimeValid(token))
					{
						// A ":" in a "#" literal means a date-time and requires a DATE_TIME
						// attribute; without one, a DATE attribute is required. With no attribute,
						// either form is accepted.
						if (token.Contains(":"))
						{
							if (att != null && att.Type != eDBType.DATE_TIME)
							{
								throw new GxException(string.Format(Messages.ConstantDateTimeInvalid, att.Name));
							}
						}
						else
						{
							if (att != null && att.Type != eDBType.DATE)
							{
								throw new GxException(string.Format(Messages.ConstantDateInvalid, att.Name));
							}
						}

						QueryValue qdatetime = new QueryValue(m_Structure);
						qdatetime.Id = token.Substring(1, token.Length - 2);
						qdatetime.Name = token.Substring(1, token.Length - 2);
						qdatetime.Type = QueryValueType.DateTime;
						return qdatetime;
					}
					else
					{
						throw new GxException(Messages.InvalidDateFormat);
					}
				}
				else if (token.ToLower().Trim() == "true" || token.ToLower().Trim() == "false")
				{
					QueryValue qboolean = new QueryValue(m_Structure);
					qboolean.Id = token.ToLower().Trim();
					qboolean.Name = token.ToLower().Trim();
					qboolean.Type = QueryValueType.Boolean;
					return qboolean;
				}
				else
				{
					try
					{
						// Any exception from the element parse, including an unknown attribute,
						// makes the token a string literal instead; the retried call then applies
						// the string rules for att.
						return ParseQueryElement(token, false);
						
					}
					catch (Exception )
					{
						return CreateValue("'" + token + "'", att);
					}
					
				}
			}
		}
		 
		/// <summary>
		/// Parses a comma-separated list one token at a time, passing each through CreateValue with
		/// the same attribute. "1, 2, 3" gives three numeric QueryValue objects, and empty text
		/// gives an empty list.
		/// </summary>
		private IList<object> ParseCondition(string condition, Attribute att)
		{
			string token;
			IList<object> values = new List<object>();
			string tempcon = condition;
			GetNextToken(ref tempcon, out token);
			while (tempcon != "" || token != "")
			{
				object value = CreateValue(token, att);
				values.Add(value);
				GetNextToken(ref tempcon, out token);
			}

			return values;
		}

		/// <summary>
		/// Parses "Values in [...]", "Values not in [...]", "Values in &amp;P" or "Values not in
		/// &amp;P" into a value list. The keyword match is case-insensitive. Text without one of
		/// these forms, or without a "]" or "&amp;", throws InvValuesformat.
		/// </summary>
		private IList<object> ParseConditionForValue(string condition, Attribute att)
		{
			if (condition.ToLower().IndexOf("values in [") == -1
				&& condition.ToLower().IndexOf("values not in [") == -1
				&& condition.ToLower().IndexOf("values in &") == -1
				&& condition.ToLower().IndexOf("values not in &") == -1)
			{
				throw new GxException(string.Format(CultureInfo.CurrentCulture, Messages.InvValuesformat));
			}

			if ((condition.IndexOf("]") == -1)&&(condition.IndexOf("&") == -1))
			{
				throw new GxException(string.Format(CultureInfo.CurrentCulture, Messages.InvValuesformat));
			}

			string lowersearch;
			if (ContainsOperatorEqualQuot(condition, "Values not in [", true))
			{
				lowersearch = "Values not in [";
			}
			else if (ContainsOperatorEqualQuot(condition, "Values in [", true))
			{
				lowersearch = "Values in [";
			}
			else if (ContainsOperatorEqualQuot(condition, "Values in &", true))
			{
				// For parameter lists the prefix stops before "&", so the token keeps its marker
				// and CreateValue reads it as a parameter.
				lowersearch = "Values in ";
			}
			else if (ContainsOperatorEqualQuot(condition, "Values not in &", true))
			{
				lowersearch = "Values not in ";
			}
			else
			{
				lowersearch = "";
			}
			int pos = GetPositionOperatorEqualQuot(condition, lowersearch, true);

			// Example: "Values in [1,2]" leaves "1,2]" after the prefix, and "1,2" once the
			// closing bracket is dropped.
			string tempcond = condition.Substring(pos + lowersearch.Length, condition.Length - pos - lowersearch.Length).Trim();
			if (tempcond.Substring(tempcond.Length - 1, 1) == "]")
			{
				tempcond = tempcond.Substring(0, tempcond.Length - 1);
			}
			
			return ParseCondition(tempcond, att);
		}

		/// <summary>
		/// Parses an element expression through a QueryLanguageParser carrying all of this parser's
		/// settings, and returns it as a one-item list. The filter tree is reduced only when the
		/// first parenthesised group, or the whole text if there is none, contains no "where". So
		/// "sum(Price) where (X=1)" is reduced, while "Customer where X=1" keeps its tree as built.
		/// </summary>
		public IList<object> Parse(string condition,bool isorderbynode)
		{
			string head,discard,nexttoken;
			IList<object> values = new List<object>();
			QueryLanguageParser parserp = new QueryLanguageParser(m_Structure, m_parsertype,m_ischiildoffiltergroup,m_ischildofaggitemorvalues,m_parent_element);

			
			
			QueryElement el = parserp.ParseQueryElement(condition, isorderbynode); 
			GetDeepToken(condition, out head, out discard, out nexttoken);
			if (el.FilterGroup != null && !nexttoken.ToLower().Contains("where"))
			{
				el.FilterGroup = el.FilterGroup.CreateFilterGroupReducingTree();
			}
		
			values.Add(el);
			return values;
			
	}

		/// <summary>
		/// Depending on the parser type, parses values, a comma list or a single range for a known
		/// attribute; the QueryElement and Filter types return null here. Blank or null text throws
		/// InvRangeFormat.
		/// </summary>
		public IList<object> Parse(string condition, Attribute attribute)
		{
			if (condition == null || condition.Trim() == "")
			{
				throw new GxException(Messages.InvRangeFormat);
			}
			switch (m_parsertype)
			{ 
				case ParserType.Values:
					return ParseConditionForValue(condition, attribute);
				 
				case ParserType.Condition:
					return ParseCondition(condition, attribute);
				
				case ParserType.Range:
					IList<object> range = new List<object>();
					range.Add(ParseQueryRange(condition, attribute));
					return range;
				
				default:
					return null;
			}
		}

		/// <summary>
		/// Without an attribute, Values and Condition parse untyped values and Range parses one
		/// range. QueryElement works like the two-argument Parse without order-by, and Filter
		/// parses one simple condition through a QueryLanguageParser and marks the result as a
		/// filter. Other types return null; blank or null text throws.
		/// </summary>
		public IList<object> Parse(string condition)
		{
		
			if (condition == null || condition.Trim() == "")
			{
				throw new GxException(Messages.InvRangeFormat);
			}
			switch (m_parsertype)
			{ 
				case ParserType.Values:
					return ParseConditionForValue(condition,null);
				
				case ParserType.QueryElement:
					string head, discard, nexttoken;
					IList<object> values = new List<object>();
					QueryLanguageParser parserp = new QueryLanguageParser(m_Structure, m_parsertype, m_ischiildoffiltergroup, m_ischildofaggitemorvalues, m_parent_element);

					
					QueryElement el = parserp.ParseQueryElement(condition, false);
					
					GetDeepToken(condition, out head, out discard, out nexttoken);
					if (el.FilterGroup != null && !nexttoken.ToLower().Contains("where"))
					{
						el.FilterGroup = el.FilterGroup.CreateFilterGroupReducingTree();
					}


					values.Add(el);
					return values;
				
					
				case ParserType.Condition:
					return ParseCondition(condition,null);
				
				case ParserType.Range:
					IList<object> range = new List<object>();
					range.Add(ParseQueryRange(condition, null));
					return range;
				
				case ParserType.Filter:
					IList<object> filter = new List<object>();
					QueryLanguageParser parserf = new QueryLanguageParser(m_Structure, m_parsertype, m_ischiildoffiltergroup, m_ischildofaggitemorvalues, m_parent_element);

					QueryElement qefil = parserf.ParseQueryFilter(condition);
					qefil.IsFilter = true;
					filter.Add(qefil);
					return filter;
				default:
					return null;
			}

			
		}

		/// <summary>
		/// Builds ConditionParser input from a range template and an attribute name. When the
		/// template contains an x (lowercase tried first, then uppercase), each x becomes the name
		/// and the name is then doubled around AND, and is_interval is true. For Price, "C1&lt; x
		/// &lt;C2" becomes "C1&lt; Price AND Price &lt;C2;". Otherwise the name is put in front, so
		/// "&gt;5" becomes "Price&gt;5;".
		/// </summary>
		private void PrepareRangeCondition(string cnd_in, string attributename, out string cnd_out, out bool is_interval)
		{
			cnd_out = cnd_in.Replace("x", attributename);

			if (cnd_out == cnd_in)
			{
				cnd_out = cnd_in.Replace("X", attributename);
			}

			is_interval = !(cnd_out == cnd_in);

			if (is_interval)
			{
				cnd_out = cnd_out.Replace(attributename, attributename + " AND " + attributename);
			}
			else
			{
				cnd_out = attributename + cnd_in;
			}

			cnd_out = cnd_out + ";";
		}

		/// <summary>
		/// Maps the two comparisons under an interval's AND node to a range template, with the
		/// lower bound first. Ascending forms map directly. For descending forms, where the left
		/// comparison is "&gt;" or "&gt;=", the right comparison's operator gives the lower bound,
		/// so "C2 &gt; x &gt;= C1" yields "C1&lt;= x &lt;C2". An unknown left operator yields
		/// "id_interval1".
		/// </summary>
		private string GetOperatoyType(Jalnora.GXplorer.Parser.CSimpleNode tree)
		{
			string leftoperator = tree.LeftNode.ConditionObject;
			string rightoperator = tree.RightNode.ConditionObject;

			switch (leftoperator)
			{
				case "<":
					if (rightoperator == "<")
					{
						return "C1< x <C2";
					}
					else
					{
						return "C1< x <=C2";
					}
				case "<=":
					if (rightoperator == "<")
					{
						return "C1<= x <C2";
					}
					else
					{
						return "C1<= x <=C2";
					}
				case ">":
					if (rightoperator == ">")
					{
						return "C1< x <C2";
					}
					else
					{
						return "C1<= x <C2";
					}
				case ">=":
					if (rightoperator == ">")
					{
						return "C1< x <=C2";
					}
					else
					{
						return "C1<= x <=C2";
					}
			}
			return "id_interval1";
		}

		/// <summary>
		/// Builds a QueryRange from a syntax tree. A single comparison takes its operator and the
		/// value on its right. An interval takes its template from GetOperatoyType and puts the
		/// lower bound in LeftValue: "1 &lt; x &lt;= 10" gives LeftValue 1 and RightValue 10, and
		/// for "10 &gt; x &gt; 1" the outer operands are swapped so LeftValue is still 1.
		/// </summary>
		private QueryRange CreateQueryRange(Jalnora.GXplorer.Parser.CDQObject tree, bool isinverval, Attribute attribute)
		{
			Jalnora.GXplorer.Parser.CSimpleNode node = tree as Jalnora.GXplorer.Parser.CSimpleNode;
			QueryRange qr = new QueryRange(m_Structure);

			if (!isinverval)
			{
				qr.OperatorDescription = node.ConditionObject;
				qr.LeftValue = CreateValue(node.RightNode.ConditionObject, attribute);
			}
			else
			{
				if (node.LeftNode.ConditionObject == "<" || node.LeftNode.ConditionObject == "<=")
				{
					qr.OperatorDescription = GetOperatoyType(node);
					qr.LeftValue = CreateValue(node.LeftNode.LeftNode.ConditionObject, attribute);
					qr.RightValue = CreateValue(node.RightNode.RightNode.ConditionObject, attribute);
				}
				else
				{
					qr.OperatorDescription = GetOperatoyType(node);
					qr.RightValue = CreateValue(node.LeftNode.LeftNode.ConditionObject, attribute);
					qr.LeftValue = CreateValue(node.RightNode.RightNode.ConditionObject, attribute);
				}
			}
			return qr;
		}

		/// <summary>
		/// Accepts a single comparison whose operands are both plain tokens as CheckNode defines
		/// them, or, for an interval, an AND of two such comparisons pointing the same way. Null or
		/// other node kinds fail.
		/// </summary>
		private bool CheckTree(Jalnora.GXplorer.Parser.CDQObject tree, bool isinterval)
		{
			if (tree == null)
			{
				return false;
			}

			Jalnora.GXplorer.Parser.CSimpleNode realtree = tree as Jalnora.GXplorer.Parser.CSimpleNode;
			if (realtree == null)
			{
				return false;
			}

			if (!isinterval)
			{
				return (
						realtree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_SIMPLECONDITION &&
						CheckNode(realtree.LeftNode) && CheckNode(realtree.RightNode));
			}
			else
			{
				return (realtree.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_B_AND &&
						CheckTree(realtree.LeftNode, false) && CheckTree(realtree.RightNode, false) &&
						CheckOperatorConsistency(realtree));
			}  
		}

		/// <summary>
		/// Parses "in [a to b]" into an id_INTERVAL4 range. Example: "in [1 to 10]" leaves "1 to
		/// 10]" after the operator, then "1 to 10" without the last character, then "1,10" once "
		/// to " becomes a comma, and that must yield exactly two values. The third check rejects
		/// text that the lowercasing and replace leave unchanged, as happens for a lowercase list
		/// with no " to ".
		/// </summary>
		private QueryRange ParseRangeInterval(string stroperator, string condition, Attribute attribute)
		{

			int pos = GetPositionOperatorEqualQuot(condition, stroperator, true);
			
			string condi = condition.Substring(pos + stroperator.Length, condition.Length - pos - stroperator.Length);
			if (condition == condi)
			{
				throw new Exception(Messages.InvRangeFormat);
			}
			string valuestemp = condi.Substring(0, condi.Length - 1);
			if (valuestemp == condi)
			{
				throw new Exception(Messages.InvRangeFormat);
			}
			condi = valuestemp.ToLower().Replace(" to ", ",");
			if (valuestemp == condi)
			{
				throw new Exception(Messages.InvRangeFormat);
			}
			IList<object> pars = ParseCondition(condi, attribute);

			if (pars.Count != 2)
			{
				throw new Exception(Messages.InvRangeFormat);
			}

			QueryRange qrange = new QueryRange(m_Structure);
			qrange.Operator = QueryIntervalType.id_INTERVAL4.ToString();
			qrange.LeftValue = pars[0];
			qrange.RightValue = pars[1];
			return qrange;

		}


		/// <summary>
		/// True when any comparison, like or null-test text appears anywhere, ignoring nesting. It
		/// checks a condition before it is split and also checks the operator that was found.
		/// </summary>
		private bool ConditionContainsOperator(string condition)
		{
			return condition.ToLower().Contains("is null") ||
				condition.ToLower().Contains("is not null") ||
						condition.ToLower().Contains(" not like ") ||
						condition.ToLower().Contains(" like ") ||
						condition.Contains("<") ||
						condition.Contains(">") ||
						condition.Contains("<=") ||
						condition.Contains(">=") ||
						condition.Contains("<>") ||
						condition.Contains("=");
		}

		/// <summary>
		/// Drops everything up to and including the first depth-zero stroperator, using the length
		/// given, and trims the rest: ("&lt;=", 2, "&lt;=10") leaves "10".
		/// </summary>
		private void GetOperatorAndValue(string stroperator, int operatorlen, ref string condition)
		{
			int position = GetPositionOperatorEqualQuot(condition, stroperator, true);
			condition = condition.Substring(position + operatorlen, condition.Length - position - operatorlen);
			condition = condition.Trim();
		}



		/// <summary>
		/// Finds the operator of a condition such as "&gt;=10" and leaves only the value text in
		/// condition. The checks run in order on the shrinking text, so a two-character operator is
		/// cut before its one-character parts are tried; once "&lt;=10" is cut to "10", later tests
		/// no longer match. Text with no operator throws InvRangeFormat, and an operator found only
		/// inside parentheses leaves stroperator empty.
		/// </summary>
		private void GetOperatorAndValue(ref string condition, out string stroperator)
		{
			stroperator = "";
			   if (ConditionContainsOperator(condition))
			   {
				   if (condition.Contains("<="))
					   if (ContainsOperatorEqualQuot(condition, "<=", true))
					   {
					      GetOperatorAndValue( "<=", 2, ref condition); 
						  stroperator = "<=";
					   }

				   if (condition.Contains(">="))
					   if (ContainsOperatorEqualQuot(condition, ">=", true))
					   {
						   GetOperatorAndValue(">=", 2,ref condition);
						   stroperator = ">=";
					   }

				   if (condition.Contains("<>"))
					   if (ContainsOperatorEqualQuot(condition, "<>", true))
					   {
						   GetOperatorAndValue("<>", 2, ref condition);
						   stroperator = "<>";
					   }

				   if (condition.ToLower().Contains(" not like "))
					   if (ContainsOperatorEqualQuot(condition, " not like ", true))
					   {
						   GetOperatorAndValue(" not like ", 10, ref condition);
						   
						   stroperator = " not like ";
					   }

				   if (condition.ToLower().Contains(" like "))
					   if (ContainsOperatorEqualQuot(condition, " like ", true))
					   {
						   GetOperatorAndValue(" like ", 6, ref condition);
					   
						   stroperator = " like ";
					   }

				   if (condition.ToLower().Contains("is null"))
					   if (ContainsOperatorEqualQuot(condition, "is null", true))
					   {
						   GetOperatorAndValue("is null", 7, ref condition);
				   
						   stroperator = "is null";
					   }

				   if (condition.ToLower().Contains("is not null"))
					   if (ContainsOperatorEqualQuot(condition, "is not null", true))
					   {
						   GetOperatorAndValue("is not null", 11, ref condition);
				   
						   stroperator = "is not null";
					   }

				   if (condition.Contains("!="))
					   if (ContainsOperatorEqualQuot(condition, "!=", true))
					   {
						   GetOperatorAndValue( "!=", 2, ref condition);
				   
						   stroperator = "!=";
					   }

				   if (condition.Contains("="))
					   if (ContainsOperatorEqualQuot(condition, "=", true))
					   {
						   GetOperatorAndValue( "=", 1, ref condition);
						   stroperator = "=";
					   }

				   if (condition.Contains("<"))
					   if (ContainsOperatorEqualQuot(condition, "<", true))
					   {
						   GetOperatorAndValue("<", 1, ref condition);

						   stroperator = "<";
					   }

				   if (condition.Contains(">"))
					   if (ContainsOperatorEqualQuot(condition, ">", true))
					   {
						   GetOperatorAndValue(">", 1,ref condition);
				   
						   stroperator = ">";
					   }
			   }
			   else
			   {
				   throw new Exception(Messages.InvRangeFormat);
			   }
		}

		/// <summary>
		/// Builds a range for one operator, e.g. " like 'AC'" gives operator "like" and a string
		/// LeftValue of AC. An operator containing " not ", as " not like " and "is not null" do,
		/// sets IsNotCondition. "is null" and "is not null" leave no value text, so LeftValue is
		/// not set.
		/// </summary>
		private QueryRange ParseRangeNotInterval(string condition, Attribute attribute)
		{
			string stroperator = "";
			GetOperatorAndValue(ref condition,out stroperator);
		
				if (!ConditionContainsOperator(stroperator))
				{
					throw new Exception(Messages.InvRangeFormat);
				}
				QueryRange qr = new QueryRange(m_Structure);
				
				qr.OperatorDescription = stroperator.Trim();
				if (stroperator.Contains(" not "))
				{
					qr.IsNotCondition = true;
				}
				
				if(condition.Trim()!="")
				{ 
				 qr.LeftValue = CreateValue(condition, attribute);
				}
				return qr;
		}

		/// <summary>
		/// Single-range entry point. Negated and plain bracket intervals go to ParseRangeInterval,
		/// with "not in [" tested first because it contains "in ["; everything else is a
		/// single-operator range.
		/// </summary>
		public QueryRange ParseQueryRange(string condition, Attribute attribute)
		{
			if (ContainsOperatorEqualQuot(condition, "not in [", true))
			{
				QueryRange q =ParseRangeInterval("not in [", condition, attribute);
				q.IsNotCondition = true;
				return q;
			}
			else if (ContainsOperatorEqualQuot(condition, "in [", true))
			{
				return ParseRangeInterval("in [", condition, attribute);
			}
			else
			{
				return ParseRangeNotInterval(condition, attribute);
			}
		}
		#endregion Filter

		/// <summary>
		/// Plain operand token kinds are identifiers, normal tokens, strings, numbers and null; a
		/// null node fails.
		/// </summary>
		private bool CheckNode(Jalnora.GXplorer.Parser.CSimpleNode node)
		{
			if (node == null)
			{
				return false;
			}

			return (node.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_ID || 
						node.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_NORMAL ||
						node.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_STRING  ||
						node.ConditionType == Jalnora.GXplorer.Parser.DQTokenType.DQ_NUMBER ||
						node.ConditionType ==Jalnora.GXplorer.Parser.DQTokenType.DQ_NULL );
		}

		/// <summary>
		/// Two comparisons are consistent when they share their first character, so "&lt;" pairs
		/// with "&lt;=" and "&gt;" with "&gt;=", but "&lt;" with "&gt;" does not.
		/// </summary>
		private bool CheckOperatorConsistency(Jalnora.GXplorer.Parser.CSimpleNode realtree)
		{
			string leftoperator = realtree.LeftNode.ConditionObject;
			string rightoperator = realtree.RightNode.ConditionObject;

			if (leftoperator == rightoperator)
			{
				return true;
			}

			if (leftoperator.Length > 1)
			{
				leftoperator = leftoperator.Substring(0, 1);
			}

			if (rightoperator.Length > 1)
			{
				rightoperator = rightoperator.Substring(0, 1);
			}

			if (leftoperator == rightoperator)
			{
				return true;
			}

			return false;
		}
		
		#region Tokens
		/// <summary>
		/// Splits a piece around the first occurrence of the first operator it contains, trying
		/// "=", "(", ")", "&lt;", "&gt;" and "!" in that order; a piece with none of them is
		/// returned as its only token.
		/// </summary>
		private List<string> GetTokens(string tokens)
		{
			List<string> token = new List<string>();
			if (tokens.Contains("="))
			{
				return GetTokensForOperator(tokens, "=");
			}
			else if (tokens.Contains("("))
			{
				return GetTokensForOperator(tokens, "(");
			}
			else if (tokens.Contains(")"))
			{
				return GetTokensForOperator(tokens, ")");
			}
			else if (tokens.Contains("<"))
			{
				return GetTokensForOperator(tokens, "<");
			}
			else if (tokens.Contains(">"))
			{
				return GetTokensForOperator(tokens, ">");
			}
			else if (tokens.Contains("!"))
			{
				return GetTokensForOperator(tokens, "!");
			}
			else if (tokens.Contains("="))
			{
				return GetTokensForOperator(tokens, "=");
			}
			token.Add(tokens);
			return token;

		}

		/// <summary>
		/// Returns three entries: the text before the first stroperator, the operator, and the text
		/// after it. The operator entry is filled only when some text precedes it, and the text
		/// after only when at least two characters follow; GetQueryElementTokens drops the empty
		/// entries.
		/// </summary>
		private List<string> GetTokensForOperator(string tokens, string stroperator)
		{
			List<string> token = new List<string>();
			int index = tokens.IndexOf(stroperator);
			string token1 = "";
			string operatortoken = "";
			string token2 = "";
			if (index > 0)
			{
				token1 = tokens.Substring(0, index);
				operatortoken = stroperator;
			}
			if (index + 1 < (tokens.Length - 1))
			{
				token2 = tokens.Substring(index + 1, tokens.Length - index - 1);
			}
			token.Add(token1);
			token.Add(operatortoken);
			token.Add(token2);
			return token;
		}

		#endregion tokens
	}
}
