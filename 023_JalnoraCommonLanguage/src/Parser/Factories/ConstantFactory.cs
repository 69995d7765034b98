/*
 * Creates blank Constant records and BLConstant wrappers around them, with an optional parent.
 * There is no overload that builds a constant from separate parts.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ConstantFactory : IParserConstantFactory
	{
		public Constant CreateConstantData()
		{
			return new Constant();
		}

		/// <summary>
		/// A mismatched type or a null argument becomes null through the as-cast, and the overload
		/// below turns that into a null result.
		/// </summary>
		public IParserConstant CreateConstantByData(ObjectBase ob)
		{
			return CreateConstant(ob as Constant);
		}

		public IParserConstant CreateConstant()
		{
			return new BLConstant();
		}

		public IParserConstant CreateConstant(Constant constant)
		{
			if(constant == null) return null;
			return new BLConstant(constant);
		}

		/// <summary>
		/// A null record returns null. Otherwise goParent is assigned to Parent after construction.
		/// </summary>
		public IParserConstant CreateConstant(Constant constant, IParserObjectBase goParent)
		{
			if(constant == null) return null;
			return new BLConstant(constant)
			{
				Parent = goParent
			};
		}
	}
}
