/*
 * Represents a prefixed expression in the parse tree: a prefix name followed by exactly one
 * parameter expression. Validate checks the name against the reserved prefixes, sets Code to that
 * prefix's expression type and Token to CPXFUNC, and then validates the single parameter against a
 * type narrowed from the expected one. Tokenize emits the name, normalized when the tokenizer asks
 * for it, then any blanks and then the parameter tokens. Validate and ValidateType both use
 * IsValidExpression to accept certain prefix types when the expected type includes CVECTYPE.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Constants;
using Jalnora.Common.Language.Parser.Helpers;
using Jalnora.Common.Language.Resources;

namespace Jalnora.Common.Language.Parser.Objects
{
	internal class BLPrefix :  BLCommandLine, IParserPrefix
	{
		public BLPrefix() : base()
		{
		}

		public BLPrefix(Prefix prefix) : base(prefix)
		{
		}

		internal BLPrefix(IParserPrefix prefix) : base(prefix)
		{
		}

		public override void Tokenize(Architecture.Language.Parser.IParserTokenizer tokenhandler, Architecture.Language.Parser.IParserData validationdata)
		{
            // A name that carries blanks is emitted from its raw Text, and its blanks are
            // tokenized right after it so the whitespace keeps its place in the token stream. Any
            // other name is emitted from ToString().
            if (this.Name is IParserWordWithBlanks)
            {
                IParserWordWithBlanks namewithblanks = (IParserWordWithBlanks)this.Name;
                string name = tokenhandler.NormalizeText ? TokenNormalizer.NormalizePrefixName(namewithblanks.Text) : namewithblanks.Text;
                tokenhandler.SetToken(this.Name.Token, this.Name.Row, this.Name.CharPosition, name, 0);
                if (namewithblanks.Blanks != null)
                {
                    namewithblanks.Blanks.Tokenize(tokenhandler, validationdata);
                }
            }
            else
            {
                string name = tokenhandler.NormalizeText ? TokenNormalizer.NormalizePrefixName(this.Name.ToString()) : this.Name.ToString();
                tokenhandler.SetToken(this.Name.Token, this.Name.Row, this.Name.CharPosition, name, 0);
            }
			// Parameter tokens follow the name token. Null means the prefix had no expression,
			// which Validate reports as an error.
			if (this.Parameters != null)
			{
				this.Parameters.Tokenize(tokenhandler, validationdata);
			}
		}
		                                   
		public override bool Validate(Architecture.Language.Parser.IParserData validationdata)
		{
			// Zero as the expected type means no expectation, so Validate passes the prefix's own
			// Code down to the parameter.
			return this.Validate(validationdata, 0);
		}

		public override bool Validate(Architecture.Language.Parser.IParserData validationdata, Architecture.Language.ExpressionType expectedtype)
		{			
			string prefixName = this.PrefixName;
			// An unknown prefix is reported but validation goes on, so Code and Token are still
			// set and parameter errors are still written.
			bool result = ReservedWordManager.IsValidPrefix(validationdata.Info, prefixName);
            if (!result)
            {
                validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0215_InvalidPrefix(prefixName));
            }
			this.Code = ReservedWordManager.GetPrefixType(prefixName);
			this.Token = TokenList.CPXFUNC;

			if (this.Parameters != null)
			{
				// A prefix takes exactly one expression. Zero or several are rejected without
				// validating any of them.
				if (this.Parameters.Count != 1)
				{
					validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0286_InvalidPrefixExpression);
					result = false;
				}
				else
				{
                    ExpressionType testcode = ExpressionType.NONE;
					if (expectedtype != 0)
					{
                        // If the prefix being tested is Image and it has a string prefix (!"abc") it should be valid,
                        // but it is always returned as string
                        if (this.Code == ExpressionType.IMAGETYPE)
                        {
                            testcode = expectedtype & (ExpressionType.STRING | ExpressionType.VARCHAR | ExpressionType.LONGVARCHAR);
                        }
                        else
                        {
                            // The expected type is intersected with the prefix type. For example,
                            // expected NUMERIC|STRING with a Code of STRING passes STRING down. An
                            // empty intersection falls back to Code only when IsValidExpression
                            // accepts it; otherwise NONE is passed to the parameter.
                            testcode = expectedtype & this.Code;
                        }
                        // Users expects that properties and child types inside prefix are right
                        if (testcode == ExpressionType.NONE && this.IsValidExpression(expectedtype))
                        {
                            testcode = this.Code;
                        }
					}
					else
					{
						testcode = this.Code;
					}
					// A failing parameter makes result false, but an earlier false from the name
					// check is never turned back to true.
					result = (!((IParserObjectBase)this.Parameters[0]).Validate(validationdata, testcode)) ? false : result;

                    if (this.Code == ExpressionType.IMAGE_TYPE && !BLAttributeName.IsValidImageType(this.Parameters[0], validationdata, expectedtype))
                    {
						validationdata.WriteError(this.Row, this.CharPosition, Messages.FormatSRC0240_UnexpectedImage(OutputHelper.FormatStringNoLine(this)));
                        result = false;
                    }
				}
			}
			else
			{
				// With no parameters at all the prefix is incomplete, so it is an error whatever
				// the name check returned.
				result = false;
				validationdata.WriteError(this.Row, this.CharPosition, Messages.SRC0277_MissingPrefixExpression);
			}
			return result;
		}

		public override bool ValidateType(Architecture.Language.TypeInfo.IParserTypeInfo typeinfo, int currentlevel, int maxlevel)
		{
			// Parameters are type-checked only if the base accepts, or IsValidExpression accepts,
			// or Code is NONE and the reserved prefix type overlaps the expected type. Otherwise
			// the result is false.
			if (this.Parameters != null &&
				(base.ValidateType(typeinfo, currentlevel, maxlevel) || (this.Parameters.Count > 0 && IsValidExpression(typeinfo.ExpectedType)) ||				
					(this.Code == ExpressionType.NONE && 
					(typeinfo.ExpectedType & ReservedWordManager.GetPrefixType(this.PrefixName)) != ExpressionType.NONE)))
			{
				return this.Parameters.ValidateType(typeinfo, currentlevel, maxlevel);
			}
			return false;
		} 
	
		/// <summary>
		/// The name text resolved through NameHelper. It is used both for the reserved-word lookups
		/// and in error messages.
		/// </summary>
		protected string PrefixName
		{
			get 
			{
				return NameHelper.GetName(this.Name);
			}
		}

        /// <summary>
        /// True only when the expected type includes CVECTYPE and Code is STRING or HTMLTYPE, or
        /// Code is PROGRAM_REFERENCE, IMAGE_TYPE or CHARACTER with an IParserObjectPEM parameter.
        /// It reads Parameters[0], so callers first make sure a parameter exists.
        /// </summary>
        private bool IsValidExpression(ExpressionType expectedType)
        {
            return
             (((int)expectedType & (int)ExpressionType.CVECTYPE) != (int)ExpressionType.NONE &&
                (
                    this.Code == ExpressionType.STRING ||                     
                    this.Code == ExpressionType.HTMLTYPE ||
                    ((this.Code == ExpressionType.PROGRAM_REFERENCE ||
                    this.Code == ExpressionType.IMAGE_TYPE ||
                    this.Code == ExpressionType.CHARACTER) &&
                    this.Parameters[0] is IParserObjectPEM)
                )
            );
        }

	}

   
}
