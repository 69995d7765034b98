/*
 * Rebuilds source text from the tokens a parser feeds to SetToken, rewriting some constructs along
 * the way, and returns the result through ConvertedSource. For Variables and GxCustomForm parsers,
 * each token first goes to ConvertVarDefinitionRule. It buffers a define/same/customdata rule in
 * OldNewExp and gathers its type, length, decimals, picture and sign in the static
 * VariableInfo.Current. On LDEQ it records the rule in Context.NewVariables instead of emitting
 * it. Other tokens go through SetToken's rewrites: text after a TAB may get a T prefix, prefixed
 * program names become obj: references, and parentheses still open at an assignment are removed,
 * with an error added to Output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Language;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Packages.KnowledgeManager.Conversion;

namespace Jalnora.Packages.KnowledgeManager
{	
	internal class GrammarConverterTokenizer : IParserTokenizer, IDisposable
	{
	    /// <summary>
	    /// Resets the shared VariableInfo.Current, because it is static and a rule left open by an
	    /// earlier instance would otherwise continue here. StartRule begins true only for the two
	    /// parser types whose tokens go through ConvertVarDefinitionRule.
	    /// </summary>
	    public GrammarConverterTokenizer(XpzConverter.ConverterContext ctxt, ParserType type)
		{
		   Context = ctxt;
		   Type = type; 
		   VariableInfo.Current = null;
		   StartRule = type == ParserType.Variables || type == ParserType.GxCustomForm;
        }

		public XpzConverter.ConverterContext Context
		{
		    get { return m_Context; }
            private set { m_Context = value; }
        }

		/// <summary>
		/// Holds the last token other than WHITESPACE or COMENT. SetToken checks it for TAB on the
		/// next call, so blanks and comments after a TAB keep that branch active.
		/// </summary>
		private TokensIds m_LastToken;
        private OutputMessages m_Output;
        private bool m_StartRule;
		/// <summary>
		/// Counts OPENPAR tokens written and not yet matched by CLOSEPAR. It decides whether an
		/// assignment operator is inside parentheses and whether a CLOSEPAR is written at all.
		/// </summary>
		private int PCount;
		private StringBuilder m_Converted = new StringBuilder();
		private XpzConverter.ConverterContext m_Context;
		private ParserType m_Type;
        /// <summary>
        /// Holds text back, in both the TAB branch of SetToken and ConvertVarDefinitionRule, until
        /// it is either written to m_Converted or discarded. Setting the property to null makes the
        /// next read start an empty buffer.
        /// </summary>
        private StringBuilder m_OldNewExpression;
	    private StringBuilder m_OldEventComment;
	    private bool m_Disposing;

		public ParserType Type
		{
		    get { return m_Type; }
            private set { m_Type = value; }
        }

		private bool StartRule
		{
		    get { return m_StartRule; }
            set { m_StartRule = value; }
        }
		
		/// <summary>
		/// Holds the values gathered for the variable rule being read. Step counts REFSEQ
		/// separators, starting at 1 for the name, and Properties is keyed by the names written in
		/// steps 2 to 6. Current is static, so every instance shares it.
		/// </summary>
		class VariableInfo
		{
			public string Name;
			public Dictionary<string, string> Properties = new Dictionary<string, string>();
			public int Step = 1;

			public static VariableInfo Current = null;
			
			/// <summary>
			/// Formats as Name(key=value,...) with commas only between pairs. For example, Name x
			/// with Length 10 gives x(Length=10); with no properties it gives x().
			/// </summary>
			public override string ToString()
			{
				StringBuilder ret = new StringBuilder();
				ret.Append(Name);
				ret.Append("(");
				int i = 0;
				foreach (string key in Properties.Keys)
				{
					if (i > 0)
					{
						ret.Append(",");
					}
					ret.Append(key);
					ret.Append("=");
					ret.Append(Properties[key]);
					i++;
				}
				
				ret.Append(")");
				
				return ret.ToString();
			}
		}

		/// <summary>
		/// Created on first read; SetToken adds an error here when it removes parentheses before an
		/// assignment.
		/// </summary>
		public OutputMessages Output 
		{ 
			get 
			{ 
				if (m_Output == null)
					m_Output = new OutputMessages();
				return m_Output;
			}
		}

		#region IParserTokenizer Members

		public void SetContextProperty(string name, object value)
		{
        }

		public bool NormalizeText
		{
			get { return false; }
		}

		public bool SupportsRedundancy
		{
			get { return false; }
		}

        private StringBuilder OldNewExp
        {
            get
            {
                if (m_OldNewExpression == null)
                {
                    m_OldNewExpression = new StringBuilder();
                }
                return m_OldNewExpression;
            }
            set { m_OldNewExpression = value; }
        }

        private StringBuilder OldEventComment
        {
            get
            {
                if (m_OldEventComment == null)
                {
                    m_OldEventComment = new StringBuilder();
                }
                return m_OldEventComment;
            }
            set { m_OldEventComment = value; }
        }

		/// <summary>
		/// Always returns true, so the parser keeps feeding tokens. A token consumed by
		/// ConvertVarDefinitionRule returns early and leaves m_LastToken unchanged. Any other token
		/// is handled by exactly one of the three branches below, and m_LastToken is then updated
		/// unless the token is a blank or a comment.
		/// </summary>
		public bool SetToken(int nToken, int nRow, int nCol, string sText, int nId)
		{
			TokensIds token = (TokensIds)nToken;

			// ConvertVarDefinitionRule returns false when no rule is open or the rule is
			// abandoned, after flushing its buffer, so the same token is then handled below.
			if ((Type == ParserType.Variables || Type == ParserType.GxCustomForm) && ConvertVarDefinitionRule(token, nRow, nCol, sText, nId))
			    return true;

            // After a TAB, text is buffered until a token arrives that is not whitespace, a
            // comment or an SdtDomainMap key; that token and everything before it are then written
            // together. Example: TAB, a blank and Customer.Name buffer " Customer.Name", and if
            // Context.IsBC("Customer") is true this becomes " TCustomer.Name".
            if (m_LastToken == TokensIds.TAB && token != TokensIds.OPENPAR)
            {
                OldNewExp.Append(sText);
                if (token != TokensIds.WHITESPACE && token != TokensIds.COMENT && (Context == null || !Context.SdtDomainMap.ContainsKey(sText)))
                {
                    string name = sText;

                    // Only the part before the first dot is tested, so a.b.c checks a; a dot at
                    // index 0 keeps the whole text.
                    if (name.IndexOf('.') > 0)
                        name = name.Substring(0, name.IndexOf('.')); 

                    if (Context != null && Context.IsBC(name))
                    {
                        // Limits the replacement to the buffer text before its first dot, so a
                        // member after the dot that equals name stays as it is.
                        int indx = OldNewExp.ToString().IndexOf('.');
                        if (0 > indx)
                            indx = OldNewExp.Length;

                        OldNewExp = OldNewExp.Replace(name, "T" + name, 0, indx);
                    }

                    m_Converted.Append(OldNewExp.ToString());
                    OldNewExp = null;
                }
            }
            else if (token == TokensIds.IDENTIFIER && IsOldProgramPrefix(sText))
            {
                // For example, an identifier prc:Calc is written as obj:P.
                m_Converted.Append("obj:" + GetOldProgramPrefixLetter(sText));
            }
            else
            {
                bool dropToken = false;
                switch (token)
                {
                    case TokensIds.ASSIGNMENT:
	    			case TokensIds.ADDITIONATTR:
    				case TokensIds.SUBTRACTATTR:
    				case TokensIds.MULTATTR:
    				case TokensIds.DIVATTR:
			    		// An assignment while parentheses are still open is reported as an error.
			    		// The open parentheses are then removed from the output, searching from
			    		// the end, and the operator itself is dropped: output a(b becomes ab.
			    		if (PCount > 0)
			    		{
                            Output.Add(new OutputError(Resources.Messages.ConversionAssignmentInsideParenthesis,
                                                       MessageLevel.Error));
				    		while(PCount > 0)
				    		{
                                int posP = m_Converted.ToString().LastIndexOf('(');
					    		// Stops when no ( is left in the output, which leaves PCount above
					    		// zero.
					    		if (posP < 0)
						    		break;

					    		m_Converted.Remove(posP, 1);
                                PCount--;
				    		}
                            dropToken = true;
			    		}
			    		break;
		    		default:
			    		break;
                }
			
			    // A CLOSEPAR with no open parenthesis is dropped and PCount stays at zero, so the
			    // count never goes negative.
			    if (token == TokensIds.CLOSEPAR && PCount == 0)
                {
				    // En caso de tener un ) de más, no poner y no restar
			    }
                else if (!dropToken)
                {
				    if (token == TokensIds.OPENPAR)
					    PCount++;
				    else if (token == TokensIds.CLOSEPAR)
					    PCount--;

                    // Any text still buffered after a TAB is discarded when a token is written
                    // here.
                    OldNewExp = null;
				    m_Converted.Append(sText);
			    }
            }

            if (token != TokensIds.WHITESPACE && token != TokensIds.COMENT)
			    m_LastToken = token;
			return true;
		}

		public string ConvertedSource
		{
			get
			{
				return m_Converted.ToString();
			}
		}

		/// <summary>
		/// True for a word with one of six prefixes before its first colon, compared in lower case,
		/// so PRC:x matches; a colon at position 0 gives no prefix.
		/// </summary>
		private static bool IsOldProgramPrefix(string word)
		{
			if (word == null || word.Length == 0)
			{
				return false;
			}
			
			string prefix = GetPrefixName(word);
			
            return prefix == "trn" || prefix == "prc" || prefix == "rpt" || prefix == "wbp" || prefix == "wkp" || prefix == "mnu";
		}

		/// <summary>
		/// Maps each prefix accepted by IsOldProgramPrefix to one letter; any other prefix gives
		/// null.
		/// </summary>
		private static string GetOldProgramPrefixLetter(string word)
		{
			string prefix = GetPrefixName(word);
			
			switch (prefix)
			{
                case "trn":
                    return "T";
                case "prc":
                    return "P";
                case "rpt":
                    return "R";
                case "wkp":
                    return "W";
                case "wbp":
                    return "H";
                case "mnu":
                    return "B";
                default:
					return null;
			}
		}

		/// <summary>
		/// Returns the lower-cased text before the first colon, or an empty string when there is no
		/// colon or it is the first character.
		/// </summary>
		private static string GetPrefixName(string word)
		{
			int pos = word.IndexOf(':');
			
			if (pos > 0)
			{
				return word.Substring(0, pos).ToLower();
			}
			
			return string.Empty;
		}

		/// <summary>
		/// Convierte la regla de variable_definition
		/// </summary>
		private bool ConvertVarDefinitionRule(TokensIds token, int row, int col, string text, int id)
		{
			bool converted = true;
			
			// Detect begin of rule
			if (StartRule && token == TokensIds.IDENTIFIER)
			{
				if (string.Compare(text, "define", true) == 0 || 
                    string.Compare(text, "same", true) == 0 || 
                    string.Compare(text, "customdata", true) == 0)
				{
					VariableInfo.Current = new VariableInfo();
				}
			}
			
			if (VariableInfo.Current != null)
			{
				switch (token)
				{
					// Layout tokens neither change nor end the rule; they are buffered along with
					// the rest.
					case TokensIds.WHITESPACE:
					case TokensIds.CLOSEPAR:
					case TokensIds.OPENPAR:
					case TokensIds.LINEFEED:
					case TokensIds.COMENT:
						break;
					
					case TokensIds.COLON:
					case TokensIds.IDENTIFIER:
						// At step 1 the last identifier becomes the name, so define x sets Name to
						// x. A COLON token whose text is exactly : abandons the rule; any other
						// COLON text loses its first character.
						if (VariableInfo.Current.Step == 1)
						{
							string name = text;
							if((token == TokensIds.COLON)) 
							{
							    if(string.Compare(name, ":", StringComparison.Ordinal) == 0)
							    {
								    converted = false;
							    }
							    else
							    {
								    name = text.Substring(1, text.Length-1);
							    }

							}
							VariableInfo.Current.Name = name;
							break;
						}
						
						string typeName;
						eDBType attrType;

                        switch (VariableInfo.Current.Step)
						{
						    case 2:
							{
								typeName = text.Replace("'", string.Empty).Replace("\"", string.Empty);
								attrType = eDBType.NUMERIC;
								
								// Detect atttibute if the type is undefined.
								if (string.Compare(typeName, "N", true) != 0 && 
                                    string.Compare(typeName, "P", true) != 0 && 
                                    string.Compare(typeName, "Z", true) != 0 && 
                                    string.Compare(typeName, "I", true) != 0)
								{
									if (string.Compare(typeName, "C", true) == 0)
									{
										attrType = eDBType.CHARACTER;
									}
									else if (string.Compare(typeName, "D", true) == 0)
									{
										attrType = eDBType.DATE;
									}
									else if (string.Compare(typeName, "B", true) == 0)
									{
										attrType = eDBType.BINARY;
									}
									else if (string.Compare(typeName, "L", true) == 0)
									{
										attrType = eDBType.BOOLEAN;
									}
                                    else if (string.Compare(typeName, "T", true) == 0)
                                    {
                                        attrType = eDBType.LONGVARCHAR;
                                    }
                                    else if (string.Compare(typeName, "V", true) == 0)
                                    {
                                        attrType = eDBType.IMAGE;
                                    }
                                    else if (string.Compare(typeName, "O", true) == 0)
                                    {
                                        attrType = eDBType.BLOB;
                                    }																		
									else
									{
										converted = false;
									}
								}
								
								// These defaults can be overridden by steps 3 and 4: numeric 10,2,
								// I 8,0, eDBTypeConstants string types 40,0, DATE 8,0, LONGVARCHAR
								// 8,5, BOOLEAN 5,0.
								string length = "10";
								string decimals = "2";
								
								if(string.Compare(typeName, "I", true) == 0)
								{
									length = "8";
									decimals = "0";
								}
								else if(eDBTypeConstants.IsString(attrType))
								{
									length = "40";	//varchar default is 40
									decimals = "0";
								}
								else if(attrType == eDBType.DATE || attrType == eDBType.LONGVARCHAR)
								{
									length = "8";	
									decimals = "0";

                                    if (attrType == eDBType.LONGVARCHAR)
                                    {
                                        length = "8";
                                        decimals = "5";
                                    }
								}
								else if (attrType == eDBType.BOOLEAN)
								{
                                    length = "5";
                                    decimals = "0";
                                }

                                // Uses Add, so each of these keys can be set only once per rule;
                                // steps 3 and 4 assign through the indexer to replace the
                                // defaults.
                                VariableInfo.Current.Properties.Add("ATTCUSTOMTYPE", PropertiesConverter.GetCategorizedType(attrType, new AttCustomType(null, (int)attrType).GetDescription(Context.Model)));
                                VariableInfo.Current.Properties.Add("Length", length);
								VariableInfo.Current.Properties.Add("Decimals", decimals);									
							}
							break;
						
    						case 3:
    							VariableInfo.Current.Properties["Length"] = text;
    							break;
    						
    						case 4:
    							VariableInfo.Current.Properties["Decimals"] = text;
    							break;
    						
    						case 5:
							{
    							string picture = text;
								// A picture starting with a quote loses its first and last
								// characters, so 'abc' becomes abc.
								if ((picture.Length > 0) && (picture[0] == '\'' || picture[0] =='"'))
									picture = picture.Substring(1, picture.Length-2);

								VariableInfo.Current.Properties.Add("ATT_PICTURE", picture);
							}
    							break;
    						case 6:
								// Double quotes become single so that "y" and 'y' both match
								// case-insensitively; Signed is stored as the bool's ToString
								// text.
								string sign = text.Replace('"', '\'');
    								
								VariableInfo.Current.Properties.Add("Signed", (string.Compare(sign, "'y'", true) == 0) ? true.ToString() : false.ToString());
								break;
								
							default:
								break;
						}
						
						break;
					
					case TokensIds.BACKQUOTED:
                    case TokensIds.QUOTED:
                        {
                            // A quoted token sets idBasedOn only at step 2; at any other step it
                            // is buffered and ignored.
                            if (VariableInfo.Current.Step != 2)
                                break;                            
                            VariableInfo.Current.Properties.Add("idBasedOn", string.Format("Attribute:{0}", text));
                        }
						break;
						
					case TokensIds.REFSEQ:
						// Each REFSEQ moves to the next position: 2 type, 3 length, 4 decimals, 5
						// picture, 6 sign. Positions past 6 are ignored.
						VariableInfo.Current.Step++;
						break;
					
					case TokensIds.LDEQ:
						// The name is compared case-insensitively with the values of
						// Context.Variables. A name found there or already in NewVariables is not
						// added again. The buffered rule text is then discarded rather than
						// written, so the definition is left out of the converted source.
						bool declared = false;
						foreach(string name in Context.Variables.Values)
						{
							if (declared = (string.Compare(name, VariableInfo.Current.Name, true) == 0))
							{
								break;
							}
						}
						
						if (!declared && !Context.NewVariables.ContainsKey(VariableInfo.Current.Name))
						{
							Context.NewVariables.Add(VariableInfo.Current.Name, VariableInfo.Current.Properties);
						}
						
						VariableInfo.Current = null;
						OldNewExp = null;
						StartRule = true;
						return true;
						
					default:
						break;	
				}
			}
			else
			{
				converted = false;
			}
			
			// Only LDEQ re-arms StartRule; blanks and comments keep its current value.
			if (token != TokensIds.WHITESPACE && token != TokensIds.COMENT)
			    StartRule = (token == TokensIds.LDEQ);

            if(converted)
            {
                OldNewExp.Append(text);
            }
            else
            {
                // The buffered text goes out unchanged, and the current token is left to SetToken,
                // which writes it after this method returns false.
                m_Converted.Append(OldNewExp);
			    VariableInfo.Current = null;
                OldNewExp = null;
            }
			
			return converted;
		}

		#endregion

	    #region IDisposable Members

		/// <summary>
		/// m_Disposing guards against re-entry while Context is cleared; the converted text is
		/// kept.
		/// </summary>
		public void Dispose()
		{
            if (!m_Disposing)
                {
                m_Disposing = true;
                Context = null;
                m_Disposing = false;
            }
		}

		#endregion
	}
}
