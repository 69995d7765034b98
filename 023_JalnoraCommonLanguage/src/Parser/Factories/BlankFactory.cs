/*
 * Creates blank nodes for the parser, either as bare Blank data or as BLBlank objects behind
 * IParserBlank. Given data is wrapped, and a null is returned when that data is missing.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Class BlankFactory. Concrete objects factories for business language.
	/// </summary>
	internal class BlankFactory : IParserBlankFactory
	{
		/// <summary>
		/// Constructor BlankFactory.
		/// </summary>
		public BlankFactory()
		{
		}

		#region IParserBlankFactory Members

		public Blank CreateBlankData()
		{
			return new Blank();
		}
		public IParserBlank CreateBlankByData(ObjectBase ob)
		{
			// A non-Blank argument turns into null through the as cast, so it also produces a null
			// result.
			return CreateBlank(ob as Blank);
		}

		public IParserBlank CreateBlank()
		{
			return new Jalnora.Common.Language.Parser.Objects.BLBlank();
		}

		public IParserBlank CreateBlank(Blank blank)
		{
			if (blank == null)
				return null;
			return new Jalnora.Common.Language.Parser.Objects.BLBlank(blank);
		}

		public IParserBlank CreateBlank(Blank blank, IParserObjectBase goParent)
		{
			if (blank == null)
				return null;
            Common.Language.Parser.Objects.BLBlank bl = new Jalnora.Common.Language.Parser.Objects.BLBlank(blank);
			// Only this overload links the new node to a parent.
			bl.Parent = goParent;
			return bl;
		}

		#endregion
	}
}
