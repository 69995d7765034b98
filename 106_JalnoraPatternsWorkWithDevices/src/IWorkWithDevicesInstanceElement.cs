/*
 * Ties an element to a WorkWithDevicesInstance and to a Parent of the same interface, and declares
 * a Clone that returns that interface type.
 */
using Jalnora.Common.Helpers.Structure;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Classes.Names;

namespace Jalnora.Patterns.WorkWithDevices
{
    public interface IWorkWithDevicesInstanceElement
    {
        WorkWithDevicesInstance Instance { get; }
        IWorkWithDevicesInstanceElement Parent { get; }
        IWorkWithDevicesInstanceElement Clone();
    }
}
