/*
 * Turns a text expression into tokens and back. An expression that does not start with '=' is a
 * single constant; otherwise Parse runs a character state machine that separates quoted strings,
 * attributes, &variables, .properties and '+' operators, and ToReferences replaces attribute and
 * variable names with their ids. ToString rebuilds the display text by resolving ids back to
 * names, and ToXml and FromXml store and load the tokens. Eval joins constants with property
 * values read from the referenced attributes or variables.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.SDT;
using CC = CaldaTro.Common.Objects;
using Jalnora.Common.Collections;

namespace CaldaTro.Common.CustomTypes
{
	public class TokenCollection : List<TextExpressionParser.Token>
	{
		/// <summary>
		/// Returns a new empty collection on each read, so callers can add to it without affecting
		/// one another.
		/// </summary>
		public static TokenCollection None
		{
			get { return new TokenCollection(); }
		}
	}

	public class TextExpressionParser
	{
		public class Token
		{
			public string Data;
			public PropertiesObject Object;
			public TokenType Type = TokenType.Constant;
		}

		public enum TokenType
		{
			Attribute,
			Variable,
			Property,
			Operator,
			Constant
		}

		private enum State
		{
			Start,
			Attribute,
			Variable,
			Property,
			Operator,
			String,
			End
		}

		private TextExpressionParser()
		{
		}

		static TextExpressionParser m_instance = new TextExpressionParser();

		public static TextExpressionParser Instance
		{
			get { return m_instance; }
		}

		public TokenCollection Parse(string exp, KBObject parent)
		{
			TokenCollection tokens = new TokenCollection();
			// token is the token being filled; it is replaced by a fresh one each time a token is
			// flushed.
			TextExpressionParser.Token token = new Token();
			if (!exp.Trim().StartsWith("="))
			{
				token.Type = TokenType.Constant;
				token.Data = exp;
				tokens.Add(token);
				return tokens;
			}

			// appends a token to the parsed string so the semantic is simpler
			string parsing = exp + ";";

			State state = State.Start;
			// A token is flushed whenever the state changes away from anything but Start, and the
			// state being left decides the token's type. Trace of "=a+b": 'a' enters Attribute;
			// '+' moves to Operator and flushes attribute "a"; 'b' moves to Attribute and flushes
			// the operator; the appended ';' moves to End and flushes attribute "b". Once End is
			// reached no case matches, so text after the first unquoted ';' is ignored.
			foreach (char currChar in parsing)
			{
				State oldState = state;

				// leaves only with the final token to flush the last token
				if (state != State.String && currChar == ';')
					state = State.End;

				switch (state)
				{
					case State.Start:
						// Leaving Start never flushes, because a string that closed back into
						// Start was already flushed on its closing quote.
						if (currChar == ' ' || currChar == '=') continue;
						else if (currChar == '\"') state = State.String;
						else if (currChar == '+') state = State.Operator;
						else if (currChar == '&') state = State.Variable;
						else
						{
							state = State.Attribute;
							token.Data += currChar;
						}
						break;

					case State.Attribute:
					case State.Variable:
						if (currChar == '.') state = State.Property;
						else if (currChar == '+') state = State.Operator;
						else if (currChar != ' ')
						{
							token.Data += currChar;
						}
						break;

					case State.Property:
						// Property names keep only letters and digits. Any other character except
						// '+' is dropped, and the state stays Property.
						if (char.IsLetterOrDigit(currChar))
							token.Data += currChar;
						else if (currChar == '+')
							state = State.Operator;
						break;

					case State.Operator:
						if (currChar != ' ')
						{
							if (currChar == '\"') state = State.String;
							else if (currChar == '&') state = State.Variable;
							else
							{
								state = State.Attribute;
								token.Data += currChar;
							}
						}
						break;

					case State.String:
						if (currChar == '\"') state = State.Start;
						else token.Data += currChar;
						break;
				}

				if (oldState != state && oldState != State.Start)
				{
					Token nextToken = new Token();

					if (oldState == State.Attribute)
					{
						token.Type = TokenType.Attribute;
					}
					else if (oldState == State.Variable)
					{
						token.Type = TokenType.Variable;
					}
					else if (oldState == State.Operator)
					{
						// When an operator is left for an attribute, token.Data already holds the
						// operand's first character, added in the Operator case. That character is
						// carried into the next token so the operand name stays whole, and the
						// operator token keeps it as well.
						nextToken.Data = token.Data;
						token.Type = TokenType.Operator;
					}
					else if (oldState == State.Property)
					{
						token.Type = TokenType.Property;
					}
					else if (oldState == State.String)
					{
						token.Type = TokenType.Constant;
					}

					tokens.Add(ToReferences(token, parent));
					token = nextToken;
				}
			}

			return tokens;
		}

		private Token ToReferences(Token token, KBObject parent)
		{
			// An attribute is resolved by name or id. A found attribute with a nonzero id has its
			// name replaced by the id, and the looked-up object, possibly null, is kept on the
			// token.
			if (token.Type == TokenType.Attribute)
			{
				PropertiesObject attribute = GetAttribute(token.Data, parent);
				if (attribute != null && ((CC.Attribute) attribute).Id != 0)
				{
					token.Data = ((CC.Attribute) attribute).Id.ToString();
				}
				token.Object = attribute;
			}
			else if (token.Type == TokenType.Variable)
			{
				// Variables are replaced by their id in the same way, but the object is not stored
				// on the token, so later calls look the variable up again.
				PropertiesObject variable = GetVariable(token, parent);
				if (variable != null && ((Variable) variable).Id != 0)
				{
					token.Data = ((Variable) variable).Id.ToString();
				}
			}
			return token;
		}

		public string ToString(TokenCollection tokens, KBObject parent)
		{
			// A single token is returned as its raw Data, with no '=' and no quotes.
			if (tokens.Count == 1)
			{
				return tokens[ 0 ].Data;
			}
			else
			{
				StringBuilder text = new StringBuilder();
				if (tokens.Count > 1)
				{
					text.Append("=");
				}

				foreach (Token token in tokens)
				{
					if (token.Type == TokenType.Constant)
					{
						text.Append(string.Format("\"{0}\"", token.Data));
					}
					else if (token.Type == TokenType.Operator)
					{
						text.Append("+");
					}
					else if (token.Type == TokenType.Attribute)
					{
						// The object cached by Parse is used when present; otherwise Data, usually
						// an id, is resolved again. An unresolved reference is shown as [Data].
						CC.Attribute attribute;
						if (token.Object != null)
							attribute = token.Object as CC.Attribute;
						else
							attribute = GetAttribute(token.Data, parent);

						if (attribute != null)
						{
							text.Append(attribute.Name);
						}
						else
						{
							text.AppendFormat("[{0}]", token.Data);
						}
					}
					else if (token.Type == TokenType.Property)
					{
						text.Append(string.Format(".{0}", token.Data));
					}
					else if (token.Type == TokenType.Variable)
					{
						Variable variable = GetVariable(token, parent) as Variable;
						if (variable != null)
						{
							text.Append(string.Format("&{0}", variable.Name));
						}
						else
						{
							text.AppendFormat("[{0}]", token.Data);
						}

					}
				}

				return text.ToString();
			}
		}

		public string ToXml(TokenCollection tokens, KBObject parent)
		{
			StringBuilder text = new StringBuilder();
			using (StringWriter sw = new StringWriter(text))
			{
				using (XmlWriter xml = new XmlTextWriter(sw))
				{
					xml.WriteStartElement("Tokens");
					foreach (Token token in tokens)
					{
						xml.WriteStartElement("Token");
						xml.WriteElementString("Type", token.Type.ToString());

						int attrId;
						// An attribute token still holding a name is converted to an id before
						// writing, and the id is stored back into the token itself.
						if (token.Type == TextExpressionParser.TokenType.Attribute && !int.TryParse(token.Data, out attrId))
						{
							PropertiesObject attribute = GetAttribute(token.Data, parent);

							if (attribute != null && ((CC.Attribute) attribute).Id != 0)
							{
								token.Data = ((CC.Attribute) attribute).Id.ToString();
							}
						}

						xml.WriteStartElement("Data");
						xml.WriteCData(token.Data);
						xml.WriteEndElement();
						xml.WriteEndElement();
					}
					xml.WriteEndElement();
					xml.Flush();
				}
			}

			return text.ToString();
		}

		public TokenCollection FromXml(string xml)
		{
			TokenCollection tokens = new TokenCollection();

			try
			{
				// Only text ending with a Tokens element is parsed as XML. Any other text, and XML
				// that fails to parse, falls through and becomes one constant token holding the
				// whole text.
				if (xml.EndsWith("</Tokens>") || xml.EndsWith("<Tokens />"))
				{
					XmlDocument xdoc = new XmlDocument();
					// With no resolver, loading does not fetch external resources.
					xdoc.XmlResolver = null;
					xdoc.LoadXml(xml);
					XmlNodeList xtokens = xdoc.SelectNodes("Tokens/Token");
					foreach (XmlNode xtoken in xtokens)
					{
						Token token = new Token();
						token.Type = (TokenType)Enum.Parse(typeof(TokenType), xtoken.SelectSingleNode("Type").InnerText);
						token.Data = xtoken.SelectSingleNode("Data").InnerText;
						tokens.Add(token);
					}

					return tokens;
				}
			}
			catch (XmlException xe)
			{
				ExceptionManager.LogException(xe);
			}
			
			// Converts a previously non-dynamic (constant only) to dynamic;
			tokens.Clear();
			Token constToken = new Token();
			constToken.Type = TokenType.Constant;
			constToken.Data = xml;
			tokens.Add(constToken);
			return tokens;
		}

		public string Eval(TokenCollection tokens, KBObject parent)
		{
			StringBuilder result = new StringBuilder();

			PropertiesObject parentTarget = null;
			// Starting as Operator means a leading Property token adds nothing.
			TokenType previousType = TokenType.Operator;
			foreach (Token token in tokens)
			{
				// Attributes and variables produce no text by themselves; they only set the target
				// for a Property token directly after them. Operators are skipped, so joining is
				// implicit.
				switch (token.Type)
				{
					case TokenType.Attribute:
						parentTarget = this.GetAttribute(token, parent);
						break;

					case TokenType.Variable:
						parentTarget = GetVariable(token, parent);
						break;

					case TokenType.Property:
                        if ((previousType == TokenType.Attribute) || (previousType == TokenType.Variable))
						{
							if (parentTarget != null)
							{
								System.ComponentModel.PropertyDescriptor property = parentTarget.GetPropertyDescriptorByDisplayName(token.Data);
								if (property != null)
								{
									result.Append( parentTarget.GetPropertyValue( property.Name ) );
								}

								// The target is cleared after use, so a second property in a row
								// adds nothing.
								parentTarget = null;
							}
						}
						break;

					case TokenType.Constant:
						result.Append(token.Data);
						break;
				}

				previousType = token.Type;
			}

			return result.ToString();
		}

		private PropertiesObject GetVariable(Token token, KBObject parent)
		{
			if (token.Object != null)
				return token.Object;

			string name = token.Data;
			VariablesPart variablesSDT = parent.Parts[typeof(CaldaTro.Common.Parts.VariablesPart).GUID] as VariablesPart;
			if (variablesSDT == null)
				return null;

			int rule;
			// Numeric data, as written by ToReferences, is looked up as a variable id, and any
			// other data as a name. An object without a VariablesPart yields null.
			return int.TryParse(name, out rule) ? variablesSDT.GetVariable(rule) :
				variablesSDT.GetVariable(name);
		}

		private PropertiesObject GetAttribute(Token token, KBObject parent)
		{
			if (token.Object != null)
				return token.Object;

			string name = token.Data;
			return GetAttribute(name, parent);
		}

		private static CC.Attribute GetAttribute(string name, KBObject parent)
		{
			// For a Transaction, the name is looked up in its own structure first. Otherwise, or
			// when it is not found there, the design model is searched by id when the name is a
			// nonzero integer and by name in every other case. For example, "12" finds attribute
			// 12, while "0" is looked up as a name.
			KBModel designModel = parent.Model.GetDesignModel();
			CC.Attribute att = null;
			if (parent is Transaction)
			{
				att = ((Transaction)parent).Structure.GetAttribute(name)?.Attribute;
			}

			if (att == null)
			{
				int id = 0;
				if (int.TryParse(name, out id) && id != 0)
				{ att = CC.Attribute.Get(designModel, id); }
				else
				{ att = CC.Attribute.Get(designModel, name); }
			}
			return att;
		}
	}
}
