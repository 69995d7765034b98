/*
 * Parses a condition string with CDQParserEngine, keeps the resulting syntax tree, and lets
 * callers validate it, list the attribute ids it uses, or render it as readable text or as a
 * Prolog-style token sequence. Parse must run first: every other public method walks the stored
 * tree, and that tree changes only on a successful parse. Attributes are resolved against the
 * model by exact name or by case-insensitive description, with 0 meaning not found. All walks
 * visit a simple node's left subtree, parameter list and right subtree, and a list node's item and
 * then the rest of the list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Dates;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.GXplorer.Parser;
using Jalnora.Common.Properties;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Common.Parser
{
	/// <summary>
	/// Parses and validate a ConditionDialog in GeneXus
	/// </summary>
	internal class ConditionParser
	{
		/// <summary>
		/// Type identifier passed to every attribute lookup in the model's objects, so only objects
		/// of that type are matched.
		/// </summary>
		private static Guid ATTGUID = new Guid("ADBB33C9-0906-4971-833C-998DE27E0676");

		/// <summary>
		/// Tree from the last successful Parse; a failed Parse leaves the previous tree (or null)
		/// in place.
		/// </summary>
		private CDQObject m_Structure;
		private KBModel m_Model;

		/// <summary>
		/// Constructor for the ConditionParser
		/// </summary>
		public ConditionParser(KBModel model)
		{
			m_Model = model;
		}

		/// <summary>
		/// Parses a DQCondition
		/// </summary>
		public bool Parse(string condition, OutputMessages messages)
		{
			// A new engine per call, so no parser state carries over between conditions.
			CDQParserEngine parser = new CDQParserEngine();
			bool bOk = parser.Parse(condition);
			
			if (bOk)
			{				
				m_Structure = parser.Structure;
			}

			// Parser messages are copied whether or not parsing succeeded.
			if (parser.Output != null && parser.Output.Count > 0)
				messages.AddRange(parser.Output);

			return bOk;
        }

		/// <summary>
		/// Returns the DQCondition's prolog statement, if it were valid
		/// </summary>
		public bool GetPrologStatement(out string text)
		{
			text = null;
			StringBuilder tmp = new StringBuilder();
			
			// With no parsed tree the printer matches neither node type and returns true, so the
			// result is an empty string. On an invalid token the builder holds only error text,
			// which is dropped here, and text stays null.
			if (!PrintPrologStatement(m_Structure, tmp))
				return false;

			text = tmp.ToString();
			return true;
		}

		/// <summary>
		/// Returns the DQCondition's normalized text, if it were valid
		/// </summary>
		public bool GetNormalizedText(bool useNames, out string text)
		{
			text = null;
			StringBuilder tmp = new StringBuilder();

			// PrintNormalizedText has no path that returns false, so this method always returns
			// true.
			if (!PrintNormalizedText(m_Structure, useNames, tmp))
				return false;

			text = tmp.ToString();
			return true;
		}

		/// <summary>
		/// Returns the syntactic tree representing the DQCondition
		/// </summary>
		public CDQObject GetSyntacticTree()
		{
			return m_Structure;
		}

		/// <summary>
		/// Returns the list of all Attributes used in this DQCondition
		/// </summary>
		/// <returns>The list of Attributes' Ids</returns>
		public IEnumerable<int> GetUsedAttributes()
		{
			// Lazy iterator over the tree stored when enumeration starts. Ids come in traversal
			// order, duplicates are kept, and unknown names or descriptions yield 0 rather than
			// being skipped.
			foreach (CDQObject token in GetNextToken(m_Structure))
			{
				CSimpleNode snode = token as CSimpleNode;
				if (snode != null)
				{
					if (snode.ConditionType == DQTokenType.TOKEN_ATTR_NAME)
						yield return GetAttributeByName(snode.ConditionObject);
					else if (snode.ConditionType == DQTokenType.TOKEN_ATTR_DESC)
						yield return GetAttributeByDescription(snode.ConditionObject);
				}
			}
		}

		/// <summary>
		/// Validates if the parsed DQCondition is valid
		/// </summary>
		public bool IsValid(OutputMessages output)
		{
			// Every node is checked without stopping at the first error, so all problems are
			// reported together.
			bool bOk = true;

			foreach (CDQObject token in GetNextToken(m_Structure))
			{
				CSimpleNode snode = token as CSimpleNode;
				if (snode == null)
					continue;

				switch (snode.ConditionType)
				{
					case DQTokenType.TOKEN_ATTR_NAME:
					{
						if (GetAttributeByName(snode.ConditionObject) <= 0)
						{
							output.Add(new OutputError(string.Format("'{0}' is not a valid attribute", snode.ConditionObject)));
							bOk = false;
						}
						break;
					}
					case DQTokenType.TOKEN_ATTR_DESC:
					{
						if (GetAttributeByDescription(snode.ConditionObject) <= 0)
						{
							output.Add(new OutputError(string.Format("'{0}' is not a valid attribute", snode.ConditionObject)));
							bOk = false;
						}
						break;
					}
					case DQTokenType.TOKEN_DATE:
					{
						string errMsg;
						// Uses the same date check that the Prolog rendering applies to date
						// tokens.
						if (!ValidateDate(snode.ConditionObject, out errMsg))
						{
							output.Add(new OutputError(errMsg));
							bOk = false;
						}
						break;
					}
				}
			}
			return bOk;
		}
		
		#region Private Properties

		/// <summary>
		/// Gets the year limit (a century start)
		/// </summary>
		internal int ModelFirstYearOf20thCentury
		{
			get
			{
				// Falls back to 40 when the model is not a GxModel or its environment has no
				// properties object.
				GxModel gxmodel = m_Model.GetAs<GxModel>();
				if (gxmodel != null)
				{
					PropertiesObject prop = PropertiesObject.GetFrom(gxmodel.Environment);
					if (prop != null)
					{
						return prop.GetPropertyValue<int>("YEAR_LIMIT");
					}
				}
				return 40;
			}
		}

		#endregion

		#region Private Methods

		// get next recursive tokens from node
		private IEnumerable<CDQObject> GetNextToken(CDQObject obj)
		{
            // Pre-order walk that yields a simple node before its children, so callers see
            // operators before their operands. Each nesting level adds a layer of iterators, so
            // cost grows with tree depth.
            if (obj == null)
			    yield break;

		    if (obj is CSimpleNode)
		    {
                CSimpleNode snode = (CSimpleNode)obj;

				yield return obj;
			    foreach (CDQObject token in GetNextToken(snode.LeftNode))
			    {
				    yield return token;
			    }
			    foreach (CDQObject token in GetNextToken(snode.ParameterList))
			    {
				    yield return token;
			    }
			    foreach (CDQObject token in GetNextToken(snode.RightNode))
			    {
				    yield return token;
			    }
		    }
		    else if (obj is CListNode)
		    {
			    CListNode lnode = (CListNode)obj;

			    foreach (CDQObject token in GetNextToken(lnode.Node))
			    {
					yield return token;
			    }
			    foreach (CDQObject token in GetNextToken(lnode.NextNode))
			    {
				    yield return token;
			    }
		    }
        }

		// print text using prolog syntax
		private bool PrintPrologStatement(CDQObject node, StringBuilder text)
		{
			if (node is CListNode)
			{
				CListNode lnode = (CListNode)node;

				if (!PrintPrologStatement(lnode.Node, text))
					return false;

				if (lnode.NextNode != null)
				{
					// Items of a list are joined by this separator token, and no separator follows
					// the last item.
					text.Append(", t($,$, 7)");
					if (!PrintPrologStatement(lnode.NextNode, text))
						return false;
				}
			}
			else if (node is CSimpleNode)
			{
				CSimpleNode snode = (CSimpleNode)node;
				// Parenthesis tokens are emitted only where flattening would lose precedence: an
				// AND over an OR, a NOT over an AND or OR, or * or / over + or -. For example, in
				// (a or b) and c the OR child of the AND is wrapped.
				bool openPar = IsAnd(snode) && IsOr(snode.LeftNode) || 
							   IsNot(snode) && (IsAnd(snode.LeftNode) || IsOr(snode.LeftNode) ) || 
							   (IsOperMultDiv(snode) && IsOperPlusMinus(snode.LeftNode));
				
				if (snode.LeftNode != null)
				{
					// The comma goes before the open-parenthesis token only when something
					// precedes it, so output never starts with a separator.
					if (openPar && text.Length > 0)
						text.Append(", ");
						
					if (openPar)
						text.Append("t($($,0)");
						
					if (!PrintPrologStatement(snode.LeftNode, text))
						return false;
						
					if (openPar)
						text.Append(", t($)$,4)");
				}
				
				if (text.Length > 0)
					text.Append(", ");

				string buffer;
				TokensIds id = GetPrologForToken(snode.ConditionObject, snode.ConditionType, out buffer);
				if (id == TokensIds.TI_INVALID)
				{
					// The builder is cleared and replaced with the token's error text (empty for a
					// bad date or unknown type). Returning false makes every caller up the
					// recursion stop at once.
					text.Remove(0, text.Length);
					text.Append(buffer);
					return false;
				}
				// Each token is written as t(text,id), with the id taken from the TokensIds value.
				text.Append(string.Format(" t({0},{1})", buffer, (int)id));

				// An invalid token inside a function's arguments stops rendering, leaving only
				// the error text in the builder.
				if (!PrintPrologStatement(snode.ParameterList, text))
					return false;
				// A function-call token gets a closing-parenthesis token after its arguments.
				if (snode.ConditionType == DQTokenType.TOKEN_PAR_OPEN)
				   text.Append(", t($)$,4)");

				// The same precedence rule is recomputed for the right child, which may differ
				// from the left.
				openPar = IsAnd(snode) && IsOr(snode.RightNode) || 
						  IsNot(snode) && (IsAnd(snode.RightNode) || IsOr(snode.RightNode) ) || 
						  (IsOperMultDiv(snode) && IsOperPlusMinus(snode.RightNode));
				if (snode.RightNode != null)
				{
					if (openPar && text.Length > 0)
						text.Append(", ");
						
					if (openPar)
						text.Append("t($($,0)");
						
					if (!PrintPrologStatement(snode.RightNode, text))
						return false;
						
					if (openPar)
						text.Append(", t($)$,4)");
				}
			}
			return true;
		}

		// print text normalized
		private bool PrintNormalizedText(CDQObject node, bool useNames, StringBuilder text)
		{
			// Same walk as the Prolog printer, but it writes plain text and joins list items with
			// a comma.
			if (node is CListNode)
			{
				CListNode lnode = (CListNode)node;

				if (!PrintNormalizedText(lnode.Node, useNames, text))
					return false;

				if (lnode.NextNode != null)
				{
					text.Append(", ");
					if (!PrintNormalizedText(lnode.NextNode, useNames, text))
						return false;
				}
			}
			else if (node is CSimpleNode)
			{
				CSimpleNode snode = (CSimpleNode)node;
				bool openPar = IsAnd(snode) && IsOr(snode.LeftNode) ||
							   IsNot(snode) && (IsAnd(snode.LeftNode) || IsOr(snode.LeftNode) ) ||
							   (IsOperMultDiv(snode) && IsOperPlusMinus(snode.LeftNode));
							   
				if (snode.LeftNode != null)
				{
                    if (openPar)
					    text.Append("(");
						
					if (!PrintNormalizedText(snode.LeftNode, useNames, text))
						return false;
						
				    if (openPar)
	   					text.Append(")");
				}
				
				// id stays 0 except for attribute tokens found in the model. An attribute that is
				// not found is echoed exactly as written.
				int id = 0;
				switch (snode.ConditionType)
				{
					case DQTokenType.TOKEN_ATTR_NAME:
						id = GetAttributeByName(snode.ConditionObject);
						if (id <= 0)
							text.Append(snode.ConditionObject);
						break;
					case DQTokenType.TOKEN_ATTR_DESC:
						id = GetAttributeByDescription(snode.ConditionObject);
						if (id <= 0)
							text.Append(snode.ConditionObject);
						break;
					case DQTokenType.TOKEN_STR:
						text.Append(string.Format("'{0}'", snode.ConditionObject));
						break;
					case DQTokenType.TOKEN_OP:
						// LIKE (any case) is padded with spaces like variables. Other operators
						// fall to the default and are appended bare, for example a>1.
						if (string.Compare(snode.ConditionObject, "like", true) == 0)
							goto case DQTokenType.TOKEN_VAR;
						goto default;
					case DQTokenType.TOKEN_VAR:
						text.Append(string.Format(" {0} ", snode.ConditionObject));
						break;
					default:
						text.Append(snode.ConditionObject);
						break;
				}					

				// A resolved attribute is printed by model name or as a bracketed description,
				// depending on useNames. Input written either way can therefore be converted to
				// the other form.
				if (id > 0)
				{
					Attribute att = Attribute.Get(m_Model, id);
					if (useNames)
						text.Append(att.Name);
					else
						text.Append((string.Format("[{0}]", att.Description)));
				}

				// The argument list's result is not checked here, unlike the Prolog printer.
				PrintNormalizedText(snode.ParameterList, useNames, text);
				if (snode.ConditionType == DQTokenType.TOKEN_PAR_OPEN)
					text.Append(")");

				openPar = IsAnd(snode) && IsOr(snode.RightNode) || 
						  IsNot(snode) && (IsAnd(snode.RightNode) || IsOr(snode.RightNode) ) || 
						  (IsOperMultDiv(snode) && IsOperPlusMinus(snode.RightNode));
						
				if (snode.RightNode != null)
				{
				   if (openPar)
					   text.Append("(");
					if (!PrintNormalizedText(snode.RightNode, useNames, text))
						return false;
					if (openPar)
					   text.Append(")");
				}
			}
			return true;
		}

		// returns true if node type == "and"
		private bool IsAnd(CDQObject node)
		{
			return (node is CSimpleNode) && (((CSimpleNode)node).ConditionType == DQTokenType.TOKEN_AND);
		}

		// returns true if node type == "or"
		private bool IsOr(CDQObject node)
		{
			return (node is CSimpleNode) && (((CSimpleNode)node).ConditionType == DQTokenType.TOKEN_OR);
		}

		// returns true if node type == "not"
		private bool IsNot(CDQObject node)
		{
			return (node is CSimpleNode) && (((CSimpleNode)node).ConditionType == DQTokenType.TOKEN_NOT);
		}

		// returns true if node type == "+" or node type == "-"
		private bool IsOperPlusMinus(CDQObject node)
		{
			return (node is CSimpleNode) && 
				   (((CSimpleNode)node).ConditionType == DQTokenType.TOKEN_OPEMAIS || ((CSimpleNode)node).ConditionType == DQTokenType.TOKEN_OPEMENOS);
		}

		// returns true if node type == "*" or node type == "/"
		private bool IsOperMultDiv(CSimpleNode node)
		{
			return node != null && (node.ConditionType == DQTokenType.TOKEN_OPERACAO || node.ConditionType == DQTokenType.TOKEN_OPERDIVISAO);
		}

		// gets the Id of an Attribute with the specified name
		private int GetAttributeByName(string name)
		{
			// Callers test the result with <= 0, so 0 is the not-found value.
			KBObject att = m_Model.Objects.Get(ATTGUID, name);
			return att != null ? att.Id : 0;
		}

		// gets the Id of an Attribute with the specified description
		private int GetAttributeByDescription(string attDescription)
		{
			// Linear scan of all attributes with a case-insensitive comparison. When descriptions
			// repeat, the first one enumerated wins.
			foreach (KBObject obj in m_Model.Objects.GetAll(ATTGUID))
				if (string.Compare(obj.Description, attDescription, true) == 0)
					return obj.Id;
			return 0;
		}

		// validate day
		bool ValidateDate(string text, out string formatedDate)
		{
			// On success the out string holds day, month and year, each wrapped in $. Time parts
			// are added only up to the last nonzero part. For example, day 5, month 3, year 2020
			// at 14:00:00 gives "$5$, $3$, $2020$, $14$", and midnight gives the date alone.
			formatedDate = string.Empty;
			short day, month, year, hour, minute, second;
			
			// normalize YMD
			string ymd_normal = ParserDateHelper.ToYMD(text, ParserDateHelper.FMT.MDY, out day, out month, out year);
			if (ParserDateHelper.ValidateDay(day, month, year))
			{
				formatedDate += string.Format("${0}$, ${1}$, ${2}$", day, month, year);

				// normalize h-m-s
				long time_normal = ParserDateHelper.ToTime(ymd_normal, out hour, out minute, out second);
				// The date part is already written when time parsing fails, so on a false result
				// the out string may not be empty.
				if (time_normal == -1)
					return false;

				if (time_normal != -1)
				{
					if (second > 0)
						formatedDate += string.Format(", ${0}$, ${1}$, ${2}$", hour, minute, second);
					else if (minute > 0)
						formatedDate += string.Format(", ${0}$, ${1}$", hour, minute);
					else if (hour > 0)
						formatedDate += string.Format(", ${0}$", hour);
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		// gets the TokenId and the prolog representation of the parsed object
		private TokensIds GetPrologForToken(string text, DQTokenType type, out string buffer)
		{
			// Maps each token type to its Prolog id and text. Most literal texts are wrapped in
			// $...$.
			TokensIds tokenId;
			int id;
			string formatedDate;
			switch (type)
			{
				case DQTokenType.TOKEN_OPEMAIS:
				case DQTokenType.TOKEN_OPEMENOS:
					buffer = string.Format("${0}$", text);
					return TokensIds.TI_SUM;
				case DQTokenType.TOKEN_OPERACAO:
				case DQTokenType.TOKEN_OPERDIVISAO:
					buffer = string.Format("${0}$", text);
					return TokensIds.TI_MULT;				
				case DQTokenType.TOKEN_AND:
				case DQTokenType.TOKEN_OR:
				case DQTokenType.TOKEN_NOT:
					// AND and OR share the AND id, and NOT gets its own. The word is normalized
					// before being wrapped in $. and .$.
					tokenId = (type != DQTokenType.TOKEN_NOT) ? TokensIds.TI_AND : TokensIds.TI_NOT;
					buffer = string.Format("$.{0}.$", TokenNormalizer.Normalize(text, (int)tokenId, ExpressionType.GxExpression));
					return tokenId;
				case DQTokenType.TOKEN_OP:
					if (string.Compare(text, "like", true) == 0)
						buffer = "$.LIKE.$";
					else
						buffer = string.Format("${0}$", text);
                    return TokensIds.TI_OPERATOR;
				case DQTokenType.TOKEN_ATTR_NAME:
					id = GetAttributeByName(text);
					if (id > 0)
					{
						buffer = string.Format("{0}", id);
						return TokensIds.TI_ATTRIBUTE;
					}
					else
					{
						buffer = string.Format("Attribute '{0}' does not exist", text);
						return TokensIds.TI_INVALID;
					}
				case DQTokenType.TOKEN_ATTR_DESC:
					id = GetAttributeByDescription(text);
					if (id > 0)
					{
						buffer = string.Format("{0}", id);
						return TokensIds.TI_ATTRIBUTE;
					}
					else
					{
						buffer = string.Format("Attribute '{0}' does not exist", text);
						return TokensIds.TI_INVALID;
					}
				case DQTokenType.TOKEN_STR:
					// A non-empty string is wrapped in double quotes before Prolog conversion. An
					// empty one is converted as it stands.
					if (string.IsNullOrEmpty(text))
						buffer = string.Format("{0}", CalroRaServices.Prolog.ConvertToPrologString(text));
					else
						buffer = string.Format("{0}", CalroRaServices.Prolog.ConvertToPrologString(string.Format("\"{0}\"", text)));
					return TokensIds.TI_STRING;
				// Numbers are reported with the string id, not a numeric one.
				case DQTokenType.TOKEN_NUM:
					buffer = string.Format("${0}$", text);
					return TokensIds.TI_STRING;
				case DQTokenType.TOKEN_DATE:
					if (ValidateDate(text, out formatedDate))
					{
						// A valid date becomes a bracketed list of its parts, as built by
						// ValidateDate.
						buffer = string.Format("[{0}]", formatedDate);
						return TokensIds.TI_DATE;
					}
					else
					{
						buffer = string.Empty;
						return TokensIds.TI_INVALID;
					}
				case DQTokenType.TOKEN_PAR_OPEN:
					buffer = string.Format("${0}$", text);
					return TokensIds.TI_CONST_REFERENCE;
				case DQTokenType.TOKEN_STR_PARM:
					// Drops the first character of the text and puts & in its place before Prolog
					// conversion.
					buffer = string.Format("{0}", CalroRaServices.Prolog.ConvertToPrologString(string.Format("&{0}", text.Substring(1))));
					return TokensIds.TI_TYPE_VARCHAR;
				default:
					// Any other token type is invalid with empty text, so the Prolog printer ends
					// with an empty builder and false.
					buffer = string.Empty;
					return TokensIds.TI_INVALID;
			}
        }

		#endregion
	}
}
