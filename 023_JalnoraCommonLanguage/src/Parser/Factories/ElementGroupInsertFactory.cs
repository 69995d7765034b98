/*
 * Implements the parser factory for BLElementGroupInsert objects. It can produce an empty
 * ElementGroupInsert data record, an empty business object, or an object wrapped around an
 * existing record, optionally with a parent attached. It can also build an object whose group call
 * is made from an ObjectPEM. A null or wrong-typed record gives null rather than an object.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ElementGroupInsertFactory : IParserElementGroupInsertFactory
	{
		public ElementGroupInsertFactory()
		{
		}

		#region IParserElementGroupInsertFactory Members

		public ElementGroupInsert CreateElementGroupInsertData()
		{
			return new ElementGroupInsert();
		}

		/// <summary>
		/// The as cast turns any ObjectBase that is not an ElementGroupInsert into null, which the
		/// overload below then returns instead of throwing.
		/// </summary>
		public IParserElementGroupInsert CreateElementGroupInsertByData(ObjectBase ob)
		{
			return CreateElementGroupInsert(ob as ElementGroupInsert);
		}

		/// <summary>
		/// Create an instance of BLElementGroupInsert
		/// </summary>
		/// <returns></returns>
		public IParserElementGroupInsert CreateElementGroupInsert()
		{
			return new BLElementGroupInsert();
		}

		/// <summary>
		/// Create an instance of IParserElementGroupInsert
		/// </summary>
		/// <param name="elementgroupinsert"></param>
		/// <returns></returns>
		public IParserElementGroupInsert CreateElementGroupInsert(ElementGroupInsert elementgroupinsert)
		{
			// Null input gives null, so optional record parts can be passed straight through.
			if (elementgroupinsert == null) return null;
			return new BLElementGroupInsert(elementgroupinsert);
		}
		
		/// <summary>
		/// Create an instance of IParserElementGroupInsert
		/// </summary>
		/// <param name="elementgroupinsert"></param>
		/// <param name="goParent"></param>
		/// <returns></returns>
		public IParserElementGroupInsert CreateElementGroupInsert(ElementGroupInsert elementgroupinsert, IParserObjectBase goParent)
		{
			if (elementgroupinsert == null) return null;
			// The initializer runs after the constructor, so the parent is set on the fully built
			// object.
			return new BLElementGroupInsert(elementgroupinsert) {Parent = goParent};
		}
		#endregion

		/// <summary>
		/// Builds the group call through the shared factory and casts it. If the factory yields
		/// something that is not an IParserObjectPEM, GroupCall stays null. The name, conditions
		/// and other inherited parts are left unset.
		/// </summary>
		public IParserElementGroupInsert CreateElementGroupInsert(Architecture.Language.Parser.Data.ObjectPEM groupcall)
		{
			return new BLElementGroupInsert
			{
				GroupCall = Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(groupcall) as IParserObjectPEM
			};
		}

	}
}
