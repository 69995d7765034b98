namespace Jalnora.Aldanix.Parser.Resolvers.Handlers
{
	/// <summary>
	/// see <see cref="RuleAfterSetHandler"/>
	/// </summary>
	public class StringRuleAfterSetHandler : RuleAfterSetHandler
	{
		/// <summary>
		/// Creates the instance for analyze the expression.
		/// </summary>
		/// <returns></returns>
		protected override AbstractParser CreateParser()
		{
			// Checks text rules with StringRuleParser, using a new parser each time.
			return new StringRuleParser();
		}
	}
}
