/*
 * Validates a process diagram for saving or for deploying, and creates a rule validator for each
 * diagram that checks one rule declaration at a time.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Services
{
    public enum AldanixValidationType
    {
        Save,
        Deploy,
        // The names 066 gives the deploy's validation.
        SkipHeaderCode = Deploy, Compile = Deploy
    }

    public interface IAldanixValidationService
    {
        IRuleValidator CreateBusinessRuleValidator(BusinessProcessDiagramObject diagram);
        ValidationReport Validate(BusinessProcessDiagramObject diagram, AldanixValidationType type);
    }

    public interface IRuleValidator
    {
        /// <summary>
        /// Besides the bool result, reports through out parameters whether the rule was empty and
        /// any messages.
        /// </summary>
        bool Validate(RuleDeclaration rule, out bool isEmpty, out Jalnora.Common.Diagnostics.OutputMessages messages);
    }
}
