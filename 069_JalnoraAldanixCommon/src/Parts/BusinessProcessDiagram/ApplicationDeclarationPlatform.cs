namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public enum ApplicationDeclarationPlatform
    {
        /// <summary>
        /// Zero is Web, the default for an unset value.
        /// </summary>
        Web = 0,
        SD = 1
    }
}
