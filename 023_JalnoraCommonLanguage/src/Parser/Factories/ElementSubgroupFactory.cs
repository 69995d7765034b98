/*
 * Builds element-subgroup nodes: a blank ElementSubgroup data object, BLElementSubgroup wrappers
 * made from data with or without a parent, and a wrapper assembled from three separate parts.
 * Wrapping overloads return null for missing or mistyped data instead of throwing.
 */
namespace Jalnora.Common.Language.Parser.Factories
{
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Parser.Objects;

	internal class ElementSubgroupFactory : IParserElementSubgroupFactory
	{

		#region Property Accessors

		#endregion

		#region Constructors

		public ElementSubgroupFactory()
		{
		}

		#endregion

		#region Create Methods

		public ElementSubgroup CreateElementSubgroupData()
		{
			return new ElementSubgroup();
		}

		/// <summary>
		/// The 'as' cast turns any input that is not an ElementSubgroup into null, which the
		/// overload below maps to a null result.
		/// </summary>
		public IParserElementSubgroup CreateElementSubgroupByData(ObjectBase ob)
		{
			return this.CreateElementSubgroup(ob as ElementSubgroup);			
		}

		public IParserElementSubgroup CreateElementSubgroup()
		{
			return new BLElementSubgroup();
		}

		public IParserElementSubgroup CreateElementSubgroup(ElementSubgroup elementsubgroup)
		{
			if (elementsubgroup == null)
				return null;

			return new BLElementSubgroup(elementsubgroup);
		}

		public IParserElementSubgroup CreateElementSubgroup(ElementSubgroup elementsubgroup, IParserObjectBase goParent)
		{
			if (elementsubgroup == null)
				return null;

			IParserElementSubgroup returnValue = new BLElementSubgroup(elementsubgroup);
			returnValue.Parent = goParent;

			return returnValue;
		}
		/// <summary>
		/// Starts from an empty subgroup and fills only Start and the two parentheses, each
		/// converted by the shared factory. The converted parts are stored as returned, with no
		/// Parent assigned here, and every other member keeps the value the parameterless
		/// constructor gives it.
		/// </summary>
		public IParserElementSubgroup CreateElementSubgroup(ObjectBase start, ObjectBase openparenthesis, ObjectBase closeparenthesis)
		{
			BLElementSubgroup returnValue = new BLElementSubgroup();

			returnValue.Start = FactoryManager.Factory.CreateObject(start);
			returnValue.OpenParenthesis = FactoryManager.Factory.CreateObject(openparenthesis);
			returnValue.CloseParenthesis = FactoryManager.Factory.CreateObject(closeparenthesis);	

			return returnValue;
		}
		#endregion
	}
}
