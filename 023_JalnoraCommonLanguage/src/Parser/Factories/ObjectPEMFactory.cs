/*
 * Supplies blank ObjectPEM records and BLObjectPEM wrappers. A wrapper can be built from a record,
 * with or without a parent, or from a target, a punctuation mark and a PEM expression.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ObjectPEMFactory : IParserObjectPEMFactory
	{
		public ObjectPEM CreateObjectPEMData()
		{
			return new ObjectPEM();
		}

		/// <summary>
		/// The as-cast gives null for null input or anything that is not an ObjectPEM, and the
		/// overload below returns that null.
		/// </summary>
		public IParserObjectPEM CreateObjectPEMByData(ObjectBase ob)
		{
			return CreateObjectPEM(ob as ObjectPEM);
		}

		public IParserObjectPEM CreateObjectPEM()
		{
			return new BLObjectPEM();
		}

		public IParserObjectPEM CreateObjectPEM(ObjectPEM objectpem)
		{
			if(objectpem == null) return null;
			return new BLObjectPEM(objectpem);
		}

		/// <summary>
		/// For a null record this returns null. Otherwise the initializer sets Parent to goParent
		/// after construction.
		/// </summary>
		public IParserObjectPEM CreateObjectPEM(ObjectPEM objectpem, IParserObjectBase goParent)
		{
			if(objectpem == null) return null;
			return new BLObjectPEM(objectpem)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// Target, Punctuation and PEMExpression are each created by
		/// FactoryManager.Factory.CreateObject from the matching argument, in that order, and none
		/// of the arguments is checked first.
		/// </summary>
		public IParserObjectPEM CreateObjectPEM(ObjectBase target, ObjectBase punctuation, ObjectBase pemexpression)
		{
			return new BLObjectPEM()
			{
				Target = FactoryManager.Factory.CreateObject(target),
				Punctuation = FactoryManager.Factory.CreateObject(punctuation),
				PEMExpression = FactoryManager.Factory.CreateObject(pemexpression)
			};
		}
	}
}
