/*
 * Evaluates workflow rules, delivered as XML, against a process instance. Each public entry point
 * parses the XML into a RuleSource and loads the instance. It fills every relevant data item from
 * the instance's application data, then runs each attribute's SQL with its &name& placeholders
 * replaced, and only then walks the expression. The expression is a space-separated prefix token
 * list such as "bop:> var:Amount nbr:100", consumed recursively through a shared index.
 * EvalMathExpression yields longs, booleans and strings, and EvalStringExpression builds text for
 * the instance subject.
 */
using System;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using PelnoDor.API;

namespace PelnoDor.Programs.Rules
{
	public class RuleEvaluator
	{
		/// <summary>
		/// Element names the parser expects in the rule XML.
		/// </summary>
		private class RuleTags
		{
			public const string TYPE = "Type";
			public const string ATTRIBUTES = "Attributes";
			public const string ATTRIBUTE = "Attribute";
			public const string NAME = "Name";
			public const string VALUE = "Value";
			public const string SQL = "Sql";
			public const string DATA_STORE = "DataStore";
			public const string RELEVANT_DATA_COLLECTION = "RelevantDataCollection";
			public const string RELEVANT_DATA = "RelevantData";
			public const string STRINGS = "Strings";
			public const string STRING = "String";
			public const string DOMAINS = "Domains";
			public const string DOMAIN = "Domain";
			public const string ENUM_VALUES = "EnumValues";
			public const string ENUM_VALUE = "EnumValue";
			public const string EXPRESSION = "Expression";
		}

		/// <summary>
		/// Expression tokens are written as type:payload; for example, nbr:5 has type nbr and
		/// payload 5, and bop:&lt;= has type bop and payload &lt;=.
		/// </summary>
		private class TokenTypes
		{
			public const string BINARY_OP = "bop";
			public const string UNARY_OP = "uop";
			public const string NUMBER = "nbr";
			public const string VARIABLE = "var";
			public const string ATTRIBUTE = "attr";
			public const string STRING = "str";
			public const string BOOLEAN_LITERAL = "blit";
			public const string ENUM_VALUE = "eval";
		}

		/// <summary>
		/// Tokens are split on single spaces, so a payload cannot contain a space; string literal
		/// tokens carry an index into the Strings list instead of the text itself.
		/// </summary>
		private const char TOKEN_SEPARATOR = ' ';
		/// <summary>
		/// Matches a word between ampersands, such as &amp;Amount&amp;, which marks a relevant-data
		/// placeholder in attribute SQL.
		/// </summary>
		private static Regex s_Regex = new Regex("(?<param>&\\w+&)");
		private IGxContext m_Context;

		public RuleEvaluator(IGxContext context)
		{
			m_Context = context;
		}

		#region Public methods

		/// <summary>
		/// Returns 0 for an empty expression. The result is unboxed as long, so the expression must
		/// produce an Int64; a bool or null result throws on the cast.
		/// </summary>
		public long EvalNumericalExpression(int prcDefinitionId, long prcInstanceId, long wrkItemId, string source)
		{
			RuleSource ruleSrc = ParseRuleXml(prcInstanceId, source);
			if (String.IsNullOrEmpty(ruleSrc.Expression))
			{
				return 0;
			}
			else
			{
				// The index starts at 0 and is advanced by every token consumed; any tokens after
				// one complete prefix expression are ignored.
				string[] eParts = ruleSrc.Expression.Split(TOKEN_SEPARATOR);
				int index = 0;
				object result = EvalMathExpression(ruleSrc, eParts, ref index);
				return (long)result;
			}
		}

		/// <summary>
		/// Returns false for an empty expression; a result that is not a bool throws on the cast.
		/// </summary>
		public bool EvalCondition(int prcDefinitionId, long prcInstanceId, long wrkItemId, string source)
		{
			RuleSource ruleSrc = ParseRuleXml(prcInstanceId, source);
			if (String.IsNullOrEmpty(ruleSrc.Expression))
			{
				return false;
			}
			else
			{
				string[] eParts = ruleSrc.Expression.Split(TOKEN_SEPARATOR);
				int index = 0;
				object result = EvalMathExpression(ruleSrc, eParts, ref index);
				return (bool)result;
			}
		}

