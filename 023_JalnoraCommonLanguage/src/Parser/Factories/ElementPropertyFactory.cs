using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Builds property nodes from parsed data or from name, operator and value parts.
	/// </summary>
	internal class ElementPropertyFactory : IParserElementPropertyFactory
	{
		public ElementPropertyFactory()
		{
		}

		#region IParserElementPropertyFactory Members

		public ElementProperty CreateElementPropertyData()
		{
			return new ElementProperty();
		}

		/// <summary>
		/// Data that is not an ElementProperty is cast to null and gives a null node.
		/// </summary>
		public IParserElementProperty CreateElementPropertyByData(ObjectBase ob)
		{
			return CreateElementProperty(ob as ElementProperty);
		}

		/// <summary>
		/// Create an instance of IParserElementProperty
		/// </summary>
		/// <returns></returns>
		public IParserElementProperty CreateElementProperty()
		{
			return new BLElementProperty();
		}

		/// <summary>
		/// Create an instance of IParserElementProperty
		/// </summary>
		/// <param name="elementproperty"></param>
		/// <returns></returns>
		public IParserElementProperty CreateElementProperty(ElementProperty elementproperty)
		{
			// Null data returns null instead of an empty property.
			if (elementproperty == null) return null;
			return new BLElementProperty(elementproperty);
		}
		
		/// <summary>
		/// Create an instance of IParserElementProperty
		/// </summary>
		/// <param name="elementproperty"></param>
		/// <param name="goParent"></param>
		/// <returns></returns>
		public IParserElementProperty CreateElementProperty(ElementProperty elementproperty, IParserObjectBase goParent)
		{
			if (elementproperty == null) return null;
			// Parent is applied after construction; the children already point to the new node.
			return new BLElementProperty(elementproperty) {Parent = goParent};
		}

		/// <summary>
		/// Create an instance of IParserElementProperty
		/// </summary>
		/// <param name="name"></param>
		/// <param name="Oper"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public IParserElementProperty CreateElementProperty(ObjectBase name, ObjectBase Oper, ObjectBase value)
		{
			// The parts made here are not reparented to the new property node.
			return new BLElementProperty()
			{
				Name = FactoryManager.Factory.CreateObject(name), 
				OperatorSymbol = FactoryManager.Factory.CreateObject(Oper), 
				Value = FactoryManager.Factory.CreateObject(value)
			};
		}

		#endregion
	}
}
