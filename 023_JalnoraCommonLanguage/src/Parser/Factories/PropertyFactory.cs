/*
 * Supplies parser property objects: blank ones, ones wrapping a Property data record, and ones
 * wrapping a record with Parent assigned afterwards. Records reaching CreatePropertyByData are
 * cast to Property first, and a null or mismatched record ends in a null result rather than a new
 * object.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	class PropertyFactory : IParserPropertyFactory
	{
		public PropertyFactory(){}

		/// <summary>
		/// Creates only the bare data record, not a parser object.
		/// </summary>
		public Jalnora.Architecture.Language.Parser.Data.Property CreatePropertyData()
		{
			return new Jalnora.Architecture.Language.Parser.Data.Property ();

		}

		public IParserProperty CreatePropertyByData(ObjectBase ob)
		{
			return CreateProperty (ob as Jalnora.Architecture.Language.Parser.Data.Property );
		}

		public IParserProperty CreateProperty()
		{
			return new BLProperty ();
		}

		public IParserProperty CreateProperty(Jalnora.Architecture.Language.Parser.Data.Property property)
		{
			if (property == null) return null;
			return new BLProperty (property);
		}

		public IParserProperty CreateProperty(Jalnora.Architecture.Language.Parser.Data.Property property, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if (property == null) return null;
			return new BLProperty (property){Parent = goParent};
		}
	}
}
