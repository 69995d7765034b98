namespace Jalnora.ReverseEngineering.Core.Rules
{
	/// <summary>
	/// The rule scopes by which the engine files its rules (DVGSystemClass.AddRule).
	/// </summary>
	public struct RuleConstants
	{
		public const int SCOPE_ATTRIBUTE = Rule.Scopes.ATTRIBUTE;
		public const int SCOPE_INDEX = Rule.Scopes.INDEX;
		public const int SCOPE_TABLE = Rule.Scopes.TABLE;
		public const int SCOPE_GLOBAL = Rule.Scopes.GLOBAL;
	}
}
