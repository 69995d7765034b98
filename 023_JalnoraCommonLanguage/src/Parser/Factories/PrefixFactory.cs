/*
 * Creates blank Prefix records and BLPrefix wrappers around them, optionally attaching a parent.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class PrefixFactory : IParserPrefixFactory
	{
		public Prefix CreatePrefixData()
		{
			return new Prefix();
		}

		/// <summary>
		/// A null or non-Prefix argument casts to null, so the call returns null.
		/// </summary>
		public IParserPrefix CreatePrefixByData(ObjectBase ob)
		{
			return CreatePrefix(ob as Prefix);
		}

		public IParserPrefix CreatePrefix()
		{
			return new BLPrefix();
		}

		public IParserPrefix CreatePrefix(Prefix prefix)
		{
			if(prefix == null) return null;
			return new BLPrefix(prefix);
		}

		/// <summary>
		/// A null record returns null. Otherwise goParent is assigned to Parent after the wrapper
		/// is built.
		/// </summary>
		public IParserPrefix CreatePrefix(Prefix prefix, IParserObjectBase goParent)
		{
			if(prefix == null) return null;
			return new BLPrefix(prefix)
			{
				Parent = goParent
			};
		}
	}
}
