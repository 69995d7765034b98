/*
 * Option enums for protection helpers: where logs go, where configuration lives, and which product
 * settings to add.
 */
using System;

namespace Jalnora.Common.Helpers.Protection
{
    public enum LogType
    {
        File,
        EventLog,
    }

    public enum ConfigType
    {
        Local,
        Remote
    }

    /// <summary>
    /// Each member is a distinct bit, so SiteCode | Uninstall combines to 0x05; None is zero.
    /// </summary>
    [Flags]
    public enum AddProduct
    {
        None,
        SiteCode = 0x01,
        UpgradeCode = 0x02,
        Uninstall = 0x04,
    }
}
