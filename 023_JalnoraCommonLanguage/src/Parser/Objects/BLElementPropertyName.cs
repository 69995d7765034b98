/*
 * Treats a property name as a string constant. Validate never reports errors and only records
 * ValidStringConstant as its Code. ValidateType also accepts any expected type that includes that
 * bit.
 */
using Jalnora.Common.Language.Parser.Data;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;


namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLElementPropertyName :  BLAttributeName, IParserElementPropertyName
	{
		private static ExpressionType VALID_TYPE = ExpressionType.ValidStringConstant;
		
		#region Constructors
		public BLElementPropertyName() 
			: base()
		{
		}

		public BLElementPropertyName(ElementPropertyName elementpropertyname) 
			: base(elementpropertyname)
		{
		}

		internal BLElementPropertyName(IParserElementPropertyName elementpropertyname) : base(elementpropertyname)
		{
		}
		#endregion

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
			base.Tokenize(tokenhandler, validationdata);
		}

		public override bool Validate(IParserData validationdata)
		{
			return Validate(validationdata, 0);
		}

		/// <summary>
		/// The expected type is ignored and the result is always true. Unknown names are reported
		/// by BLElementProperty.Validate, which performs the lookup.
		/// </summary>
		public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
		{
			Code = VALID_TYPE;
			return true;
		}

		public override bool ValidateType(Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// For example, if ExpectedType holds only ValidStringConstant, the bit test is
			// non-zero, so the result is true even when the base check fails.
			return base.ValidateType(typeinfo, currentlevel, maxlevel) || 
				(typeinfo.ExpectedType & VALID_TYPE) != 0;
		}
	}
}
