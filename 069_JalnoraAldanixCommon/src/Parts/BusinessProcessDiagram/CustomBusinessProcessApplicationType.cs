/*
 * Kinds of custom business process application: batch or one of two evaluators.
 */
namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public enum CustomBusinessProcessApplicationType
    {
        Batch = 0,
        NumericEvaluator = 1,
        ConditionEvaluator = 2,
    }
}
