namespace Jalnora.Aldanix.Parser.Resolvers.Handlers
{
	/// <summary>
	/// see <see cref="RuleAfterSetHandler"/>
	/// </summary>
	public class ConditionalRuleAfterSetHandler : RuleAfterSetHandler
	{
		/// <summary>
		/// Creates the instance for analyze the expression.
		/// </summary>
		/// <returns></returns>
		protected override AbstractParser CreateParser()
		{
			// Checks conditional rules with the conditional grammar, using a new parser each time.
			return new ConditionalRuleParser();
		}
	}
}
