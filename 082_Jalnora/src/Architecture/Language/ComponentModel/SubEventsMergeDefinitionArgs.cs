/*
 * Holds one sub-event merge definition: a parser environment and a single comment, with the name
 * and positions going to the base class. Unlike the event variant it carries no event type, and
 * its values are fixed at construction.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Support;

namespace Jalnora.Architecture.Language.ComponentModel
{
	public class SubEventsMergeDefinitionArgs : TextDefinitionArgs
	{
		#region Attributes

		private ParserEnvironments m_Environment;
		private string m_Comment;

		#endregion

		#region Constructors

		public SubEventsMergeDefinitionArgs(ParserEnvironments environment, string name, int linePos, int charPos, string comment)
			: base(name, linePos, charPos)
		{
			this.Environment = environment;
			this.Comment = comment;
		}

		#endregion

		#region Properties

		public ParserEnvironments Environment
		{
			get { return m_Environment; }
			private set { m_Environment = value; }
		}

		public string Comment
		{
			get { return m_Comment; }
			private set { m_Comment = value; }
		}
		#endregion
	}
}
