namespace Jalnora.Common.Language.Datatypes
{
	/// <summary>
	/// Bits of MethodData.ConditionType: the clauses a rule may be followed by.
	/// </summary>
	internal static class RuleConditionType
	{
		/// <summary>The rule takes a "where" condition.</summary>
		public const int Where = 0x1;
		/// <summary>The rule takes a "for" clause.</summary>
		public const int For = 0x2;
	}
}
