namespace Jalnora.Aldanix.Parser.Resolvers.Handlers
{
	/// <summary>
	/// see <see cref="RuleAfterSetHandler"/>
	/// </summary>
	public class MathematicalRuleAfterSetHandler : RuleAfterSetHandler
	{
		/// <summary>
		/// Creates the instance for analyze the expression.
		/// </summary>
		/// <returns></returns>
		protected override AbstractParser CreateParser()
		{
			// Checks mathematical rules with MathRuleParser, using a new parser each time.
			return new MathRuleParser();
		}
	}
}
