using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// Groups of validation flags that nodes test together on IParserData.Flags.
	/// </summary>
	internal static class ValidateFlags
	{
		public const ParserDataFlags None = ParserDataFlags.None;
		/// <summary>Set while either side of an assignment is validated.</summary>
		public const ParserDataFlags AssignmentFlag = ParserDataFlags.FromTargetAssignment | ParserDataFlags.FromExpressionAssignment;
		public const ParserDataFlags ExportedSourceObject = ParserDataFlags.ExportedSourceObject;
	}
}
