/*
 * Represents a punctuation mark as a word with an id. Validate clears Id before the base
 * validation so no id from an earlier run remains. ValidateType always returns false, so
 * punctuation never satisfies an expected expression type.
 */
using Jalnora.Architecture.Language;
using Jalnora.Common.Language.Resources ;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using CaldaTro.Language.IntellisensePoints;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Constants;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLPunctuation :  BLWordWithId, IParserPunctuation  
	{		
		public BLPunctuation() : base()
		{
		}

		public BLPunctuation(Punctuation punctuation) : base(punctuation)
		{
		}

		internal BLPunctuation(IParserPunctuation punctuation) : base(punctuation)
		{
		}
		
		public override bool Validate(IParserData validationdata)
		{
			return this.Validate(validationdata, 0);
		}
		
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			this.Id = 0;
			return base.Validate(validationdata, expectedtype);
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return false;
		}
	}
}
