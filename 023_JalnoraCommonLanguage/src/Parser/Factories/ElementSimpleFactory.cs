using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Builds simple nodes from parsed data or from separate parsed parts.
	/// </summary>
	internal class ElementSimpleFactory : IParserElementSimpleFactory
	{
		public ElementSimpleFactory()
		{
		}

		#region IParserElementSimpleFactory Members

		public ElementSimple CreateElementSimpleData()
		{
			return new ElementSimple();
		}

		/// <summary>
		/// Data of another type is cast to null, which yields a null node.
		/// </summary>
		public IParserElementSimple CreateElementSimpleByData(ObjectBase ob)
		{
			return CreateElementSimple(ob as ElementSimple);
		}

		/// <summary>
		/// Create an instance of IParserElementSimple
		/// </summary>
		/// <returns></returns>
		public IParserElementSimple CreateElementSimple()
		{
			return new BLElementSimple();
		}

		/// <summary>
		/// Create an instance of IParserElementSimple
		/// </summary>
		/// <param name="elementsimple"></param>
		/// <returns></returns>
		public IParserElementSimple CreateElementSimple(ElementSimple elementsimple)
		{
			// Null input gives null, not an empty node.
			if (elementsimple == null) return null;
			return new BLElementSimple(elementsimple);
		}
		
		/// <summary>
		/// Create an instance of IParserElementSimple
		/// </summary>
		/// <param name="elementsimple"></param>
		/// <param name="goParent"></param>
		/// <returns></returns>
		public IParserElementSimple CreateElementSimple(ElementSimple elementsimple, IParserObjectBase goParent)
		{
			if (elementsimple == null) return null;
			// Parent is assigned after the constructor has reparented the children to the new
			// node.
			return new BLElementSimple(elementsimple) {Parent = goParent};
		}

		/// <summary>
		/// Create an instance of IParserElementSimple
		/// </summary>
		/// <param name="name"></param>
		/// <param name="assignoperator"></param>
		/// <param name="value"></param>
		/// <param name="conditions"></param>
		/// <returns></returns>
		public IParserElementSimple CreateElementSimple(ObjectBase name, ObjectBase assignoperator, ObjectBaseCollection value, ObjectBaseCollection conditions)
		{
			// Unlike the data constructor, these parts are not reparented to the new node; any
			// null argument leaves that part null.
			return new BLElementSimple(){Name = FactoryManager.Factory.CreateObject(name), 
				AssignOperator = FactoryManager.Factory.CreateObject(assignoperator), 
				Value = FactoryManager.Factory.CreateObject(value), 
				Conditions = FactoryManager.Factory.CreateObject(conditions)};
		}

		#endregion
	}
}
