/*
 * Creates element-group parameter objects in two forms: the raw ElementGroupParm data object and
 * its BLElementGroupParm parser wrapper, returned through IParserElementGroupParm. Every wrapping
 * overload returns null instead of throwing when it gets no data, and one overload also links the
 * new wrapper to a parent node.
 */
namespace Jalnora.Common.Language.Parser.Factories
{
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Parser.Objects;

	internal class ElementGroupParmFactory : IParserElementGroupParmFactory
	{

		#region Property Accessors

		#endregion

		#region Constructors

		public ElementGroupParmFactory()
		{
		}

		#endregion

		#region Create Methods

		public ElementGroupParm CreateElementGroupParmData()
		{
			return new ElementGroupParm();
		}

		/// <summary>
		/// Uses an 'as' cast, so an ObjectBase that is not an ElementGroupParm becomes null and the
		/// call returns null.
		/// </summary>
		public IParserElementGroupParm CreateElementGroupParmByData(ObjectBase ob)
		{
			return this.CreateElementGroupParm(ob as ElementGroupParm);
		}

		public IParserElementGroupParm CreateElementGroupParm()
		{
			return new BLElementGroupParm();
		}

		public IParserElementGroupParm CreateElementGroupParm(ElementGroupParm elementgroupparm)
		{
			if (elementgroupparm == null)
				return null;

			return new BLElementGroupParm(elementgroupparm);
		}

		/// <summary>
		/// Sets Parent only after the wrapper is built; a null goParent just leaves Parent null.
		/// </summary>
		public IParserElementGroupParm CreateElementGroupParm(ElementGroupParm elementgroupparm, IParserObjectBase goParent)
		{
			if (elementgroupparm == null)
				return null;

			IParserElementGroupParm returnValue = new BLElementGroupParm(elementgroupparm);
			returnValue.Parent = goParent;

			return returnValue;
		}

		#endregion
	}
}
