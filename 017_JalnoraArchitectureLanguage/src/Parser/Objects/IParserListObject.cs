/*
 * A list node whose entries are held in Items.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserListObject : IParserObjectBase
	{
        IParserObjectBaseCollection Items { get; set; }
	}
}
