/*
 * Settings-side counterpart: an element with its WorkWithDevicesSettings, a Parent of this
 * interface, and Clone.
 */
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
    public interface IWorkWithDevicesSettingsElement
    {
        WorkWithDevicesSettings Settings { get; }
        IWorkWithDevicesSettingsElement Parent { get; }
        IWorkWithDevicesSettingsElement Clone();
    }
}
