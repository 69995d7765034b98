namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// What a type reference token says beyond the type id it carries in its text.
	/// </summary>
	internal enum TypeReferenceTypeModifier
	{
		/// <summary>The plain type.</summary>
		None = 0
	}
}
