namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public enum ApplicationDeclarationPlatform
    {
        /// <summary>
        /// Zero is Web, the default for an unset value.
        /// </summary>
        Web = 0,
        SD = 1,
        // 071's names for the devices platform.
        Native = SD, SmartDevice = SD
    }
}
