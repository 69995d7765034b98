namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// Kinds of attribute formula: a plain expression, a vertical (aggregate over related rows)
	/// formula, or an aggregate select (find, max, min ...).
	/// </summary>
	public enum FormulaTypes
	{
		ExpressionFormula,
		VerticalFormula,
		AggregateSelectFormula
	}
}
