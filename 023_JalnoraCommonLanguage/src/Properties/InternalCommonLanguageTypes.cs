using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Properties
{
	/// <summary>
	/// Expression types of the language's own structured elements.
	/// </summary>
	internal static class InternalCommonLanguageTypes
	{
		/// <summary>A structure built inside the source (an output group named after a structured type).</summary>
		public const long Structure = (long)ExpressionType.InternalObject;
		/// <summary>A variable holding a structure, into which a group of elements is inserted.</summary>
		public const long ElementGroup = (long)(ExpressionType.Variable | ExpressionType.InternalObject);
	}
}
