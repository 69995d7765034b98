/*
 * Collects subroutine definitions and references from a token stream, grouped by normalized name
 * in SubroutineTokenizer.Definitions. The parser calls SetToken once per token in order, and the
 * tokenizer remembers the previous significant token to decide what the current one means. In
 * rules mode only error_handler subroutines named at the start of a rule are recorded; otherwise
 * sub keywords, call and calltask mark the next token as a subroutine name. Context properties set
 * through SetContextProperty supply the environment stored with each entry and the parser
 * information used to read public subroutine parameters.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Location;
using Jalnora.Architecture.Language;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Util;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common;
using Jalnora.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Language.Helpers;

namespace CaldaTro.Common.Parser
{
	public class SubroutineContext
	{
		/// <summary>
		/// Key under which callers store a ParserEnvironments value in the tokenizer context;
		/// GetCurrentEnvironment reads it for every recorded entry.
		/// </summary>
		public const string ENVIRONMENT = "SubroutineContextEnvironment";
	}

	/// <summary>
	/// One occurrence of a subroutine name with its position, environment and flags; IsDefinition
	/// separates declarations from calls, and Definition holds parsed parameters for public
	/// subroutines.
	/// </summary>
	class SubroutineInfo : TextPosition
	{
		private string m_Name;
		private bool m_IsDefinition;
		private bool m_IsPublic;
		private ParserEnvironments m_Environment;
		private RuleDefinition m_Definition;

		public SubroutineInfo(string name, ParserEnvironments env, int linepos, int charpos, bool isDefinition, bool isPublic)
			: base(linepos, charpos)
		{
			this.Name = name;
			this.Environment = env;
			this.IsDefinition = isDefinition;
			this.IsPublic = isPublic;
		}

		public SubroutineInfo(string name, ParserEnvironments env, int linepos, int charpos, bool isDefinition)
			: this(name, env, linepos, charpos, isDefinition, false)
		{
		}

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public ParserEnvironments Environment
		{
			get { return m_Environment; }
			set { m_Environment = value; }
		}

		public bool IsDefinition
		{
			get { return m_IsDefinition; }
			set { m_IsDefinition = value; }
		}

		public bool IsPublic
		{
			get { return m_IsPublic; }
			set { m_IsPublic = value; }
		}

		public RuleDefinition Definition
		{
			get { return m_Definition; }
			set { m_Definition = value; }
		}
	}

	class SubroutineTokenizer : IParserTokenizer
	{
		public const string PARSERINFO = "SubroutineTokenizerInfo";

		/// <summary>
		/// Maps each normalized subroutine name to every occurrence found, in token order, so one
		/// name can collect several definitions and calls.
		/// </summary>
		public Dictionary<string, List<SubroutineInfo>> m_SubroutinesDefinitions;

		private TokensIds m_LastToken;
		private bool m_Rules;
		private bool m_BeginRule;
		private bool m_ReadSubroutine;
		private SubroutineInfo m_LastSubDef;
		private RuleDefinition m_PubSubDefinition;
		private Dictionary<string, object> m_Context = new Dictionary<string, object>();
		private ParmRuleTokenizer m_ParmTok;

		/// <summary>
		/// In rules mode the tokenizer starts as if at the beginning of a rule, so the first line
		/// can declare an error handler.
		/// </summary>
		public SubroutineTokenizer(bool rules)
		{
			m_Rules = rules;
			m_BeginRule = rules;
		}

		/// <summary>
		/// Setting Definitions to null makes the next read of the property start a fresh, empty
		/// dictionary.
		/// </summary>
		public void Clean()
		{
			m_Context.Clear();
			Definitions = null;
		}

		public Dictionary<string, List<SubroutineInfo>> Definitions
		{
			get
			{
				if (m_SubroutinesDefinitions == null)
					m_SubroutinesDefinitions = new Dictionary<string, List<SubroutineInfo>>();

				return m_SubroutinesDefinitions;
			}
			set { m_SubroutinesDefinitions = value; }
		}

		/// <summary>
		/// A null value removes the key, and any other value adds or replaces it.
		/// </summary>
		public void SetContextProperty(string name, object value)
		{
			if (value == null)
			{
				if (m_Context.ContainsKey(name))
					m_Context.Remove(name);
			}
			else
			{
				if (m_Context.ContainsKey(name))
					m_Context[name] = value;
				else
					m_Context.Add(name, value);
			}
		}

		#region IParserTokenizer Members

		public bool NormalizeText
		{
			get { return false; }
		}

		public bool SupportsRedundancy
		{
			get { return false; }
		}

		#endregion

		#region IParserPlugin Members

		public bool SetToken(int nToken, int nRow, int nCol, string sText, int nId)
		{
			// skip comments
			if (nToken == (int)TokensIds.TOK_MULTILINE_COMMENT ||
				nToken == (int)TokensIds.TOK_SINGLELINE_COMMENT)
				return true;

			// Only TOK_SUBROUTINE text is normalized for the dictionary key, while SubroutineInfo
			// keeps the raw text.
			string subName = nToken == (int)TokensIds.TOK_SUBROUTINE ?
				TokenNormalizer.NormalizeSubroutineName(sText) :
				sText;

			if (m_Rules)
			{
				// A colon at the start of a rule leaves m_BeginRule set, so a label or colon
				// before error_handler does not end the start of the rule.
				if ((nToken != (int)TokensIds.TOK_COLON) || !m_BeginRule)
				{
					if (m_BeginRule && nToken == (int)TokensIds.TOK_SUB && string.Compare(sText, "error_handler", true) == 0)
						m_ReadSubroutine = true;
					else if (m_ReadSubroutine)
					{
						if (nToken == (int)TokensIds.TOK_SUBROUTINE)
							AddDefinition(subName, sText, nRow, nCol, false);

						if (nToken != (int)TokensIds.TOK_WHITE_SPACE)
							m_ReadSubroutine = false;
					}
					// Only a newline token opens a new rule, so error_handler seen mid-line is
					// ignored.
					m_BeginRule = (nToken == (int)TokensIds.TOK_NEW_LINE);
				}
			}
			else
			{
				// The switch tests the previous token, so the current token is taken as the name
				// that follows the keyword.
				switch (m_LastToken)
				{
					case TokensIds.TOK_PRIVATESUB:
					case TokensIds.TOK_PUBSUB:
						AddDefinition(subName, sText, nRow, nCol, true, m_LastToken == TokensIds.TOK_PUBSUB);
						break;
					case TokensIds.TOK_CALL:
						// Whitespace after call returns early without updating m_LastToken, so the
						// next non-blank token is still read as the callee.
						if (nToken == (int)TokensIds.TOK_WHITE_SPACE)
							return true;
						AddDefinition(subName, sText, nRow, nCol, false);
						break;
					case TokensIds.TOK_CALLTASK:
						AddDefinition(subName, sText, nRow, nCol, false);
						break;
				}

				// Public subroutine may have parameters
				if ((m_LastToken == TokensIds.TOK_PUBSUB || m_LastToken == TokensIds.TOK_PRIVATESUB) && m_PubSubDefinition != null)
					m_ParmTok = new ParmRuleTokenizer(m_Context[PARSERINFO] as ParserInfo, m_PubSubDefinition);
				else if (m_ParmTok != null)
				{
					m_ParmTok.SetToken(nToken, nRow, nCol, sText, nId);
					if (nToken == (int)TokensIds.TOK_RIGHT_PARENTHESIS)
					{
						// The closing parenthesis ends the parameter list, and the collected
						// RuleDefinition is attached to the most recent entry.
						m_LastSubDef.Definition = m_PubSubDefinition;
						m_PubSubDefinition = null;
						m_ParmTok = null;
					}
				}
			}
			m_LastToken = (TokensIds)(nToken);

			return true;
		}

		ParserEnvironments GetCurrentEnvironment()
		{
			// When no environment is set in the context, every entry is tagged Event, Form and
			// ExternalObject together.
			ParserEnvironments env = ParserEnvironments.Event | ParserEnvironments.Form | ParserEnvironments.ExternalObject;
			if (m_Context.ContainsKey(SubroutineContext.ENVIRONMENT))
				env = (ParserEnvironments)m_Context[SubroutineContext.ENVIRONMENT];
			return env;
		}

		void AddDefinition(string key, string text, int row, int col, bool isDefinition)
		{
			AddDefinition(key, text, row, col, isDefinition, false);
		}

		void AddDefinition(string key, string text, int row, int col, bool isDefinition, bool isPublic)
		{
			if (!Definitions.ContainsKey(key))
				Definitions.Add(key, new List<SubroutineInfo>());

			m_LastSubDef = new SubroutineInfo(text, GetCurrentEnvironment(), row, col, isDefinition, isPublic);
			Definitions[key].Add(m_LastSubDef);

			// Only public definitions get a RuleDefinition, and that is what enables parameter
			// reading in SetToken.
			if (isPublic)
				m_PubSubDefinition = new RuleDefinition(m_LastSubDef.Name, m_LastSubDef.Environment);
		}

		#endregion
	}
}
