/*
 * Builds BLElementPropertyName parser objects and their ElementPropertyName data records for the
 * factory manager. Each path either returns a fresh empty object or wraps an existing record,
 * optionally attaching it to a parent. A null or wrong-typed record yields null.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ElementPropertyNameFactory : IParserElementPropertyNameFactory
	{
		#region Constructors
		public ElementPropertyNameFactory()
		{
		}
		#endregion

		#region IParserElementPropertyNameFactory Members

		public ElementPropertyName CreateElementPropertyNameData()
		{
			return new ElementPropertyName();
		}

		/// <summary>
		/// For any ObjectBase that is not an ElementPropertyName, the as cast gives null, and the
		/// overload below maps that to a null result.
		/// </summary>
		public IParserElementPropertyName CreateElementPropertyNameByData(ObjectBase ob)
		{
			return CreateElementPropertyName(ob as ElementPropertyName);
		}

		/// <summary>
		/// Create an instance of IParserElementPropertyName
		/// </summary>
		/// <returns></returns>
		public IParserElementPropertyName CreateElementPropertyName()
		{
			return new BLElementPropertyName();
		}

		/// <summary>
		/// Create an instance of IParserElementPropertyName
		/// </summary>
		/// <param name="elementpropertyname"></param>
		/// <returns></returns>
		public IParserElementPropertyName CreateElementPropertyName(ElementPropertyName elementpropertyname)
		{
			// Null input returns null, so callers can pass an optional name record without
			// checking it first.
			if (elementpropertyname == null) return null;
			return new BLElementPropertyName(elementpropertyname);
		}
		
		/// <summary>
		/// Create an instance of IParserElementPropertyName
		/// </summary>
		/// <param name="elementpropertyname"></param>
		/// <param name="goParent"></param>
		/// <returns></returns>
		public IParserElementPropertyName CreateElementPropertyName(ElementPropertyName elementpropertyname, IParserObjectBase goParent)
		{
			if (elementpropertyname == null) return null;
			// Parent is assigned by the initializer after the constructor has run.
			return new BLElementPropertyName(elementpropertyname) {Parent = goParent};
		}
		#endregion
	}
}
