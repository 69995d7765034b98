/*
 * Type reference that resolves its text to a type identifier during validation and then emits that
 * identifier when tokenized. Validate must run before Tokenize, because Tokenize uses the
 * identifier stored by the latest Validate and otherwise tokenizes as a plain word with an id.
 */
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common.Objects;

using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLTypeReference : BLWordWithId, IParserTypeReference
	{
		private string m_TypeReference = null;

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			// A resolved reference is written as one token whose text is the type id, with the
			// None modifier, followed by any blanks.
			if (this.m_TypeReference != null)
			{
				tokenhandler.SetToken(this.Token, this.Row, this.CharPosition, this.m_TypeReference, (int)TypeReferenceTypeModifier.None);
				if (this.Blanks != null)
				{
					this.Blanks.Tokenize(tokenhandler, validationdata);
				}
			}
			else
			{
				base.Tokenize(tokenhandler, validationdata);
			}
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.None);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			bool isvalid = base.Validate(validationdata, expectedtype);

			// The stored id is cleared before each lookup, so a failed lookup does not leave the
			// id from an earlier resolution.
			this.m_TypeReference = null;
			this.Token = (int)TokensIds.TYPE_REFERENCE;


			KBObject kbobject = validationdata.Info.CurrentObject;

			ITypedObjectInfo objInfo = null;

			// When the BC base name of the text equals the current transaction's name, ignoring
			// case, the BC info comes from that transaction; every other name is looked up in the
			// model by name as a Data object.
			if (kbobject is Transaction && string.Compare(StructureInfoProvider.GetBCBaseName(Text), kbobject.Name, true) == 0)
			{
				objInfo = StructureInfoProvider.GetBCInfo((Transaction)kbobject, Text);
			}
			else
				objInfo = DataTypeProvider.GetProvider(validationdata.Info.Model).GetObjectInfoByName(validationdata.Info.Model, Text, CaldaTro.Common.Types.ObjectBaseTypeValue.Data);

			if (objInfo != null)
				m_TypeReference = objInfo.TypeId;

			// An unresolved name sets isvalid to false and reports SRC0211 with the text, whatever
			// the base validation returned.
			if (this.m_TypeReference == null)
			{
				validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0211_InvalidClass(this.Text));
				isvalid = false;
			}

			return isvalid;
		}

		public BLTypeReference()
		{
		}

		public BLTypeReference(TypeReference typereference) : base(typereference)
		{
		}

		internal BLTypeReference(IParserTypeReference typereference) : base(typereference)
		{
		}
	}
}
