namespace Jalnora.Aldanix.Parser
{
	/// <summary>
	/// Parses string rules (a task's subject, for example): values such as string literals, relevant
	/// data and attributes joined by operators, the expressions the math rule grammar reads.
	/// </summary>
	public class StringRuleParser : MathRuleParser
	{
	}
}
