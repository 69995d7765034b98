using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// A named call whose parameters sit between separate open and close parenthesis nodes; as IPEMInfo it gives the class it is a method of and the method it resolved to.
	/// </summary>
	public interface IParserFunction : IParserObjectBase, IPEMInfo
	{
		IParserObjectBase Name { get; set; }
		IParserObjectBase OpenParenthesis { get; set; }
		IParserObjectBaseCollection Parameters { get; set; }
		IParserObjectBase CloseParenthesis { get; set; }
	}
}
