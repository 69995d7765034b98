namespace Jalnora.Common.Language.ComponentModel
{
	using Jalnora.Architecture.Language.ComponentModel;

	/// <summary>
	/// Declaration of event handler.
	/// </summary>
	public delegate void TokenDataDeserializedHandler(TokenData tokenData);
}
