/*
 * Holds one event-merge definition read from source text: its event type, parser environment and
 * comments, with the name and line and character position going to the base class. Every value is
 * set once in the constructor and is read-only afterwards.
 */
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.ComponentModel
{
	public class EventsMergeDefinitionArgs : TextDefinitionArgs
	{
		#region Attributes

		private EventDefinitionType m_Type;
		private ParserEnvironments m_Environment;
		private string m_Comments;
		#endregion

		#region Constructors

		/// <summary>
		/// Comments is stored exactly as passed, with no check for null or empty text.
		/// </summary>
		public EventsMergeDefinitionArgs(EventDefinitionType type, ParserEnvironments environment, string name, int linePos, int charPos, string comments )
			: base(name, linePos, charPos)
		{
			this.Type = type;
			this.Environment = environment;
			this.Comments = comments;
		}

		#endregion

		#region Properties

		public ParserEnvironments Environment
		{
			get { return m_Environment; }
			private set { m_Environment = value; }
		}

		public EventDefinitionType Type
		{
			get { return m_Type; }
			private set { m_Type = value; }
		}

		public string Comments
		{
			get { return m_Comments; }
			private set { m_Comments = value; }
		}
		#endregion
	}
}