		/// <summary>
		/// Sets the process instance Subject to the evaluated text, and leaves it unchanged when
		/// the expression is empty.
		/// </summary>
		public void EvalAfterCompleteRule(int prcDefinitionId, long prcInstanceId, long wrkItemId, string source)
		{
			RuleSource ruleSrc = ParseRuleXml(prcInstanceId, source);
			if (!String.IsNullOrEmpty(ruleSrc.Expression))
			{
				string[] eParts = ruleSrc.Expression.Split(TOKEN_SEPARATOR);
				int index = 0;
				string result = EvalStringExpression(ruleSrc, eParts, ref index);
				ruleSrc.ProcessInstance.Subject = result.ToString();
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Reads the XML sequentially and positionally. Each reader.Read() is counted to step over
		/// exactly one node, so the child elements must appear in the fixed order the loops expect.
		/// The process instance is loaded only after the whole document has been read.
		/// </summary>
		private RuleSource ParseRuleXml(long prcInstanceId, string xml)
		{
			RuleSource ruleSource = new RuleSource();
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(new StringReader(xml));
				// Insignificant whitespace nodes are skipped, so indentation between elements does
				// not upset the fixed Read() counts below.
				reader.WhitespaceHandling = WhitespaceHandling.Significant;
				// No external resources such as DTDs or entities are resolved while reading.
				reader.XmlResolver = null;
				while (!reader.EOF)
				{
					reader.Read();
					if (reader.NodeType == XmlNodeType.Element)
					{
						if (reader.LocalName == RuleTags.TYPE)
						{
							ruleSource.SetType(reader.ReadString());
						}
						else if (reader.LocalName == RuleTags.ATTRIBUTES)
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Each Attribute's children are read in the order Name, Type, Sql,
								// DataStore. The two trailing Reads step past the closing tags
								// onto the next sibling, and the loop stops once that sibling is
								// not an Attribute.
								while (reader.LocalName == RuleTags.ATTRIBUTE)
								{
									Attribute attr = new Attribute();
									reader.Read();
									attr.Name = reader.ReadString();
									reader.Read();
									attr.SetType(reader.ReadString());
									reader.Read();
									attr.SqlStatement = reader.ReadString();
									reader.Read();
									attr.DataStoreName = reader.ReadString();
									reader.Read();
									reader.Read();
									ruleSource.AddAttribute(attr);
								}
							}
						}
						else if (reader.LocalName == RuleTags.RELEVANT_DATA_COLLECTION)
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Each RelevantData's children are read in the order Name then
								// Type; the value is filled later by LoadData.
								while (reader.LocalName == RuleTags.RELEVANT_DATA)
								{
									RelevantData relData = new RelevantData();
									reader.Read();
									relData.Name = reader.ReadString();
									reader.Read();
									relData.SetType(reader.ReadString());
									reader.Read();
									reader.Read();
									ruleSource.AddRelevantData(relData);
								}
							}
						}
						else if (reader.LocalName == RuleTags.STRINGS)
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// String texts are appended in document order, so the first String
								// has position 0, which is the index a str:0 token refers to.
								while (reader.Name == RuleTags.STRING)
								{
									ruleSource.AddString(reader.ReadString());
									reader.Read();
								}
							}
						}
						else if (reader.LocalName == RuleTags.DOMAINS)
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Each Domain's children are read in the order Name, Type, then an
								// optional EnumValues list of name/value pairs. Every value is
								// converted with the domain type that was just read.
								while (reader.LocalName == RuleTags.DOMAIN)
								{
									reader.Read();
									string name = reader.ReadString();
									reader.Read();
									string type = reader.ReadString();
									Domain domain = new Domain(name, type);
									reader.Read();
									if (reader.LocalName == RuleTags.ENUM_VALUES)
									{
										if (!reader.IsEmptyElement)
										{
											reader.Read();
											while (reader.LocalName == RuleTags.ENUM_VALUE)
											{
												reader.Read();
												string enumName = reader.ReadString();
												reader.Read();
												string enumValueStr = reader.ReadString();
												domain.AddEnumeratedValue(enumName, enumValueStr);
												reader.Read();
												reader.Read();
											}
										}
									}
									reader.Read();
									reader.Read();
									ruleSource.AddDomain(domain);
								}
							}
						}
						else if (reader.LocalName == RuleTags.EXPRESSION)
						{
							// Trimmed so that leading or trailing spaces do not produce empty
							// tokens at either end when the expression is split.
							ruleSource.Expression = reader.ReadString().Trim();
						}
					}
				}
			}
			finally
			{
				if(reader != null)
					reader.Dispose();
			}

			// The instance is loaded after parsing because LoadData needs the complete relevant
			// data and attribute lists.
			ProcessInstance pi = new ProcessInstance(m_Context);
			pi.Load(prcInstanceId);
			ruleSource.ProcessInstance = pi;
			LoadData(pi, ruleSource);
			return ruleSource;
		}

		/// <summary>
		/// Relevant data are filled first because the attribute SQL placeholders read their values.
		/// </summary>
		private void LoadData(ProcessInstance prcInstance, RuleSource source)
		{
			foreach (RelevantData relData in source.RelevantData)
			{
				ApplicationData apd = prcInstance.GetApplicationDataByName(relData.Name);
				// Takes the application data field that matches the declared type; for example,
				// Numeric takes NumericValue and Date takes DateValue.
				switch (relData.Type)
				{
					case BasicDataType.Numeric:
						relData.Value = apd.NumericValue;
						break;
					case BasicDataType.Character:
						relData.Value = apd.CharacterValue;
						break;
					case BasicDataType.Date:
						relData.Value = apd.DateValue;
						break;
					case BasicDataType.DateTime:
						relData.Value = apd.DateTimeValue;
						break;
					case BasicDataType.Boolean:
						relData.Value = apd.BooleanValue;
						break;
				}
			}
			// The substitution delegate is created once, on the first attribute, and reused for
			// the others; it reads values from the captured source.
			MatchEvaluator evaluator = null;
			foreach (Attribute attr in source.Attributes)
			{
				string sql = attr.SqlStatement;
				if (evaluator == null)
				{
					evaluator = delegate(Match m)
					{
						// Group 0 is the whole match including both ampersands, so Substring(1,
						// Length - 2) strips them; for example, &Amount& gives Amount.
						string param = m.Groups[0].Value;
						RelevantData relData = source.GetRelevantDataByName(param.Substring(1, param.Length - 2));
						if (relData != null)
						{
							switch (relData.Type)
							{
								case BasicDataType.Character:
									// Single quotes are doubled so the value can appear inside a
									// quoted SQL literal; the surrounding quotes must come from
									// the SQL text itself.
									return relData.Value.ToString().Replace("'", "''");
								case BasicDataType.Numeric:
								case BasicDataType.Boolean:
									return relData.Value.ToString();
								case BasicDataType.Date:
									{
										DateTime date = (DateTime)relData.Value;
										// Dates become quoted year/month/day literals with no zero
										// padding, so a single-digit month or day gives a single
										// digit.
										return string.Format("'{0}/{1}/{2}'", date.Year, date.Month, date.Day);
									}
								case BasicDataType.DateTime:
									{
										DateTime dateTime = (DateTime)relData.Value;
										return string.Format("'{0}/{1}/{2} {3}:{4}:{5}'", dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
									}
							}
						}
						// A placeholder with no matching relevant data is replaced by 0.
						if (relData == null)
						{
							return "0";
						}
						return relData.Value.ToString();
					};
				}
				// Every &name& in the statement is replaced before the query runs. The first
				// column of the first row becomes the attribute value, or null when there are no
				// rows.
				sql = s_Regex.Replace(sql, evaluator);
				object result = DBAccess.ExecuteSql(m_Context, attr.DataStoreName, sql, attr.Type);
				attr.Value = result;
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Consumes one prefix token per call and advances the index past everything it reads. Only
		/// bop:+ is treated as an operator; it concatenates the next two subexpressions. For
		/// example, "bop:+ str:0 var:Name" yields string 0 followed by Name's trimmed value. Tokens
		/// that match no case yield an empty string.
		/// </summary>
		private static string EvalStringExpression(RuleSource source, string[] exprParts, ref int index)
		{
			string[] tParts = exprParts[index].Split(':');
			string type = tParts[0];
			++index;
			if (type == TokenTypes.BINARY_OP && tParts[1] == "+")
			{
				// The left operand is evaluated fully before the right because both calls advance
				// the same index.
				return EvalStringExpression(source, exprParts, ref index) + EvalStringExpression(source, exprParts, ref index);
			}
			else if (type == TokenTypes.VARIABLE)
			{
				RelevantData rvData = source.GetRelevantDataByName(tParts[1]);
				if (rvData != null)
				{
					switch (rvData.Type)
					{
						case BasicDataType.Date:
							DateTime date = (DateTime)rvData.Value;
							// Dates are formatted in the current culture's short date and short
							// time formats.
							return date.ToShortDateString();
						case BasicDataType.DateTime:
							DateTime dateTime = (DateTime)rvData.Value;
							return dateTime.ToShortDateString() + " " + ((DateTime)rvData.Value).ToShortTimeString();
						default:
							return rvData.Value.ToString().Trim();
					}
				}
			}
			else if (type == TokenTypes.ATTRIBUTE)
			{
				Attribute attr = source.GetAttributeByName(tParts[1]);
				if (attr != null)
				{
					switch (attr.Type)
					{
						case AttributeType.Date:
							DateTime date = (DateTime)attr.Value;
							return date.ToShortDateString();
						case AttributeType.DateTime:
							DateTime dateTime = (DateTime)attr.Value;
							return dateTime.ToShortDateString() + " " + ((DateTime)attr.Value).ToShortTimeString();
						default:
							return attr.Value.ToString().Trim();
					}
				}
			}
			else if (type == TokenTypes.ENUM_VALUE)
			{
				object val = source.GetDomainEnumeratedValue(tParts[1]);
				return val.ToString();
			}
			else if (type == TokenTypes.STRING)
			{
				// The payload is an index into the Strings list; an index past its end throws
				// ArgumentOutOfRangeException.
				return source.GetStringAtPosition(Int32.Parse(tParts[1]));
			}
			return String.Empty;
		}

		/// <summary>
		/// Recursive descent over prefix tokens that returns a boxed long, bool or string, or null
		/// when no case applies. For example, "bop:and bop:&gt; var:Amount nbr:100 blit:t" first
		/// evaluates Amount &gt; 100 from three tokens. It then reads blit:t as true and combines
		/// the two results with and.
		/// </summary>
		private static object EvalMathExpression(RuleSource source, string[] exprParts, ref int index)
		{
			string[] tParts = exprParts[index].Split(':');
			string type = tParts[0];
			++index;
			if (type == TokenTypes.BINARY_OP)
			{
				string op = tParts[1];
				object lo = EvalMathExpression(source, exprParts, ref index);
				object ro = EvalMathExpression(source, exprParts, ref index);

				// Comparison is tried first, so = and <> compare rather than compute. CompareTo
				// throws when the operand types differ, for example a long compared with a string.
				if (IsCompareOperator(op) && lo is IComparable && ro is IComparable)
				{
					IComparable loc = (IComparable)lo;
					IComparable roc = (IComparable)ro;
					if (loc is string)
					{
						// Strings are trimmed before comparing, so fixed-width padded values equal
						// their unpadded literals.
						loc = ((string)loc).Trim();
					}
					if (roc is string)
					{
						roc = ((string)roc).Trim();
					}

					if (op == "<")
					{
						return (loc.CompareTo(roc) < 0);
					}
					else if (op == "<=")
					{
						return (loc.CompareTo(roc) <= 0);
					}
					else if (op == ">")
					{
						return (loc.CompareTo(roc) > 0);
					}
					else if (op == ">=")
					{
						return (loc.CompareTo(roc) >= 0);
					}
					else if (op == "<>")
					{
						return (loc.CompareTo(roc) != 0);
					}
					else
					{
						// Any operator that reaches this branch is =, since IsCompareOperator
						// admits only these six.
						return (loc.CompareTo(roc) == 0);
					}
				}
				else if (IsArithmeticOperator(op))
				{
					// Arithmetic requires both operands to be Int64. Division truncates, so 7 / 2
					// gives 3, and a zero divisor throws DivideByZeroException.
					if (lo is Int64 && ro is Int64)
					{
						long lol = (long)lo;
						long rol = (long)ro;
						if (op == "+")
						{
							return lol + rol;
						}
						else if (op == "-")
						{
							return lol - rol;
						}
						else if (op == "*")
						{
							return lol * rol;
						}
						else if (op == "/")
						{
							return lol / rol;
						}
					}
					else if (op == "+" && lo is string && ro is string)
					{
						return lo.ToString() + ro.ToString();
					}
				}
				else if (IsBooleanOperator(op))
				{
					if ((lo is bool) && (ro is bool))
					{
						// Matching is case-insensitive, so AND and and are equivalent.
						if (op.ToLower() == "and")
						{
							return (bool)lo && (bool)ro;
						}
						else
						{
							return (bool)lo || (bool)ro;
						}
					}
				}
			}
			else if (type == TokenTypes.UNARY_OP)
			{
				// The operand is evaluated first; - negates an Int64 and not inverts a bool, while
				// any other combination falls through to null.
				object val = EvalMathExpression(source, exprParts, ref index);
				if (tParts[1] == "-" && (val is Int64))
				{
					return -(long)val;
				}
				else if (tParts[1] == "not" && (val is bool))
				{
					return !(bool)val;
				}
			}
			else if (type == TokenTypes.VARIABLE)
			{
				RelevantData rvData = source.GetRelevantDataByName(tParts[1]);
				if (rvData != null)
				{
					object val = rvData.Value;
					// Dates become tick counts so they compare with other dates as longs. Decimals
					// are truncated toward zero to Int64, so 12.9 gives 12.
					if (val is DateTime)
					{
						return ((DateTime)val).Ticks;
					}
					else if (val is decimal)
					{
						return Decimal.ToInt64((decimal)val);
					}
					else
					{
						return val;
					}
				}
			}
			else if (type == TokenTypes.ATTRIBUTE)
			{
				Attribute attr = source.GetAttributeByName(tParts[1]);
				if (attr != null)
				{
					object val = attr.Value;
					if (val != null)
					{
						// Attribute dates likewise become ticks, but any other attribute value,
						// including a decimal, is returned in its fetched type.
						if (val is DateTime)
						{
							return ((DateTime)val).Ticks;
						}
						else
						{
							return val;
						}
					}
				}
			}
			else if (type == TokenTypes.ENUM_VALUE)
			{
				return source.GetDomainEnumeratedValue(tParts[1]);
			}
			else if (type == TokenTypes.NUMBER)
			{
				// Number literals are parsed as Int64, so a payload such as 1.5 throws
				// FormatException.
				return Int64.Parse(tParts[1]);
			}
			else if (type == TokenTypes.STRING)
			{
				return source.GetStringAtPosition(Int32.Parse(tParts[1]));
			}
			else if (type == TokenTypes.BOOLEAN_LITERAL)
			{
				// True only for the payload t; anything else, such as f, is false.
				return (tParts[1] == "t");
			}
			return null;
		}

		private static bool IsCompareOperator(string op)
		{
			return (op == "<" || op == "<=" || op == ">" || op == ">=" || op == "<>" || op == "=");
		}

		private static bool IsArithmeticOperator(string op)
		{
			return (op == "+" || op == "-" || op == "*" || op == "/");
		}

		private static bool IsBooleanOperator(string op)
		{
			// Lower-cased so that AND, And and and all match.
			op = op.ToLower();
			return (op == "and" || op == "or" || op == "not");
		}
		#endregion
	}
}
