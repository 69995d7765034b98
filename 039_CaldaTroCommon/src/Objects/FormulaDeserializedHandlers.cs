namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// Raised by FormulaReader for each token and token id read back from a formula's XML.
	/// </summary>
	public delegate void TokenDeserializedHandler(Token token);
	public delegate void TokensIdsDeserializedHandler(Jalnora.Architecture.Language.TokensIds tokensIds);
}
