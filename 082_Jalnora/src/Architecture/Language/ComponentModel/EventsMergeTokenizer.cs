/*
 * Turns a stream of parser tokens into notifications about event and subroutine definitions. Each
 * notification carries the pending comment and the environment flags gathered before the
 * definition. SetToken is called once per token and keeps state between calls. The previous token
 * decides how the current token is read, and an event name is collected until a non-identifier
 * token ends it. Line ends and the file end are reported separately.
 */
using System;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language;

namespace Jalnora.Architecture.Language.ComponentModel
{
	public class EventsMergeTokenizer : IParserTokenizer
	{
		public event EventHandler<EventsMergeDefinitionArgs> EventDefinitionFound;
		public event EventHandler<SubEventsMergeDefinitionArgs> SubroutineDefinitionFound;
		public event EventHandler<TextDefinitionArgs> CommentFound;
		public event EventHandler<TextDefinitionArgs> CloseCodeFounded;

		private TokensIds m_LastToken = (TokensIds)(-1);
		private int m_LastTokenColumn;
		private ParserEnvironments m_CurrentEnvironment;
		private string m_LastEventName;
		private EventDefinitionType m_EvtType;
		private int m_LastEventLine;
		private int m_LastEventColumn;
		private bool m_InEnvironmentSection;

		/// <summary>
		/// Holds the last non-blank comment seen while no event name was waiting. It is attached to
		/// the next reported definition and cleared after that, and also at each line end.
		/// </summary>
		private string m_CommentsSinceLastEvent;

		public EventsMergeTokenizer(EventHandler<EventsMergeDefinitionArgs> eventFound, EventHandler<SubEventsMergeDefinitionArgs> subroutineFound,
						EventHandler<TextDefinitionArgs> commentsFound, EventHandler<TextDefinitionArgs> closeCodeFounded)
		{
			if (eventFound != null)
				EventDefinitionFound += eventFound;
			if (subroutineFound != null)
				SubroutineDefinitionFound += subroutineFound;
			if (commentsFound != null)
				CommentFound += commentsFound;
			if (closeCodeFounded != null)
				CloseCodeFounded += closeCodeFounded;
		}

		private TokensIds LastToken
		{
			get { return m_LastToken; }
			set { m_LastToken = value; }
		}

		internal string OrphanComment
		{
			get { return m_CommentsSinceLastEvent; }
			set { m_CommentsSinceLastEvent = value; }
		}

		private ParserEnvironments Environment
		{
			get
			{
				if (m_CurrentEnvironment != ParserEnvironments.Unknown)
					return m_CurrentEnvironment;

				// Unknown means no environment token was seen since the last reset, so the
				// definition is reported with all four transaction flags combined.
				return ParserEnvironments.ServerRule | ParserEnvironments.BeforeTransaction | ParserEnvironments.AtTransaction | ParserEnvironments.AfterTransaction;
			}
			set
			{
				m_CurrentEnvironment = value;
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

		public bool SetToken(int token, int row, int col, string text, int id)
		{
			#region Fix Bugs #123629 & #121292 (and all comments belonging to) (Parche para agregar redundancias fantasma)
			// Comment and environment tokens are handled first and then still fall through to the
			// definition logic below. For an environment token, the text without its first and
			// last characters is parsed case-insensitively as a ParserEnvironments name and OR-ed
			// into the current flags; Enum.Parse throws on an unknown name.
			TokensIds parserToken = (TokensIds)token;
			if (parserToken == TokensIds.Comment)
			{
				// Blank comments return before LastToken is updated, so they never come between
				// Sub and its name.
				if (string.IsNullOrEmpty(text.Trim()))
					return true;

				// Braces arrive as comment tokens and open or close an environment section. Other
				// comment text replaces any earlier pending comment, but only while no event name
				// is waiting.
				if (text.Equals("{"))
					m_InEnvironmentSection = true;
				else if (text.Equals("}"))
				{
					m_CurrentEnvironment = ParserEnvironments.Unknown;
					m_InEnvironmentSection = false;
				}
				else if (string.IsNullOrEmpty(m_LastEventName))
					m_CommentsSinceLastEvent = text;
			}
            else if ( parserToken == TokensIds.EventEnvironment )
                m_CurrentEnvironment |= (ParserEnvironments)Enum.Parse(typeof(ParserEnvironments), text.Substring(1, text.Length - 2), true);

			#endregion

			if (LastToken == TokensIds.Sub)
			{
				m_EvtType = EventDefinitionType.Unquoted;
				// A String token starting with a double or single quote is Quoted, any other
				// String is Undefined, and a non-string token stays Unquoted.
				if (parserToken == TokensIds.String)
				{
					if (text[0] == '"' || text[0]== '\'')
						m_EvtType = EventDefinitionType.Quoted;
					else
						m_EvtType = EventDefinitionType.Undefined;

				}

				// The name is held rather than reported because later identifier tokens may extend
				// it. Its row is the name token's row, but its column is the Sub keyword's column.
				m_LastEventName = text;

				m_LastEventLine = row;
				m_LastEventColumn = m_LastTokenColumn;
			}
			else if (LastToken == TokensIds.Subroutine)
			{
				OnSubroutineDefinitionFound(Environment, text, row, m_LastTokenColumn, m_CommentsSinceLastEvent);
				m_CommentsSinceLastEvent = null;
				if (!m_InEnvironmentSection)
					m_CurrentEnvironment = ParserEnvironments.Unknown;
			}
			else if ( (parserToken == TokensIds.ParserIdentifier || LastToken == TokensIds.ParserIdentifier) && !string.IsNullOrEmpty(m_LastEventName) )
			{
				// If there's an event name waiting, append the text to it when the token or the previous one is a parser identifier
				m_LastEventName += text;
			}
			else if (!string.IsNullOrEmpty(m_LastEventName))
			{
				// Example: Sub, then 'Start', then EndOfLine raises a Quoted event named 'Start'
				// during the EndOfLine call. This happens before the line-end code below clears
				// the pending comment, so the comment still reaches the event.
				OnEventDefinitionFound(m_EvtType, Environment, m_LastEventName, m_LastEventLine, m_LastEventColumn, m_CommentsSinceLastEvent);
				m_LastEventName = string.Empty;
				m_CommentsSinceLastEvent = null;
				if (!m_InEnvironmentSection)
					m_CurrentEnvironment = ParserEnvironments.Unknown;
			}

            if (parserToken == TokensIds.EndOfLine || parserToken == TokensIds.EndOfFile)
            {
                // The line end is reported after any definition it completed, and then the pending
                // comment is dropped so it cannot attach to a later line.
                CloseCodeFounded?.Invoke(this, new TextDefinitionArgs(text, row, col));
                m_CommentsSinceLastEvent = null;
            }

			LastToken = parserToken;
			m_LastTokenColumn = col;

			return true;
		}

		#endregion

		private void OnEventDefinitionFound(EventDefinitionType type, ParserEnvironments environment, string name, int linePos, int charPos, string comment)
		{
			if (EventDefinitionFound != null)
			{
				EventsMergeDefinitionArgs eventArgs = new EventsMergeDefinitionArgs(type, environment, name, linePos, charPos, comment);
				EventDefinitionFound(this, eventArgs);
			}
		}

		private void OnSubroutineDefinitionFound(ParserEnvironments environment, string name, int linePos, int charPos, string comment)
		{
			if (SubroutineDefinitionFound != null)
			{
				SubEventsMergeDefinitionArgs eventArgs = new SubEventsMergeDefinitionArgs(environment, name, linePos, charPos, comment);
				SubroutineDefinitionFound(this, eventArgs);
			}
		}
	}
}
