using System;

namespace Jalnora.Architecture.Language
{
	/// <summary>
	/// Part types of the attribute formulas, as ParserInfo.PartType carries them: a plain
	/// expression, a vertical (aggregate over related rows) formula, or an aggregate select (find,
	/// max, min ...). The language's function and rule definitions are keyed by these too.
	/// </summary>
	public static class FormulaTypes
	{
		public static readonly Guid ExpressionFormula = new Guid("225be071-26ca-4b50-b03c-ccefe8a14da4");
		public static readonly Guid VerticalFormula = new Guid("7deba229-61fb-4d45-862e-e77d289aa6bf");
		public static readonly Guid AggregateSelectFormula = new Guid("cb045429-013e-483a-8fe9-eee4226b1276");
	}
}
