using Jalnora.Aldanix.Parser;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	/// <summary>
	/// Accepts a condition's source when 072's ConditionalRuleParser parses it against the process's data;
	/// otherwise gives the parser's message.
	/// </summary>
	public class ConditionalRuleValidator : ISourceValidator
	{
		private readonly IParserDataResolver m_Resolver;

		public ConditionalRuleValidator(IParserDataResolver resolver)
		{
			m_Resolver = resolver;
		}

		public bool Validate(string source, out string errorMessage)
		{
			try
			{
				new ConditionalRuleParser().Parse(source, m_Resolver);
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
