/*
 * Deploy choice on creating a new version; the first member has value 0, so it is the default, and
 * it defers to the environment property.
 */
using Jalnora.Aldanix.Common.Services;
using System.ComponentModel;

namespace Jalnora.Aldanix.Common.Services
{
    [TypeConverter(typeof(CustomEnumConverter<BusinessProcessDeployCreateNewVersion>))]
    public enum BusinessProcessDeployCreateNewVersion
    {
        UseEnvironmentPropertyValue,
        Yes,
        No,
        Ask,
        // The name 066 gives it.
        UseKBDefault = UseEnvironmentPropertyValue,
    }
}
