using System;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.ComponentModel
{
	/// <summary>
	/// Reports each event declared in a source (the name after Sub, or after the Event keyword
	/// DTEVT as the source parser gives it, blanks between them skipped) and each subroutine (the
	/// name after Subroutine). A quoted name (String or TEXT) is a ProcessEvent, a dotted one
	/// (Control.Event) a Control event, any other a System event.
	/// </summary>
	public class SubscriberTokenizer : IParserTokenizer
	{
		public event EventHandler<EventDefinitionArgs> EventDefinitionFound;
		public event EventHandler<EventDefinitionArgs> SubroutineDefinitionFound;

		private TokensIds m_LastToken = (TokensIds)(-1);
		private int m_LastTokenColumn;
		private string m_EventName;
		private bool m_Quoted;
		private int m_EventLine;
		private int m_EventColumn;

		public SubscriberTokenizer(EventHandler<EventDefinitionArgs> eventFound, EventHandler<EventDefinitionArgs> subroutineFound)
		{
			if (eventFound != null)
				EventDefinitionFound += eventFound;
			if (subroutineFound != null)
				SubroutineDefinitionFound += subroutineFound;
		}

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
			TokensIds parserToken = (TokensIds)token;
			if (parserToken == TokensIds.Comment || parserToken == TokensIds.BLANK)
				return true;

			if (m_LastToken == TokensIds.Sub || m_LastToken == TokensIds.DTEVT)
			{
				m_Quoted = (parserToken == TokensIds.String || parserToken == TokensIds.TEXT) && text.Length > 0 && (text[0] == '"' || text[0] == '\'');
				m_EventName = text;
				m_EventLine = row;
				m_EventColumn = m_LastTokenColumn;
			}
			else if (m_LastToken == TokensIds.Subroutine)
			{
				if (SubroutineDefinitionFound != null)
					SubroutineDefinitionFound(this, new EventDefinitionArgs(EventDefinitionType.User, text, row, m_LastTokenColumn));
			}
			else if (!string.IsNullOrEmpty(m_EventName) && (parserToken == TokensIds.ParserIdentifier || m_LastToken == TokensIds.ParserIdentifier))
			{
				m_EventName += text;
			}
			else if (!string.IsNullOrEmpty(m_EventName))
			{
				EventDefinitionType type = m_Quoted ? EventDefinitionType.ProcessEvent
					: (m_EventName.IndexOf('.') > 0 ? EventDefinitionType.Control : EventDefinitionType.System);
				if (EventDefinitionFound != null)
					EventDefinitionFound(this, new EventDefinitionArgs(type, m_EventName, m_EventLine, m_EventColumn));
				m_EventName = null;
			}

			m_LastToken = parserToken;
			m_LastTokenColumn = col;
			return true;
		}
	}
}
