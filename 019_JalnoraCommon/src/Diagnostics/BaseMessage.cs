namespace Jalnora.Common.Diagnostics
{
	/// <summary>
	/// Base message - text and level
	/// </summary>
	public abstract class BaseMessage
    {
        private string m_Text;
        private MessageLevel m_Type;

		/// <summary>
		/// Create a new base message
		/// </summary>
		/// <param name="text">The text to be given to the message</param>
		/// <param name="level">The message level</param>
        public BaseMessage(string text, MessageLevel level)
        {
            // Text is not checked, and OutputReference passes null here. Text and level can both
            // be changed later.
            m_Text = text;
            m_Type = level;
        }

		/// <summary>
		/// The message text
		/// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

		/// <summary>
		/// The message level
		/// </summary>
        public MessageLevel Level
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
    }
}
