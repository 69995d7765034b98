using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// Codes that mark nodes for the serialized form of a source.
	/// </summary>
	internal static class SerializeData
	{
		internal static class SerializeBase
		{
			/// <summary>
			/// Code of the argument list of a subroutine: the parameters a sub receives.
			/// </summary>
			public const ExpressionType COD_SUB_ARGUMENTS = ExpressionType.EventParameter;
		}
	}
}
