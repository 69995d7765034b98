/*
 * Creates attribute-name nodes for the parser, either as bare AttributeName data or as
 * BLAttributeName objects exposed through IParserAttributeName. The overloads that take data wrap
 * it and return null when it is missing, and one of them also sets the parent node.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Class AttributeNameFactory. Concrete objects factories for business language.
	/// </summary>
	internal class AttributeNameFactory : IParserAttributeNameFactory
	{
		/// <summary>
		/// Constructor AttributeNameFactory.
		/// </summary>
		public AttributeNameFactory()
		{
		}

		#region IParserAttributeNameFactory Members

		public AttributeName CreateAttributeNameData()
		{
			return new AttributeName();
		}
		public IParserAttributeName CreateAttributeNameByData(ObjectBase ob)
		{
			// Input that is not an AttributeName becomes null through the as cast, so the result
			// is null rather than an exception.
			return CreateAttributeName(ob as AttributeName);
		}

		public IParserAttributeName CreateAttributeName()
		{
			return new Jalnora.Common.Language.Parser.Objects.BLAttributeName();
		}

		public IParserAttributeName CreateAttributeName(AttributeName attributename)
		{
			if (attributename == null)
				return null;
			return new Jalnora.Common.Language.Parser.Objects.BLAttributeName(attributename);
		}

		public IParserAttributeName CreateAttributeName(AttributeName attributename, IParserObjectBase goParent)
		{
			if (attributename == null)
				return null;
			Common.Language.Parser.Objects.BLAttributeName bl = new Jalnora.Common.Language.Parser.Objects.BLAttributeName(attributename);
			// Parent is assigned only in this overload; the other creation methods do not set it.
			bl.Parent = goParent;
			return bl;
		}

		#endregion
	}
}
