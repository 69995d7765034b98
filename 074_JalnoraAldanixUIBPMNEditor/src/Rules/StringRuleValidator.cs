using Jalnora.Aldanix.Parser;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	/// <summary>
	/// Accepts a string rule's source when 072's StringRuleParser parses it against the process's data;
	/// otherwise gives the parser's message.
	/// </summary>
	public class StringRuleValidator : ISourceValidator
	{
		private readonly IParserDataResolver m_Resolver;

		public StringRuleValidator(IParserDataResolver resolver)
		{
			m_Resolver = resolver;
		}

		public bool Validate(string source, out string errorMessage)
		{
			try
			{
				new StringRuleParser().Parse(source, m_Resolver);
				errorMessage = null;
				return true;
			}
			catch (ParseException e)
			{
				errorMessage = e.Message;
				return false;
			}
		}
	}
}
