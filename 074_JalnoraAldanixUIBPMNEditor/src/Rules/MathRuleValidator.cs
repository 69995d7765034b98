using Jalnora.Aldanix.Parser;

namespace Jalnora.Aldanix.UI.BPMNEditor.Rules
{
	/// <summary>
	/// Accepts a math rule's source when 072's MathRuleParser parses it against the process's data;
	/// otherwise gives the parser's message.
	/// </summary>
	public class MathRuleValidator : ISourceValidator
	{
		private readonly IParserDataResolver m_Resolver;

		public MathRuleValidator(IParserDataResolver resolver)
		{
			m_Resolver = resolver;
		}

		public bool Validate(string source, out string errorMessage)
		{
			try
			{
				new MathRuleParser().Parse(source, m_Resolver);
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
