/*
 * Produces blank ListObject records and BLListObject wrappers. A wrapper can start from a record,
 * optionally parented, or from a raw collection of items.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ListObjectFactory : IParserListObjectFactory
	{
		public ListObject CreateListObjectData()
		{
			return new ListObject();
		}

		/// <summary>
		/// The cast returns null for null or non-ListObject input, and that null is what the method
		/// hands back.
		/// </summary>
		public IParserListObject CreateListObjectByData(ObjectBase ob)
		{
			return CreateListObject(ob as ListObject);
		}

		public IParserListObject CreateListObject()
		{
			return new BLListObject();
		}

		public IParserListObject CreateListObject(ListObject listobject)
		{
			if(listobject == null) return null;
			return new BLListObject(listobject);
		}

		/// <summary>
		/// When the record is null, null is returned and no parent is set. Otherwise goParent is
		/// applied after construction.
		/// </summary>
		public IParserListObject CreateListObject(ListObject listobject, IParserObjectBase goParent)
		{
			if(listobject == null) return null;
			return new BLListObject(listobject)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// The items collection is converted through FactoryManager.Factory.CreateObject and stored
		/// as Items. A new wrapper is returned for every call.
		/// </summary>
		public IParserListObject CreateListObject(ObjectBaseCollection items)
		{
			return new BLListObject()
			{
				Items = FactoryManager.Factory.CreateObject(items)
			};
		}
	}
}
