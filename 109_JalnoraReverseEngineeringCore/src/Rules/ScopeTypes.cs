namespace Jalnora.ReverseEngineering.Core.Rules
{
	/// <summary>
	/// The scope a rule applies to, as the rules' grid offers it ("Any", "Attribute", "Index",
	/// "Table"); the numbers are the rule scopes of Rule.Scopes (Any is the global scope).
	/// </summary>
	public enum ScopeTypes
	{
		ATTRIBUTE = Rule.Scopes.ATTRIBUTE,
		INDEX = Rule.Scopes.INDEX,
		TABLE = Rule.Scopes.TABLE,
		ANY = Rule.Scopes.GLOBAL
	}
}
