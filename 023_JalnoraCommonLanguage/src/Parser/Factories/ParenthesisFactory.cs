/*
 * Makes blank Parenthesis records and BLParenthesis wrappers. A wrapper can come from a record,
 * with an optional parent, or from an opening mark, a content collection and a closing mark.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ParenthesisFactory : IParserParenthesisFactory
	{
		public Parenthesis CreateParenthesisData()
		{
			return new Parenthesis();
		}

		/// <summary>
		/// Passing null or a record of another type makes the cast yield null, and the method then
		/// returns null.
		/// </summary>
		public IParserParenthesis CreateParenthesisByData(ObjectBase ob)
		{
			return CreateParenthesis(ob as Parenthesis);
		}

		public IParserParenthesis CreateParenthesis()
		{
			return new BLParenthesis();
		}

		public IParserParenthesis CreateParenthesis(Parenthesis parenthesis)
		{
			if(parenthesis == null) return null;
			return new BLParenthesis(parenthesis);
		}

		/// <summary>
		/// When the record is null, null comes back. Otherwise Parent is set to goParent after
		/// construction.
		/// </summary>
		public IParserParenthesis CreateParenthesis(Parenthesis parenthesis, IParserObjectBase goParent)
		{
			if(parenthesis == null) return null;
			return new BLParenthesis(parenthesis)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// OpenParenthesis, Content and CloseParenthesis are each converted by
		/// FactoryManager.Factory.CreateObject. Content is given as a collection, while the two
		/// marks are single objects.
		/// </summary>
		public IParserParenthesis CreateParenthesis(ObjectBase openparenthesis, ObjectBaseCollection content, ObjectBase closeparenthesis)
		{
			return new BLParenthesis()
			{
				OpenParenthesis = FactoryManager.Factory.CreateObject(openparenthesis),
				Content = FactoryManager.Factory.CreateObject(content),
				CloseParenthesis = FactoryManager.Factory.CreateObject(closeparenthesis)
			};
		}
	}
}
