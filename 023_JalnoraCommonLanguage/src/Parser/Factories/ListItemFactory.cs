/*
 * Supplies blank ListItem records and BLListItem wrappers. A wrapper comes from an existing
 * record, from a record plus a parent, or from a punctuation object paired with content.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ListItemFactory : IParserListItemFactory
	{
		public ListItem CreateListItemData()
		{
			return new ListItem();
		}

		/// <summary>
		/// A null or wrongly typed record casts to null, and the call returns null.
		/// </summary>
		public IParserListItem CreateListItemByData(ObjectBase ob)
		{
			return CreateListItem(ob as ListItem);
		}

		public IParserListItem CreateListItem()
		{
			return new BLListItem();
		}

		public IParserListItem CreateListItem(ListItem listitem)
		{
			if(listitem == null) return null;
			return new BLListItem(listitem);
		}

		/// <summary>
		/// A null record returns null. For a real record, Parent is assigned by the initializer
		/// once the constructor has finished.
		/// </summary>
		public IParserListItem CreateListItem(ListItem listitem, IParserObjectBase goParent)
		{
			if(listitem == null) return null;
			return new BLListItem(listitem)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// Punctuation and Content are each produced by FactoryManager.Factory.CreateObject from
		/// the raw objects given, and the arguments are not checked.
		/// </summary>
		public IParserListItem CreateListItem(ObjectBase punctuation, ObjectBase content)
		{
			return new BLListItem()
			{
				Punctuation = FactoryManager.Factory.CreateObject(punctuation),
				Content = FactoryManager.Factory.CreateObject(content)
			};
		}
	}
}
