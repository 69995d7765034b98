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
        Ask
    }

    /// <summary>
    /// Direction of role sync between GAM and the knowledge base.
    /// </summary>
    public enum AldanixGamSynchronizationType
    {
        FromGamToKB = 0,
        FromKBToGam = 1,
        Both = 2,
    }
}
