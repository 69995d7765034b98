/*
 * Common contract for every parse node: its source row and character position, token,
 * ExpressionType code, backing data and parent link, plus text serialization, tokenizing,
 * validation and type checks.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserObjectBase
	{
		int Row { get; set; }
		int CharPosition { get; set; }
		int Token { get; set; }
		ExpressionType Code { get; set; }
		ObjectBase Data { get; set; }
		/// <summary>
		/// Parent points to another parse node, so nodes can be walked upward from child to
		/// container.
		/// </summary>
		IParserObjectBase Parent { get; set; }
		/// <summary>
		/// Tag is typed as object, so any value can be attached to a node here.
		/// </summary>
		object Tag { get; set; }

		string SerializeToText (IParserData validationdata);

		void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata);
		bool Validate(IParserData validationdata);
		bool Validate(IParserData validationdata, ExpressionType expectedtype);

		bool ValidateType (IParserTypeInfo typeinfo, int currentlevel = 1, int maxlevel = -1);
		IParserObjectBase GetTipInfoObject();
	}
}
