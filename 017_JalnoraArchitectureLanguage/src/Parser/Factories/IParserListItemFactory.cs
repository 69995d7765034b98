using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates list item parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserListItemFactory
	{
		ListItem CreateListItemData();
		IParserListItem CreateListItemByData(ObjectBase ob);
		IParserListItem CreateListItem();
		IParserListItem CreateListItem(ListItem listitem);
		IParserListItem CreateListItem(ListItem listitem, IParserObjectBase goParent);
		IParserListItem CreateListItem(ObjectBase punctuation, ObjectBase content);
	}
}
