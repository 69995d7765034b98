/*
 * Builds the generic BLObjectBase wrapper, the most basic parser node. It is created empty, around
 * an ObjectBase record, with a parent, or from explicit position, token and code values.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ObjectBaseFactory : IParserObjectBaseFactory
	{
		public ObjectBase CreateObjectBaseData()
		{
			return new ObjectBase();
		}

		/// <summary>
		/// No cast is needed because the argument is already an ObjectBase. Any record, including
		/// one of a derived type, is wrapped as a plain BLObjectBase, and null gives null.
		/// </summary>
		public IParserObjectBase CreateObjectBaseByData(ObjectBase ob)
		{
			return CreateObjectBase(ob);
		}

		public IParserObjectBase CreateObjectBase()
		{
			return new BLObjectBase();
		}

		public IParserObjectBase CreateObjectBase(ObjectBase objectbase)
		{
			if(objectbase == null) return null;
			return new BLObjectBase(objectbase);
		}

		/// <summary>
		/// A null record returns null. Otherwise Parent is set to goParent once the wrapper exists.
		/// </summary>
		public IParserObjectBase CreateObjectBase(ObjectBase objectbase, IParserObjectBase goParent)
		{
			if(objectbase == null) return null;
			return new BLObjectBase(objectbase)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// Row, CharPosition, Token, Code and Tag are copied as given, and Data keeps the raw
		/// record unchanged. Only parent is passed through FactoryManager.Factory.CreateObject
		/// before it is assigned.
		/// </summary>
		public IParserObjectBase CreateObjectBase(int row, int charposition, int token, ExpressionType code, ObjectBase data, ObjectBase parent, object tag)
		{
			return new BLObjectBase()
			{
				Row = row,
				CharPosition = charposition,
				Token = token,
				Code = code,
				Data = data,
				Parent = FactoryManager.Factory.CreateObject(parent),
				Tag = tag
			};
		}
	}
}
