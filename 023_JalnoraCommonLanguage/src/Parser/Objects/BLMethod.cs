/*
 * Represents a method call that contributes nothing here. It has no signature definition and emits
 * no tokens, and its validation and type checks return false whatever they are given.
 */
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.TypeInfo;

namespace Jalnora.Common.Language.Parser.Objects
{
	/// <summary>
	/// Summary description for BLMethod.
	/// </summary>
	internal class BLMethod : BLFunction, IParserMethod
	{
		protected override IOverloadMethodInfo GetDefinition(IParserData validationdata)
		{
			return null;
		}

		/// <summary>
		/// An empty body: a method node adds no tokens to the tokenizer's output.
		/// </summary>
		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, ExpressionType.UnDefined);
		}

		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			// The expected type is ignored; the result is always false.
			return false;
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			return false;
		}

		public BLMethod()
		{}

		public BLMethod(Jalnora.Architecture.Language.Parser.Data.Method method) : base(method)
		{}

		internal BLMethod(IParserMethod method) : base (method)
		{}
}
}
