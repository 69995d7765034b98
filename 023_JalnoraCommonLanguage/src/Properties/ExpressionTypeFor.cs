using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Properties
{
	/// <summary>
	/// Sets of expression types that a name may turn out to be.
	/// </summary>
	internal static class ExpressionTypeFor
	{
		public const long AttributeOrVariable = (long)(ExpressionType.Attribute | ExpressionType.Variable);
	}
}
