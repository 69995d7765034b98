/*
 * Creates blank Number records and BLNumber wrappers. A wrapper comes from a record, from a record
 * with a parent, or from a sign object alone.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class NumberFactory : IParserNumberFactory
	{
		public Number CreateNumberData()
		{
			return new Number();
		}

		/// <summary>
		/// Input that is not a Number, or is null, becomes null through the cast, and the call
		/// returns null.
		/// </summary>
		public IParserNumber CreateNumberByData(ObjectBase ob)
		{
			return CreateNumber(ob as Number);
		}

		public IParserNumber CreateNumber()
		{
			return new BLNumber();
		}

		public IParserNumber CreateNumber(Number number)
		{
			if(number == null) return null;
			return new BLNumber(number);
		}

		/// <summary>
		/// The null guard runs first, and Parent is set only on a newly wrapped, non-null record.
		/// </summary>
		public IParserNumber CreateNumber(Number number, IParserObjectBase goParent)
		{
			if(number == null) return null;
			return new BLNumber(number)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// Only Sign is filled in, from the converted sign object. Every other member is left as
		/// the parameterless constructor sets it.
		/// </summary>
		public IParserNumber CreateNumber(ObjectBase sign)
		{
			return new BLNumber()
			{
				Sign = FactoryManager.Factory.CreateObject(sign)
			};
		}
	}
}
