namespace Jalnora.ReverseEngineering.Core.Rules
{
	/// <summary>
	/// The phase of the analysis a rule runs in; a rule that adds relations runs with the
	/// attributes.
	/// </summary>
	public struct ApplicationScope
	{
		public const int ANALYZE_ATTRIBUTES = Rule.Scopes.ATTRIBUTE;
	}
}
