using System.ComponentModel;

namespace Jalnora.Aldanix.Common.Services
{
    /// <summary>
    /// The first member, value 0, defers to the environment property.
    /// </summary>
    [TypeConverter(typeof(CustomEnumConverter<DBReorganizationType>))]
    public enum DBReorganizationType
    {
        UseEnvironmentPropertyValue,
        None,
        Upgrade,
        Create,
        Generate,
        Ask,
        // The names 066 gives them.
        UseDIDefault = UseEnvironmentPropertyValue, No = None, NoReorganization = None,
        Force = Create, CompleteReorganization = Create
    }

    /// <summary>
    /// Direction of role sync between GAM and the knowledge base.
    /// </summary>
    public enum AldanixGamSynchronizationType
    {
        FromGamToKB = 0,
        FromKBToGam = 1,
        Both = 2,
        // The names 066 gives them: roles read from GAM (in the foreground), written to GAM (in the
        // background), or both.
        Foreground = FromGamToKB, Background = FromKBToGam, EXPORT_THEN_IMPORT_BACKGROUND = Both,
    }
}
