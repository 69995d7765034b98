namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public enum ApplicationDeclarationType
    {
        /// <summary>
        /// Zero is Execution, the default for an unset value.
        /// </summary>
        Execution = 0,
        Consult = 1,
        Preview = 2,
        // 071's name: a declaration given no type has the default, Execution.
        None = Execution,
    }
}
