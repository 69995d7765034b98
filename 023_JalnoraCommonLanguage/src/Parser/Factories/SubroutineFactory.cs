/*
 * Produces subroutine objects, either as bare Subroutine data or as BLSubroutine parser wrappers
 * built from that data, with an optional parent link. Data-taking overloads return null for null
 * input. CreateSubroutineByData also returns null when the object is not a Subroutine, because it
 * converts with an 'as' cast.
 */
namespace Jalnora.Common.Language.Parser.Factories
{
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Parser.Objects;

	internal class SubroutineFactory : IParserSubroutineFactory
	{

		#region Property Accessors

		#endregion

		#region Constructors

		public SubroutineFactory()
		{
		}

		#endregion

		#region Create Methods

		public Subroutine CreateSubroutineData()
		{
			return new Subroutine();
		}

		public IParserSubroutine CreateSubroutineByData(ObjectBase ob)
		{
			return this.CreateSubroutine(ob as Subroutine);			
		}

		public IParserSubroutine CreateSubroutine()
		{
			return new BLSubroutine();
		}

		public IParserSubroutine CreateSubroutine(Subroutine subroutine)
		{
			if (subroutine == null)
				return null;

			return new BLSubroutine(subroutine);
		}

		public IParserSubroutine CreateSubroutine(Subroutine subroutine, IParserObjectBase goParent)
		{
			if (subroutine == null)
				return null;

			IParserSubroutine returnValue = new BLSubroutine(subroutine);
			returnValue.Parent = goParent;

			return returnValue;
		}
		#endregion
	}
}
