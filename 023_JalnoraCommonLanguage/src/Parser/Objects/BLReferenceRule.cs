/*
 * A rule whose validation checks that it is in scope, checks its parameters against the command
 * definition, and requires a condition clause. Construction and all other behaviour come from the
 * BLRule base.
 */
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Validators;
using Jalnora.Common.Language.Resources;
using CaldaTro.Common.Types;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Common.Language.Parser.Objects
{
    internal class BLReferenceRule : BLRule, IParserReferenceRule
    {
        public BLReferenceRule() {}
        public BLReferenceRule(NxParserData.ReferenceRule referencerule) : base(referencerule) {}
        internal BLReferenceRule(IParserReferenceRule referencerule) : base(referencerule) {}

        /// <summary>
        /// Returns no definition here. Validate fetches the command definition itself from the
        /// language manager, keyed by this rule's token.
        /// </summary>
        protected override IOverloadMethodInfo GetDefinition(IParserData validationdata)
        {
           return null; 
        }
        
        public override bool Validate(IParserData validationdata, ExpressionType expectedtype)
        {
            // A scope failure writes an error but does not stop validation, so parameter and
            // condition errors are still reported in the same pass.
            bool validsyntax = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.IsCommandInScope(this, validationdata);
            if (!validsyntax) validationdata.WriteError(Row, CharPosition, Messages.SRC0288_RuleSupportedInTrnOnly, null);

            IOverloadMethodInfo goBaseFunction = DataTypeProvider.GetProvider(validationdata.Info.Model).LanguageManager.GetCommandDefinition((TokensIds)Token);
            if (goBaseFunction != null) 
            {
                // Parameters are checked against the definition's first overload, index 0. The
                // validator runs before '&& validsyntax', so it still writes its errors when the
                // scope check has already failed.
                validsyntax = FunctionParametersValidator.ValidateParameters(goBaseFunction.Name, Row, CharPosition, Parameters, goBaseFunction.GetDefinition(0), validationdata) && validsyntax;
            }

            // A missing condition collection always fails validation with its own error.
            if (Conditions == null) 
            {
                validsyntax = false;
                validationdata.WriteError(Row, CharPosition, Messages.SRC0278_MissingByClauseInReferenceRule, null);    
            }
            else 
            { 
                // The collection is validated first, before '&& validsyntax', so its errors are
                // written even when an earlier check failed.
                validsyntax = ((IParserObjectBase)Conditions).Validate(validationdata) && validsyntax;
            }
            return validsyntax;
        }      
    } 
}
