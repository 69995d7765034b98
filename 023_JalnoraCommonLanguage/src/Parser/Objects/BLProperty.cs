/*
 * Models a property access in the parse tree and resolves it against the data type model. Validate
 * first runs the base validation, then looks the name up as an internal property of Base and,
 * failing that, as an external one. Further fallbacks cover dummy classes and, during
 * standard-only imports, program names. The member found decides Code, Token, Id and Tag: program
 * wrappers and modules become references, transaction levels become LEVEL tokens, and
 * attribute-backed members become ATTRIBUTE tokens. Tokenize reads the Token and Tag that Validate
 * set, so it depends on Validate having run first.
 */
using System;
using Jalnora.Common.Language.Resources ;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using CaldaTro.Language.IntellisensePoints;
using Jalnora.Architecture.Language.TypeInfo;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Types;
using CaldaTro.Common ;

using Jalnora.Common.Language.Datatypes;
using Jalnora.Architecture.Language;
using CaldaTro.Language.Types.Runtime;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Constants;
using Jalnora.Common.Language.Parser.Resolvers;
using CaldaTro.Common.Types;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLProperty :  BLWordWithId, IParserProperty	   
	{
		public BLProperty() : base()
		{
				
		}

		public BLProperty(Property property) : base(property)
		{
		}

		internal BLProperty(IParserProperty property) : base(property)
		{
		}

		/// <summary>
		/// The expected types that a property whose Code is NONE can still satisfy in ValidateType.
		/// </summary>
		private static ExpressionType VALID_TYPE = ExpressionType.NUMERIC | ExpressionType.PROGRAM_REFERENCE | ExpressionType.MODULE_REFERENCE;
		/// <summary>
		/// The Code assigned at the start of every Validate, before the member lookup may replace
		/// it.
		/// </summary>
		private static ExpressionType DEFAULT_TYPE = ExpressionType.NUMERIC;
	
		/// <summary>
		/// The type the property is looked up on. When it is null, the property is invalid in
		/// standard-only mode or inside an enum expression.
		/// </summary>
		private ITypedObjectInfo m_BaseDef;
		/// <summary>
		/// The member resolved by Validate, or null when nothing matched.
		/// </summary>
		private IMemberInfo m_MemberDef;
	
		public override bool Validate(Architecture.Language.Parser.IParserData validationdata)
		{

			return this.Validate(validationdata, ExpressionType.NONE);
		}

		public override bool Validate(Architecture.Language.Parser.IParserData validationdata, ExpressionType expectedtype)
		{
			// Resetting to the defaults means a repeated validation does not keep a reference code
			// or token from an earlier run.
			this.Code = DEFAULT_TYPE;
			this.Token = TokenList.CPXFUNC;
	
			bool result = base.Validate(validationdata, expectedtype);
            // Returns before the member lookup, so Member keeps whatever value it already had.
            if (this.Base == null && (validationdata.OnlyStandards || ParentResolver.ParentPEMIsEnumExpression(this.Parent)))
            {
                validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0216_InvalidProperty(this.Text));
                return false;
            }
			// Without a model no lookup happens: the defaults above stand, and result is the base
			// validation result.
			if (validationdata.Info.Model != null)
			{
                // Internal members are preferred. The external search runs only when no internal
                // property matches.
                Member = DataTypeProvider.GetProvider(validationdata.Info.Model).FindFirstMember(this.Base, this.Text, PEMType.PROPERTY, PEMModifier.INTERNAL, PEMFlags.VALUE_CHECK_FORMAT | PEMFlags.VALUE_CHECK_NORMALIZE);
                if (Member == null)
                {
                    Member = DataTypeProvider.GetProvider(validationdata.Info.Model).FindFirstMember(this.Base, this.Text, PEMType.PROPERTY, PEMModifier.EXTERNAL, PEMFlags.VALUE_CHECK_FORMAT | PEMFlags.VALUE_CHECK_NORMALIZE);
                }
                if (Member == null && this.Base is DummyClassDefinition)
                {
                    Member = new DummyPropertyDefinition(PEMType.PROPERTY);
                }
                // While importing in standard-only mode the name may be a program.
                // TryValidateProgram returns the resolved name in sResult, which is then looked up
                // again as an internal property.
                if (Member == null && validationdata.IsImporting && validationdata.OnlyStandards)
                {
                    IParserObjectBase objbase = null;
                    string sResult;

                    if (ProgramResolver.TryValidateProgram(validationdata, this, this, ref objbase, out sResult))
                    {
                        Member = DataTypeProvider.GetProvider(validationdata.Info.Model).FindFirstMember(this.Base, sResult, PEMType.PROPERTY, PEMModifier.INTERNAL, PEMFlags.VALUE_CHECK_FORMAT | PEMFlags.VALUE_CHECK_NORMALIZE);
                    }
                }

                // A method wrapper from a parameter is replaced by a program property wrapper for
                // its owner's program. The check below then treats it as a program reference.
                if (Member is ParmMethodWrapper && Member.PEMType == PEMType.METHOD)
                {
                    var wrapper = (ParmMethodWrapper)Member;
                    Member = new ProgramPropertyWrapper(validationdata, wrapper.Owner.Program);
                }
                else if (Member is ModuleClassDefinition)
                {
                    Module module = ((ModuleClassDefinition)Member).Current;
                    this.Code = ExpressionType.MODULE_REFERENCE;
                    this.Token = Jalnora.Common.Constants.TokenList.PROGRAM_MODULE;
                    // Id and Tag identify the module for the later tokenizing.
                    this.Id = module.Id;
                    this.Tag = module;
                }
                else if (Member is TransactionLevelClassDefinition)
                {
                    this.Token = Jalnora.Common.Constants.TokenList.LEVEL;
                    // Tag is used to identify which structure to use when tokenizing
                    this.Tag = ((TransactionLevelClassDefinition)Member).Level.Guid;
                }

                // This is not an else branch, so it also handles the wrapper created just above.
                // When the wrapped object is null, Code still becomes PROGRAM_REFERENCE, but Token
                // and Id stay unchanged and Tag becomes null.
                if (Member is ProgramPropertyWrapper)
                {
                    KBObject obj = ((ProgramPropertyWrapper)Member).Current;
                    this.Code = ExpressionType.PROGRAM_REFERENCE;
                    if (obj != null)
                    {
                        this.Token = TokenList.PROGRAM_MODULE;
                        this.Id = obj.Id;
                    }
                    this.Tag = obj;
                }

                // In standard-only mode anything other than a resolved property fails, including a
                // method.
                if ((Member == null || Member.PEMType != PEMType.PROPERTY) && validationdata.OnlyStandards)
                {
                    result = false;
                }

                // When non-standard expressions are allowed, an unresolved name produces only a
                // warning and leaves result unchanged.
                if (Member == null && !validationdata.OnlyStandards)
                {
                    validationdata.WriteWarning(this.Row, this.CharPosition, Messages.FormatSRC0224_NonStandardExpressionsEnabled(this.Text));
                }
                else if (Member is IBCMemberInfo && ((IBCMemberInfo)Member).AttributeId > 0)
                {
                    this.Token = TokenList.ATTRIBUTE;
                    this.Id = ((IBCMemberInfo)Member).AttributeId;
                }

				// One error covers every cause of failure, including a failed base validation.
				// Deprecated members produce a warning only when validation succeeded.
				if (!result)
				{
					validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0216_InvalidProperty(this.Text));
				}
				else if (Member != null && Member.Status == MemberStatus.Deprecated)
				{
					validationdata.WriteWarning(this.Row, this.CharPosition, Messages.FormatSRC0223_DeprecatedProperty(this.Text));
				}
            }

			return result;
		}

		public override void Tokenize(IParserTokenizer tokenhandler, IParserData validationdata)
		{
            // Validate set Token. Tag holds the object for PROGRAM_MODULE and the level guid for
            // LEVEL.
            switch (Token)
            {
                case TokenList.PROGRAM_MODULE:
                    int objtype;
                    KBObject obj = ((KBObject)Tag);
                    // When the object class is known, it is passed as the numeric argument with
                    // null text. Otherwise the object's Type text is emitted with 0.
                    if (validationdata.TryGetObjectClass(obj, out objtype)) 
                        tokenhandler.SetToken(TokenList.PROGRAM, Row, CharPosition, null, objtype);
                    else
                        tokenhandler.SetToken(TokenList.PROGRAM, Row, CharPosition, obj.Type.ToString(), 0);
                    base.Tokenize(tokenhandler, validationdata);
                    break;

                // Emits a structure token and then the level token, with the guid as its text. The
                // base tokenizing is not called here, so only the blanks follow.
                case TokenList.LEVEL:
                    // Add structure before. Tag specifies structure guid
                    tokenhandler.SetToken(TokenList.STRUCTURE, Row, CharPosition, CaldaTro.Common.PartType.Structure.ToString(), 0);
					tokenhandler.SetToken(Token, Row, CharPosition, Tag.ToString(), 0);
					if (this.Blanks != null)
					{						
						this.Blanks.Tokenize(tokenhandler, validationdata);
					}
                    break;

                default:
                    int token = Token;
                    int id = Id;
                    // Redundancy
                    if (tokenhandler.SupportsRedundancy)
                    {
                        // Tokenizers that support redundancy receive the property as a generic
                        // CPXFUNC with Id 0. The resolved Token and Id are put back afterwards, so
                        // the object ends up unchanged.
                        Token = TokenList.CPXFUNC;
                        Id = 0;
                    }
                    base.Tokenize(tokenhandler, validationdata);
                    // Restore
                    if (tokenhandler.SupportsRedundancy)
                    {
                        Token = token;
                        Id = id;
                    }
                    break;
            }
		}

		public override bool ValidateType(IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Members with the iscallable modifier match only when the expected type includes
			// PROGRAM_REFERENCE; the base check is not consulted.
			if (this.Member is Architecture.Language.Datatypes.External.IMemberDefinition && ((Architecture.Language.Datatypes.External.IMemberDefinition)Member).HasModifier("iscallable"))
			{
				return ((int)typeinfo.ExpectedType & (int)ExpressionType.PROGRAM_REFERENCE) != 0;
			}
			// Otherwise the property matches whatever the base accepts, or, when Code is NONE, any
			// expected type that overlaps VALID_TYPE.
			return base.ValidateType(typeinfo, currentlevel, maxlevel) || (this.Code == ExpressionType.NONE && 
				(typeinfo.ExpectedType & VALID_TYPE) != ExpressionType.NONE);
		}		

		public ITypedObjectInfo Base
		{
			get 
			{
				return this.m_BaseDef;
			}
			set 
			{	
				this.m_BaseDef = value;
			}
		}

		public IMemberInfo Member
		{
			get 
			{
				return this.m_MemberDef;
			}
			set 
			{
				this.m_MemberDef = value;
			}
		}
	}
}
