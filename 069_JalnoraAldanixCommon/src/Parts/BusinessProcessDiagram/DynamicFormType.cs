/*
 * Dynamic form modes numbered 0 to 2: execution, consult and preview.
 */
namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public enum DynamicFormType
    {
        Execution = 0,
        Consult = 1,
        Preview = 2,
    }
}
