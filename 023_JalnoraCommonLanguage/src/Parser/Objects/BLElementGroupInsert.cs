/*
 * Represents an element that inserts a group through a call. It keeps BLElementSimple's name and
 * conditions and adds a GroupCall object, which the constructor builds from the record's ObjectPEM
 * through the shared factory.
 */
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;

using Jalnora.Common.Language.Parser.Data;
using Jalnora.Common.Language.Parser.Helpers;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLElementGroupInsert : BLElementSimple, IParserElementGroupInsert
	{
		private IParserObjectPEM m_GroupCall = null;

		public IParserObjectPEM GroupCall
		{
			get
			{
				return m_GroupCall;
			}
			set
			{
				m_GroupCall = value;
			}
		}

		public BLElementGroupInsert()
		{
		}
		public BLElementGroupInsert(ElementGroupInsert elementgroupinsert)
		    :base(elementgroupinsert)
		{
		    GroupCall = FactoryManager.Factory.CreateObject(elementgroupinsert.GroupCall) as IParserObjectPEM;
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// Always emits Token.Simple, not this object's own Token, then the name, the group
			// call and the conditions.
			tokenhandler.SetToken(Architecture.Language.Parser.Token.Simple, Row, CharPosition);
			Name.Tokenize(tokenhandler, validationdata);

			if(GroupCall != null)
				GroupCall.Tokenize(tokenhandler, validationdata);

			if(Conditions != null)
				Conditions.Tokenize(tokenhandler, validationdata);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// Unlike BLElementSimple, the name is checked against the caller's expected type. The
			// group call and conditions are validated before the && so that each reports its own
			// errors.
			bool bIsValid = Name.Validate(validationdata, expectedtype);

			if(GroupCall != null)
				bIsValid = GroupCall.Validate(validationdata) && bIsValid;

			if (Conditions != null)
				bIsValid = Conditions.Validate(validationdata) && bIsValid;

			return bIsValid;
		}
	}
}
